/*
 * Edits a ColorScheme in a form where each preview picture draws one named element style, such as
 * "Input", "Page" or "Value", straight from Scheme. A click on a preview selects that element as
 * current, unless a dropper mode is armed; then it samples the clicked pixel into the current
 * style's fill, border or text color. Every color edit goes through setFillColor, setBorderColor,
 * setTextColor or setAllColor. Each of these snapshots Scheme onto undoStack, clears redoStack,
 * marks the file dirty and redraws through updateAll. A reference picture can be loaded, zoomed
 * and scrolled to sample colors from. The workingLevel counter keeps text-change handlers from
 * reacting to programmatic updates and disables the toolbar while batch updates run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Flowgorithm
{
    internal partial class ColorEditor : Form
    {

        public ColorEditor()
        {
            // Fields are set before InitializeComponent, so a handler that fires while the
            // designer sets control values (for example a scrollbar Value) already finds original,
            // percent and Scheme in place. ApplySettings comes last because it writes icons,
            // tooltips and labels into controls that only exist after InitializeComponent.
            initProperties();
            InitializeComponent();
            ApplySettings();
        }

        private void initProperties()
        {
            // A 1x1 placeholder lets updatePhoto and updateScrollbars draw and size the picture
            // area before the user has loaded any picture.
            original = new Bitmap(1, 1);
            current = "Input";
            // Sixteen slots, matching the custom-color palette of the standard color dialog;
            // entries are stored in OLE integer form (see toInt24).
            colorHistory = new int[16];
            // Nesting depth for the isWorking property; zero means no batch update is in progress.
            workingLevel = 0;
            mode = ClickMode.Normal;
            percent = 100;
            shapeFont = this.Font;
            Scheme = new ColorScheme();
            undoStack = new SchemeUndoStack();
            redoStack = new SchemeUndoStack();
            FilePath = "";
        }

        private void ColorEditor_Load(object sender, System.EventArgs e)
        {
            // Freezes the minimum size at the size reached after ApplySettings scaled the form, so
            // the user cannot shrink the window below the scaled layout.
            this.MinimumSize = new Size(this.Size.Width, this.Size.Height);
            // Fits one font into the Assign preview less 4 pixels on each side; every preview
            // caption uses this shared font so all shapes have matching text.
            shapeFont = MainGraphics.FindFontThatFitsShape(Flowchart.ShapeType.Diamond, neededUnits, 20, picAssign.Width - 8, picAssign.Height - 8, this.Font);
            setInitialValues();
            // setInitialValues runs with isWorking set, but Changed is cleared here explicitly so
            // that simply opening the editor never reports a modified scheme.
            Changed = false;

            // Vertical offset that centers each code text box on its dropper button; for example a
            // 32-pixel button and a 24-pixel box give y = 4.
            int y = (btnDropperFill.Height - txtFillCode.Height) / 2;
            txtFillCode.Top = btnDropperFill.Top + y;
            txtBorderCode.Top = btnDropperBorder.Top + y;
            txtTextCode.Top = btnDropperText.Top + y;

            // Layout runs before the first full redraw so previews and the photo are drawn at
            // their final sizes.
            arrangeControls();
            updateAll();
        }

        // Private Variables

        private const int neededUnits = 12;

        // used during loading where we want multiple changes without much refreshing
        private bool isWorking
        {
            get
            {
                // True while at least one isWorking = true has not yet been matched by an
                // isWorking = false.
                return workingLevel != 0;
            }
            set
            {
                // Setting true increments and setting false decrements, so every true must be
                // paired with exactly one false. For example, saveTo sets it (level 1), its
                // updateAll nests to 2 and back to 1, and saveTo's own false returns it to 0.
                workingLevel = workingLevel + (value ? 1 : -1);
                bool enabled = workingLevel == 0;
                // The toolbar is usable only at level zero, so toolbar commands cannot start while
                // a nested update is running.
                tsMain.Enabled = enabled;
            }
        }

        private Color editColor(Color current)
        {
            // Shows the system color dialog seeded with the given color and the recent-color
            // palette. It returns the chosen color, or the unchanged input on cancel; the caller's
            // setter then sees an equal color and records no undo step.
            ColorDialog dialog = new ColorDialog();
            dialog.Color = current;
            dialog.FullOpen = true;
            dialog.AnyColor = true;
            // Shares the history array with the dialog, so recently used colors appear as its
            // custom colors.
            dialog.CustomColors = colorHistory;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Records the picked color at the front of the palette before returning it.
                rememberColor(dialog.Color);
                return dialog.Color;
            }

            return current;
        }

        private void rememberColor(Color color)
        {
            int c;
            // Keeps a most-recent-first list without duplicates, compared in OLE integer form.
            int ole = toInt24(color);
            // A color already in the list causes an early return, leaving the order as it is
            // instead of moving that color to the front.
            for (c = 0; c < 16; c++)
            {
                if (ole == colorHistory[c])
                {
                    return;
                }
            }
            // Shifts entries 0..14 down by one, which drops entry 15, then puts the new color at
            // index 0.
            for (c = 15; c >= 1; c--)
            {
                colorHistory[c] = colorHistory[c - 1];
            }
            colorHistory[0] = ole;
        }

        private void updatePhoto()
        {
            int w, h;
            // At 200% the multiplier is 2, so a 444-pixel-wide picture box shows a 222-pixel-wide
            // region of the original, stretched to fit.
            double multiplier = percent / 100.0;

            w = (int)(picPhoto.Width / multiplier);
            h = (int)(picPhoto.Height / multiplier);
            // Source extents below one pixel are forced to zero.
            if (w < 1) w = 0;
            if (h < 1) h = 0;

            // The source region starts at the scrollbar positions, which are measured in
            // original-image pixels (see updateScrollbars).
            Rectangle sub = new Rectangle(hsPhoto.Value, vsPhoto.Value, w, h);
            Rectangle full = new Rectangle(0, 0, picPhoto.Width, picPhoto.Height);

            // A fresh bitmap the size of the picture box is built on every call, so the displayed
            // image always matches the current control size.
            picPhoto.Image = new Bitmap(full.Width, full.Height);
            System.Drawing.Graphics g = Graphics.FromImage(picPhoto.Image);

            // Above 100% nearest-neighbor scaling keeps each enlarged source pixel a solid block,
            // so a dropper click on the zoomed view samples an original pixel color rather than a
            // blend.
            if (percent > 100)
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            }
            else
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            }
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // White shows wherever the source region runs past the image edge.
            g.Clear(Color.White);
            g.DrawImage(original, full, sub, GraphicsUnit.Pixel);
        }

        private void updateScrollbars()
        {
            // Recomputes the visible source extent the same way updatePhoto does, so the scrollbar
            // thumbs match what is drawn.
            double multiplier = percent / 100.0;
            int w, h;

            w = (int)(picPhoto.Width / multiplier);
            h = (int)(picPhoto.Height / multiplier);

            lblPercent.Text = percent.ToString() + "%";
            // The designer creates the zoom buttons disabled; they become usable the first time
            // this runs, which happens during Load through arrangeControls.
            btnZoomIn.Enabled = true;
            btnZoomOut.Enabled = true;

            hsPhoto.Minimum = 0;
            // Scroll ranges span the whole original image and ViewSize is the visible part, so the
            // thumb shrinks as zoom grows.
            hsPhoto.Maximum = original.Width;
            hsPhoto.ViewSize = w;

            vsPhoto.Minimum = 0;
            vsPhoto.Maximum = original.Height;
            vsPhoto.ViewSize = h;
        }

        private int toInt24(Color color)
        {
            // OLE form packs red in the low byte, then green, then blue; this is the integer form
            // the color dialog's CustomColors uses.
            return ColorTranslator.ToOle(color);
        }

        private void setInitialValues()
        {
            // Guarded so that filling the name, about and author boxes does not trigger their
            // handlers into marking the scheme changed.
            isWorking = true;
            txtName.Text = Scheme.Name;
            txtAbout.Text = Scheme.About;
            txtAuthor.Text = Scheme.Author;
            // Seeds the recent-color palette with the fill colors of sixteen fixed element styles
            // of the newly loaded scheme.
            colorHistory[0] = toInt24(Scheme["Breakpoint"].FillColor);
            colorHistory[1] = toInt24(Scheme["Input"].FillColor);
            colorHistory[2] = toInt24(Scheme["Output"].FillColor);
            colorHistory[3] = toInt24(Scheme["Declare"].FillColor);
            colorHistory[4] = toInt24(Scheme["Assign"].FillColor);
            colorHistory[5] = toInt24(Scheme["Call"].FillColor);
            colorHistory[6] = toInt24(Scheme["If"].FillColor);
            colorHistory[7] = toInt24(Scheme["Terminator"].FillColor);
            colorHistory[8] = toInt24(Scheme["While"].FillColor);
            colorHistory[9] = toInt24(Scheme["Incomplete"].FillColor);
            colorHistory[10] = toInt24(Scheme["Error"].FillColor);
            colorHistory[11] = toInt24(Scheme["Executing"].FillColor);
            colorHistory[12] = toInt24(Scheme["Selected"].FillColor);
            colorHistory[13] = toInt24(Scheme["Header"].FillColor);
            colorHistory[14] = toInt24(Scheme["Hover"].FillColor);
            colorHistory[15] = toInt24(Scheme["Window"].FillColor);
            // Undo and redo history belongs to the previous scheme, so both stacks are emptied
            // whenever a scheme is loaded or reset.
            undoStack.Clear();
            redoStack.Clear();
            isWorking = false;
        }

        #region Cursors

        private void setCursor(Control control)
        {
            // Any armed mode, including All, shows a crosshair, because every mode samples a color
            // from the control it is over.
            switch (mode)
            {
                case ClickMode.Normal:
                    control.Cursor = Cursors.Default;
                    break;

                default:
                    control.Cursor = Cursors.Cross;
                    break;
            }
        }

        private void setCursorPixelOnly(Control control)
        {
            // Only the single-channel dropper modes show a crosshair here; in All mode these
            // controls keep the default cursor.
            switch (mode)
            {
                case ClickMode.Border:
                case ClickMode.Fill:
                case ClickMode.Text:
                    control.Cursor = Cursors.Cross;
                    break;

                default:
                    control.Cursor = Cursors.Default;
                    break;
            }
        }

        #endregion

        #region Button Click Events

        private void btnEditText_Click(object sender, System.EventArgs e)
        {
            Color color = Scheme[current].TextColor;
            // Opens the dialog on the current element's text color; the setter records undo only
            // if the color actually changed.
            setTextColor(editColor(color));
            // Using the dialog also cancels any armed dropper mode.
            mode = ClickMode.Normal;
            updateCursors();
        }

        private void btnEditFill_Click(object sender, System.EventArgs e)
        {
            Color color = Scheme[current].FillColor;
            setFillColor(editColor(color));
            mode = ClickMode.Normal;
            updateCursors();
        }

        private void btnEditBorder_Click(object sender, System.EventArgs e)
        {
            Color color = Scheme[current].BorderColor;
            setBorderColor(editColor(color));
            mode = ClickMode.Normal;
            updateCursors();
        }

        #endregion

        #region Update

        private void updatePreview()
        {
            Flowchart.Style page = Scheme["Page"];
            Flowchart.Style hover = Scheme["Hover"];
            Flowchart.Style pageWindow = Scheme["Window"];
            // The window body color comes from the application's window colors, not from the
            // scheme, so it frames the previews the same way under any scheme.
            Color windowBody = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowBody).BorderColor;

            // In the window preview only the bottom edge uses the Window style's border color; the
            // other three edges use the window body color.
            drawBox(picWindow, "Window", windowBody, windowBody, windowBody, pageWindow.BorderColor);
            drawBox(picPage, page.FillColor, windowBody, windowBody, windowBody, windowBody);
            // Draws the page border in the Page style's border color on all four sides, over the
            // page fill.
            drawBox(picPageBorder, page.FillColor, page.BorderColor, page.BorderColor, page.BorderColor, page.BorderColor);
            drawBox(picHeader, "Header");
            drawBox(picHover, "Hover");

            // The label preview edits the Page style; its highlight style uses the page fill as
            // both fill and border, so selecting Page shows a borderless box in the page color
            // behind it.
            drawShape(picLabel, "Page", Flowchart.ShapeType.Label, page, new Flowchart.Style(page.TextColor, page.FillColor, page.FillColor));
            // The string overload looks up the shape type from Main.ChartStyle by the third
            // argument; Terminator is drawn with the "Start" shape.
            drawShape(picBreakpoint, "Breakpoint", "Breakpoint", page, hover);
            drawArrow(picLine, "Line", page, hover);
            drawShape(picComment, "Comment", "Comment", page, hover);
            drawShape(picAssign, "Assign", "Assign", page, hover);
            drawShape(picDeclare, "Declare", "Declare", page, hover);
            drawShape(picInput, "Input", "Input", page, hover);
            drawShape(picOutput, "Output", "Output", page, hover);
            drawShape(picCall, "Call", "Call", page, hover);
            drawShape(picTerminator, "Terminator", "Start", page, hover);
            drawShape(picIf, "If", "If", page, hover);
            drawShape(picWhile, "While", "While", page, hover);
            drawShape(picFor, "For", "For", page, hover);
            drawShape(picDo, "Do", "Do", page, hover);

            // Status styles have no chart shape of their own, so each is shown as a plain
            // rectangle in its own colors.
            drawShape(picError, "Error", Flowchart.ShapeType.Rectangle, page, hover);
            drawShape(picExecuting, "Executing", Flowchart.ShapeType.Rectangle, page, hover);
            drawShape(picIncomplete, "Incomplete", Flowchart.ShapeType.Rectangle, page, hover);
            drawShape(picSelected, "Selected", Flowchart.ShapeType.Rectangle, page, hover);

            drawBox(picControl, "Control");
            drawBox(picField, "Field");
            drawBoxNoCaption(picActive, "Active");

            drawBoxCenter(picInteger, "Integer");
            drawBoxCenter(picReal, "Real");
            drawBoxCenter(picString, "String");
            drawBoxCenter(picBoolean, "Boolean");

            // All four value boxes share one translated caption; each takes its border from its
            // data-type style and its fill and text from the shared Value style.
            string val = getCaption("Value");
            drawBoxValue(picStringValue, "String", val);
            drawBoxValue(picRealValue, "Real", val);
            drawBoxValue(picIntegerValue, "Integer", val);
            drawBoxValue(picBooleanValue, "Boolean", val);

            // The subscript sample combines the Integer style's border with the Subscript style's
            // fill and text, showing the literal "1".
            drawBoxSubscript(picSubscript, "Integer", "1");
        }

        private string getCaption(string name)
        {
            string type;
            // Terminator is the only element whose caption uses a different translation key,
            // "Function"; every other element is translated under its own name.
            if (ASCII.LCase(name) == "terminator")
                type = "Function";
            else
                type = name;
            return Main.Translation.Get("Name", type);
        }

        private void drawPreview(Bitmap bitmap, PictureBox pic, string name, Flowchart.Style hover, Flowchart.Style normal)
        {
            // The selected element gets a box in the hover style behind its image. Any other
            // element gets a blank bitmap with the control's BackColor set to the normal fill, so
            // the fill shows through around the shape.
            if (ASCII.EqualsNoCase(name, current))
            {
                pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, hover);
            }
            else
            {
                pic.Image = new Bitmap(pic.Width, pic.Height);
                pic.BackColor = normal.FillColor;
            }
            Graphics g = Graphics.FromImage(pic.Image);
            // Centers the rendered shape; a 96x48 box and an 80x30 shape give an offset of (8, 9).
            g.DrawImage(bitmap, (pic.Image.Width - bitmap.Width) / 2, (pic.Image.Height - bitmap.Height) / 2);
        }

        private void updateTitle()
        {
            // An empty FilePath gives an empty base name, shown as a translated "(Untitled)".
            string fileName = FormsApp.GetBaseFileName(FilePath);
            if (fileName == "")
                fileName = "(" + Main.Translation.Get("Name", "Untitled") + ")";
            // The asterisk follows the shared dirty flag FormsApp.ColorSchemeFileChanged, not the
            // Changed field.
            string changed = FormsApp.ColorSchemeFileChanged ? " *" : "";
            this.Text = Main.Translation.Get("Color Scheme Editor", "Title") + " - " + fileName + changed;
            // Undo and redo are enabled from the stack counts each time the title refreshes, so
            // every updateAll keeps them current.
            btnUndo.Enabled = undoStack.Count >= 1;
            btnRedo.Enabled = redoStack.Count >= 1;
        }

        private void updateAll()
        {
            // The guard keeps the toolbar disabled during the redraw and keeps the name, about and
            // author handlers inert if they fire.
            isWorking = true;
            updateCursors();
            updatePreview();
            updateTitle();
            updateColor();
            isWorking = false;
        }

        private void updateColor()
        {
            Color windowBody = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowBody).BorderColor;
            bool textVisible = true, borderVisible = true;
            // Everything below reflects only the currently selected element.
            Flowchart.Style style = Scheme[current];

            lblEditColor.Text = Main.Translation.Get("Color Scheme Editor", "Edit Label") + " " + getCaption(current);
            picColorFill.Image = MainGraphics.CreateBox(picColorFill.Width, picColorFill.Height, style.FillColor, windowBody);
            picColorBorder.Image = MainGraphics.CreateBox(picColorBorder.Width, picColorBorder.Height, style.BorderColor, windowBody);
            picColorText.Image = MainGraphics.CreateBox(picColorText.Width, picColorText.Height, style.TextColor, windowBody);

            // Setting these texts fires the code handlers, which parse the text back and call the
            // setters; a setter does nothing while the parsed color equals the stored one.
            txtFillCode.Text = style.FillCode;
            txtBorderCode.Text = style.BorderCode;
            txtTextCode.Text = style.TextCode;

            switch (ASCII.LCase(current))
            {
                // For Line, the fill and border rows are relabeled as hover and idle colors, and
                // the text row is hidden.
                case "line":
                    lblFillColor.Text = Main.Translation.Get("Color Scheme Editor", "Hover Color");
                    lblBorderColor.Text = Main.Translation.Get("Color Scheme Editor", "Idle Color");
                    textVisible = false;
                    break;
                // Value and Subscript take their border from the data-type styles (see
                // drawBoxValue), so their own border row is hidden.
                case "value":
                case "subscript":
                    borderVisible = false;
                    break;
                default:
                    lblFillColor.Text = Main.Translation.Get("Color Scheme Editor", "Fill Color");
                    lblBorderColor.Text = Main.Translation.Get("Color Scheme Editor", "Border Color");
                    lblTextColor.Text = Main.Translation.Get("Color Scheme Editor", "Text Color");
                    textVisible = true;
                    break;
            }

            picColorText.Visible = textVisible;
            lblTextColor.Visible = textVisible;
            btnEditText.Visible = textVisible;
            btnDropperText.Visible = textVisible;
            txtTextCode.Visible = textVisible;

            picColorBorder.Visible = borderVisible;
            lblBorderColor.Visible = borderVisible;
            btnEditBorder.Visible = borderVisible;
            btnDropperBorder.Visible = borderVisible;
            txtBorderCode.Visible = borderVisible;

            // The bracket and copy dropper follow the text row, so they disappear for Line.
            lblBracket.Visible = textVisible;
            btnDropperCopy.Visible = textVisible;

            // Forces an immediate repaint rather than waiting for the message loop.
            this.Refresh();
        }

        private void updateCursors()
        {
            // The photo and the element previews use setCursor, so they show a crosshair in any
            // armed mode, including All.
            setCursor(picPhoto);

            // The swatches use setCursorPixelOnly, so they show a crosshair only in the
            // single-channel modes.
            setCursorPixelOnly(picColorFill);
            setCursorPixelOnly(picColorBorder);
            setCursorPixelOnly(picColorText);
            setCursorPixelOnly(picLine);
            setCursorPixelOnly(picBreakpoint);

            setCursor(picPage);
            setCursor(picPageBorder);
            setCursor(picLabel);
            setCursor(picComment);
            setCursor(picBreakpoint);
            setCursor(picInput);
            setCursor(picOutput);
            setCursor(picDeclare);
            setCursor(picAssign);
            setCursor(picCall);
            setCursor(picTerminator);
            setCursor(picIf);
            setCursor(picWhile);
            setCursor(picFor);
            setCursor(picDo);

            setCursor(picIncomplete);
            setCursor(picError);
            setCursor(picExecuting);
            setCursor(picSelected);

            setCursor(picString);
            setCursor(picInteger);
            setCursor(picReal);
            setCursor(picBoolean);
            setCursor(picStringValue);
            setCursor(picIntegerValue);
            setCursor(picRealValue);
            setCursor(picBooleanValue);
            setCursor(picSubscript);

            setCursor(picWindow);
            setCursor(picField);
            setCursor(picControl);
            setCursor(picHeader);
            setCursor(picHover);
            setCursor(picActive);

            // The dropper buttons themselves also show the crosshair while a mode is armed.
            setCursor(btnDropperFill);
            setCursor(btnDropperBorder);
            setCursor(btnDropperText);
            setCursor(btnDropperCopy);
        }

        #endregion

        #region Drawing

        private void setImage(PictureBox pic, string name, Flowchart.ShapeType type, int minUnitWidth, int maxUnitWidth, Flowchart.Style normal, Flowchart.Style hover)
        {
            // The exact string match picks the hover style for the selected element; CreateShape
            // gets both this and the element's own style.
            Flowchart.Style style = (name == current) ? hover : normal;
            // The caption comes from getCaption, so Terminator is labeled with the translated
            // "Function".
            Bitmap bitmap = MainGraphics.CreateShape(getCaption(name), shapeFont, minUnitWidth, maxUnitWidth, type, Scheme[name], style);
            drawPreview(bitmap, pic, name, hover, normal);
        }

        private void drawShape(PictureBox pic, string name, Flowchart.ShapeType type, Flowchart.Style normal, Flowchart.Style hover)
        {
            // neededUnits is passed as both the minimum and the maximum unit width, so every
            // flowchart preview is requested with the same limits.
            setImage(pic, name, type, neededUnits, neededUnits, normal, hover);
        }

        private void drawShape(PictureBox pic, string name, string type, Flowchart.Style normal, Flowchart.Style hover)
        {
            // Resolves the shape kind by name from the application's chart style; for example
            // "Terminator" is drawn with the "Start" type.
            setImage(pic, name, Main.ChartStyle[type].Type, neededUnits, neededUnits, normal, hover);
        }

        private void drawBox(PictureBox pic, string name)
        {
            // The corner radius is a quarter of the height; a 36-pixel-high header gets a radius
            // of 9.
            int radius = pic.Height / 4;
            pic.Image = MainGraphics.CreateBox(getCaption(name), pic.Width, pic.Height, Scheme[name], shapeFont, false, radius);
        }

        private void drawBox(PictureBox pic, string name, Color left, Color top, Color right, Color bottom)
        {
            int radius = pic.Height / 4;
            // Fill and text come from the named style, while the four edge colors are supplied
            // separately by the caller.
            pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, shapeFont, getCaption(name), false, radius, Scheme[name].FillColor, Scheme[name].TextColor, left, top, right, bottom);
        }

        private void drawBox(PictureBox pic, Color fill, Color left, Color top, Color right, Color bottom)
        {
            pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, fill, left, top, right, bottom);
        }

        private void drawBoxNoCaption(PictureBox pic, string name)
        {
            int radius = pic.Height / 4;
            // The same box as drawBox but with an empty caption, for the small Active swatch.
            pic.Image = MainGraphics.CreateBox("", pic.Width, pic.Height, Scheme[name], shapeFont, false, radius);
        }

        private void drawBoxCenter(PictureBox pic, string name)
        {
            // Passes true where drawBox passes false, with a fixed radius of 4 instead of the
            // height-based one.
            pic.Image = MainGraphics.CreateBox(getCaption(name), pic.Width, pic.Height, Scheme[name], shapeFont, true, 4);
        }

        private void drawBoxValue(PictureBox pic, string typeName, string caption)
        {
            Flowchart.Style type = Scheme[typeName];
            Flowchart.Style style = Scheme["Value"];
            // Mixes two styles: fill and text come from Value and the border comes from the data
            // type, so the preview reflects both.
            pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, style.FillColor, type.BorderColor, style.TextColor, shapeFont, caption, false, 8, true, false, true, true);
        }

        private void drawBoxSubscript(PictureBox pic, string typeName, string caption)
        {
            bool rightToLeft = Main.IsTextRightToLeft;
            Flowchart.Style type = Scheme[typeName];
            Flowchart.Style style = Scheme["Subscript"];
            // The two side flags swap when text runs right to left, mirroring the box for that
            // layout.
            pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, style.FillColor, type.BorderColor, style.TextColor, shapeFont, caption, true, 4, rightToLeft ? false : true, false, rightToLeft ? true : false, true);
        }

        private void drawArrow(PictureBox pic, string name, Flowchart.Style normal, Flowchart.Style hover)
        {
            Flowchart.Style style = Scheme[name];
            Vector.Canvas canvas = new Vector.Canvas(shapeFont);
            // A 10-unit horizontal line in the Line style's border color, half a unit thick,
            // ending in an arrowhead.
            Vector.Line line = new Vector.Line(0, 0, 10, 0, style.BorderColor, 0.5);
            line.Arrow = true;
            line.ArrowRatio = 0.75;
            canvas.Add(line);
            // The spacer spans y from -2 to 2, giving the canvas height even though the line
            // itself is flat.
            canvas.Add(new Vector.Spacer(0, -2, 10, 2));
            drawPreview(canvas.Create(), pic, name, hover, normal);
        }

        #endregion

        #region File Operations

        private void open(string path)
        {
            try
            {
                // A fresh scheme is filled from the file; after a successful load the palette and
                // undo history are reset to match it.
                Scheme = new ColorScheme();
                Scheme.LoadINI(path);
                setInitialValues();
                // The dirty flag is cleared because the scheme now matches the file on disk, but
                // Changed is set so the owner of this form knows the scheme was replaced.
                FormsApp.ColorSchemeFileChanged = false;
                Changed = true;
                FilePath = path;
                // Remembers the folder so the next open or save dialog starts there.
                FormsApp.StartFolderColorScheme = FormsApp.GetFolder(path);
                updateAll();
            }
            catch (Exception ex)
            {
                FormsApp.ShowMessage("Open Error", "Text", ex.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        private void open()
        {
            // Keeps the toolbar disabled while the file dialog is up.
            isWorking = true;

            string filter = Main.Translation.Get("Dialog", "Color Scheme Files") + " (*.fclr)|*.fclr|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            FormsApp.PromptFileResult result = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Color Scheme"), filter, "fclr", FormsApp.StartFolderColorScheme);
            if (result.OK)
            {
                open(result.FileName);
            }

            isWorking = false;
        }

        private void save()
        {
            // Without a path there is nowhere to write, so Save falls through to Save As.
            if (FilePath == "")
            {
                saveAs();
            }
            else
            {
                saveTo(FilePath);
            }
        }

        private void saveTo(string path)
        {
            isWorking = true;

            try
            {
                // The path and dirty flag change only after SaveINI succeeds; a failed save leaves
                // the file marked as changed.
                Scheme.SaveINI(path);
                FilePath = path;
                FormsApp.ColorSchemeFileChanged = false;
                FormsApp.StartFolderColorScheme = FormsApp.GetFolder(path);
                updateAll();
            }
            catch (Exception ex)
            {
                FormsApp.ShowMessage("Save Error", "Text", ex.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }

            isWorking = false;
        }

        private void saveAs()
        {
            isWorking = true;

            string filter = Main.Translation.Get("Dialog", "Color Scheme Files") + " (*.fclr)|*.fclr|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            // Offers no default file name and starts in the last color-scheme folder.
            FormsApp.PromptFileResult result = FormsApp.PromptFileSave(this, Main.Translation.Get("Dialog", "Save Color Scheme"), filter, "fclr", "", FormsApp.StartFolderColorScheme);
            if (result.OK)
            {
                saveTo(result.FileName);
            }

            isWorking = false;
        }

        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            // Asks first only when there are unsaved changes; declining leaves the current scheme
            // untouched.
            if (askToProceedIfNeeded())
                open();
        }

        private void openPicture(string path)
        {
            try
            {
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                // On success the zoom resets to 100% and the view to the top-left corner before
                // the scrollbars and image are refreshed. On failure the previous picture stays.
                original = new Bitmap(stream);
                stream.Close();
                percent = 100;
                vsPhoto.Value = 0;
                hsPhoto.Value = 0;
                updateScrollbars();
                updatePhoto();
            }
            catch (Exception ex)
            {
                FormsApp.ShowMessage("Open Error", "Text", ex.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }


        private void btnOpenPicture_Click(object sender, System.EventArgs e)
        {
            string filter = Main.Translation.Get("Dialog", "Image Files") + "|*.png;*.jpg;*.jpeg;*.bmp;*.gif|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            FormsApp.PromptFileResult result = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Image"), filter, "png", FormsApp.StartFolderPicture);
            if (result.OK)
            {
                // The folder is remembered even if the image then fails to load.
                FormsApp.StartFolderPicture = FormsApp.GetFolder(result.FileName);
                openPicture(result.FileName);
            }
        }

        #endregion

        #region Event Handlers

        private void picPhoto_MouseDown(object sender, MouseEventArgs e)
        {
            // Samples the displayed, zoomed bitmap at the click point rather than the original
            // image, so the sample matches what the user sees.
            handlePreviewMouseDown(picPhoto.Image, e.X, e.Y);
        }

        private void btnDropperFill_Click(object sender, System.EventArgs e)
        {
            // Toggles between Normal and Fill. Pressing any dropper while another mode is armed
            // returns to Normal instead of switching; with Fill armed, pressing Border disarms.
            mode = mode == ClickMode.Normal ? ClickMode.Fill : ClickMode.Normal;
            updateCursors();
        }

        private void btnDropperBorder_Click(object sender, System.EventArgs e)
        {
            mode = mode == ClickMode.Normal ? ClickMode.Border : ClickMode.Normal;
            updateCursors();
            updateAll();
        }

        private void btnDropperText_Click(object sender, System.EventArgs e)
        {
            mode = mode == ClickMode.Normal ? ClickMode.Text : ClickMode.Normal;
            updateCursors();
        }

        private void vsPhoto_ValueChanged(object sender, System.EventArgs e)
        {
            // The guard disables the toolbar while the scrolled view is redrawn.
            isWorking = true;
            updatePhoto();
            isWorking = false;
        }

        private void hsPhoto_ValueChanged(object sender, System.EventArgs e)
        {
            isWorking = true;
            updatePhoto();
            isWorking = false;
        }

        private void btnZoomIn_Click(object sender, System.EventArgs e)
        {
            // Clicks that arrive while another update is running are ignored.
            if (!isWorking)
            {
                isWorking = true;
                zoomBy(10);
                isWorking = false;
            }
        }

        private void btnZoomOut_Click(object sender, System.EventArgs e)
        {
            if (!isWorking)
            {
                isWorking = true;
                zoomBy(-10);
                isWorking = false;
            }
        }

        private void zoomBy(int delta)
        {
            // Steps by delta, then rounds down to a multiple of 10 with a floor of 10%; for
            // example 10 - 10 = 0 becomes 10, and 105 would become 100. There is no upper limit.
            percent = percent + delta;
            percent = percent - (percent % 10);
            if (percent < 10) percent = 10;
            updateScrollbars();
            updatePhoto();
        }

        private void pnlWindow_Paint(object sender, PaintEventArgs e)
        {
        }

        private void picWindow_MouseDown(object sender, MouseEventArgs e)
        {
            // Each preview passes the scheme element it stands for, together with its rendered
            // image for sampling.
            handleShapeMouseDown("Window", picWindow.Image, e.X, e.Y);
        }

        private void picBreakpoint_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Breakpoint", picBreakpoint.Image, e.X, e.Y);
        }

        private void picLine_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Line", picLine.Image, e.X, e.Y);
        }

        private void picInput_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Input", picInput.Image, e.X, e.Y);
        }

        private void picComment_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Comment", picComment.Image, e.X, e.Y);
        }

        private void picOutput_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Output", picOutput.Image, e.X, e.Y);
        }

        private void picDeclare_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Declare", picDeclare.Image, e.X, e.Y);
        }

        private void picAssign_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Assign", picAssign.Image, e.X, e.Y);
        }

        private void picCall_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Call", picCall.Image, e.X, e.Y);
        }

        private void picIf_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("If", picIf.Image, e.X, e.Y);
        }

        private void picTerminator_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Terminator", picTerminator.Image, e.X, e.Y);
        }

        private void picWhile_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("While", picWhile.Image, e.X, e.Y);
        }

        private void picIncomplete_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Incomplete", picIncomplete.Image, e.X, e.Y);
        }

        private void picError_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Error", picError.Image, e.X, e.Y);
        }

        private void picSelected_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Selected", picSelected.Image, e.X, e.Y);
        }

        private void picExecuting_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Executing", picExecuting.Image, e.X, e.Y);
        }

        private void picHeader_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Header", picHeader.Image, e.X, e.Y);
        }

        private void picHover_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Hover", picHover.Image, e.X, e.Y);
        }

        private void picPage_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Page", picPage.Image, e.X, e.Y);
        }

        private void handlePreviewMouseDown(Image pic, int x, int y)
        {
            // Clicks outside the image, or on a transparent pixel, fall back to the current fill
            // color.
            Color color = getColor(pic as Bitmap, x, y, Scheme[current].FillColor);
            switch (mode)
            {
                case ClickMode.Border:
                    setBorderColor(color);
                    break;
                case ClickMode.Fill:
                    setFillColor(color);
                    break;
                case ClickMode.Text:
                    setTextColor(color);
                    break;
                case ClickMode.All:
                    // a is the sampled color shifted by -128 and b is it shifted by +128, both
                    // through ChangeColor.
                    Color a = FormsApp.ChangeColor(color, -128);
                    Color b = FormsApp.ChangeColor(color, 128);
                    // The sample becomes the fill. Bright samples (above 0.75) get a for both text
                    // and border, dark ones (below 0.25) get b for both, and mid-tones get b for
                    // text and a for border.
                    if (color.GetBrightness() > 0.75)
                        setAllColor(a, color, a);
                    else
                    if (color.GetBrightness() < 0.25)
                        setAllColor(b, color, b);
                    else
                        setAllColor(b, color, a);
                    break;
            }
            // Dropper modes are one-shot: any click on the photo disarms them.
            mode = ClickMode.Normal;
            updateAll();
        }

        private void handleShapeMouseDown(string name, Image pic, int x, int y)
        {
            // The sampled pixel is used only by the dropper modes; All copies from the named
            // element instead.
            Color color = getColor(pic as Bitmap, x, y, Scheme[current].FillColor);
            switch (mode)
            {
                case ClickMode.Border:
                    setBorderColor(color);
                    break;
                case ClickMode.Fill:
                    setFillColor(color);
                    break;
                case ClickMode.Text:
                    setTextColor(color);
                    break;
                case ClickMode.All:
                    // In All mode the clicked element's three colors are copied onto the current
                    // element; Line is excluded.
                    if (name.ToLower() != "line")
                        setAllColor(name);
                    break;
                case ClickMode.Normal:
                    // A plain click only changes the selection and never edits the scheme.
                    current = name;
                    break;
            }
            mode = ClickMode.Normal;
            updateAll();
        }

        private void handleColorMouseDown(Color color)
        {
            // A swatch click copies that swatch's color into the armed channel; in Fill mode,
            // clicking the border swatch sets the fill to the border color. Normal and All just
            // disarm.
            switch (mode)
            {
                case ClickMode.Fill:
                    setFillColor(color);
                    break;
                case ClickMode.Border:
                    setBorderColor(color);
                    break;
                case ClickMode.Text:
                    setTextColor(color);
                    break;
            }
            mode = ClickMode.Normal;
            updateAll();
        }

        private void schemeWasChanged()
        {
            // Sets both the shared dirty flag used by the title and prompts, and Changed, which is
            // exposed to the owner of this form.
            FormsApp.ColorSchemeFileChanged = true;
            Changed = true;
            updateAll();
        }

        private bool setFillColor(Color color)
        {
            // Color inequality compares the ARGB value and also whether the color is a named one.
            // An equal color records no undo step and does not touch the palette.
            bool result = Scheme[current].FillColor != color;
            if (result)
            {
                // The snapshot is taken before the change, so undo restores the previous color.
                saveForUndo();
                Scheme[current].FillColor = color;
                rememberColor(color);
                schemeWasChanged();
            }
            return result;
        }

        private bool setTextColor(Color color)
        {
            bool result = Scheme[current].TextColor != color;
            if (result)
            {
                saveForUndo();
                Scheme[current].TextColor = color;
                rememberColor(color);
                schemeWasChanged();
            }
            return result;
        }

        private bool setBorderColor(Color color)
        {
            bool result = Scheme[current].BorderColor != color;
            if (result)
            {
                saveForUndo();
                Scheme[current].BorderColor = color;
                rememberColor(color);
                schemeWasChanged();
            }
            return result;
        }

        private bool setAllColor(string name)
        {
            // Copies all three colors of the named element onto the current element.
            return setAllColor(Scheme[name].TextColor, Scheme[name].FillColor, Scheme[name].BorderColor);
        }

        private bool setAllColor(Color text, Color fill, Color border)
        {
            // Only one of the three colors has to differ for the change to count.
            bool result = (Scheme[current].BorderColor != border)
                || (Scheme[current].TextColor != text)
                || (Scheme[current].FillColor != fill);
            if (result)
            {
                saveForUndo();
                // Replaces the current element's style with a new Style object; unlike the
                // single-channel setters, this path does not add to the recent colors.
                Scheme[current] = new Flowchart.Style(text, fill, border);
                schemeWasChanged();
            }
            return result;
        }

        private Color getColor(Bitmap image, int x, int y, Color current)
        {
            // The caller's color is the fallback for a missing image, out-of-range coordinates, a
            // fully transparent pixel, or any exception from reading the pixel.
            Color color = current;
            try
            {
                if (image == null)
                {
                    color = current;
                }
                else
                {
                    if (x >= 0 && x < image.Width && y >= 0 && y < image.Height)
                    {
                        Color pixel = image.GetPixel(x, y);
                        // Alpha is forced to 255 so a partly transparent pixel yields an opaque
                        // scheme color.
                        color = pixel.A == 0 ? current : Color.FromArgb(255, pixel);
                    }
                }
            }
            catch
            {
            }
            return color;
        }

        private void ColorEditor_Resize(object sender, System.EventArgs e)
        {
            // Skips relayout while another update runs, including resizes caused by the toolbar or
            // designer during a batch update.
            if (!isWorking)
            {
                isWorking = true;
                arrangeControls();
                updateScrollbars();
                updatePhoto();
                isWorking = false;
            }
        }

        private void arrangeControls()
        {
            int width, height, left;
            int right;
            Rectangle client = this.ClientRectangle;

            // The preview label's left edge doubles as the uniform margin used throughout the
            // layout.
            left = lblPreview.Left;

            // Name and Author share the right-hand area equally. At designer sizes, (970 - 492) /
            // 2 - 16 gives 223 pixels each, and Author starts at 492 + 223 + 16 = 731.
            size(txtName, (client.Right - txtName.Left) / 2 - left, txtName.Height, 16, 16);

            size(txtAuthor, txtName.Width, txtAuthor.Height, 16, 16);

            // About spans from its left edge to the right margin.
            size(txtAbout, client.Right - txtAbout.Left - left, txtAbout.Height, 16, 16);

            txtAuthor.Left = txtName.Right + left;

            lblAuthor.Left = txtName.Right + left;

            // The photo fills the space to the right margin minus the vertical scrollbar. Its
            // height leaves room below for the horizontal scrollbar, the OK row and two margins.
            width = client.Right - picPhoto.Left - vsPhoto.Width - left;
            height = client.Bottom - picPhoto.Top - hsPhoto.Height - btnOK.Height - left * 2;

            size(picPhoto, width, height, 16, 16);
            size(vsPhoto, vsPhoto.Width, picPhoto.Height, vsPhoto.Width, 0);
            // The horizontal bar takes the vertical bar's width as its height, so both scrollbars
            // are equally thick.
            size(hsPhoto, picPhoto.Width, vsPhoto.Width, 0, hsPhoto.Height);
            // The scrollbars are glued to the photo's right and bottom edges.
            move(vsPhoto, picPhoto.Right, picPhoto.Top, picPhoto.Left, picPhoto.Top);
            move(hsPhoto, picPhoto.Left, picPhoto.Bottom, picPhoto.Left, picPhoto.Bottom);

            move(btnCancel, client.Right - btnCancel.Width - left, hsPhoto.Bottom + left, 16, 16);
            // OK sits half a margin to the left of Cancel, on the same row.
            move(btnOK, btnCancel.Left - left / 2 - btnOK.Width, btnCancel.Top, 16, 16);

            picSeparator.Top = tsMain.Bottom;

            // The separator runs down to whichever is lower, the photo's scrollbar or the page
            // preview.
            right = System.Math.Max(hsPhoto.Bottom,picPage.Bottom);

            size(picSeparator, picSeparator.Width, right - picSeparator.Top, 16, 16);
            picSeparator.Image = FormsApp.CreateVerticalSeparator(picSeparator.Width, picSeparator.Height);

            updateScrollbars();
            updatePhoto();
        }

        private void size(Control control, int width, int height, int minWidth, int minHeight)
        {
            // Values at or below the minimum are replaced by it; a width of -5 with a minimum of
            // 16 becomes 16.
            if (width <= minWidth)
                width = minWidth;
            if (height <= minHeight)
                height = minHeight;
            control.Size = new Size(width, height);
        }

        private void move(Control control, int left, int top, int minLeft, int minTop)
        {
            // Positions are clamped the same way, keeping a control from moving above or left of
            // the given limits.
            if (left <= minLeft)
                left = minLeft;
            if (top <= minTop)
                top = minTop;
            control.Location = new Point(left, top);
        }


        private void btnNew_Click(object sender, System.EventArgs e)
        {
            if (askToProceedIfNeeded())
                clear();
        }

        private void clear()
        {
            isWorking = true;
            // Starts from a default scheme with no file path; Changed is set so the owner sees
            // that the scheme was replaced.
            Scheme = new ColorScheme();
            setInitialValues();
            FilePath = "";
            FormsApp.ColorSchemeFileChanged = false;
            Changed = true;
            updateAll();
            isWorking = false;
        }

        private void picColorFill_MouseDown(object sender, MouseEventArgs e)
        {
            // Samples pixel (2, 2) of the swatch image, inside its colored area, falling back to
            // the stored color.
            Color color = getColor(picColorFill.Image as Bitmap, 2, 2, Scheme[current].FillColor);
            handleColorMouseDown(color);
        }

        private void picColorBorder_MouseDown(object sender, MouseEventArgs e)
        {
            Color color = getColor(picColorBorder.Image as Bitmap, 2, 2, Scheme[current].BorderColor);
            handleColorMouseDown(color);
        }

        private void picColorText_MouseDown(object sender, MouseEventArgs e)
        {
            Color color = getColor(picColorText.Image as Bitmap, 2, 2, Scheme[current].TextColor);
            handleColorMouseDown(color);
        }

        #endregion

        private void ColorEditor_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on empty form area disarms any dropper mode.
            mode = ClickMode.Normal;
            updateCursors();
        }

        private void ApplySettings()
        {
            // Font and scale are applied again after the icons are swapped in.
            FormsApp.SetFontAndScale(this);
            setupIcons();
            FormsApp.SetFontAndScale(this);
            // Window colors follow the application-wide ApplySchemeToWindows setting.
            FormsApp.SetColors(this, FormsApp.ApplySchemeToWindows, true, false, false);

            this.Text = Main.Translation.Get("Color Scheme Editor", "Title");
            btnNew.ToolTipText = Main.Translation.Get("Menu", "New");
            btnOpen.ToolTipText = Main.Translation.Get("Menu", "Open");
            btnDownload.ToolTipText = Main.Translation.Get("Menu", "Choose Scheme");
            btnSave.ToolTipText = Main.Translation.Get("Menu", "Save");
            btnSaveAs.ToolTipText = Main.Translation.Get("Menu", "Save As");
            btnZoomIn.ToolTipText = Main.Translation.Get("Menu", "Zoom In");
            btnZoomOut.ToolTipText = Main.Translation.Get("Menu", "Zoom Out");
            btnUndo.ToolTipText = Main.Translation.Get("Menu", "Undo");
            btnRedo.ToolTipText = Main.Translation.Get("Menu", "Redo");
            btnOpenPicture.ToolTipText = Main.Translation.Get("Color Scheme Editor", "Open Image");

            lblPreview.Text = Main.Translation.Get("Color Scheme Editor", "Preview Label");
            lblEditColor.Text = Main.Translation.Get("Color Scheme Editor", "Edit Label");
            lblPicture.Text = Main.Translation.Get("Color Scheme Editor", "Picture Label");
            lblName.Text = Main.Translation.Get("Color Scheme Editor", "Name Label");
            lblAbout.Text = Main.Translation.Get("Color Scheme Editor", "About Label");
            lblAuthor.Text = Main.Translation.Get("Color Scheme Editor", "Authors Label");

        }

        private void setupIcons()
        {
            btnNew.Image = FormsApp.Icons["toolbar new"];
            btnOpen.Image = FormsApp.Icons["toolbar open"];
            btnDownload.Image = FormsApp.Icons["toolbar color scheme"];
            btnSave.Image = FormsApp.Icons["toolbar save"];
            btnSaveAs.Image = FormsApp.Icons["toolbar save as"];
            btnUndo.Image = FormsApp.Icons["toolbar undo"];
            btnRedo.Image = FormsApp.Icons["toolbar redo"];
            btnOpenPicture.Image = FormsApp.Icons["toolbar open image"];
            btnZoomIn.Image = FormsApp.Icons["toolbar zoom in"];
            btnZoomOut.Image = FormsApp.Icons["toolbar zoom out"];

            btnDropperFill.Image = FormsApp.Icons["bullet dropper"];
            btnDropperText.Image = FormsApp.Icons["bullet dropper"];
            btnDropperBorder.Image = FormsApp.Icons["bullet dropper"];
            btnDropperCopy.Image = FormsApp.Icons["bullet dropper"];

            btnEditFill.Image = FormsApp.Icons["bullet edit"];
            btnEditText.Image = FormsApp.Icons["bullet edit"];
            btnEditBorder.Image = FormsApp.Icons["bullet edit"];

            // The bracket image faces the other way for right-to-left text.
            lblBracket.Image = Main.IsTextRightToLeft ? FormsApp.Icons["curly bracket right"] : FormsApp.Icons["curly bracket left"];
        }

        private bool askToProceedIfNeeded()
        {
            // Asks only when there are unsaved changes. OK lets the caller go on and discard them,
            // Cancel stops it; nothing is saved here.
            bool proceed = true;
            if (FormsApp.ColorSchemeFileChanged)
            {
                proceed = FormsApp.ShowMessage("Save Color Scheme Query", MessageWindow.ButtonMode.OKCancel, MessageWindow.IconMode.Question) == DialogResult.OK;
            }
            return proceed;
        }

        private void txtName_ValueChanged(object sender, EventArgs e)
        {
            // Ignored during programmatic updates. A user edit stores the name straight into
            // Scheme and marks it dirty, without an undo step.
            if (!isWorking)
            {
                isWorking = true;
                Scheme.Name = txtName.Text;
                FormsApp.ColorSchemeFileChanged = true;
                Changed = true;
                updateTitle();
                isWorking = false;
            }
        }

        private void txtAuthor_ValueChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                isWorking = true;
                Scheme.Author = txtAuthor.Text;
                FormsApp.ColorSchemeFileChanged = true;
                Changed = true;
                updateTitle();
                isWorking = false;
            }

        }

        private void txtAbout_ValueChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                isWorking = true;
                Scheme.About = txtAbout.Text;
                FormsApp.ColorSchemeFileChanged = true;
                Changed = true;
                updateTitle();
                isWorking = false;
            }
        }

        private void lblEditColor_Click(object sender, EventArgs e)
        {

        }

        private void picTitleClose_Click(object sender, EventArgs e)
        {

        }

        private void ColorEditor_DragDrop(object sender, DragEventArgs e)
        {
            // Accepts only a single dropped file; multiple files and non-file data are ignored
            // without a message.
            string[] paths = e.Data.GetData(DataFormats.FileDrop, false) as string[];
            if (paths != null && paths.Length == 1)
            {
                string path = paths[0];
                switch (Main.GetFileExtension(path))
                {
                    case "gif":
                    case "bmp":
                    case "jpg":
                    case "png":
                        // Pictures load without a prompt because they do not touch the scheme.
                        openPicture(path);
                        return;
                    case "fclr":
                        // A scheme file replaces the current scheme, so unsaved changes are
                        // confirmed first.
                        if (askToProceedIfNeeded())
                            open(path);
                        return;
                }
                FormsApp.ShowMessage("Invalid File", MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        private void ColorEditor_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts every drag; unsupported files are reported after the drop.
            e.Effect = DragDropEffects.Move;
        }

        private void txtFillCode_ValueChanged(object sender, EventArgs e)
        {
            // The stored color is passed as the parse fallback; whenever ToRGB returns it, the
            // setter sees no change and does nothing.
            Color color = Flowchart.Style.ToRGB(txtFillCode.Text, Scheme[current].FillColor);
            setFillColor(color);
        }

        private void txtBorderCode_ValueChanged(object sender, EventArgs e)
        {
            Color color = Flowchart.Style.ToRGB(txtBorderCode.Text, Scheme[current].BorderColor);
            setBorderColor(color);
        }

        private void txtTextCode_ValueChanged(object sender, EventArgs e)
        {
            Color color = Flowchart.Style.ToRGB(txtTextCode.Text, Scheme[current].TextColor);
            setTextColor(color);
        }

        private void picPage_Click(object sender, EventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            saveAs();
        }

        private void btnDropperCopy_Click(object sender, EventArgs e)
        {
            // Toggles All mode, which copies every color of the next clicked element, or derives a
            // set from the next photo sample.
            mode = mode == ClickMode.Normal ? ClickMode.All : ClickMode.Normal;
            updateCursors();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void lblCurrentColor_Click(object sender, EventArgs e)
        {

        }

        private void picString_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("String", picString.Image, e.X, e.Y);
        }

        private void picInteger_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Integer", picInteger.Image, e.X, e.Y);
        }

        private void picReal_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Real", picReal.Image, e.X, e.Y);
        }

        private void picBoolean_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Boolean", picBoolean.Image, e.X, e.Y);
        }

        private void picStringValue_MouseDown(object sender, MouseEventArgs e)
        {
            // All four value previews edit the one shared Value style.
            handleShapeMouseDown("Value", picStringValue.Image, e.X, e.Y);
        }

        private void picIntegerValue_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Value", picIntegerValue.Image, e.X, e.Y);
        }

        private void picRealValue_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Value", picRealValue.Image, e.X, e.Y);
        }

        private void picBooleanValue_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Value", picBooleanValue.Image, e.X, e.Y);
        }

        private void picSubscript_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Subscript", picSubscript.Image, e.X, e.Y);
        }

        private void undo()
        {
            if (undoStack.Count >= 1)
            {
                // The live scheme is copied onto redo, and the popped snapshot is copied again
                // before use, so no stack entry is ever the same object as Scheme. Each stack
                // keeps at most 10 entries, dropping the oldest.
                redoStack.Push(new ColorScheme(Scheme));
                // The recent-color palette is not reset by undo or redo.
                Scheme = new ColorScheme(undoStack.Pop());
                updateAll();
            }
        }

        private void redo()
        {
            if (redoStack.Count >= 1)
            {
                undoStack.Push(new ColorScheme(Scheme));
                Scheme = new ColorScheme(redoStack.Pop());
                updateAll();
            }
        }

        private void saveForUndo()
        {
            // Any new edit invalidates the redo history.
            redoStack.Clear();
            undoStack.Push(new ColorScheme(Scheme));
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            undo();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            redo();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (askToProceedIfNeeded())
                download();
        }

        private void download()
        {
            SelectScheme frm = new SelectScheme();
            frm.ChartStyle = Main.ChartStyle;
            // The picker receives the live scheme; only a confirmed choice is copied back.
            frm.ColorScheme = Scheme;
            frm.ShowApplyToAll = false;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                Scheme = new ColorScheme(frm.ColorScheme);
                setInitialValues();
                // A chosen built-in scheme has no file, so the path is cleared and the next Save
                // asks for a name.
                FilePath = "";
                FormsApp.ColorSchemeFileChanged = false;
                Changed = true;
                updateAll();
            }
        }

        private void picField_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Field", picField.Image, e.X, e.Y);
        }

        private void picControl_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Control", picControl.Image, e.X, e.Y);
        }

        private void picActive_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Active", picActive.Image, e.X, e.Y);
        }

        private void picPageBorder_MouseDown(object sender, MouseEventArgs e)
        {
            // The page border preview and the page background both select the Page style.
            handleShapeMouseDown("Page", picPageBorder.Image, e.X, e.Y);
        }

        private void lblBracket_Click(object sender, EventArgs e)
        {

        }

        private void picFor_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("For", picFor.Image, e.X, e.Y);
        }

        private void picDo_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown("Do", picDo.Image, e.X, e.Y);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK closes without a prompt, because FormClosing asks only when the result is Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On a form shown modally, setting DialogResult closes it, which runs the
            // unsaved-changes check in FormClosing.
            DialogResult = DialogResult.Cancel;
        }

        private void ColorEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel is also the result when a modal form is closed from its title bar, so every
            // way of leaving other than OK checks for unsaved changes.
            if (DialogResult == DialogResult.Cancel)
            {
                if (!askToProceedIfNeeded())
                {
                    e.Cancel = true;
                }
            }
            
        }

        private void picLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The label preview edits the Page style as well.
            handleShapeMouseDown("Page", picLabel.Image, e.X, e.Y);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private Color fromCommaSep(string text)
        {
            // Parses "r,g,b" into an opaque color; "10,20,30" gives (255, 10, 20, 30), and a
            // component that is not a number becomes 0.
            string[] comp = text.Split(',');
            return Color.FromArgb(255, Main.ToInt(comp[0], 0), Main.ToInt(comp[1], 0), Main.ToInt(comp[2], 0));
        }

        private void btnGOLD_Click(object sender, EventArgs e)
        {
            FormsApp.PromptFileResult result;
            SettingsManager manager = new SettingsManager();
            string filter = Main.Translation.Get("Dialog", "Color Scheme Files") + " (*.ini)|*.ini|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            // Reads an INI settings file whose first section supplies comma-separated RGB values
            // under fixed key names.
            result = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Color Scheme"), filter, "fclr", FormsApp.StartFolderColorScheme);
            if (result.OK)
            {
                // Runs before the import, so it resets the palette and both undo stacks; the
                // import itself writes straight into Scheme with no undo step or dirty flag.
                setInitialValues();
                manager.LoadINI(result.FileName, false);
                // One table border color is shared by Input and Control, and the gridline color
                // serves as Field's text and border.
                Color border = fromCommaSep(manager[0]["Table Border Color"].Text);
                Color gridLine = fromCommaSep(manager[0]["Table Gridline Color"].Text);
                Color tableBack = fromCommaSep(manager[0]["Table Body Back Color"].Text);
                Scheme["Page"].FillColor = fromCommaSep(manager[0]["Background Color"].Text);
                Scheme["Page"].TextColor = fromCommaSep(manager[0]["Text Color"].Text);
                Scheme["Page"].BorderColor = fromCommaSep(manager[0]["Section Text Color"].Text);

                Scheme["Header"].FillColor = fromCommaSep(manager[0]["Header Back Color"].Text);
                Scheme["Header"].TextColor = fromCommaSep(manager[0]["Header Text Color"].Text);
                Scheme["Header"].BorderColor = fromCommaSep(manager[0]["Header Border Color"].Text);

                Scheme["Input"].FillColor = fromCommaSep(manager[0]["Table Title Back Color"].Text);
                Scheme["Input"].TextColor = fromCommaSep(manager[0]["Table Title Text Color"].Text);
                Scheme["Input"].BorderColor = border;

                Scheme["Control"].FillColor = fromCommaSep(manager[0]["Table Column Back Color"].Text);
                Scheme["Control"].TextColor = fromCommaSep(manager[0]["Table Column Text Color"].Text);
                Scheme["Control"].BorderColor = border;

                Scheme["Line"].TextColor = fromCommaSep(manager[0]["Terminal Text Color"].Text);
                Scheme["Line"].BorderColor = fromCommaSep(manager[0]["Nonterminal Text Color"].Text);

                Scheme["Field"].FillColor = tableBack;
                Scheme["Field"].TextColor = gridLine;
                Scheme["Field"].BorderColor = gridLine;

                // Every statement shape copies Input's colors: While, Do, For, If and Call copy
                // Output, which was itself just copied from Input.
                Scheme["Declare"] = new Flowchart.Style(Scheme["Input"]);
                Scheme["Assign"] = new Flowchart.Style(Scheme["Input"]);
                Scheme["Output"] = new Flowchart.Style(Scheme["Input"]);
                Scheme["While"] = new Flowchart.Style(Scheme["Output"]);
                Scheme["Do"] = new Flowchart.Style(Scheme["Output"]);
                Scheme["For"] = new Flowchart.Style(Scheme["Output"]);
                Scheme["If"] = new Flowchart.Style(Scheme["Output"]);
                Scheme["Call"] = new Flowchart.Style(Scheme["Output"]);
            }
            // Only the previews are redrawn here; the title and swatches update on the next
            // updateAll.
            updatePreview();
        }
    }
}
