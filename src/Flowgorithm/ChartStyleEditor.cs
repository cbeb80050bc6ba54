/*
 * A dialog for editing a chart style, meaning which shape each flowchart element is drawn with,
 * plus the style's name, author, about text and a verbose or terse caption flag. The left side
 * shows one preview tile per element and the right side shows one tile per available shape.
 * Clicking an element tile makes it the current element, and clicking a shape tile assigns that
 * shape to it. Every edit goes straight into the public ChartStyle, sets Changed, and marks the
 * file as unsaved until it is saved. New, Open, Save and Save As use the .fcht format, and closing
 * with Cancel asks for confirmation while unsaved edits exist.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Control = System.Windows.Forms.Control;
using Font = System.Drawing.Font;
using Graphics = System.Drawing.Graphics;
using Icon = System.Drawing.Icon;

namespace Flowgorithm
{
    internal partial class ChartStyleEditor : Form
    {
        /// <summary>
        /// Unit width used as both the minimum and the maximum for every preview shape, and as the
        /// width budget when picking the shape font on load.
        /// </summary>
        const int NeededUnits = 12;
        /// <summary>
        /// Style being edited. It is replaced by a new object on New, Open and Choose Style, so
        /// hold no reference to it across those actions.
        /// </summary>
        public ChartStyle ChartStyle;
        /// <summary>
        /// Colors for the preview. It is indexed by element or category names such as "Page",
        /// "Hover", "Assign" and "Terminator", and it must be set before the form loads because
        /// drawing reads it.
        /// </summary>
        public ColorScheme ColorScheme;
        /// <summary>
        /// Set whenever the style is altered, replaced or reloaded, and never reset after load. It
        /// stays true even after a save, unlike currentFileChanged.
        /// </summary>
        public bool Changed;
        /// <summary>
        /// Name of the selected element (for example "Input" or "Pen"). It is used as the
        /// ChartStyle key and as the preview highlight key.
        /// </summary>
        private string current;
        private Font shapeFont;
        /// <summary>
        /// Nesting depth of busy sections. A counter is used instead of a flag because saveAs calls
        /// saveTo and open() calls open(path), and each of these marks itself busy.
        /// </summary>
        private int workingLevel;
        private string currentFilePath;
        /// <summary>
        /// True while edits are unsaved to the file. It drives the title star and the discard
        /// prompt, and it is cleared on save, open and New.
        /// </summary>
        private bool currentFileChanged;

        /// <summary>
        /// Busy flag built on workingLevel. Setting true increments the level and setting false
        /// decrements it, so every true must be paired with a false. While busy, the toolbar is
        /// disabled and the text and checkbox change handlers ignore events.
        /// </summary>
        private bool isWorking
        {
            get { return workingLevel != 0; }
            set
            {
                // Example: saveAs sets it once (level 1) and saveTo sets it again (level 2). After
                // saveTo clears once, the level is still 1, so the toolbar stays disabled until
                // saveAs clears it as well.
                workingLevel += value ? 1 : -1;
                tsMain.Enabled = (workingLevel == 0);
            }
        }

        public ChartStyleEditor()
        {
            // Runs before the controls exist. For that reason it sets workingLevel directly: the
            // isWorking setter would touch tsMain, which is still null at this point.
            initProperties();
            InitializeComponent();
            // Must follow InitializeComponent, because it sets the text, tooltips and icons of the
            // created controls.
            ApplySettings();
        }

        private void initProperties()
        {
            // Input is the element selected when the dialog opens.
            current = "Input";
            // Placeholder font only. ChartStyleEditor_Load replaces it with one sized to fit the
            // preview tiles.
            shapeFont = this.Font;
            currentFilePath = "";
            workingLevel = 0;
        }

        /// <summary>
        /// Copies the style's text fields into the boxes. Outside a busy section this can fire the
        /// TextChanged handlers, so callers reset the change flags afterwards where needed.
        /// </summary>
        private void setInitialValues()
        {
            txtName.Text = ChartStyle.Name;
            txtAbout.Text = ChartStyle.About;
            txtAuthor.Text = ChartStyle.Author;
        }

        /// <summary>
        /// Applies the global font, scale and color scheme, then loads localized strings. The title
        /// set here is overwritten by updateTitle once the form loads.
        /// </summary>
        void ApplySettings()
        {
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this, FormsApp.ApplySchemeToWindows, true, false, false);
            setupIcons();

            this.Text = Main.Translation.Get("Chart Style Editor", "Title");
            btnNew.ToolTipText = Main.Translation.Get("Menu", "New");
            btnChooseStyle.ToolTipText = Main.Translation.Get("Menu", "Choose Style");
            btnOpen.ToolTipText = Main.Translation.Get("Menu", "Open");
            btnSave.ToolTipText = Main.Translation.Get("Menu", "Save");
            btnSaveAs.ToolTipText = Main.Translation.Get("Menu", "Save As");
            lblPreview.Text = Main.Translation.Get("Chart Style Editor", "Preview Label");
            lblName.Text = Main.Translation.Get("Chart Style Editor", "Name Label");
            lblAbout.Text = Main.Translation.Get("Chart Style Editor", "About Label");
            lblAuthor.Text = Main.Translation.Get("Chart Style Editor", "Authors Label");
            lblShapes.Text = Main.Translation.Get("Chart Style Editor", "Shapes Label");
            chkDescriptive.Text = Main.Translation.Get("Chart Style Editor", "Descriptive Label");
        }

        /// <summary>
        /// Toolbar images come from the shared icon table by key, replacing the images that
        /// InitializeComponent loaded from resources.
        /// </summary>
        private void setupIcons()
        {
            btnNew.Image = FormsApp.Icons["toolbar new"];
            btnOpen.Image = FormsApp.Icons["toolbar open"];
            btnSave.Image = FormsApp.Icons["toolbar save"];
            btnSaveAs.Image = FormsApp.Icons["toolbar save as"];
            btnChooseStyle.Image = FormsApp.Icons["toolbar chart style"];
        }

        private void ChartStyleEditor_Load(object sender, EventArgs e)
        {
            // Picks a font that fits a Diamond shape of NeededUnits units inside picAssign minus 8
            // pixels each way. At the designer size of 96 by 48 that is 88 by 40. All tiles use
            // this font.
            shapeFont = MainGraphics.FindFontThatFitsShape(Flowchart.ShapeType.Diamond, NeededUnits, 20, picAssign.Width - 8, picAssign.Height - 8, this.Font);
            // The flags are cleared after setInitialValues, so any change events it raises do not
            // leave the dialog marked as edited when it opens.
            setInitialValues();
            Changed = currentFileChanged = false;
            // The page, the panel and the separator are sized from the controls, so this runs
            // after scaling has been applied.
            drawBackgrounds();
            updatePreview();
            updateTitle();
        }

        private void drawBackgrounds()
        {
            // Both backgrounds use the scheme's Page style, so the two halves of the dialog look
            // like the chart page.
            picPage.BackgroundImage = MainGraphics.CreateBox(picPage.Width, picPage.Height, ColorScheme["Page"]);
            pnlShapes.BackgroundImage = MainGraphics.CreateBox(pnlShapes.Width, pnlShapes.Height, ColorScheme["Page"]);
            // Aligns the separator's top with the toolbar's bottom edge, so the line starts just
            // under the toolbar.
            picSeparator.Top = tsMain.Bottom;
            picSeparator.Image = FormsApp.CreateVerticalSeparator(picSeparator.Width, picSeparator.Height);
        }

        /// <summary>
        /// Redraws every element tile and every shape tile for the current selection, then syncs
        /// the Descriptive checkbox. It runs in a busy section so that setting
        /// chkDescriptive.Checked does not trigger chkDescriptive_ValueChanged and rewrite the
        /// caption.
        /// </summary>
        private void updatePreview()
        {
            isWorking = true;
            Flowchart.Style pageStyle = ColorScheme["Page"];
            Flowchart.Style hoverStyle = ColorScheme["Hover"];
            // Colors for the shape tiles. They take the color category of the selected element, so
            // the shape list previews how that element would look.
            Flowchart.Style shapeStyle;
            // Maps elements that have no color entry of their own to a shared category. For
            // example, "Pen" becomes Assign, "Read" becomes Input and "Clear" becomes Output.
            // Matching is on the lowercased name, but the default case indexes with current
            // unchanged, such as "If" leading to ColorScheme["If"].
            switch (current.ToLower())
            {
                case "write":
                case "clear":
                case "forward":
                    shapeStyle = ColorScheme["Output"];
                    break;
                case "read":
                    shapeStyle = ColorScheme["Input"];
                    break;
                case "close":
                case "turn":
                case "home":
                case "open":
                case "pen":
                    shapeStyle = ColorScheme["Assign"];
                    break;
                case "while":
                    shapeStyle = ColorScheme["While"];
                    break;
                case "for":
                    shapeStyle = ColorScheme["For"];
                    break;
                case "do":
                    shapeStyle = ColorScheme["Do"];
                    break;
                case "start":
                case "end":
                    shapeStyle = ColorScheme["Terminator"];
                    break;
                default:
                    shapeStyle = ColorScheme[current];
                    break;
            }

            // Each element tile is drawn with its own category colors, while the hover style marks
            // the tile that matches current.
            setImage(picComment, "Comment", ColorScheme["Page"], pageStyle, hoverStyle);
            setImage(picAssign, "Assign", ColorScheme["Assign"], pageStyle, hoverStyle);
            setImage(picDeclare, "Declare", ColorScheme["Declare"], pageStyle, hoverStyle);
            setImage(picInput, "Input", ColorScheme["Input"], pageStyle, hoverStyle);
            setImage(picOutput, "Output", ColorScheme["Output"], pageStyle, hoverStyle);
            setImage(picCall, "Call", ColorScheme["Call"], pageStyle, hoverStyle);
            setImage(picStart, "Start", ColorScheme["Terminator"], pageStyle, hoverStyle);
            setImage(picEnd, "End", ColorScheme["Terminator"], pageStyle, hoverStyle);
            setImage(picIf, "If", ColorScheme["If"], pageStyle, hoverStyle);
            setImage(picWhile, "While", ColorScheme["While"], pageStyle, hoverStyle);
            setImage(picFor, "For", ColorScheme["For"], pageStyle, hoverStyle);
            setImage(picDo, "Do", ColorScheme["Do"], pageStyle, hoverStyle);
            setImage(picOpen, "Open", ColorScheme["Assign"], pageStyle, hoverStyle);
            setImage(picClose, "Close", ColorScheme["Assign"], pageStyle, hoverStyle);
            setImage(picRead, "Read", ColorScheme["Input"], pageStyle, hoverStyle);
            setImage(picWrite, "Write", ColorScheme["Output"], pageStyle, hoverStyle);
            setImage(picForward, "Forward", ColorScheme["Output"], pageStyle, hoverStyle);
            setImage(picClear,"Clear",ColorScheme["Output"],pageStyle,hoverStyle);
            setImage(picTurn, "Turn", ColorScheme["Assign"], pageStyle, hoverStyle);
            setImage(picGoHome, "Home", ColorScheme["Assign"], pageStyle, hoverStyle);
            setImage(picPen, "Pen", ColorScheme["Assign"], pageStyle, hoverStyle);
            setImage(picBreakpoint, "Breakpoint", ColorScheme["Breakpoint"], pageStyle, hoverStyle);

            // Every available shape is drawn in the selected element's colors. The one that
            // ChartStyle assigns to current is boxed in the hover style.
            drawShape(picShapeStadium, Flowchart.ShapeType.Stadium, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeRectangle, Flowchart.ShapeType.Rectangle, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeStorage, Flowchart.ShapeType.Storage, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeDisplay, Flowchart.ShapeType.Display, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeDiamond, Flowchart.ShapeType.Diamond, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeHexagon, Flowchart.ShapeType.Hexagon, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeCall, Flowchart.ShapeType.Call, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeKeyboard, Flowchart.ShapeType.Keyboard, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeRhomboid, Flowchart.ShapeType.Rhomboid, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeRhomboidFlipped, Flowchart.ShapeType.RhomboidFlipped, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeLimit, Flowchart.ShapeType.Limit, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeLimitFlipped, Flowchart.ShapeType.LimitFlipped, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeTrapezoid, Flowchart.ShapeType.Trapezoid, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeTrapezoidFlipped, Flowchart.ShapeType.TrapezoidFlipped, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeCard, Flowchart.ShapeType.Card, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeDelay, Flowchart.ShapeType.Delay, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeStored, Flowchart.ShapeType.StoredData, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeOpen, Flowchart.ShapeType.Open, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeClose, Flowchart.ShapeType.Close, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeDirect, Flowchart.ShapeType.DirectAccess, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeSDLReceive, Flowchart.ShapeType.SDLReceive, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeSDLSend, Flowchart.ShapeType.SDLSend, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeSDLStart, Flowchart.ShapeType.SDLStart, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeSDLRequest, Flowchart.ShapeType.SDLRequest, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeArrowDuel, Flowchart.ShapeType.ArrowDuel, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeForward, Flowchart.ShapeType.Forward, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeHome, Flowchart.ShapeType.Home, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeEraser, Flowchart.ShapeType.Eraser, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeCrayon, Flowchart.ShapeType.Crayon, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeFolder, Flowchart.ShapeType.Folder, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapePage, Flowchart.ShapeType.PageFold, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapePageFlipped, Flowchart.ShapeType.PageFoldFlipped, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeComment, Flowchart.ShapeType.Comment, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeOctagon, Flowchart.ShapeType.Octagon, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeChatLeft, Flowchart.ShapeType.ChatLeft, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeChatRight, Flowchart.ShapeType.ChatRight, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeDiamondIcon, Flowchart.ShapeType.DiamondIcon, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeStopSign, Flowchart.ShapeType.StopSign, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeCircle, Flowchart.ShapeType.CircleIcon, shapeStyle, hoverStyle, pageStyle);
            drawShape(picShapeSquare, Flowchart.ShapeType.SquareIcon, shapeStyle, hoverStyle, pageStyle);
  
            // Reflects the stored flag for the selected element. Because the section is busy, this
            // assignment does not write back a caption.
            chkDescriptive.Checked = ChartStyle[current].IsDescriptive;
            isWorking = false;
        }

        /// <summary>
        /// Renders one element tile, labelled with the element's translated name and drawn in the
        /// shape type the style currently gives it. The selected element's symbol is drawn with the
        /// hover style instead of the normal one.
        /// </summary>
        private void setImage(PictureBox pic, string name, Flowchart.Style shape, int minUnitWidth, int maxUnitWidth, Flowchart.Style normal, Flowchart.Style hover)
        {
            // The comparison is case-sensitive here, while drawPreview uses a case-insensitive
            // one. The names passed in match current's casing, so both agree.
            Flowchart.Style styleToDraw = (name == current ? hover : normal);
            Flowchart.ShapeType type = ChartStyle[name].Type;
            Bitmap symbol = MainGraphics.CreateShape(Main.Translation.Get("Name", name), shapeFont, minUnitWidth, maxUnitWidth, type,
                shape, styleToDraw);
            drawPreview(symbol, pic, name, hover, normal);
        }

        /// <summary>
        /// Convenience overload that fixes the unit width at NeededUnits for both bounds, so all
        /// element tiles come out the same size.
        /// </summary>
        private void setImage(PictureBox pic, string name, Flowchart.Style shape, Flowchart.Style normal, Flowchart.Style hover)
        {
            setImage(pic, name, shape, NeededUnits, NeededUnits, normal, hover);
        }

        /// <summary>
        /// Puts the symbol on the tile's background. The selected element gets a box drawn in the
        /// hover style; any other tile gets an empty bitmap over a back color equal to the normal
        /// fill. The symbol is then centered on it.
        /// </summary>
        private void drawPreview(Bitmap bitmap, PictureBox pic, string name, Flowchart.Style hover, Flowchart.Style normal)
        {
            if (ASCII.EqualsNoCase(name, current))
            {
                pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, hover);
            }
            else
            {
                // The fresh bitmap is transparent, so the PictureBox back color shows through
                // around the symbol.
                pic.Image = new Bitmap(pic.Width, pic.Height);
                pic.BackColor = normal.FillColor;
            }
            // Centering uses integer division. For example, a 96 by 48 tile and an 80 by 40 symbol
            // give an offset of (8, 4). A symbol larger than the tile gets a negative offset and
            // is clipped equally on both sides.
            Graphics.FromImage(pic.Image).DrawImage(bitmap,
                (pic.Image.Width - bitmap.Width) / 2,
                (pic.Image.Height - bitmap.Height) / 2);
        }

        /// <summary>
        /// Renders one shape tile with no text. It is boxed in the selected style when this type is
        /// the one assigned to current.
        /// </summary>
        private void drawShape(PictureBox pic, Flowchart.ShapeType type, Flowchart.Style style, Flowchart.Style selected, Flowchart.Style normal)
        {
            if (ChartStyle[current].Type == type)
            {
                pic.Image = MainGraphics.CreateBox(pic.Width, pic.Height, selected);
            }
            else
            {
                pic.Image = new Bitmap(pic.Width, pic.Height);
                pic.BackColor = normal.FillColor;
            }
            // Empty text makes the tile show the outline alone. The normal (page) style is passed
            // as the background style for the symbol.
            Bitmap symbol = MainGraphics.CreateShape("", shapeFont, NeededUnits, NeededUnits, type, style, normal);
            Graphics.FromImage(pic.Image).DrawImage(symbol,
                (pic.Image.Width - symbol.Width) / 2,
                (pic.Image.Height - symbol.Height) / 2);
        }

        /// <summary>
        /// Changes only the selection, not the style, so no change flags are set. The full redraw
        /// moves the highlight and updates the shape list colors.
        /// </summary>
        private void handleMouseDown(string name)
        {
            current = name;
            updatePreview();
        }

        /// <summary>
        /// Assigns a shape to the selected element. Clicking the shape that is already assigned
        /// does nothing, so no change is recorded and nothing is redrawn.
        /// </summary>
        private void handleShapeMouseDown(Flowchart.ShapeType type)
        {
            if (ChartStyle[current].Type != type)
            {
                ChartStyle[current].Type = type;
                // The style's Code string is cleared whenever any element's shape changes.
                ChartStyle.Code = "";
                currentFileChanged = true;
                Changed = true;
                // The title is refreshed first so its star appears, then the tiles are redrawn
                // with the new shape boxed.
                updateTitle();
                updatePreview();
            }
        }

        private void picStart_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Start");
        }

        private void picEnd_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("End");
        }

        private void picInput_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Input");
        }

        private void picDeclare_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Declare");
        }

        private void picCall_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Call");
        }

        private void picWhile_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("While");
        }

        private void picOutput_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Output");
        }

        private void picAssign_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Assign");
        }

        private void picIf_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("If");
        }

        private void picFor_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("For");
        }

        private void picDo_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Do");
        }

        private void picForward_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Forward");
        }

        private void picTurn_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Turn");
        }

        private void picWrite_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Write");
        }

        private void picClose_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Close");
        }

        private void picRead_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Read");
        }

        private void picOpen_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Open");
        }

        private void picComment_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Comment");
        }

        private void picBreakpoint_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Breakpoint");
        }

        private void picGoHome_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Home");
        }

        private void picShapeStadium_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Stadium);
        }

        private void picShapeRectangle_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Rectangle);
        }

        private void picShapeStorage_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Storage);
        }

        private void picShapeCall_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Call);
        }

        private void picShapeDiamond_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Diamond);
        }

        private void picShapeHexagon_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Hexagon);
        }

        private void picShapeRhomboid_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Rhomboid);
        }

        private void picShapeRhomboidFlipped_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.RhomboidFlipped);
        }

        private void picShapeTrapezoid_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Trapezoid);
        }

        private void picShapeTrapezoidFlipped_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.TrapezoidFlipped);
        }

        private void picShapeLimit_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Limit);
        }

        private void picShapeLimitFlipped_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.LimitFlipped);
        }

        private void picShapeDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Display);
        }

        private void picShapeKeyboard_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Keyboard);
        }

        private void picShapeDelay_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Delay);
        }

        private void picShapeSDLSend_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.SDLSend);
        }

        private void picShapeSDLReceive_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.SDLReceive);
        }

        private void picShapeSDLStart_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.SDLStart);
        }

        private void picShapeStopSign_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.StopSign);
        }

        private void picShapeCard_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Card);
        }

        private void picShapeDirect_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.DirectAccess);
        }

        private void picShapeOpen_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Open);
        }

        private void picShapeStored_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.StoredData);
        }

        private void picShapeClose_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Close);
        }

        private void picShapeArrowDuel_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.ArrowDuel);
        }

        private void picShapeForward_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Forward);
        }

        private void picShapeComment_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Comment);
        }

        private void picShapePageFlipped_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.PageFoldFlipped);
        }

        private void picShapeChatLeft_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.ChatLeft);
        }

        private void picShapeChatRight_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.ChatRight);
        }

        private void picShapeHome_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Home);
        }

        private void picShapeFolder_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Folder);
        }

        private void picShapeSquare_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.SquareIcon);
        }

        private void picShapeCircle_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.CircleIcon);
        }

        private void picShapeOctagon_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Octagon);
        }

        private void picShapeSDLRequest_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.SDLRequest);
        }

        private void picShapePage_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.PageFold);
        }

        private void picShapeCrayon_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Crayon);
        }

        /// <summary>
        /// Starts a new default style after the user confirms that unsaved edits may be discarded.
        /// The path is cleared so the next Save prompts for a file name.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (askToProceedIfNeeded())
            {
                ChartStyle = new ChartStyle();
                // This runs outside a busy section, so the text handlers may fire and set
                // currentFileChanged. The reset below comes afterwards on purpose and undoes that.
                setInitialValues();
                currentFilePath = "";
                currentFileChanged = false;
                // Changed is set because the style differs from the one the dialog opened with,
                // even though there is nothing unsaved in the file.
                Changed = true;
                updatePreview();
                updateTitle();
            }
        }

        /// <summary>
        /// Returns true immediately when nothing is unsaved. Otherwise it returns true only if the
        /// user presses OK in the query. It never saves anything itself.
        /// </summary>
        private bool askToProceedIfNeeded()
        {
            bool proceed = true;
            if (currentFileChanged)
            {
                proceed = FormsApp.ShowMessage("Save Chart Style Query", MessageWindow.ButtonMode.OKCancel, MessageWindow.IconMode.Question) == DialogResult.OK;
            }
            return proceed;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        /// <summary>
        /// A style never saved has an empty path, so Save behaves like Save As.
        /// </summary>
        private void save()
        {
            if (currentFilePath == "")
            {
                saveAs();
            }
            else
            {
                saveTo(currentFilePath);
            }
        }

        /// <summary>
        /// Asks for a .fcht file name, starting in the last folder used. If the user cancels the
        /// dialog, nothing changes and the file stays marked as unsaved.
        /// </summary>
        private void saveAs()
        {
            isWorking = true;
            // Standard file-dialog filter pairs of description and pattern: chart style files
            // first, then all files.
            string filter = Main.Translation.Get("Dialog", "Chart Style Files") + " (*.fcht)|*.fcht" +
                    "|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            FormsApp.PromptFileResult result = FormsApp.PromptFileSave(this, Main.Translation.Get("Dialog", "Save Chart Style"), filter, "fcht", "",
                FormsApp.StartFolderColorScheme);
            if (result.OK)
            {
                saveTo(result.FileName);
            }
            isWorking = false;
        }

        /// <summary>
        /// Writes the style and, only on success, adopts the path and clears the unsaved mark. On
        /// failure an error message is shown, and the old path and the unsaved mark are kept.
        /// </summary>
        private void saveTo(string filePath)
        {
            isWorking = true;
            try
            {
                ChartStyle.SaveINI(filePath);
                currentFilePath = filePath;
                currentFileChanged = false;
                // Remembers the folder so the next open or save dialog starts there.
                FormsApp.StartFolderColorScheme = FormsApp.GetFolder(filePath);
                updateTitle();
            }
            catch (Exception exception)
            {
                FormsApp.ShowMessage("Save Error", "Text", exception.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
            isWorking = false;
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            saveAs();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            open();
        }

        /// <summary>
        /// The whole sequence runs as one busy section, including the nested open(path). That keeps
        /// the text handlers quiet while setInitialValues fills the boxes from the loaded style.
        /// </summary>
        private void open()
        {
            isWorking = true;
            // Confirmation comes before the file dialog, so declining leaves everything untouched.
            if (askToProceedIfNeeded())
            {
                string filter = Main.Translation.Get("Dialog", "Chart Style Files") + " (*.fcht)|*.fcht" +
                        "|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
                FormsApp.PromptFileResult result = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Chart Style"), filter, "fcht",
                    FormsApp.StartFolderColorScheme);
                if (result.OK)
                {
                    open(result.FileName);
                }
            }
            isWorking = false;
        }

        private void open(string path)
        {
            try
            {
                // A fresh style is made and loaded first, and the field is replaced only after the
                // load succeeds. If loading throws, ChartStyle stays the previous style, matching
                // the path and title.
                ChartStyle loaded = new ChartStyle();
                loaded.LoadINI(path);
                ChartStyle = loaded;
                setInitialValues();
                currentFilePath = path;
                currentFileChanged = false;
                // Changed is set because the caller's style differs from the one the dialog opened
                // with, while the file itself counts as clean.
                Changed = true;
                updatePreview();
                updateTitle();
            }
            catch (Exception exception)
            {
                FormsApp.ShowMessage("Open Error", "Text", exception.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        /// <summary>
        /// User edits of the name go into the style and mark it unsaved. Changes made while busy
        /// are ignored because they come from the code filling the boxes.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                ChartStyle.Name = txtName.Text;
                currentFileChanged = true;
                Changed = true;
                updateTitle();
            }
        }

        /// <summary>
        /// Builds the title as "Title - name", with " *" appended while edits are unsaved. An empty
        /// path shows the translated Untitled in parentheses, giving for example "Title -
        /// (Untitled) *".
        /// </summary>
        private void updateTitle()
        {
            string fileName = FormsApp.GetBaseFileName(currentFilePath);
            if (fileName == "")
            {
                fileName = "(" + Main.Translation.Get("Name", "Untitled") + ")";
            }
            string star = currentFileChanged ? " *" : "";
            Text = Main.Translation.Get("Chart Style Editor", "Title") + " - " + fileName + star;
        }

        /// <summary>
        /// Same pattern as the name handler, applied to the author field.
        /// </summary>
        private void txtAuthor_TextChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                ChartStyle.Author = txtAuthor.Text;
                currentFileChanged = true;
                Changed = true;
                updateTitle();
            }
        }

        /// <summary>
        /// Same pattern as the name handler, applied to the multiline about field.
        /// </summary>
        private void txtAbout_TextChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                ChartStyle.About = txtAbout.Text;
                currentFileChanged = true;
                Changed = true;
                updateTitle();
            }
        }

        /// <summary>
        /// Stores the checkbox as the selected element's caption mode, "Verbose" when checked and
        /// "Terse" otherwise, then redraws. Because updatePreview runs busy, the Checked value it
        /// sets does not come back here.
        /// </summary>
        private void chkDescriptive_ValueChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                // Only current's entry changes, so each element keeps its own setting.
                ChartStyle[current].Caption = (chkDescriptive.Checked ? "Verbose" : "Terse");
                currentFileChanged = true;
                Changed = true;
                updateTitle();
                updatePreview();
            }
        }

        /// <summary>
        /// Lets the user pick a whole style from a list previewed with the same colors. On OK, the
        /// editor's style is rebuilt from the chosen one and all the tiles are redrawn.
        /// </summary>
        private void btnChooseStyle_Click(object sender, EventArgs e)
        {
            var selectChartStyle = new SelectChartStyle();
            selectChartStyle.ColorScheme = ColorScheme;
            selectChartStyle.ChartStyle = ChartStyle;
            selectChartStyle.ShowDialog(this);
            if (selectChartStyle.DialogResult == DialogResult.OK)
            {
                // The file path and the unsaved mark are not touched here, so the title keeps its
                // existing name and star state.
                ChartStyle = new ChartStyle(selectChartStyle.ChartStyle);
                Changed = true;

                setInitialValues();
                updatePreview();
            }
        }

        /// <summary>
        /// Unlike the TextChanged handler, this writes to the style even while busy and sets no
        /// change flags.
        /// </summary>
        private void txtAbout_ValueChanged(object sender, EventArgs e)
        {
            ChartStyle.About = txtAbout.Text;
        }

        private void txtAuthor_ValueChanged(object sender, EventArgs e)
        {
            ChartStyle.Author = txtAuthor.Text;
        }

        private void txtName_ValueChanged(object sender, EventArgs e)
        {
            ChartStyle.Name = txtName.Text;
        }

        private void picShapeEraser_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.Eraser);
        }

        private void picBreakpoint_MouseDown_1(object sender, MouseEventArgs e)
        {
            handleMouseDown("Breakpoint");

        }

        private void picShapeDiamondIcon_MouseDown(object sender, MouseEventArgs e)
        {
            handleShapeMouseDown(Flowchart.ShapeType.DiamondIcon);
        }

        private void picClear_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Clear");
        }

        /// <summary>
        /// OK closes with DialogResult OK, so FormClosing skips the discard prompt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On a modal form, setting DialogResult starts closing it, which then passes through
        /// FormClosing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Closing with Cancel, including through the title bar close button on a modal dialog,
        /// asks before discarding unsaved edits. If the user declines, the form stays open. Closing
        /// with OK never prompts.
        /// </summary>
        private void ChartStyleEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && !askToProceedIfNeeded())
            {
                e.Cancel = true;
            }
        }

        private void picPen_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown("Pen");
        }
    }
}
