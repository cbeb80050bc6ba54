/*
 * Shows a picture of program variables that GUI.VariableWatch draws, with a vertical scrollbar and
 * toolbar buttons that write their settings back to GUI.VariableWatch. Drawing flows back through
 * ContentUpdated, which installs the image and syncs the scrollbar range and position to the
 * view's rows. A nesting counter (isWorkingLevel, read through isWorking) mutes Resize, KeyDown
 * and scrollbar handlers while guarded work runs. Without it, scrollbar changes made in
 * ContentUpdated would be written back as StartRow. While a program runs or is paused, a timer
 * asks the view to refresh every 100 ms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class VariableWatchForm : Form, GUI.IViewScreen
    {
        /// <summary>
        /// True only while the constructor runs, so guarded handlers fired by InitializeComponent
        /// and ApplySettings do nothing.
        /// </summary>
        private bool isInitializing;
        /// <summary>
        /// Nesting depth of guarded work; each setWorking(true) must be matched by a
        /// setWorking(false).
        /// </summary>
        private int isWorkingLevel;
        private bool controlPressed;

        private bool isWorking
        {
            get
            {
                // A surplus setWorking(false) would leave the count negative and isWorking stuck
                // at true, so it is reset to zero here.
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

        public VariableWatchForm()
        {
            isInitializing = true;
            isWorkingLevel = 0;

            InitializeComponent();
            MouseWheel += new MouseEventHandler(VariableWatcher_MouseWheel);
            ApplySettings();
            btnColumns.BackgroundImageLayout = ImageLayout.Center;
            btnShowStack.BackgroundImageLayout = ImageLayout.Center;
            isInitializing = false;
        }

        private void VariableWatcher_MouseWheel(object sender, MouseEventArgs e)
        {
            // Any wheel delta becomes -1, 0 or +1, so one event moves one step however far the
            // wheel turned.
            int intSign = Math.Sign(e.Delta);
            if ((ContainsFocus) && (intSign != 0))
            {
                if (controlPressed)
                {
                    GUI.VariableWatch.ZoomBy(intSign);
                }
                else
                {
                    // Negated so that rolling the wheel away from the user (positive delta) moves
                    // toward earlier rows.
                    scrollBy(-intSign);
                }
            }
        }
        private void scrollBy(int change)
        {
            try
            {
                // Each step moves two small changes; with SmallChange 1 and change -1 the move is
                // -2, and from Value 1 the result is clamped to 0.
                int intChange = change * vsVariables.SmallChange * 2;
                // Highest start row that still fills the view, e.g. Maximum 29 and ViewSize 10
                // give 19.
                int intMax = vsVariables.Maximum - vsVariables.ViewSize;
                if (vsVariables.Enabled)
                {
                    if (vsVariables.Value + intChange < 0)
                    {
                        vsVariables.Value = 0;
                    }
                    else if (vsVariables.Value + intChange > intMax)
                    {
                        vsVariables.Value = intMax;
                    }
                    else
                    {
                        vsVariables.Value += intChange;
                    }
                }
            }
            catch
            {
            }
            // Runs even when the scrollbar is disabled or setting Value threw, so button states
            // stay current.
            RefreshControls();
        }
        private void arrangeControls()
        {
            Rectangle r = ClientRectangle;
            Rectangle
                rectPicVariables;
            // With the toolbar shown the picture starts below it; otherwise it takes the whole
            // client height. The scrollbar width is always kept free on the right.
            if (GUI.ShowToolbars)
                rectPicVariables = new Rectangle(
                    r.Left,
                    tsMain.Bottom,
                    r.Width - vsVariables.Width,
                    r.Height - tsMain.Height);
            else
                rectPicVariables = new Rectangle(
                    r.Left, 
                    r.Top, 
                    r.Width - vsVariables.Width, 
                    r.Height);
            // A zero or negative size (e.g. a minimized form with an empty client area) skips
            // layout, so SetSize never gets an empty size.
            if((rectPicVariables.Width >= 1) && (rectPicVariables.Height >= 1)) 
            { 
                picVariables.Location = new Point(rectPicVariables.Left, rectPicVariables.Top);
                picVariables.Size = new Size(rectPicVariables.Width, rectPicVariables.Height);
                vsVariables.Location = new Point(rectPicVariables.Right, rectPicVariables.Top);
                vsVariables.Size = new Size(vsVariables.Width, rectPicVariables.Height);
                // Tells the view its new pixel size so it can lay out rows for it.
                GUI.VariableWatch.SetSize(picVariables.Size);
            }
        }
        private void VariableWatcher_Resize(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                arrangeControls();
            }
        }
        public void ApplySettings()
        {
            // Reads the global settings for layout, icons and translated tooltips, so it can be
            // called again after those settings change.
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);
            tsMain.Visible = GUI.ShowToolbars;
            // The scrollbar draws its own top border only when no toolbar sits above it.
            vsVariables.BorderTop = !(GUI.ShowToolbars);
            arrangeControls();
            setupIcons();

            Text = Main.Translation.Get("Variable Watch", "Title");
            btnColumns.ToolTipText = Main.Translation.Get("Variable Watch", "Columns");
            btnShowStack.ToolTipText = Main.Translation.Get("Variable Watch", "Show Stack");
            btnShowLabels.ToolTipText = Main.Translation.Get("Variable Watch", "Show Labels");
            btnZoomIn.ToolTipText = Main.Translation.Get("Menu", "Zoom In");
            btnZoomOut.ToolTipText = Main.Translation.Get("Menu", "Zoom Out");
            btnCompact.ToolTipText = Main.Translation.Get("Name", "Compact");
        }
        private void setupIcons()
        {
            btnColumns.Image = FormsApp.Icons["toolbar columns"];
            btnShowStack.Image = FormsApp.Icons["toolbar show stack"];
            btnShowLabels.Image = FormsApp.Icons["toolbar show labels"];
            btnZoomIn.Image = FormsApp.Icons["toolbar zoom in"];
            btnZoomOut.Image = FormsApp.Icons["toolbar zoom out"];
            btnCompact.Image = FormsApp.Icons["toolbar compact"];
        }

        /// <summary>
        /// Copies the view's state into the buttons; zoom buttons are enabled only if a zoom step
        /// in that direction is possible.
        /// </summary>
        public void RefreshControls()
        {
            btnZoomIn.Enabled = GUI.VariableWatch.CanZoom(1);
            btnZoomOut.Enabled = GUI.VariableWatch.CanZoom(-1);
            btnShowLabels.Checked = GUI.VariableWatch.ShowLabels;
            btnShowStack.Checked = GUI.VariableWatch.ShowStack;
            btnColumns.Checked = GUI.VariableWatch.UseColumns;
            btnCompact.Checked = GUI.VariableWatch.CompactMode;
        }
        private void VariableWatcher_Load(object sender, EventArgs e)
        {
            RefreshControls();
        }
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            GUI.VariableWatch.ZoomBy(1);
        }
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            GUI.VariableWatch.ZoomBy(-1);
        }
        /// <summary>
        /// CheckOnClick flips Checked before Click fires, so these handlers read the new state.
        /// </summary>
        private void btnColumns_Click(object sender, EventArgs e)
        {
            GUI.VariableWatch.UseColumns = btnColumns.Checked;
        }
        private void btnShowStack_Click(object sender, EventArgs e)
        {
            GUI.VariableWatch.ShowStack = btnShowStack.Checked;
        }
        private void btnShowLabels_Click(object sender, EventArgs e)
        {
            GUI.VariableWatch.ShowLabels = btnShowLabels.Checked;
        }

        private void VariableWatcher_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys arriving while guarded work is in progress are dropped, which stops a key from
            // starting a second run, step or zoom on top of the first. KeyPreview lets the form
            // see keys before its child controls.
            if (!isWorking)
            {
                this.setWorking(true);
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

                    case Keys.F10: GUI.Display(GUI.WindowID.Console); break;
                    case Keys.F11: GUI.Display(GUI.WindowID.Turtle); break;
                    case Keys.F12: if (FormsApp.SourceCodeAllowViewer) GUI.Display(GUI.WindowID.SourceCode); break;

                    case Keys.Subtract:
                        if (e.Control) GUI.VariableWatch.ZoomBy(-1);
                        break;
                    case Keys.Add:
                        if (e.Control) GUI.VariableWatch.ZoomBy(1);
                        break;
                    // Ctrl with either the main-row 0 or the keypad 0 resets zoom.
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (e.Control) GUI.VariableWatch.ZoomReset();
                        break;
                }
                this.setWorking(false);
            }
            // Updated even when the key was ignored, because the mouse wheel handler reads it to
            // choose between zoom and scroll.
            controlPressed = e.Control;
        }
        private void VariableWatcher_KeyUp(object sender, KeyEventArgs e)
        {
            controlPressed = e.Control;
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            GUI.VariableWatch.Refresh();
        }
        private void vsVariables_ValueChanged(object sender, EventArgs e)
        {
            // Only scrolling done outside guarded work reaches StartRow; positions set by
            // ContentUpdated are not echoed back.
            if (!isWorking)
            {
                setWorking(true);
                GUI.VariableWatch.StartRow = vsVariables.Value;
                setWorking(false);
            }
        }

        /// <summary>
        /// Called with a freshly drawn image. With Count 30 and RowsPerScreen 10 the range is 0 to
        /// 29, the thumb covers 10 rows, and the position follows StartRow.
        /// </summary>
        public void ContentUpdated(Image image)
        {
            picVariables.Image = image;
            // Held across the scrollbar updates so each ValueChanged they raise is ignored.
            setWorking(true);
            vsVariables.ViewSize = GUI.VariableWatch.RowsPerScreen;
            vsVariables.SmallChange = 1;
            vsVariables.Minimum = 0;
            vsVariables.Maximum = GUI.VariableWatch.Count - 1;
            vsVariables.Value = GUI.VariableWatch.StartRow;
            RefreshControls();
            setWorking(false);
        }
        public void NotifyRunState(ExecuteState state)
        {
            switch (state)
            {
                case ExecuteState.Running:
                case ExecuteState.Paused:
                    // Running and Paused both poll every 100 ms.
                    timerUpdate.Interval = 100;
                    timerUpdate.Enabled = true;
                    break;
                case ExecuteState.Ready:
                default:
                    // On Ready or any other state polling stops, and one last refresh shows the
                    // final values.
                    timerUpdate.Enabled = false;
                    GUI.VariableWatch.Refresh();
                    break;
            }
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
            // Forces the normal window state before placing, so the location and size are not
            // applied to a minimized or maximized window.
            this.WindowState = FormWindowState.Normal;
            FormsApp.ResizeWindowExact(this, location, size);
            Show();
            if (bringToFront) { BringToFront(); }
        }
        /// <summary>
        /// Keeps the current placement and only restores the form if it is minimized.
        /// </summary>
        public void Display(bool bringToFront)
        {
            if (this.WindowState == FormWindowState.Minimized) { this.WindowState = FormWindowState.Normal; }
            Show();
            if(bringToFront) { BringToFront(); }
        }
        void GUI.IViewScreen.BringToFront() { this.BringToFront(); }
        public void MakeActive() { this.Activate(); }

        private void VariableWatchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells GUI that this window has closed.
            GUI.NotifyClose(GUI.WindowID.VariableWatch);
        }
        private void btnCompact_Click(object sender, EventArgs e)
        {
            GUI.VariableWatch.CompactMode = btnCompact.Checked;
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
    }
}
