/*
 * Displays generated source code as an image in picCode, with a toolbar and a custom vertical
 * scrollbar beside it. Toolbar toggles, keys, the mouse wheel and the scrollbar write options or
 * the first visible line into GUI.SourceCode. ContentUpdated receives a rendered image and brings
 * the picture, scrollbar range, language label and button states in line with it. A nesting
 * counter (isWorkingLevel) together with isInitializing makes the Resize and scrollbar handlers
 * ignore events that the form raises while it updates its own controls. The language and
 * line-number choices are read from FormsApp when the form is built and written back when it
 * closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Flowgorithm
{
    partial class SourceCodeForm : Form, GUI.IViewScreen
    {        
        /// <summary>
        /// Generator chooser popup, created in the constructor and again in btnDropdown_Click if it
        /// is null; its position and Viewer are set again before every Show.
        /// </summary>
        MenuChooseGenerator menu;
        /// <summary>
        /// While true, isWorking reports busy, so Resize and ValueChanged events raised during
        /// construction do not re-enter layout or write StartLine.
        /// </summary>
        bool isInitializing;
        /// <summary>
        /// Nesting depth of self-made updates: setWorking(true) adds one and setWorking(false)
        /// takes one away, and any nonzero value means busy. For example, when ContentUpdated sets
        /// vsCode.Value the level is 1, so vsCode_ValueChanged does not write that value back into
        /// StartLine.
        /// </summary>
        int isWorkingLevel;

        public SourceCodeForm()
        {
            // This is set before InitializeComponent because the designer code assigns
            // vsCode.Value and sizes after the event handlers are attached.
            isInitializing = true;
            isWorkingLevel = 0;

            InitializeComponent();

            //For mouse wheel scrolling
            MouseWheel += SourceCodeViewer_MouseWheel;

            // Get selected programming source and code view options from FormsApp
            GUI.SourceCode.SetGeneratorWithKey(FormsApp.SourceCodeLanguage);
            GUI.SourceCode.ShowLineNumbers = FormsApp.SourceCodeLineNumbers;

            // ApplySettings lays out the controls and calls GUI.SourceCode.SetSize, so the
            // generator and options above are set before it runs.
            ApplySettings();

            menu = new MenuChooseGenerator();

            isInitializing = false;
        }

        private void SourceCodeViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            // ContentUpdated disables vsCode when every line fits on screen, so the wheel does
            // nothing then.
            if (vsCode.Enabled)
            {
                if (e.Delta < 0 && GUI.SourceCode.StartLine <= vsCode.Maximum - vsCode.ViewSize)
                {
                    GUI.SourceCode.StartLine++;
                }
                if (e.Delta > 0 && GUI.SourceCode.StartLine > 0)
                {
                    GUI.SourceCode.StartLine--;
                }
            }
        }

        /// <summary>
        /// Public, and it only assigns values, so it can be run again to re-apply font, scale,
        /// colors, layout, icons and translated text.
        /// </summary>
        public void ApplySettings()
        {
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            //Toolbars visible
            arrangeControls();
            setupIcons();
            // When the toolbar is hidden, the scrollbar reaches the top edge of the client area
            // and draws its own top border.
            tsLanguage.Visible = GUI.ShowToolbars;
            vsCode.BorderTop = !GUI.ShowToolbars;

            //UIText
            Text = Main.Translation.Get("Source Code Viewer", "Title");



            btnLineStyleHanging.Text = Main.Translation.Get("Source Code Viewer", "Style Hanging");
            btnLineStyleAligned.Text = Main.Translation.Get("Source Code Viewer", "Style Aligned");
            btnChoose.ToolTipText = Main.Translation.Get("Source Code Viewer", "Language Label");
            btnLineStyle.ToolTipText = Main.Translation.Get("Source Code Viewer", "Style Label");
            btnZoomIn.ToolTipText = Main.Translation.Get("Menu", "Zoom In");
            btnZoomOut.ToolTipText = Main.Translation.Get("Menu", "Zoom Out");

            btnCompact.ToolTipText = Main.Translation.Get("Name", "Compact");
            btnSave.ToolTipText = Main.Translation.Get("Menu", "Save");
            btnColors.ToolTipText = Main.Translation.Get("Source Code Viewer", "Show Colors");
            btnPadCode.ToolTipText = Main.Translation.Get("Source Code Viewer", "Pad Code");
            btnLineNumbers.ToolTipText = Main.Translation.Get("Source Code Viewer", "Line Numbers");
            btnCopy.ToolTipText = Main.Translation.Get("Source Code Viewer", "Copy Clipboard");
            btnRun.ToolTipText = Main.Translation.Get("Menu", "Run");
            btnStep.ToolTipText = Main.Translation.Get("Menu", "Step");
            btnPause.ToolTipText = Main.Translation.Get("Menu", "Pause");
            btnHalt.ToolTipText = Main.Translation.Get("Menu", "Stop");

            //Colors
            picCode.BackColor = Main.Program.Styles["Page"].FillColor;
        }

        /// <summary>
        /// Replaces the designer placeholder images with icons from FormsApp.Icons; each key used
        /// here must exist there. btnLineStyle gets its image in refreshLanguageIcons, because that
        /// image depends on the current line style.
        /// </summary>
        private void setupIcons()
        {
            btnChoose.Image = FormsApp.Icons["toolbar dropdown"];
            btnRun.Image = FormsApp.Icons["toolbar play"];
            btnStep.Image = FormsApp.Icons["toolbar step"];
            btnPause.Image = FormsApp.Icons["toolbar pause"];
            btnHalt.Image = FormsApp.Icons["toolbar halt"];
            btnLineStyleAligned.Image = FormsApp.Icons["toolbar line aligned"];
            btnLineStyleHanging.Image = FormsApp.Icons["toolbar line hanging"];
            btnPadCode.Image = FormsApp.Icons["toolbar pad code"];
            btnLineNumbers.Image = FormsApp.Icons["toolbar line numbers"];
            btnColors.Image = FormsApp.Icons["toolbar colors"];
            btnZoomIn.Image = FormsApp.Icons["toolbar zoom in"];
            btnZoomOut.Image = FormsApp.Icons["toolbar zoom out"];
            btnCompact.Image = FormsApp.Icons["toolbar compact"];
            btnSave.Image = FormsApp.Icons["toolbar save"];
            btnCopy.Image = FormsApp.Icons["toolbar copy"];

        }

        /// <summary>
        /// Skipped while the form is updating itself, so a resize caused by its own layout code
        /// does not nest another layout pass.
        /// </summary>
        private void SourceCodeView_Resize(object sender, EventArgs e)
        {
            // The source is updated in Resize as well
            if (!isWorking)
            {
                setWorking(true);
                arrangeControls();
                RefreshControls();
                setWorking(false);                
            }
        }

        /// <summary>
        /// Syncs the CheckOnClick buttons with the current options first, because their click
        /// handlers later copy Checked back into GUI.SourceCode.
        /// </summary>
        private void SourceCodeViewer_Load(object sender, EventArgs e)
        {
            btnPadCode.Checked = GUI.SourceCode.ShowPadCode;
            btnColors.Checked = GUI.SourceCode.ShowColors;
            btnLineNumbers.Checked = GUI.SourceCode.ShowLineNumbers;
            btnCompact.Checked = GUI.SourceCode.CompactMode;

            arrangeControls();
            refreshLanguageIcons();
            RefreshControls();
        }
        
        /// <summary>
        /// A "custom" key (compared case-insensitively) shows the generator's own Name; any other
        /// key goes through translation, with defaultName as the fallback argument.
        /// </summary>
        private string getLanguageName(string key, string defaultName)
        {
            if (ASCII.EqualsNoCase(key, "custom"))
                return GUI.SourceCode.Generator.Name;
            else
                return Main.Translation.Get("Source Code Viewer", key, defaultName);
        }

        /// <summary>
        /// For example, code "python" looks up "logo python"; when no such icon exists, the "logo
        /// custom" icon is used.
        /// </summary>
        private Image getLanguageIcon(string code)
        {
            string token = "logo " + code;
            if (FormsApp.Icons.Contains(token))
                return FormsApp.Icons[token];
            else
                return FormsApp.Icons["logo custom"];
        }        

        private void btnSave_Click(object sender, EventArgs e)
        {
            saveAs();
        }

        // Places the source code image below the toolbar, next to the scrollbar
        private void arrangeControls()
        {
            // Example with the toolbar shown: client 851x448, toolbar bottom at 56 and scrollbar
            // width 24 give picCode at (0,56) with size 827x392, and the scrollbar at x 827 with
            // height 392.
            Rectangle picarea;
            Rectangle client = this.ClientRectangle;
            if (GUI.ShowToolbars)
                picarea = new Rectangle(client.Left, client.Top + tsLanguage.Bottom, client.Width - vsCode.Width, client.Height - tsLanguage.Bottom);
            else
                picarea = new Rectangle(client.Left, client.Top, client.Width - vsCode.Width, client.Height);

            picCode.Location = new Point(picarea.Left, picarea.Top);
            picCode.Size = new Size(picarea.Width, picarea.Height);
            vsCode.Location = new Point(picarea.Right, picarea.Top);
            vsCode.Size = new Size(vsCode.Width, picarea.Height);

            // Passes the new drawing area to the renderer so that it renders for picCode's current
            // size.
            GUI.SourceCode.SetSize(picCode.Size);
        }

        private void vsCode_ValueChanged(object sender, EventArgs e)
        {
            // vsCode.Value is also set by ContentUpdated while the form is busy; this guard keeps
            // that value from being pushed back as a user scroll.
            if (!isWorking)
            {
                setWorking(true);
                GUI.SourceCode.StartLine = vsCode.Value;
                setWorking(false);
            }
        }

        private void btnColors_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click is raised, so this reads the
            // new state.
            GUI.SourceCode.ShowColors = btnColors.Checked;
            RefreshControls();
        }

        private void btnPadCode_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.ShowPadCode = btnPadCode.Checked;
            RefreshControls();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            string source = GUI.SourceCode.ToText();
            try
            {
                // An empty text is not copied and shows no message. Exceptions from the clipboard
                // are reported as an internal error.
                if (source != "")
                {
                    Clipboard.SetText(source);
                    FormsApp.ShowMessage("Clipboard Source", MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Information);
                }
            }
            catch (Exception ex)
            {

                FormsApp.ShowError(new Exp.Status.Data(Exp.Status.Code.Internal, new Exp.Status.Field("Text", ex.Message)), this);
            }
        }

        /// <summary>
        /// Writes ASCII when every character is at most 127 and UTF-8 otherwise. The scan stops at
        /// the first wider character: "x = 1" stays ASCII, while text containing "é" switches to
        /// UTF-8, which StreamWriter writes with a byte order mark.
        /// </summary>
        private void save(string filename)
        {
            // Figure out if file contains any symbol that isn't standard ascii
            int i;
            int c;
            bool nonAsciiFound;
            System.Text.Encoding encoding;
            string text = GUI.SourceCode.ToText();

            i = 0;
            nonAsciiFound = false;
            while (i < text.Length && !nonAsciiFound)
            {
                c = text[i];
                if (c < 0 || c > 127)
                    nonAsciiFound = true;
                i++;
            }
            if (nonAsciiFound)
                encoding = System.Text.Encoding.UTF8;
            else
                encoding = System.Text.Encoding.ASCII;

            // Save file
            try
            {
                StreamWriter stream = new StreamWriter(filename, false, encoding);

                stream.Write(text);

                stream.Close();

                // The folder is remembered only after the write succeeds, so the next save dialog
                // starts there.
                FormsApp.StartFolderSourceCode = FormsApp.GetFolder(filename);
            }
            catch (Exception ex)
            {
                FormsApp.ShowMessage("Save Error", "Text", ex.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        private void saveAs()
        {
            FormsApp.PromptFileResult result;
            string filter, extension;

            extension = GUI.SourceCode.Generator.Extension;
            // The dialog filter has the form "Name (*.ext)|*.ext", built from the generator's
            // extension and its display name from getLanguageName.
            filter = getLanguageName(GUI.SourceCode.Generator.Key, GUI.SourceCode.Generator.Name) + " (*." + extension + ")|*." + extension;

            // The file name offered is the base name of the current program file.
            string filename = FormsApp.GetBaseFileName(FormsApp.FilePathProgram);
            result = FormsApp.PromptFileSave(this, Main.Translation.Get("Dialog", "Save Source Code"), filter, extension, filename, FormsApp.StartFolderSourceCode);
            if (result.OK)
                save(result.FileName);
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.ZoomBy(1);
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.ZoomBy(-1);
        }

        public void RefreshControls()
        {
            // Zoom buttons are disabled when one more step in that direction is not possible.
            btnZoomIn.Enabled = GUI.SourceCode.CanZoom(1);
            btnZoomOut.Enabled = GUI.SourceCode.CanZoom(-1);

            btnRun.Enabled = GUI.CanRun;
            btnStep.Enabled = GUI.CanStep;
            btnPause.Enabled = GUI.CanPause;
            btnHalt.Enabled = GUI.CanHalt;

            // The scrollbar range covers every generated line: with 50 lines, Maximum is 49 and
            // Minimum is 0.
            vsCode.ViewSize = GUI.SourceCode.LinesPerScreen;
            vsCode.Minimum = 0;
            vsCode.Maximum = GUI.SourceCode.Generator.Count - 1;

        }

        private void refreshLanguageIcons()
        {
            lblLanguage.Text = getLanguageName(GUI.SourceCode.Generator.Key, GUI.SourceCode.Generator.Name);
            lblLanguage.Image = getLanguageIcon(GUI.SourceCode.Generator.Key);

            //Line Style
            Image image;
            if (GUI.SourceCode.LineStyle == GUI.SourceCodeUI.LineStyleType.Aligned)
                image = FormsApp.Icons["toolbar line aligned"];
            else
                image = FormsApp.Icons["toolbar line hanging"];

            // The line-style button and its separator appear only when the generator's Options
            // contain "align" in any letter case.
            if (ASCII.LCase(GUI.SourceCode.Generator.Options).Contains("align"))
            {
                sepLineStyle.Visible = true;
                btnLineStyle.Visible = true;
                btnLineStyle.Image = image;
            }
            else
            {
                sepLineStyle.Visible = false;
                btnLineStyle.Visible = false;
            }
        }

        
        private void setWorking(bool working)
        {
            // Every setWorking(true) must be paired with setWorking(false), or isWorking stays
            // true and the Resize and scroll handlers stop responding.
            isWorkingLevel += (working) ? 1 : -1;
        }

        private bool isWorking
        {
            get
            {
                // A negative level from unmatched decrements is reset to 0 here and counts as
                // idle.
                if (isWorkingLevel < 0)
                    isWorkingLevel = 0;
                return (isWorkingLevel != 0 || isInitializing);
            }
        }

        
        private void btnLineStyleHanging_Click(object sender, EventArgs e)
        {
            // After the style changes, refreshLanguageIcons updates the image on the drop-down
            // button to match.
            GUI.SourceCode.LineStyle = GUI.SourceCodeUI.LineStyleType.Hanging;
            refreshLanguageIcons();
        }

        private void btnLineStyleAligned_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.LineStyle = GUI.SourceCodeUI.LineStyleType.Aligned;
            refreshLanguageIcons();
        }

        private void SourceCodeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save source code preferences to FormsApp
            FormsApp.SourceCodeLanguage = GUI.SourceCode.Generator.Key;
            FormsApp.SourceCodeLineNumbers = GUI.SourceCode.ShowLineNumbers;
            GUI.NotifyClose(GUI.WindowID.SourceCode);
        }

        private void SourceCodeViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys reach the form even when a child control has focus, because KeyPreview is
            // set in the designer. Keys.Add and Keys.Subtract are the numeric keypad keys and act
            // only together with Ctrl.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    GUI.ToggleShowToolbars();
                    break;

                case Keys.F5:
                    // The function keys check GUI.CanRun and the other Can* values first, while
                    // the toolbar buttons rely on RefreshControls having disabled them instead.
                    if (GUI.CanRun)
                        GUI.Run();
                    break;

                case Keys.F6:
                    if (GUI.CanStep)
                        GUI.Step();
                    break;

                case Keys.F7:
                    if (GUI.CanPause)
                        GUI.Pause();
                    break;

                case Keys.F8:
                    if (GUI.CanHalt)
                        GUI.Halt();
                    break;

                case Keys.Subtract:
                    if (e.Control)
                        GUI.SourceCode.ZoomBy(-1);
                    break;

                case Keys.Add:
                    if (e.Control)
                        GUI.SourceCode.ZoomBy(1);
                    break;

                case Keys.F9:
                    GUI.Display(GUI.WindowID.VariableWatch);
                    break;

                case Keys.F10:
                    GUI.Display(GUI.WindowID.Console);
                    break;

                case Keys.F11:
                    GUI.Display(GUI.WindowID.Turtle);
                    break;
            }
        }

        #region Toolbar events

        private void btnRun_Click(object sender, EventArgs e)
        {
            GUI.Run();
        }

        private void btnStep_Click(object sender, EventArgs e)
        {
            GUI.Step();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            GUI.Pause();
        }

        private void btnHalt_Click(object sender, EventArgs e)
        {
            GUI.Halt();
        }

        #endregion

        private void btnDropdown_Click(object sender, EventArgs e)
        {
            if (menu == null)
                menu = new MenuChooseGenerator();
            // The menu opens under btnChoose, 1 pixel up so that it touches the button, at its
            // left edge, or at its right edge for right-to-left text, after conversion to screen
            // coordinates.
            int x = Main.IsTextRightToLeft ? btnChoose.Bounds.Right : btnChoose.Bounds.Left;
            int y = btnChoose.Bounds.Bottom - 1;
            Point point = tsLanguage.PointToScreen(new Point(x, y));
            menu.X = point.X;
            menu.Y = point.Y;
            menu.Viewer = this;
            try
            {
                menu.Show(this);
            }
            catch { }
        }

        private void btnLineNumbers_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.ShowLineNumbers = btnLineNumbers.Checked;
            RefreshControls();
        }


        #region IViewScreen

        /// <summary>
        /// This and the two properties below forward the interface members to the Form members of
        /// the same name.
        /// </summary>
        void GUI.IViewScreen.BringToFront()
        {
            BringToFront();
        }

        Size GUI.IViewScreen.Size
        {
            get { return Size; }
        }

        Point GUI.IViewScreen.Location
        {
            get { return Location; }
        }

        public void ContentUpdated(System.Drawing.Image view)
        {
            //Update the Source Code image
            picCode.Image = view;

            //Update the vertical scrollbar
            setWorking(true);
            // The scrollbar is enabled only when lines overflow: for example, 30 lines with 25 per
            // screen give Maximum 29 and ViewSize 25. The RefreshControls call at the end then
            // sets ViewSize and Maximum again from LinesPerScreen and Generator.Count.
            if (GUI.SourceCode.Count > GUI.SourceCode.LinesPerScreen)
            {
                vsCode.Maximum = GUI.SourceCode.Count - 1;
                vsCode.Value = GUI.SourceCode.StartLine;
                vsCode.ViewSize = GUI.SourceCode.LinesPerScreen;
                vsCode.Enabled = true;
            }
            else
            {
                vsCode.Enabled = false;
            }
            setWorking(false);
            
            refreshLanguageIcons();
            RefreshControls();
        }

        /// <summary>
        /// A change in run state only updates which Run, Step, Pause, Halt and zoom buttons are
        /// enabled.
        /// </summary>
        public void NotifyRunState(ExecuteState state)
        {
            RefreshControls();
        }        
        #endregion

        #region IViewScreen Members


        public void Display(bool bringToFront, Point location, Size size)
        {
            // The window is restored to Normal first, so ResizeWindowExact places a normal window
            // at the requested location and size.
            WindowState = FormWindowState.Normal;
            FormsApp.ResizeWindowExact(this, location, size);
            Show();
            if (bringToFront)
                BringToFront();
        }

        public void Display(bool bringToFront)
        {
            // Only a minimized window is restored, so a maximized one stays maximized.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
            if (bringToFront)
                BringToFront();
        }

        public void MakeActive()
        {
            Activate();
        }

        #endregion

        private void lblLanguage_Click(object sender, EventArgs e)
        {

        }

        private void btnCompact_Click(object sender, EventArgs e)
        {
            // Only sets the mode; unlike the other toggles, this handler does not call
            // RefreshControls.
            GUI.SourceCode.CompactMode = btnCompact.Checked;
        }
    }
}
