// The console window: shows the ConsoleView picture of GUI.Console (program output, user input,
// breakpoint lines) and takes the text typed for an Input statement.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class ConsoleForm : Form, GUI.IViewScreen
    {
        private bool isInitializing;
        private int isWorkingLevel;
        private bool controlPressed;
        /// <summary>
        /// True while the input box is open for a pending Input statement, so RefreshControls can
        /// tell the moment a new request arrives.
        /// </summary>
        private bool inputActive;

        private bool isWorking
        {
            get
            {
                if (isWorkingLevel < 0)
                {
                    isWorkingLevel = 0;
                }
                return isWorkingLevel != 0 || isInitializing;
            }
        }
        private void setWorking(bool working)
        {
            if (working)
            {
                isWorkingLevel++;
            }
            else
            {
                isWorkingLevel--;
            }
        }

        public ConsoleForm()
        {
            isInitializing = true;
            isWorkingLevel = 0;
            inputActive = false;

            InitializeComponent();
            MouseWheel += new MouseEventHandler(ConsoleForm_MouseWheel);
            ApplySettings();
            isInitializing = false;
        }

        #region Layout and Settings

        private void arrangeControls()
        {
            Rectangle r = ClientRectangle;
            int pad = 8;
            int top = GUI.ShowToolbars ? tsMain.Bottom : r.Top;
            // The input strip sits at the bottom: prompt label, text box, then the submit button.
            int stripHeight = txtInput.Height + pad * 2;
            int stripTop = r.Bottom - stripHeight;
            Rectangle rectView = new Rectangle(r.Left, top, r.Width - vsConsole.Width, stripTop - top);
            // A minimized or very small form can give a zero or negative area. Layout is skipped
            // rather than sizing controls to nothing.
            if ((rectView.Width >= 1) && (rectView.Height >= 1))
            {
                picConsole.Bounds = rectView;
                vsConsole.Location = new Point(rectView.Right, rectView.Top);
                vsConsole.Size = new Size(vsConsole.Width, rectView.Height);

                lblPrompt.Location = new Point(r.Left + pad, stripTop + pad);
                lblPrompt.Height = txtInput.Height;
                btnSubmit.Location = new Point(r.Right - btnSubmit.Width - pad, stripTop + pad);
                btnSubmit.Height = txtInput.Height;
                txtInput.Location = new Point(lblPrompt.Right + pad, stripTop + pad);
                txtInput.Width = Math.Max(btnSubmit.Left - pad - txtInput.Left, 1);

                // The view is told the new picture size only after the controls have been moved.
                GUI.Console.SetSize(picConsole.Size);
            }
        }

        private void ConsoleForm_Resize(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                arrangeControls();
            }
        }

        public void ApplySettings()
        {
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);
            tsMain.Visible = GUI.ShowToolbars;
            vsConsole.BorderTop = !(GUI.ShowToolbars);
            arrangeControls();
            setupIcons();

            Text = Main.Translation.Get("Console", "Title", "Console");
            btnChatBubbles.ToolTipText = Main.Translation.Get("Console", "Chat Bubbles", "Chat Style Messages");
            btnShowBreakpoints.ToolTipText = Main.Translation.Get("Console", "Show Breakpoints", "Show Breakpoints");
            btnCopy.ToolTipText = Main.Translation.Get("Menu", "Copy");
            btnSave.ToolTipText = Main.Translation.Get("Menu", "Save");
            btnClear.ToolTipText = Main.Translation.Get("Console", "Clear", "Clear Window");
            btnZoomIn.ToolTipText = Main.Translation.Get("Menu", "Zoom In");
            btnZoomOut.ToolTipText = Main.Translation.Get("Menu", "Zoom Out");
            btnRun.ToolTipText = Main.Translation.Get("Menu", "Run");
            btnStep.ToolTipText = Main.Translation.Get("Menu", "Step");
            btnPause.ToolTipText = Main.Translation.Get("Menu", "Pause");
            btnHalt.ToolTipText = Main.Translation.Get("Menu", "Stop");
            btnSubmit.Text = Main.Translation.Get("Name", "OK");
        }

        private void setupIcons()
        {
            btnChatBubbles.Image = FormsApp.Icons["toolbar console"];
            btnShowBreakpoints.Image = FormsApp.Icons["toolbar skip breakpoints"];
            btnCopy.Image = FormsApp.Icons["toolbar copy"];
            btnSave.Image = FormsApp.Icons["toolbar save"];
            btnClear.Image = FormsApp.Icons["toolbar clear"];
            btnZoomIn.Image = FormsApp.Icons["toolbar zoom in"];
            btnZoomOut.Image = FormsApp.Icons["toolbar zoom out"];
            btnRun.Image = FormsApp.Icons["toolbar play"];
            btnStep.Image = FormsApp.Icons["toolbar step"];
            btnPause.Image = FormsApp.Icons["toolbar pause"];
            btnHalt.Image = FormsApp.Icons["toolbar halt"];
        }

        /// <summary>
        /// The input box is open only while the program waits for input. When a new request
        /// arrives, the box is emptied and the window is activated so the user can type at once.
        /// </summary>
        public void RefreshControls()
        {
            btnZoomIn.Enabled = GUI.Console.CanZoom(1);
            btnZoomOut.Enabled = GUI.Console.CanZoom(-1);
            btnChatBubbles.Checked = GUI.Console.UseChatBubbles;
            btnShowBreakpoints.Checked = GUI.Console.UseBreakpoints;

            btnRun.Enabled = GUI.CanRun;
            btnStep.Enabled = GUI.CanStep;
            btnPause.Enabled = GUI.CanPause;
            btnHalt.Enabled = GUI.CanHalt;

            // Clearing is blocked while a program runs, as in the turtle window.
            btnClear.Enabled = !GUI.IsRunning;

            bool waiting = GUI.WaitForInput;
            lblPrompt.Text = waiting ? GUI.Console.RequiredName : "";
            txtInput.Enabled = waiting;
            btnSubmit.Enabled = waiting;
            if (waiting && !inputActive)
            {
                txtInput.Text = "";
                if (Visible)
                {
                    Activate();
                    txtInput.Select();
                }
            }
            inputActive = waiting;
        }

        private void ConsoleForm_Load(object sender, EventArgs e)
        {
            RefreshControls();
        }

        #endregion

        #region Input

        /// <summary>
        /// AcceptButton of the form, so Enter in the text box submits. Text of the wrong type is
        /// refused with the error dialog and the request stays open. An accepted value is queued by
        /// Submit; the run then goes on through GUI.Continue, which keeps the current state: a run
        /// carries on, a paused step runs just the Input statement.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!GUI.WaitForInput)
            {
                return;
            }
            string text = txtInput.Text;
            string name = GUI.Console.RequiredName;
            Exp.BaseType type = GUI.Console.RequiredType;
            if (GUI.Console.Submit(text))
            {
                txtInput.Text = "";
                GUI.WaitForInput = false;
                inputActive = false;
                GUI.Continue();
            }
            else
            {
                FormsApp.ShowError(new Exp.Status.Data(Exp.Status.Code.AssignTypeMismatch,
                    new Exp.Status.Field("Name", name),
                    new Exp.Status.Field("Required Type", Exp.Status.Type.Name, type.ToString()),
                    new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, "String")), this);
                txtInput.Select();
            }
        }

        #endregion

        #region Scrolling

        private void ConsoleForm_MouseWheel(object sender, MouseEventArgs e)
        {
            int intSign = Math.Sign(e.Delta);
            if ((ContainsFocus) && (intSign != 0))
            {
                if (controlPressed)
                {
                    GUI.Console.ZoomBy(intSign);
                }
                else
                {
                    // A wheel turn away from the user (positive delta) moves toward older lines.
                    scrollBy(-intSign);
                }
            }
        }

        /// <summary>
        /// LastLine is the newest message drawn at the bottom; it stays between 0 and Count - 1.
        /// </summary>
        private void scrollBy(int change)
        {
            if (GUI.Console.Count > 0)
            {
                int index = GUI.Console.LastLine + change;
                index = Math.Max(0, Math.Min(index, GUI.Console.Count - 1));
                GUI.Console.SetIndex(index);
            }
        }

        private void vsConsole_ValueChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                GUI.Console.SetIndex(Math.Min(vsConsole.Value, GUI.Console.Count - 1));
                setWorking(false);
            }
        }

        #endregion

        #region Toolbar

        /// <summary>
        /// CheckOnClick is set in the designer, so Checked already holds the new state when Click
        /// fires.
        /// </summary>
        private void btnChatBubbles_Click(object sender, EventArgs e)
        {
            GUI.Console.UseChatBubbles = btnChatBubbles.Checked;
        }

        private void btnShowBreakpoints_Click(object sender, EventArgs e)
        {
            GUI.Console.UseBreakpoints = btnShowBreakpoints.Checked;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            string text = GUI.Console.ToText();
            try
            {
                // Clipboard.SetText throws on an empty string, so an empty console is skipped.
                if (text != "")
                {
                    Clipboard.SetText(text);
                }
            }
            catch (Exception ex)
            {
                FormsApp.ShowError(new Exp.Status.Data(Exp.Status.Code.Internal, new Exp.Status.Field("Text", ex.Message)), this);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string filter = "Text Files (*.txt)|*.txt|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            var result = FormsApp.PromptFileSave(this,
                Main.Translation.Get("Dialog", "Save Console", "Save Console"),
                filter, "txt",
                FormsApp.GetBaseFileName(FormsApp.FilePathProgram),
                FormsApp.StartFolderProgram);
            if (result.OK)
            {
                try
                {
                    File.WriteAllText(result.FileName, GUI.Console.ToText(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    FormsApp.ShowMessage("Save Error", "Text", ex.Message,
                         MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            GUI.Console.Clear();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            GUI.Console.ZoomBy(1);
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            GUI.Console.ZoomBy(-1);
        }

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

        #region Keys

        /// <summary>
        /// KeyPreview is on, so these shortcuts fire even while the input box has focus.
        /// </summary>
        private void ConsoleForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                switch (e.KeyCode)
                {
                    case Keys.F1: GUI.ToggleShowToolbars(); break;

                    case Keys.F5:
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

                    case Keys.F9: GUI.Display(GUI.WindowID.VariableWatch); break;
                    case Keys.F11: GUI.Display(GUI.WindowID.Turtle); break;
                    case Keys.F12: if (FormsApp.SourceCodeAllowViewer) GUI.Display(GUI.WindowID.SourceCode); break;

                    case Keys.Subtract:
                        if (e.Control) GUI.Console.ZoomBy(-1);
                        break;
                    case Keys.Add:
                        if (e.Control) GUI.Console.ZoomBy(1);
                        break;
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (e.Control) GUI.Console.ZoomReset();
                        break;
                }
                setWorking(false);
            }
            controlPressed = e.Control;
        }

        private void ConsoleForm_KeyUp(object sender, KeyEventArgs e)
        {
            controlPressed = e.Control;
        }

        #endregion

        #region IViewScreen

        public void ContentUpdated(Image image)
        {
            picConsole.Image = image;
            // Holds the busy level while the scrollbar is loaded, so vsConsole_ValueChanged does
            // not write the index back into the view mid-update. Maximum is Count, so the last
            // message is reachable whether the bar stops at Maximum - ViewSize or one above it.
            setWorking(true);
            vsConsole.ViewSize = 1;
            vsConsole.SmallChange = 1;
            vsConsole.Minimum = 0;
            vsConsole.Maximum = GUI.Console.Count;
            vsConsole.Value = Math.Max(GUI.Console.LastLine, 0);
            RefreshControls();
            setWorking(false);
        }

        /// <summary>
        /// While a program runs, new output is collected by a 100 ms timer rather than on every
        /// output statement. Any other state stops the timer and refreshes once.
        /// </summary>
        public void NotifyRunState(ExecuteState state)
        {
            switch (state)
            {
                case ExecuteState.Running:
                case ExecuteState.Step:
                    timerUpdate.Interval = 100;
                    timerUpdate.Enabled = true;
                    break;
                default:
                    timerUpdate.Enabled = false;
                    GUI.Console.Refresh();
                    break;
            }
            RefreshControls();
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            GUI.Console.Refresh();
        }

        Size GUI.IViewScreen.Size
        {
            get { return this.Size; }
        }
        Point GUI.IViewScreen.Location
        {
            get { return this.Location; }
        }
        public void Display(bool bringToFront, Point location, Size size)
        {
            this.WindowState = FormWindowState.Normal;
            FormsApp.ResizeWindowExact(this, location, size);
            Show();
            if (bringToFront) { BringToFront(); }
        }
        public void Display(bool bringToFront)
        {
            if (this.WindowState == FormWindowState.Minimized) { this.WindowState = FormWindowState.Normal; }
            Show();
            if (bringToFront) { BringToFront(); }
        }
        void GUI.IViewScreen.BringToFront() { this.BringToFront(); }
        public void MakeActive() { this.Activate(); }

        private void ConsoleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GUI.NotifyClose(GUI.WindowID.Console);
        }

        #endregion
    }
}
