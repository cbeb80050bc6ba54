/*
 * The main editor window for a flowchart program. It lays out the flowchart picture box,
 * scrollbars, toolbar, menu and status strip, and turns clicks, mouse drags, keys and dropped
 * files into calls on GUI, Main.Program and FormsApp. GUI talks back through the GUI.IViewScreen
 * members: ContentUpdated hands over a new rendered image, and NotifyRunState paces execution by
 * starting timerExecute, whose tick calls GUI.Run again. Two counters are shared by nearly every
 * handler: isWorkingCounter makes handlers skip while a refresh or scrollbar update is in
 * progress, and isBusyLevel disables the menus during a save or open. Editor_Load must apply
 * settings before it opens the boot file, and it lays out the controls last.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static Flowgorithm.Stm;
using static Exp;
using Size = System.Drawing.Size;
using Microsoft.Win32;
using System.Net;
using System.Linq;

namespace Flowgorithm
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal partial class EditorForm : Form, GUI.IViewScreen
    {
        /// <summary>
        /// Delays in milliseconds that NotifyRunState gives timerExecute between run calls at Fast,
        /// Medium and Slow speed. Full speed starts no timer at all.
        /// </summary>
        const int SpeedDelayFast = 50;
        const int SpeedDelayMedium = 200;
        const int SpeedDelaySlow = 1000;

        /// <summary>
        /// Font point sizes that zoom steps through. fontIndex points into this table of 23 entries
        /// (0 to 22), and zoomTo clamps it to that range. DefaultFontIndex 7 selects 9 points,
        /// which Editor_Load and Ctrl+0 restore.
        /// </summary>
        private readonly int[] FontSize = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 24, 26, 28, 30, 32, 34, 36, 38, 40 };
        private readonly int DefaultFontIndex = 7;
        /// <summary>
        /// Current zoom position in FontSize. It is set to DefaultFontIndex in Editor_Load and
        /// changed only through zoomTo.
        /// </summary>
        private int fontIndex;

        /// <summary>
        /// Percentages for the nine Scale menu items, in the same order as menuAppearanceScale0 to
        /// 8. FormsApp.AppScale stores the percentage, not the index, so scaleBy and
        /// RefreshControls find its position by value.
        /// </summary>
        private readonly int[] ScaleSize = new int[] { 100, 125, 150, 175, 200, 225, 250, 275, 300 };

        /// <summary>
        /// Path given to the constructor. Editor_Load picks what to do with it by its extension and
        /// never reads it again.
        /// </summary>
        private string bootFilePath;
        /// <summary>
        /// Used three ways: as both scrollbars' SmallChange, as the width in pixels of the edge
        /// zone that triggers autoscroll, and in the mouse wheel step. One wheel notch moves 1 * 16
        /// * 16 / 8 = 32 pixels.
        /// </summary>
        const int SmallScroll = 16;
        const int AutoShowPadding = 32;
                
        /// <summary>
        /// Nesting count of "working" sections, raised and lowered in pairs by setWorking. While it
        /// is nonzero, the scrollbar, zoom, key and function-dropdown handlers do nothing, so
        /// control changes made by code don't echo back as user actions.
        /// </summary>
        private int isWorkingCounter;
        /// <summary>
        /// Nesting count from setBusy. While it is nonzero, RefreshControls disables the whole menu
        /// and toolbar, as during SaveTo and OpenPath.
        /// </summary>
        private int isBusyLevel;
        
        /// <summary>
        /// Last mouse position in picture-box pixels. It is recorded while a button is held, and
        /// timerScroll_Tick reads it to decide which way to scroll.
        /// </summary>
        public int currentX = 0;
        public int currentY = 0;
        /// <summary>
        /// Tracks the Ctrl key from KeyDown and KeyUp; KeyPreview is set, so the form sees keys
        /// before child controls do. The mouse wheel zooms when this is true and scrolls otherwise.
        /// </summary>
        public bool controlPressed = false;

        /// <summary>
        /// The boot path is left empty, so Editor_Load has no file to open.
        /// </summary>
        public EditorForm()
        {
            InitializeComponent();
            bootFilePath = "";
        }
        /// <summary>
        /// The file is not touched here. Editor_Load reads bootFilePath once the form and settings
        /// are ready.
        /// </summary>
        public EditorForm(string path)
        {
            InitializeComponent();
            bootFilePath = path;
        }

        /// <summary>
        /// Subscribed in Editor_Load rather than in InitializeComponent. Only the sign of Delta is
        /// used, so any wheel event counts as one notch in either direction. Wheel input is ignored
        /// unless this form contains the focus.
        /// </summary>
        private void Editor_MouseWheel(object sender, MouseEventArgs e)
        {
            int delta = Math.Sign(e.Delta);
            if (ContainsFocus && delta != 0)
            {
                // With Ctrl held, a notch changes the font size by one step. Otherwise it scrolls
                // vertically: wheel up gives delta +1, so the view moves up by 1 * 16 * 16 / 8 =
                // 32 pixels, using the SmallChange of 16 set in Load.
                if (controlPressed)
                {
                    // zoom
                    zoomBy(delta);
                }
                else
                {
                    // scroll
                    GUI.UpdateScreenPosition(hsPositionX.Value, vsPositionY.Value - delta * vsPositionY.SmallChange * SmallScroll / 8);
                }
            }
        }
        /// <summary>
        /// The picture box fills the client area below the toolbar (or below the menu when toolbars
        /// are hidden), less room for the horizontal scrollbar and the status strip. Example with
        /// the sizes set in InitializeComponent: client 920x608, toolbar bottom 85, scrollbar 24
        /// and status strip 32 give a height of 608-85-24-32 = 467 and a width of 920-24 = 896. The
        /// picture box is sized first, so SetDimensions and the scrollbar placements read the new
        /// bounds.
        /// </summary>
        private void arrangeControls()
        {
            int top;
            if (GUI.ShowToolbars)
            {
                top = tsMain.Bottom;
            } 
            else
            {
                top = menuMain.Bottom;
            }
            int side = 0;
            int height = ClientRectangle.Height - top - hsPositionX.Height - statusStrip.Height;
            int width = ClientRectangle.Width - vsPositionY.Width;

            picFlowchart.Location = new Point(side, top);
            picFlowchart.Size = new Size(width, height);
            GUI.Editor.SetDimensions(hsPositionX.Value, vsPositionY.Value, picFlowchart.Width, picFlowchart.Height);

            hsPositionX.Width = width;
            hsPositionX.Location = new Point(side, picFlowchart.Bottom);

            vsPositionY.Height = height;
            vsPositionY.Location = new Point(picFlowchart.Right, top);

        }

        /// <summary>
        /// The order matters here. Run state, speed and font are set first. Then the scrollbars and
        /// counters are reset, and ApplySettings builds the translated menus and icons. Only then
        /// is the boot file acted on, and the controls are laid out again at the end.
        /// </summary>
        private void Editor_Load(object sender, EventArgs e)
        {
            string prompt = string.Empty;

            MouseWheel += Editor_MouseWheel;
            
            // graphic layout
            GUI.Editor.Display(true, GUI.Position.Standard, GUI.Position.Standard);
            GUI.CurrentState = ExecuteState.Stopped;
            GUI.CurrentSpeed = ExecuteSpeed.Full;
            fontIndex = DefaultFontIndex;
            // The chart font starts at FontSize[7] = 9 points, built through FormsApp.FontGUI.
            Main.Program.Font = FormsApp.FontGUI(this.FontSize[fontIndex]);

            // configure scrollbars
            hsPositionX.Minimum = 0;
            // SmallChange is set to 16 here, replacing the 4 that InitializeComponent gives both
            // scrollbars.
            hsPositionX.Value = 0;
            hsPositionX.SmallChange = SmallScroll;
            vsPositionY.Minimum = 0;
            vsPositionY.Value = 0;
            vsPositionY.SmallChange = SmallScroll;

            // start up program state
            isWorkingCounter = 0;
            isBusyLevel = 0;
                        
            // apply settings
            ApplySettings();

            // update images
            FormsApp.UpdateShapeImages();

            // setup mouse variables
            currentX = 0;
            currentY = 0;
            controlPressed = false;

            AllowDrop = true;

            // Boot actions by extension: fprg opens the program, fclr applies a color scheme, fcht
            // applies a chart style, and fpgt loads a code generator file into the source code
            // window. The last three start an empty program first. Any other extension, including
            // that of an empty path, just starts an empty program.
            switch(Main.GetFileExtension(bootFilePath))
            {
                case "fprg":
                    // The program file is opened directly rather than through OpenPath, so no MRU
                    // entry or open footer comes from this path.
                    OpenSaveResult bootResult = Main.Program.Open(bootFilePath);
                    if (bootResult.Success)
                    {
                        FormsApp.FilePathProgram = bootFilePath;
                        FormsApp.StartFolderProgram = FormsApp.GetFolder(bootFilePath);
                    }
                    else
                    {
                        // When the boot file fails to open, the editor falls back to a new empty
                        // program with no file path, so it still has a chart to show, and then
                        // reports the error text.
                        Main.Program.New();
                        FormsApp.FilePathProgram = "";
                        FormsApp.ShowMessage("Open Error", "Text", bootResult.ErrorText, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                    }
                    break;
                case "fclr":
                    Main.Program.New();
                    FormsApp.FilePathProgram = "";
                    applyColorScheme(bootFilePath);
                    break;
                case "fcht":
                    Main.Program.New();
                    FormsApp.FilePathProgram = "";
                    applyChartStyle(bootFilePath);
                    break;
                case "fpgt":
                    Main.Program.New();
                    FormsApp.FilePathProgram = "";
                    // The source code window is shown first so that SetGeneratorFromFile has a
                    // window to load the generator into.
                    GUI.Display(GUI.WindowID.SourceCode, false);
                    GUI.SourceCode.SetGeneratorFromFile(bootFilePath);
                    break;
                default:
                    Main.Program.New();
                    FormsApp.FilePathProgram = "";
                    break;
            }
        
            // update screen
            arrangeControls();

            // show version number
            prompt = FormsApp.VersionFull ?? "";
            // The footer reads the translated version label plus FormsApp.VersionFull. A null
            // version becomes an empty string, so only the label and a space remain.
            GUI.Editor.Footer = Main.Translation.Get("About Window", "Version Label") + " " + prompt;
        }

        /// <summary>
        /// Short local time string that goes into the footer after a save, open, clipboard copy or
        /// print.
        /// </summary>
        private string getTime()
        {
            return DateTime.Now.ToShortTimeString();
        }

        private void Editor_Resize(object sender, EventArgs e)
        {
            arrangeControls();
        }

        #region RefreshControls and helpers

        /// <summary>
        /// Syncs both scrollbars to the chart's total size and the current view window. A negative
        /// window edge is clamped to 0. setWorking wraps the Value assignments so the ValueChanged
        /// handlers skip and don't call UpdateScreenPosition back.
        /// </summary>
        private void updateScrollbars()
        {
            Rectangle window = Main.Program.Window;
          
            setWorking(true);

            hsPositionX.Maximum = Main.Program.TotalWidth;
            hsPositionX.Value = (window.Left < 0) ? 0 : window.Left;
            hsPositionX.ViewSize = picFlowchart.Width;
            // The horizontal bar is enabled only when the chart is wider than the view. With a
            // view 896 wide and a chart 800 wide, it is disabled.
            hsPositionX.Enabled = picFlowchart.Width < Main.Program.TotalWidth;

            vsPositionY.Maximum = Main.Program.TotalHeight;
            vsPositionY.Value = (window.Top < 0) ? 0 : window.Top;
            vsPositionY.ViewSize = picFlowchart.Height;

            setWorking(false);
        }

        /// <summary>
        /// Must be called in pairs, true then false. RefreshControls runs on each call, so the menu
        /// and toolbar disable as soon as the level rises and enable again when it falls.
        /// </summary>
        private void setBusy(bool busy)
        {
            isBusyLevel += (busy) ? 1 : -1;
            RefreshControls();
        }
        private bool isBusy
        {
            get
            {
                // A negative level is reset to 0, so an unmatched decrement can't leave the level
                // at -1, which would read as busy.
                if (isBusyLevel < 0) { isBusyLevel = 0; }
                return isBusyLevel != 0;
            }
        }
        private bool isWorking
        {
            get
            {
                // Same clamp as isBusy: below 0 the counter is reset, so the form can't get stuck
                // reporting that it is working.
                if (isWorkingCounter < 0) { isWorkingCounter = 0; }
                return isWorkingCounter != 0;
            }
        }
        private void setWorking(bool working)
        {
            isWorkingCounter += (working) ? 1 : -1;
        }
        /// <summary>
        /// The main function is shown under its translated name, and every other function under its
        /// own name. The dropdown list and the toolbar button both use this caption.
        /// </summary>
        private string functionCaption(Function func)
        {
            // if the function is the main program, always use "MAIN"
            return func.IsMain ? Main.Translation.Get("Name", "Main") : func.Name;
        }
        /// <summary>
        /// Recomputes the enabled and checked state of every menu and toolbar item from program and
        /// GUI state. It then rebuilds the function dropdown and refreshes the speed marks, recent
        /// files, title bar and status text. It runs inside a working section so guarded handlers
        /// ignore the control changes. Any exception is swallowed by the empty catch, and
        /// setWorking(false) still runs after it, keeping the counter balanced.
        /// </summary>
        public void RefreshControls()
        {
            setWorking(true);
            try
            {
                string title, modified;
                int index;

                // While the program is running, file, edit-structure, appearance and export
                // commands are disabled. The run controls follow GUI.CanRun, CanStep, CanPause and
                // CanHalt instead.
                bool canChange = !Main.Program.IsRunning;

                // general commands
                menuMain.Enabled = !isBusy;
                tsMain.Enabled = !isBusy;

                // file menu items
                menuFileNew.Enabled = canChange;
                menuFileSave.Enabled = canChange && Main.Program.Changed;
                menuFileSaveAs.Enabled = canChange;
                menuFileOpen.Enabled = canChange;
                menuFilePrint.Enabled = canChange;
                // menuFileMRU
                menuFileMRU0.Enabled = canChange;
                menuFileMRU1.Enabled = canChange;
                menuFileMRU2.Enabled = canChange;
                menuFileMRU3.Enabled = canChange;
                menuFileMRU4.Enabled = canChange;

                // edit menu items
                menuEditCopy.Enabled = Main.Program.HasSelection;
                // Cut and Delete are enabled under the same condition as Copy: something must be
                // selected.
                menuEditCut.Enabled = menuEditCopy.Enabled;
                menuEditDelete.Enabled = menuEditCopy.Enabled;
                menuEditUndo.Enabled = Main.Program.CanUndo;
                menuEditRedo.Enabled = Main.Program.CanRedo;

                // program menu items
                menuProgramRun.Enabled = GUI.CanRun;
                menuProgramStep.Enabled = GUI.CanStep;
                menuProgramPause.Enabled = GUI.CanPause;
                menuProgramStop.Enabled = GUI.CanHalt;
                menuProgramRemoveBreakpoints.Enabled = canChange;
                menuProgramIgnoreBreakpoints.Checked = GUI.SkipBreakpoints;
                menuProgramAttributes.Enabled = canChange;
                menuProgramAdd.Enabled = canChange;
                menuProgramManager.Enabled = canChange;

                // settings
                menuAppearanceZoomIn.Enabled = fontIndex < (this.FontSize.Length - 1);
                menuAppearanceZoomOut.Enabled = fontIndex > 0;
                menuAppearanceApplyToAll.Checked = FormsApp.ApplySchemeToWindows;
                menuWindowShowToolbars.Checked = GUI.ShowToolbars;

                menuAppearanceTranslation.Enabled = canChange;
                menuAppearanceChartStyle.Enabled = canChange;
                menuToolsColorSchemeEditor.Enabled = canChange;
                menuToolsChartStyleEditor.Enabled = canChange;
                menuAppearanceApplyToAll.Enabled = canChange;
                menuAppearanceColorScheme.Enabled = canChange;

                menuAppearanceScale.Enabled = canChange;
                // index holds a percentage, not an array index. With AppScale 150, only Scale2 is
                // checked. A value not in ScaleSize leaves every scale item unchecked.
                index = FormsApp.AppScale;
                menuAppearanceScale0.Checked = (index == ScaleSize[0]);
                menuAppearanceScale1.Checked = (index == ScaleSize[1]);
                menuAppearanceScale2.Checked = (index == ScaleSize[2]);
                menuAppearanceScale3.Checked = (index == ScaleSize[3]);
                menuAppearanceScale4.Checked = (index == ScaleSize[4]);
                menuAppearanceScale5.Checked = (index == ScaleSize[5]);
                menuAppearanceScale6.Checked = (index == ScaleSize[6]);
                menuAppearanceScale7.Checked = (index == ScaleSize[7]);
                menuAppearanceScale8.Checked = (index == ScaleSize[8]);

                menuWindowAutoLayout.Checked = GUI.UseAutoLayout;

                // tools
                menuToolsExportFile.Enabled = canChange;
                menuToolsExportVector.Enabled = canChange;

                // sourcecode option
                menuWindowCodeViewer.Visible = FormsApp.SourceCodeAllowViewer;
                btnCodeViewer.Visible = FormsApp.SourceCodeAllowViewer;

                // toolbar items
                btnSave.Enabled = menuFileSave.Enabled;
                btnOpen.Enabled = menuFileOpen.Enabled;
                btnRun.Enabled = menuProgramRun.Enabled;
                btnStep.Enabled = menuProgramStep.Enabled;
                btnPause.Enabled = menuProgramPause.Enabled;
                btnHalt.Enabled = menuProgramStop.Enabled;
                btnZoomIn.Enabled = menuAppearanceZoomIn.Enabled;
                btnZoomOut.Enabled = menuAppearanceZoomOut.Enabled;
                btnFunctionManager.Enabled = menuProgramManager.Enabled;    
                btnTranslation.Enabled = menuAppearanceTranslation.Enabled;   
                lblTranslation.Enabled = menuAppearanceTranslation.Enabled;   
                btnApplySchemeToAll.Enabled = menuAppearanceApplyToAll.Enabled;   
                btnChooseScheme.Enabled = menuAppearanceColorScheme.Enabled;   
                btnAutoLayout.Checked = menuWindowAutoLayout.Checked;
                btnApplySchemeToAll.Checked = FormsApp.ApplySchemeToWindows;
                btnIgnoreBreakpoints.Checked = menuProgramIgnoreBreakpoints.Checked;

                refreshFunctionDropdown();

                // Exactly one speed item ends up checked, and the speed button's icon is swapped
                // to match. Any value other than Slow, Medium or Fast is shown as Full.
                switch (GUI.CurrentSpeed)
                {
                    case ExecuteSpeed.Slow:
                        menuProgramSpeedSlow.Checked = true;
                        menuProgramSpeedMedium.Checked = false;
                        menuProgramSpeedFast.Checked = false;
                        menuProgramSpeedFull.Checked = false;
                        btnSpeed.Image = FormsApp.Icons["toolbar speed slow"];
                        break;
                    case ExecuteSpeed.Medium:
                        menuProgramSpeedSlow.Checked = false;
                        menuProgramSpeedMedium.Checked = true;
                        menuProgramSpeedFast.Checked = false;
                        menuProgramSpeedFull.Checked = false;
                        btnSpeed.Image = FormsApp.Icons["toolbar speed medium"];
                        break;
                    case ExecuteSpeed.Fast:
                        menuProgramSpeedSlow.Checked = false;
                        menuProgramSpeedMedium.Checked = false;
                        menuProgramSpeedFast.Checked = true;
                        menuProgramSpeedFull.Checked = false;
                        btnSpeed.Image = FormsApp.Icons["toolbar speed fast"];
                        break;
                    default:
                        menuProgramSpeedSlow.Checked = false;
                        menuProgramSpeedMedium.Checked = false;
                        menuProgramSpeedFast.Checked = false;
                        menuProgramSpeedFull.Checked = true;
                        btnSpeed.Image = FormsApp.Icons["toolbar speed full"];
                        break;
                }

                // update most recently used
                setMRU(menuFileMRU0, 0);
                setMRU(menuFileMRU1, 1);
                setMRU(menuFileMRU2, 2);
                setMRU(menuFileMRU3, 3);
                setMRU(menuFileMRU4, 4);
                // The separator above the recent-file entries is shown only when slot 0 holds a
                // path.
                menuFileSepMRU.Visible = (FormsApp.MRU[0] != "");

                // update window titlebar
                if (FormsApp.FilePathProgram.Trim() == "")
                {
                    title = "(" + Main.Translation.Get("Name", "Untitled") + ")";
                }
                else
                {
                    title = FormsApp.GetBaseFileName(FormsApp.FilePathProgram);
                }
                modified = (Main.Program.Changed) ? " *" : "";
                Text = title + modified + " - Flowgorithm";

                // update status bar
                lblStatus.Text = GUI.Editor.Footer;
            }
            catch
            {
            }
            setWorking(false);
        }
        /// <summary>
        /// For index 2 the label reads "3. " followed by the file's base name, and the tooltip
        /// holds the full path. Slots that are empty or all whitespace are hidden.
        /// </summary>
        private void setMRU(ToolStripMenuItem menu, int index)
        {
            menu.Text = (index + 1).ToString() + ". " + FormsApp.GetBaseFileName(FormsApp.MRU[index]);
            menu.ToolTipText = FormsApp.MRU[index];
            menu.Visible = FormsApp.MRU[index].Trim() != "";
        }

        #endregion

        #region Program Flow Mouse Handling

        private void redraw()
        {
            if (Main.Program.Image != null)
            {
                picFlowchart.Image = Main.Program.Image;
                picFlowchart.Refresh();
            }
        }

        /// <summary>
        /// The program handles the press first (hit-testing and selection), the GUI redraws, and
        /// then the autoscroll timer starts at the press point. That way, dragging toward an edge
        /// scrolls the view.
        /// </summary>
        private void handleMouseDown(int pixelX, int pixelY)
        {
            Main.Program.HandleMouseDown(pixelX, pixelY);
            GUI.Refresh(true);
            startAutoScroll(pixelX, pixelY);
        }

        private void handleMouseMove(int pixelX, int pixelY, MouseButtons button)
        {
            // Moves arriving while the window is minimized are ignored.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }

            Main.Program.HandleMouseMove(pixelX, pixelY);
            // The picture is repainted only when the program reports that the move changed the
            // image.
            if (Main.Program.NeedsRedraw)
            {
                picFlowchart.Image = Main.Program.Image;
                picFlowchart.Refresh();
            }
            // While a button is held, the position is stored for timerScroll_Tick. A move with no
            // button stops autoscroll, which ends any drag scroll left running.
            if (button == MouseButtons.Left || button == MouseButtons.Right)
            {
                currentX = pixelX;
                currentY = pixelY;
            }
            else
            { 
                endAutoScroll();
            }
        }

        private void handleMouseUp(int pixelX, int pixelY, MouseButtons button)
        {
            // Popup menus need screen coordinates, so the click point is converted from
            // picture-box pixels before the program handles the release.
            Point point = picFlowchart.PointToScreen(new Point(pixelX, pixelY));

            endAutoScroll();
            Main.Program.HandleMouseUp(pixelX, pixelY);
            Stm.Program.ClickInfo info = Main.Program.GetClickInfo(pixelX, pixelY);

            // How the release is handled: with nothing selected, a click on a Block opens the
            // add-shape menu at the clicked insert index, whichever button was used. A right-click
            // on a selected shape opens the selection menu, and any other right-click opens the
            // undo menu. A left click elsewhere opens no menu.
            if (info.Statement is Stm.Block && !Main.Program.HasSelection)
            {
                FormsApp.ShowMenuAdd(point.X, point.Y, info.Statement as Stm.Block, info.Index);
            } 
            else if (info.IsSelected && button == MouseButtons.Right)
            {
                FormsApp.ShowMenuSelected(point.X, point.Y);
            }
            else if (button == MouseButtons.Right)
            {
                FormsApp.ShowMenuUndo(point.X, point.Y);
            }

            GUI.Refresh(true);
        }

        /// <summary>
        /// Only a left double-click on a shape opens its editor. The view is reset and redrawn only
        /// when GUI.Edit reports true.
        /// </summary>
        private void handleMouseDoubleClick(int pixelX, int pixelY, MouseButtons button)
        {
            if (button != MouseButtons.Left)
            {
                return;
            }

            Stm.Program.ClickInfo info = Main.Program.GetClickInfo(pixelX, pixelY);
            if (info.Statement != null && GUI.Edit(info.Statement))
            {
                GUI.Reset();
                GUI.Refresh(true);
            }
        }

        /// <summary>
        /// The chart is refreshed only when the attributes dialog returns true.
        /// </summary>
        public void EditProgramAttributes()
        {
            if(FormsApp.ShowProgramAtttributesDialog())
            {
                GUI.Refresh(false);
            }
        }

        #endregion

        #region Picure Box Mouse events

        private void picFlowchart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            handleMouseDoubleClick(e.X, e.Y, e.Button);
        }
        private void picFlowchart_MouseDown(object sender, MouseEventArgs e)
        {
            handleMouseDown(e.X, e.Y);
        }
        private void picFlowchart_MouseUp(object sender, MouseEventArgs e)
        {
            handleMouseUp(e.X, e.Y, e.Button);
        }
        private void picFlowchart_MouseMove(object sender, MouseEventArgs e)
        {
            handleMouseMove(e.X, e.Y, e.Button);
        }

        #endregion

        private void picFlowchart_Paint(object sender, PaintEventArgs e)
        {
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

        /// <summary>
        /// Unlike the menu's Stop item, this button also sets the footer to the stopped message.
        /// </summary>
        private void btnHalt_Click(object sender, EventArgs e)
        {
            GUI.Halt();
            GUI.SetFooter("Program Stopped");
        }

        /// <summary>
        /// Steps from the current scale (FormsApp.AppScale, as the settings set it at start). A step
        /// that would leave 0 to 8 is ignored rather than clamped, unlike zoom.
        /// </summary>
        private void scaleBy(int delta)
        {
            // Example: AppScale 275 sits at index 7, and +1 moves to 8 (300%). Another +1 gives 9,
            // which is ignored. If AppScale is not in the table, IndexOf returns -1, so +1 lands
            // on index 0 (100%) and -1 gives -2, which is ignored.
            int newScaleIndex = Array.IndexOf(ScaleSize, FormsApp.AppScale) + delta;
            if (newScaleIndex >= 0 && newScaleIndex < this.ScaleSize.Length)
            {
                scaleTo(newScaleIndex);
            }
        }

        /// <summary>
        /// Stores the percentage, reapplies settings across the GUI and shows it in the footer, for
        /// example "150%". The chart font is then rebuilt from the unchanged fontIndex after the
        /// settings are applied.
        /// </summary>
        private void scaleTo(int newIndex)
        {
            FormsApp.AppScale = ScaleSize[newIndex];
            GUI.ApplySettings();
            GUI.Editor.Footer = ScaleSize[newIndex].ToString() + "%";
            Main.Program.Font = FormsApp.FontGUI(this.FontSize[fontIndex]);
            GUI.Refresh(false);
        }

        private void zoomBy(int delta)
        {
            zoomTo(fontIndex + delta);
        }

        /// <summary>
        /// Out-of-range indexes are clamped rather than rejected: -1 becomes 0 (2 points) and 25
        /// becomes 22 (40 points). The footer then reports the size that was actually applied.
        /// </summary>
        private void zoomTo(int index)
        {
            fontIndex = index;

            if (fontIndex < 0)
            {
                fontIndex = 0;
            }
            if (fontIndex > this.FontSize.Length - 1)
            {
                fontIndex = this.FontSize.Length - 1;
            }

            Main.Program.Font = FormsApp.FontGUI(this.FontSize[fontIndex]);
            GUI.SetFooterTranslation("Font Size Set", "Size", this.FontSize[fontIndex].ToString());
            GUI.Refresh(true);
        }

        /// <summary>
        /// A click that arrives while a refresh or scrollbar update is running is dropped. The
        /// working section also stops nested handlers from reacting during the zoom.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                zoomBy(1);
                setWorking(false);
            }
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                zoomBy(-1);
                setWorking(false);
            }
        }

        private void menuEditCut_Click(object sender, EventArgs e)
        {
            GUI.Cut();
        }

        private void menuEditCopy_Click(object sender, EventArgs e)
        {
            GUI.Copy();
        }

        private void menuEditDelete_Click(object sender, EventArgs e)
        {
            GUI.Delete();
        }

        private void menuProgramRun_Click(object sender, EventArgs e)
        {
            GUI.Run();
        }

        private void menuProgramStep_Click(object sender, EventArgs e)
        {
            GUI.Step();
        }

        private void menuProgramPause_Click(object sender, EventArgs e)
        {
            GUI.Pause();
        }

        private void menuProgramStop_Click(object sender, EventArgs e)
        {
            GUI.Halt();
        }

        #region Program Save

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }
        /// <summary>
        /// With no current path, Save falls through to the Save As dialog. Otherwise it writes to
        /// the current path in the Version_4_2 format.
        /// </summary>
        private void Save()
        {
            if (FormsApp.FilePathProgram == "")
            {
                SaveAs();
            }
            else
            {
                SaveTo(FormsApp.FilePathProgram, FileVersion.Version_4_2);
            }
        }

        /// <summary>
        /// Wrapped in setBusy so the menus are disabled during the write. On success, the path is
        /// added to the recent list and becomes both the start folder and the current program path.
        /// On failure, the current path stays unchanged, and the error text is both shown in a
        /// message and left in the footer.
        /// </summary>
        private OpenSaveResult SaveTo(string path, FileVersion version)
        {
            OpenSaveResult result;

            setBusy(true);
            GUI.SetFooterTranslation("Saving", "Path", path);

            result = Main.Program.Save(path, version);
            if (result.Success)
            {
                GUI.SetFooterTranslation("Saved", "Time", getTime());
                FormsApp.MRUAdd(path);
                FormsApp.StartFolderProgram = FormsApp.GetFolder(path);
                FormsApp.FilePathProgram = path;
            }
            else
            {
 
                FormsApp.ShowMessage("Save Error", "Text", result.ErrorText, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                GUI.Editor.Footer = result.ErrorText;
            }

            setBusy(false);
            return result;
        }

        private void SaveAs()
        {
            FormsApp.PromptFileResult save;
            FileVersion version;
            string filters;

            // The filter order fixes the format mapping below: entry 1 is the newest format and
            // entry 7 the oldest.
            filters =   "Flowgorithm (*.fprg)|*.fprg|" +
                        "Flowgorithm 4.0 (*.fprg)|*.fprg|" +
                        "Flowgorithm 3.0 (*.fprg)|*.fprg|" +
                        "Flowgorithm 2.11 (*.fprg)|*.fprg|" + 
                        "Flowgorithm 2.6 (*.fprg)|*.fprg|" + 
                        "Flowgorithm 2.0 (*.fprg)|*.fprg|" +
                        "Flowgorithm 1.0 (*.fprg)|*.fprg";

            save = FormsApp.PromptFileSave(this, Main.Translation.Get("Dialog", "Save Program"), filters, 
                                        "fprg", FormsApp.GetBaseFileName(FormsApp.FilePathProgram), FormsApp.StartFolderProgram);
            if (save.OK)
            {
                // FilterIndex counts from 1. Choosing the third entry gives Version_3_0, and any
                // unexpected index falls back to Version_4_2.
                switch (save.FilterIndex)
                {
                    case 1: version = FileVersion.Version_4_2; break;
                    case 2: version = FileVersion.Version_4_0; break;
                    case 3: version = FileVersion.Version_3_0; break;
                    case 4: version = FileVersion.Version_2_11;  break;
                    case 5: version = FileVersion.Version_2_6;  break;
                    case 6: version = FileVersion.Version_2_0; break;
                    case 7: version = FileVersion.Version_1_0; break; 
                    default: version = FileVersion.Version_4_2; break;
                }
                SaveTo(save.FileName, version);
            }
        }

        #endregion

        #region Program Open

        private void btnOpen_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            Open();
        }

        /// <summary>
        /// Any exception while loading or applying the scheme is shown as an open error. The
        /// scheme's file path is recorded, and its changed flag cleared, only after the scheme has
        /// been applied.
        /// </summary>
        private void applyColorScheme(string path)
        {
            ColorScheme scheme = new ColorScheme();
            try
            {
                scheme.LoadINI(path);
                FormsApp.SetupMainProgramScheme(scheme);
                GUI.ApplySettings();
                GUI.Refresh(true);
                FormsApp.FilePathColorScheme = path;
                FormsApp.ColorSchemeFileChanged = false;
            }
            catch (Exception e)
            {
                FormsApp.ShowMessage("Open Error", "Text", e.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }
        /// <summary>
        /// The loaded style is combined with the current color scheme. Unlike applyColorScheme, no
        /// file path is recorded.
        /// </summary>
        private void applyChartStyle(string path)
        {
            ChartStyle style = new ChartStyle();
            try
            {
                style.LoadINI(path);
                FormsApp.SetupMainProgramStyle(style, Main.ColorScheme);
                GUI.ApplySettings();
                GUI.Refresh(true);
            }
            catch (Exception e)
            {
                FormsApp.ShowMessage("Open Error", "Text", e.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        /// <summary>
        /// Shared by Open, OpenMRU and drag-drop. On success, the other views are cleared and the
        /// path becomes current and is added to the recent list. On failure, the path is removed
        /// from the recent list. The result is true only when the open succeeded.
        /// </summary>
        public bool OpenPath(string path)
        {
            OpenSaveResult result;

            setBusy(true);
            GUI.SetFooterTranslation("Opening", "Path", path);

            result = Main.Program.Open(path);
            if (result.Success)
            {
                GUI.ClearViews();
                GUI.SetFooterTranslation("Opened", "Time", getTime());
                FormsApp.StartFolderProgram = FormsApp.GetFolder(path);
                FormsApp.FilePathProgram = path;
                FormsApp.MRUAdd(path);
            }
            else
            {
                GUI.SetFooterTranslation("Open Error", "Text", result.ErrorText);
                FormsApp.ShowMessage("Open Error", "Text", result.ErrorText, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                FormsApp.MRURemove(path);
            }
            GUI.Refresh(true);

            setBusy(false);
            return result.Success;
        }

        private void Open()
        {
            FormsApp.PromptFileResult open;
            // Any running program is halted before the unsaved-changes prompt and the file dialog.
            GUI.Halt();

            if (askToProceedIfNeeded())
            {
                open = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Program"), "Flowgorithm (*.fprg)|*.fprg", "fprg", FormsApp.StartFolderProgram);
                if (open.OK)
                {
                    OpenPath(open.FileName);
                    // The controls are laid out again after an open, even if the open failed.
                    arrangeControls();
                }
            }
        }

        /// <summary>
        /// index is 0 to 4 and matches the recent-file menu slots. This method halts and confirms
        /// the same way as Open, but shows no file dialog.
        /// </summary>
        private void OpenMRU(int index)
        {
            GUI.Halt();
            if (askToProceedIfNeeded())
            {
                OpenPath(FormsApp.MRU[index]);
                arrangeControls();
            }
        }

        #endregion

        private void menuFileSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region New Document

        private void menuFileNew_Click(object sender, EventArgs e)
        {
            NewChart();
        }

        /// <summary>
        /// Replaces the program only after the unsaved-changes check. It clears the other views and
        /// the file path, so the next Save asks for a path.
        /// </summary>
        public void NewChart()
        {
            if (askToProceedIfNeeded())
            {
                Main.Program.New();
                GUI.ClearViews();
                FormsApp.FilePathProgram = "";
                GUI.Refresh(true);
            }
        }

        #endregion

        protected string cleanString(string text)
        {
            int i;
            string result = "";
            for (i = 0; i < text.Length; i++)
            {
                if (char.IsControl(text[i]))
                {
                    result += ' ';
                }
                else
                {
                    result += text[i].ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true at once when nothing has changed. Otherwise OK means go on and discard the
        /// changes without saving, and Cancel returns false.
        /// </summary>
        private bool askToProceedIfNeeded()
        {
            bool result = true;

            if (Main.Program.Changed)
            {
                result = FormsApp.ShowMessage("Save Program Query", MessageWindow.ButtonMode.OKCancel, MessageWindow.IconMode.Question) == DialogResult.OK;
            }
            return result;
        }

        #region Close Program

        private void Editor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The program is halted with HaltSilent before the prompt. Cancel in the prompt sets
            // e.Cancel, which keeps the form open, so FormClosed and SaveSettings don't run.
            GUI.HaltSilent();
            bool cancel = (!askToProceedIfNeeded());
            e.Cancel = cancel;
        }

        #endregion

        /// <summary>
        /// Skipped while working, so Value changes made by updateScrollbars or autoscroll don't
        /// feed back into UpdateScreenPosition.
        /// </summary>
        private void vsPositionY_ValueChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                GUI.UpdateScreenPosition(hsPositionX.Value, vsPositionY.Value);
                setWorking(false);
            }
        }
        private void hsPositionX_ValueChanged(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                GUI.UpdateScreenPosition(hsPositionX.Value, vsPositionY.Value);
                setWorking(false);
            }
        }

        private void menuAppearanceZoomIn_Click(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                zoomBy(1);
                setWorking(false);
            }
        }

        private void menuAppearanceZoomOut_Click(object sender, EventArgs e)
        {
            if (!isWorking)
            {
                setWorking(true);
                zoomBy(-1);
                setWorking(false);
            }
        }

        #region Manage Functions

        /// <summary>
        /// Controls are refreshed as well as the chart, so the function dropdown picks up the new
        /// function.
        /// </summary>
        private void addFunction()
        {
            FormsApp.AddFunctionDialog();
            GUI.Refresh(true);
            RefreshControls();
        }

        private void menuProgramAdd_Click(object sender, EventArgs e)
        {
            addFunction();
        }

        private void btnFunctionManager_Click(object sender, EventArgs e)
        {
            functionManager();
        }
        private void menuProgramManager_Click(object sender, EventArgs e)
        {
            functionManager();
        }

        private void showRuntimeError(Exp.Status.Data status)
        {
            GUI.UpdateScreenCurrentShape();
            Main.StatusDescription status_description = FormsApp.ShowError(status, this);
            lblStatus.Text = status_description.Title + ": " + status_description.Cause;

        }
        /// <summary>
        /// The displayed function's name is saved before the manager dialog opens. If that name no
        /// longer exists afterwards, the view switches to Main. The program is marked changed only
        /// when the manager reports changes.
        /// </summary>
        private void functionManager() 
        {
            FunctionManager manager = new FunctionManager();
            string currentFunction = Main.Program.DisplayFunction.Name;
            manager.program = Main.Program;
            manager.ShowDialog(this);
            if (!Main.Program.HasFunction(currentFunction))
            {
                Main.Program.Show("Main");
            }
            if (manager.Changed)
            {
                Main.Program.MarkChanged();
            }
            GUI.Refresh(false);
            RefreshControls();
        }

        #endregion

        private void btnCodeViewer_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.SourceCode, true);
        }

        private void menuToolsCopyClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                // The chart image is built by Main.Program.Create. Any exception from building it
                // or from the clipboard is reported as an internal error.
                Clipboard.SetImage(Main.Program.Create());
                string time = getTime();
                FormsApp.ShowMessage("Clipboard Image", "Time", time, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Success);
                GUI.SetFooterTranslation("Clipboard Image", "Time", time);
                GUI.Refresh(false);
            }
            catch (Exception ex)
            {
                FormsApp.ShowError(new Status.Data(Status.Code.Internal, new Status.Field("Text", ex.Message)), this);
            }
        }

        private void menuWindowCodeViewer_Click(object sender, EventArgs e)
        {
            // Checks the same permission that hides this menu item and the toolbar button in
            // RefreshControls.
            if (FormsApp.SourceCodeAllowViewer)
            {
                GUI.Display(GUI.WindowID.SourceCode, true);
            }
        }

        private void menuWindowShowConsole_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.Console);
        }

        private void menuWindowLayout_Click(object sender, EventArgs e)
        {
            LayoutWindowsPrompt();
        }
        public void LayoutWindowsPrompt()
        {
            LayoutChooser chooser = new LayoutChooser();
            chooser.ShowDialog();
            // Cancel means the dialog was closed without a choice, so the windows stay as they are.
            if (chooser.Choice != GUI.Layout.Cancel)
            {
                GUI.LayoutWindows(chooser.Choice);
            }
        }

        #region Help Menu

        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            AboutWindow about = new AboutWindow();
            about.ShowDialog();
        }

        private void menuHelpDocumentation_Click(object sender, EventArgs e)
        {
            FormsApp.OpenWebsite("http://www.flowchart-app.example/documentation");
        }

        private void menuHelpHomepage_Click(object sender, EventArgs e)
        {
            FormsApp.OpenWebsite("http://www.flowchart-app.example");
        }

        #endregion

        private void Editor_Shown(object sender, EventArgs e)
        {
            // The layout is redone once the form is visible with its final size.
            arrangeControls();
            // The flag is cleared before the language dialog opens, so the prompt is shown only
            // once.
            if(FormsApp.MustPromptLanguage)
            {
                FormsApp.MustPromptLanguage = false;            
                FormsApp.ChangeTranslation();
            }
        }

        private void Editor_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only a drop of exactly one file is handled; dropping several files does nothing.
                // When the drag data is not a file list, the `as` cast yields null and the Length
                // access throws, which the empty catch absorbs.
                string[] files = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                if (files.Length == 1)
                {
                    string file = files[0];
                    // Handles the same extensions as the boot file, but a program file goes
                    // through the unsaved-changes check and OpenPath, so it joins the recent list.
                    // Other extensions get an invalid-file message.
                    switch (Main.GetFileExtension(file))
                    {
                        case "fprg":
                            if (askToProceedIfNeeded())
                            {
                                OpenPath(file);
                                GUI.Refresh(true);
                            }
                            break;
                        case "fclr":
                            applyColorScheme(file);
                            break;
                        case "fcht":
                            applyChartStyle(file);
                            break;
                        case "fpgt":
                            GUI.Display(GUI.WindowID.SourceCode, false);
                            GUI.SourceCode.SetGeneratorFromFile(file);
                            break;
                        default:
                            FormsApp.ShowMessage("Invalid File", MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                            break;
                    }
                }
            }
            catch { }

        }

        private void Editor_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a move. The real filtering happens in Editor_DragDrop.
            e.Effect = DragDropEffects.Move;
        }


        #region Printer

        private void menuFilePrint_Click(object sender, EventArgs e)
        {
            print();
        }

        #endregion

        #region Website Links

        private void menuHelpLinkPriteVo_Click(object sender, EventArgs e)
        {
            FormsApp.OpenWebsite("http://www.flowchart-app.example/forward/csc.html");
        }
        private void menuHelpLinkACM_Click(object sender, EventArgs e)
        {
            FormsApp.OpenWebsite("http://www.acm.org");
        }
        private void menuHelpLinkIEEE_Click(object sender, EventArgs e)
        {
            FormsApp.OpenWebsite("http://www.ieee.org");
        }

        private void menuHelpLinkMelviNia_Click(object sender, EventArgs e)
        {
            FormsApp.OpenWebsite("http://www.campus.example");
        }

        #endregion

        /// <summary>
        /// The print dialog gets the program plus the current scheme and style. The footer reports
        /// the print time when the result is OK, and a cancelled message otherwise.
        /// </summary>
        private void print()
        {
            PrintFlowchart printer = new PrintFlowchart();
            printer.DocumentName = FormsApp.GetBaseFileName(FormsApp.FilePathProgram);
            printer.Program = Main.Program;
            printer.ColorScheme = Main.ColorScheme;
            printer.ChartStyle = Main.ChartStyle;
            printer.ShowDialog();
            if (printer.DialogResult == DialogResult.OK)
            {
                GUI.SetFooterTranslation("Printed", "Time", getTime());
            }
            else
            {
                GUI.SetFooter("Print Cancelled");
            }
        }

        private void menuToolsExportFile_Click(object sender, EventArgs e)
        {
            new ExportBitmap { FileName = FormsApp.FilePathProgram, ColorScheme = Main.ColorScheme, ChartStyle = Main.ChartStyle }.ShowDialog();
        }

        #region Check for Updates

        /// <summary>
        /// Downloads the published version text on the UI thread and trims it. Any difference from
        /// VersionFull, older or newer, counts as an update, and OK opens the download page.
        /// Network or decoding failures are shown as an internal error.
        /// </summary>
        private void checkForUpdates()
        {
            try
            {
                WebClient webClient = new WebClient();
                webClient.Encoding = Encoding.UTF8;
                string webVersion = webClient.DownloadString("http://www.flowchart-app.example/download/version.txt").Trim();
                if (webVersion != FormsApp.VersionFull)
                {
                    if (FormsApp.ShowMessage("Update Available", "Version", webVersion, MessageWindow.ButtonMode.OKCancel, MessageWindow.IconMode.Question) == DialogResult.OK)
                    {
                        FormsApp.OpenWebsite("http://www.flowchart-app.example/download");
                    }
                }
                else
                {
                    FormsApp.ShowMessage("Update Current", MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Information);
                }
            }
            catch (Exception ex)
            {
                FormsApp.ShowError(new Status.Data(Status.Code.Internal, new Status.Field("Text", ex.Message)), this);
            }
        }

        #endregion

        private void menuHelpCheckUpdates_Click(object sender, EventArgs e)
        {
            checkForUpdates();
        }

        #region GUI Refresh

        private void btnVariables_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.VariableWatch, this);
        }

        #endregion

        #region Function Drop Downs

        private void cboFunctions_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void cboFunctions_Click(object sender, EventArgs e)
        {
        }

        private void btnCurrentFunction_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The click is ignored while the dropdown is being rebuilt, when the current function
            // is picked again (same caption), or when the item has no Tag. The separator and the
            // New Function item have no Tag; New Function is handled by its own Click.
            if (!isWorking && btnCurrentFunction.Text != e.ClickedItem.Text && e.ClickedItem.Tag != null)
            {
                Main.Program.Show(e.ClickedItem.Tag.ToString());
                GUI.Refresh(true);
            }
        }

        /// <summary>
        /// The list is rebuilt on every RefreshControls. With two or more functions, it holds
        /// entries sorted by caption, each tagged with the real function name, followed by the
        /// separator. The New Function item is always added last, so a program with only Main shows
        /// just that item.
        /// </summary>
        private void refreshFunctionDropdown()
        {
            ArrayList list = new ArrayList();
            btnCurrentFunction.DropDownItems.Clear();
            if (Main.Program.FunctionCount >= 2)
            {
                for (int i = 0; i < Main.Program.FunctionCount; i++)
                {
                    Function func = Main.Program.Function(i);
                    list.Add(new FunctionDropdown(functionCaption(func), func.Name));
                }
                // Sorting uses FunctionDropdown.CompareTo, so entries are ordered by displayed
                // caption and not by function name.
                list.Sort();
                foreach (FunctionDropdown entry in list)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem
                    {
                        Text = entry.Caption,
                        Tag = entry.FunctionName,
                        ImageScaling = ToolStripItemImageScaling.None,
                        Image = FormsApp.Icons["toolbar function"]
                    };
                    btnCurrentFunction.DropDownItems.Add(item);
                }
                btnCurrentFunction.DropDownItems.Add(btnDropSep);
            }
            // Adding a function is disabled while the program is running.
            btnFunctionNew.Enabled = !Main.Program.IsRunning;
            btnCurrentFunction.DropDownItems.Add(btnFunctionNew);
            btnCurrentFunction.Text = functionCaption(Main.Program.DisplayFunction);
        }

        private void btnFunctionNew_Click(object sender, EventArgs e)
        {
            addFunction();
        }

        #endregion

        private void btnChooseColorScheme(object sender, EventArgs e)
        {
            ChooseColorScheme();
        }
        /// <summary>
        /// On OK the scheme no longer comes from a file, so the file path is cleared. Copies of the
        /// selector's style and scheme are installed rather than the selector's own objects.
        /// </summary>
        public void ChooseColorScheme()
        {
            SelectScheme selector = new SelectScheme();
            selector.ColorScheme = Main.ColorScheme;
            selector.ChartStyle = Main.ChartStyle;
            selector.ShowApplyToAll = true;
            selector.ApplyToAll = FormsApp.ApplySchemeToWindows;            
            selector.ShowDialog(this);
            if (selector.DialogResult == DialogResult.OK)
            {
                FormsApp.FilePathColorScheme = "";
                FormsApp.ColorSchemeFileChanged = false;
                FormsApp.ApplySchemeToWindows = selector.ApplyToAll;
                FormsApp.SetupMainProgramStyle(new ChartStyle(selector.ChartStyle), new ColorScheme(selector.ColorScheme));
                GUI.ApplySettings();
                GUI.Refresh(true);
            }
        }
        private void menuAppearanceChartStyle_Click(object sender, EventArgs e)
        {
            ChooseChartStyle();
        }
        /// <summary>
        /// Unlike ChooseColorScheme, the selector's own style and scheme objects are installed
        /// directly.
        /// </summary>
        public void ChooseChartStyle()
        {
            SelectChartStyle selector = new SelectChartStyle();
            selector.ColorScheme = Main.ColorScheme;
            selector.ChartStyle = Main.ChartStyle;
            selector.ShowDialog(this);
            if (selector.DialogResult == DialogResult.OK)
            {
                FormsApp.SetupMainProgramStyle(selector.ChartStyle, selector.ColorScheme);
                GUI.ApplySettings();
                GUI.Refresh(true);
            }
        }

        #region Autoscroll

        private void timerScroll_Tick(object sender, EventArgs e)
        {
            // The autoscroll edge zones are measured against the picture box's client rectangle.
            Rectangle clientRec = picFlowchart.ClientRectangle;
            if (!isWorking)
            {
                setWorking(true);
                int deltaX = 0;
                int deltaY = 0;
                // With the interval of 100 that startAutoScroll sets, speed = ceil(200 * 0.1) = 20
                // pixels per tick, which is 200 per second. The 500 from InitializeComponent would
                // give 100 per tick.
                int speed = (int)Math.Ceiling(200 * (timerScroll.Interval / 1000.0)); // cells per second
                // Each axis is checked separately. A pointer at y = 5 is inside the top 16-pixel
                // zone and scrolls up 20; a pointer near a corner scrolls diagonally.
                if (currentY < clientRec.Top + SmallScroll)
                {
                    deltaY = -speed;
                }
                else if (currentY > clientRec.Bottom - SmallScroll)
                {
                    deltaY = speed;
                }
                if (currentX < clientRec.Left + SmallScroll)
                {
                    deltaX = -speed;
                }
                else if (currentX > clientRec.Right - SmallScroll)
                {
                    deltaX = speed;
                }
                if (deltaX != 0 || deltaY != 0)
                {
                    GUI.UpdateScreenPosition(hsPositionX.Value + deltaX, vsPositionY.Value + deltaY);
                    // The mouse move is replayed at the same point after scrolling, so whatever is
                    // being dragged follows the new view.
                    Main.Program.HandleMouseMove(currentX, currentY);
                    GUI.Refresh(false);
                }

                setWorking(false);
            }
        }

        /// <summary>
        /// Stores the start point so a tick before the first mouse move still has a position. The
        /// timer keeps running until a button-free move or a release stops it.
        /// </summary>
        private void startAutoScroll(int x, int y)
        {
            currentX = x;
            currentY = y;
            timerScroll.Interval = 100;
            timerScroll.Enabled = true;
        }

        private void endAutoScroll()
        {
            timerScroll.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Applies font, scale, colors, toolbar visibility, layout and icons, then sets every menu
        /// text from the current translation. Tooltips are copied from the menu texts afterwards,
        /// so they must come after the menus. Colors get true as their second argument when the
        /// toolbars are hidden.
        /// </summary>
        public void ApplySettings()
        {
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this, !GUI.ShowToolbars);
            tsMain.Visible = GUI.ShowToolbars;
            // menuShowToolbarMain is always hidden, whatever the toolbar setting.
            menuShowToolbarMain.Visible = false;
            arrangeControls();
            BackColor = FormsApp.GetWindowColor(FormsApp.WindowColor.Toolbar).FillColor;

            setupIcons();

            // menus
            menuFile.Text = Main.Translation.Get("Menu", "File");
            menuFileNew.Text = Main.Translation.Get("Menu", "New");
            menuFileOpen.Text = Main.Translation.Get("Menu", "Open");
            menuFileSave.Text = Main.Translation.Get("Menu", "Save");
            menuFileSaveAs.Text = Main.Translation.Get("Menu", "Save As");
            menuFilePrint.Text = Main.Translation.Get("Menu", "Print");
            menuFileExit.Text = Main.Translation.Get("Menu", "Exit");

            menuEdit.Text = Main.Translation.Get("Menu", "Edit");
            menuEditCut.Text = Main.Translation.Get("Menu", "Cut");
            menuEditCopy.Text = Main.Translation.Get("Menu", "Copy");
            menuEditDelete.Text = Main.Translation.Get("Menu", "Delete");
            menuEditUndo.Text = Main.Translation.Get("Menu", "Undo");
            menuEditRedo.Text = Main.Translation.Get("Menu", "Redo");

            menuAppearance.Text = Main.Translation.Get("Menu", "Appearance");
            menuAppearanceScale.Text = Main.Translation.Get("Menu", "Scale");
            menuAppearanceTranslation.Text = Main.Translation.Get("Menu", "Change Language");
            menuAppearanceZoomIn.Text = Main.Translation.Get("Menu", "Zoom In");
            menuAppearanceZoomOut.Text = Main.Translation.Get("Menu", "Zoom Out");
            menuAppearanceApplyToAll.Text = Main.Translation.Get("Menu", "Apply Scheme To All");
            menuAppearanceChartStyle.Text = Main.Translation.Get("Menu", "Choose Style");
            menuAppearanceColorScheme.Text = Main.Translation.Get("Menu", "Choose Scheme");

            menuAppearanceScale0.Text = this.ScaleSize[0].ToString() + "%";
            menuAppearanceScale1.Text = this.ScaleSize[1].ToString() + "%";
            menuAppearanceScale2.Text = this.ScaleSize[2].ToString() + "%";
            menuAppearanceScale3.Text = this.ScaleSize[3].ToString() + "%";
            menuAppearanceScale4.Text = this.ScaleSize[4].ToString() + "%";
            menuAppearanceScale5.Text = this.ScaleSize[5].ToString() + "%";
            menuAppearanceScale6.Text = this.ScaleSize[6].ToString() + "%";
            menuAppearanceScale7.Text = this.ScaleSize[7].ToString() + "%";
            menuAppearanceScale8.Text = this.ScaleSize[8].ToString() + "%";

            menuProgramSep3.Text = Main.Translation.Get("Menu", "Program");
            menuProgramRun.Text = Main.Translation.Get("Menu", "Run");
            menuProgramStep.Text = Main.Translation.Get("Menu", "Step");
            menuProgramPause.Text = Main.Translation.Get("Menu", "Pause");
            menuProgramStop.Text = Main.Translation.Get("Menu", "Stop");
            menuProgramSpeed.Text = Main.Translation.Get("Menu", "Run Speed");
            menuProgramSpeedSlow.Text = Main.Translation.Get("Menu", "Run Slow");
            menuProgramSpeedMedium.Text = Main.Translation.Get("Menu", "Run Medium");
            menuProgramSpeedFast.Text = Main.Translation.Get("Menu", "Run Fast");
            menuProgramSpeedFull.Text = Main.Translation.Get("Menu", "Run Full");
            menuProgramRemoveBreakpoints.Text = Main.Translation.Get("Menu", "Remove Breakpoints");
            menuProgramIgnoreBreakpoints.Text = Main.Translation.Get("Menu", "Ignore Breakpoints");
            menuProgramAdd.Text = Main.Translation.Get("Menu", "Add Function");
            menuProgramManager.Text = Main.Translation.Get("Menu", "Function Manager");
            menuProgramAttributes.Text = Main.Translation.Get("Menu", "Program Attributes");

            menuWindow.Text = Main.Translation.Get("Menu", "Window");
            menuWindowShowToolbars.Text = Main.Translation.Get("Menu", "Show Toolbars");
            menuWindowLayout.Text = Main.Translation.Get("Menu", "Layout Windows");
            menuWindowAutoLayout.Text = Main.Translation.Get("Menu", "Auto Layout");
            menuWindowShowConsole.Text = Main.Translation.Get("Menu", "Show Console");
            menuWindowVariableWatch.Text = Main.Translation.Get("Menu", "Show Variable Watch");
            menuWindowCodeViewer.Text = Main.Translation.Get("Menu", "Show Source Code");
            menuWindowTurtleGraphics.Text = Main.Translation.Get("Menu", "Show Turtle Graphics");

            menuToolsSep2.Text = Main.Translation.Get("Menu", "Tools");
            menuToolsCopyClipboard.Text = Main.Translation.Get("Menu", "Clipboard Image");
            menuToolsExportFile.Text = Main.Translation.Get("Menu", "Export Image");
            menuToolsExportVector.Text = Main.Translation.Get("Menu", "Export Vector");
            menuToolsColorSchemeEditor.Text = Main.Translation.Get("Menu", "Color Scheme Editor");
            menuToolsChartStyleEditor.Text = Main.Translation.Get("Menu", "Chart Style Editor");

            menuHelp.Text = Main.Translation.Get("Menu", "Help");
            menuHelpDocumentation.Text = Main.Translation.Get("Menu", "Documentation");
            menuHelpHomepage.Text = Main.Translation.Get("Menu", "Homepage");
            menuHelpLinks.Text = Main.Translation.Get("Menu", "Links");
            menuHelpLinkACM.Text = Main.Translation.Get("Menu", "ACM Link");
            menuHelpLinkIEEE.Text = Main.Translation.Get("Menu", "IEEE Link");
            menuHelpLinkMelviNia.Text = Main.Translation.Get("Menu", "OBRELIN Link");
            menuHelpLinkPriteVo.Text = Main.Translation.Get("Menu", "Department Link");
            menuHelpAbout.Text = Main.Translation.Get("Menu", "About");
            menuHelpCheckUpdates.Text = Main.Translation.Get("Menu", "Check For Updates");


            // toolbar tooltips
            btnSpeedSlow.Text = menuProgramSpeedSlow.Text;
            btnSpeedMedium.Text = menuProgramSpeedMedium.Text;
            btnSpeedFast.Text = menuProgramSpeedFast.Text;
            btnSpeedFull.Text = menuProgramSpeedFull.Text;
            btnIgnoreBreakpoints.ToolTipText = menuProgramIgnoreBreakpoints.Text;
            btnOpen.ToolTipText = menuFileOpen.Text;
            btnSave.ToolTipText = menuFileSave.Text;
            btnRun.ToolTipText = menuProgramRun.Text;
            btnPause.ToolTipText = menuProgramPause.Text;
            btnStep.ToolTipText = menuProgramStep.Text;
            btnHalt.ToolTipText = menuProgramStop.Text;
            btnSpeed.ToolTipText = menuProgramSpeed.Text;
            btnLayoutWindows.ToolTipText = menuWindowLayout.Text;
            btnFunctionNew.ToolTipText = menuProgramAdd.Text;
            btnCurrentFunction.ToolTipText = "";
            btnFunctionManager.ToolTipText = menuProgramManager.Text;
            btnZoomIn.ToolTipText = menuAppearanceZoomIn.Text;
            btnZoomOut.ToolTipText = menuAppearanceZoomOut.Text;
            btnChooseScheme.ToolTipText = menuAppearanceColorScheme.Text;
            btnApplySchemeToAll.ToolTipText = menuAppearanceApplyToAll.Text;
            btnFunctionNew.ToolTipText = menuProgramAdd.Text;
            btnVariables.ToolTipText = menuWindowVariableWatch.Text;
            btnCodeViewer.ToolTipText = menuWindowCodeViewer.Text;
            btnConsoleWindow.ToolTipText = menuWindowShowConsole.Text;
            btnTurtleGraphics.ToolTipText = menuWindowTurtleGraphics.Text;
            btnTranslation.ToolTipText = menuAppearanceTranslation.Text;
            btnAutoLayout.ToolTipText = menuWindowAutoLayout.Text;

            // status bar
            lblStatus.Text = "";
            string dialect = Main.Translation.CodeDialectOnly;
            lblTranslation.Text = ASCII.UCase(dialect);
            lblTranslation.ToolTipText = menuAppearanceTranslation.Text;
        }

        /// <summary>
        /// Replaces the images from InitializeComponent with entries from FormsApp.Icons, looked up
        /// by key. Overflow is turned on so buttons that don't fit the toolbar width go into its
        /// overflow menu.
        /// </summary>
        private void setupIcons()
        {
            // toolbar icons
            btnOpen.Image = FormsApp.Icons["toolbar open"];
            btnSave.Image = FormsApp.Icons["toolbar save"];
            btnRun.Image = FormsApp.Icons["toolbar play"];
            btnStep.Image = FormsApp.Icons["toolbar step"];
            btnPause.Image = FormsApp.Icons["toolbar pause"];
            btnHalt.Image = FormsApp.Icons["toolbar halt"];
            btnIgnoreBreakpoints.Image = FormsApp.Icons["toolbar skip breakpoints"];
            btnSpeedSlow.Image = FormsApp.Icons["toolbar speed slow"];
            btnSpeedMedium.Image = FormsApp.Icons["toolbar speed medium"];
            btnSpeedFast.Image = FormsApp.Icons["toolbar speed fast"];
            btnSpeedFull.Image = FormsApp.Icons["toolbar speed full"];
            btnFunctionManager.Image = FormsApp.Icons["toolbar functions"];
            btnFunctionNew.Image = FormsApp.Icons["toolbar function new"];
            btnZoomIn.Image = FormsApp.Icons["toolbar zoom in"];
            btnZoomOut.Image = FormsApp.Icons["toolbar zoom out"];
            btnChooseScheme.Image = FormsApp.Icons["toolbar color scheme"];
            btnApplySchemeToAll.Image = FormsApp.Icons["toolbar apply scheme"];
            btnLayoutWindows.Image = FormsApp.Icons["toolbar layout"];
            btnAutoLayout.Image = FormsApp.Icons["toolbar auto layout"];
            btnVariables.Image = FormsApp.Icons["toolbar variable viewer"];
            btnCodeViewer.Image = FormsApp.Icons["toolbar code generator"];
            btnConsoleWindow.Image = FormsApp.Icons["toolbar console"];
            btnTurtleGraphics.Image = FormsApp.Icons["toolbar turtle graphics"];
            btnTranslation.Image = FormsApp.Icons["toolbar translation"];
            btnCurrentFunction.Image = FormsApp.Icons["toolbar dropdown"];

            tsMain.CanOverflow = true;
        }
        /// <summary>
        /// Settings are saved only after a close that was not cancelled in Editor_FormClosing.
        /// </summary>
        private void Editor_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormsApp.SaveSettings();
        }

        private void menuAppearanceLanguage_Click(object sender, EventArgs e)
        {
            FormsApp.ChangeTranslation();
        }

        private void picFlowchart_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each speed handler only stores the speed and refreshes the marks. The new delay takes
        /// effect the next time NotifyRunState receives Running.
        /// </summary>
        private void menuProgramSpeedFull_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Full;
            RefreshControls();
        }

        private void menuProgramSpeedFast_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Fast;
            RefreshControls();
        }
        private void menuProgramSpeedMedium_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Medium;
            RefreshControls();
        }
        private void menuProgramSpeedSlow_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Slow;
            RefreshControls();
        }

        private void btnSpeedFast_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Fast;
            RefreshControls();
        }
        private void btnSpeedFull_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Full;
            RefreshControls();
        }
        private void btnSpeedMedium_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Medium;
            RefreshControls();
        }
        private void btnSpeedSlow_Click(object sender, EventArgs e)
        {
            GUI.CurrentSpeed = ExecuteSpeed.Slow;
            RefreshControls();
        }

        /// <summary>
        /// The timer fires once per start: it stops itself, then calls GUI.Run only if the program
        /// is still Running and not waiting for input. It is restarted only through NotifyRunState.
        /// </summary>
        private void timerExecute_Tick(object sender, EventArgs e)
        {
            timerExecute.Stop();
            if (GUI.CurrentState == ExecuteState.Running && !GUI.WaitForInput)
            {
                GUI.Run();    
            }
        }

        private void menuProgramRemoveBreakpoints_Click(object sender, EventArgs e)
        {
            removeBreakpoints();
        }

        private void removeBreakpoints()
        {
            // Breakpoints are removed only after the user confirms with OK.
            if (FormsApp.ShowMessage("Remove Breakpoints", MessageWindow.ButtonMode.OKCancel, MessageWindow.IconMode.Question) == DialogResult.OK)
            {
                Main.Program.RemoveBreakpoints();
                GUI.Refresh(false);
            }
        }

        private void menuToolsExportVector_Click(object sender, EventArgs e)
        {
            new ExportVector { FileName = FormsApp.FilePathProgram, ColorScheme = Main.ColorScheme, ChartStyle = Main.ChartStyle }.ShowDialog();
        }

        private void menuFileMRU0_Click(object sender, EventArgs e)
        {
            OpenMRU(0);
        }
        private void menuFileMRU1_Click(object sender, EventArgs e)
        {
            OpenMRU(1);
        }
        private void menuFileMRU2_Click(object sender, EventArgs e)
        {
            OpenMRU(2);
        }
        private void menuFileMRU3_Click(object sender, EventArgs e)
        {
            OpenMRU(3);
        }
        private void menuFileMRU4_Click(object sender, EventArgs e)
        {
            OpenMRU(4);
        }

        private void btnLayoutWindows_Click(object sender, EventArgs e)
        {
            LayoutWindowsPrompt();
        }

        private void menuToolsColorSchemeEditor_Click(object sender, EventArgs e)
        {
            ColorEditor editor = new ColorEditor();
            // The editor works on a copy of the scheme. Only when the dialog returns OK and
            // reports changes is the copy written back into the shared Main.ColorScheme object
            // with Copy; the scheme is then marked not built-in and the editor's file path is
            // recorded.
            editor.Scheme = new ColorScheme(Main.ColorScheme);
            editor.ApplyShemeToWindows = FormsApp.ApplySchemeToWindows;
            editor.FilePath = FormsApp.FilePathColorScheme;
            if (editor.ShowDialog() == DialogResult.OK && editor.Changed)
            {
                FormsApp.ApplySchemeToWindows = editor.ApplyShemeToWindows;
                Main.ColorScheme.Copy(editor.Scheme);
                Main.ColorScheme.BuiltIn = false;
                FormsApp.FilePathColorScheme = editor.FilePath;
                FormsApp.SetupMainProgramStyle(Main.ChartStyle, Main.ColorScheme);
                GUI.ApplySettings();
                GUI.Refresh(true);
            }
        }

        private void menuToolsChartStyleEditor_Click(object sender, EventArgs e)
        {
            // The style editor also works on a copy. The edited style is installed only when the
            // dialog returns OK and reports changes.
            ChartStyleEditor editor = new ChartStyleEditor();
            editor.ColorScheme = Main.ColorScheme;
            editor.ChartStyle = new ChartStyle(Main.ChartStyle);
            if (editor.ShowDialog() == DialogResult.OK && editor.Changed)
            {
                FormsApp.SetupMainProgramStyle(editor.ChartStyle, Main.ColorScheme);
                GUI.Refresh(true);
            }
        }

        #region Keyboard

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // The main-keyboard and numeric-keypad keys behave the same. Ctrl with - or + zooms,
            // Ctrl+0 resets to 9 points and Ctrl+L opens the layout chooser. Adding Shift makes -
            // and + change the scale instead.
            if (!isWorking)
            {
                setWorking(true);
                if (e.Control && !e.Shift)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Subtract:
                        case Keys.OemMinus:
                            zoomBy(-1);
                            break;
                        case Keys.Add:
                        case Keys.Oemplus:
                            zoomBy(1);
                            break;
                        case Keys.D0:
                        case Keys.NumPad0:
                            zoomTo(DefaultFontIndex);
                            break;
                        case Keys.L:
                            LayoutWindowsPrompt();
                            break;
                    }
                }
                else if (e.Control && e.Shift)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Subtract:
                        case Keys.OemMinus:
                            scaleBy(-1);
                            break;
                        case Keys.Add:
                        case Keys.Oemplus:
                            scaleBy(1);
                            break;
                    }
                }
                setWorking(false);
            }
            // Ctrl is tracked outside the working guard, so the mouse wheel sees the right state
            // even when the key handling was skipped.
            controlPressed = e.Control;
        }

        private void Editor_KeyUp(object sender, KeyEventArgs e)
        {
            // e.Control reflects the modifiers after the release, so letting go of Ctrl sets this
            // to false.
            controlPressed = e.Control;
        }

        #endregion

        private void menuEditUndo_Click(object sender, EventArgs e)
        {
            GUI.Undo();
        }

        private void menuEditRedo_Click(object sender, EventArgs e)
        {
            GUI.Redo();
        }

        private void statusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        #region Scale

        /// <summary>
        /// Each item passes its position in ScaleSize: Scale0 is 100% and Scale8 is 300%.
        /// </summary>
        private void menuAppearanceScale0_Click(object sender, EventArgs e)
        {
            scaleTo(0);
        }
        private void menuAppearanceScale1_Click(object sender, EventArgs e)
        {
            scaleTo(1);
        }
        private void menuAppearanceScale2_Click(object sender, EventArgs e)
        {
            scaleTo(2);
        }
        private void menuAppearanceScale3_Click(object sender, EventArgs e)
        {
            scaleTo(3);
        }
        private void menuAppearanceScale4_Click(object sender, EventArgs e)
        {
            scaleTo(4);
        }
        private void menuAppearanceScale5_Click(object sender, EventArgs e)
        {
            scaleTo(5);
        }
        private void menuAppearanceScale6_Click(object sender, EventArgs e)
        {
            scaleTo(6);
        }
        private void menuAppearanceScale7_Click(object sender, EventArgs e)
        {
            scaleTo(7);
        }
        private void menuAppearanceScale8_Click(object sender, EventArgs e)
        {
            scaleTo(8);
        }

        #endregion

        private void lblTranslation_Click(object sender, EventArgs e)
        {
            FormsApp.ChangeTranslation();
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
        }

        private void Editor_Activated(object sender, EventArgs e)
        {
        }

        private void btnTranslation_Click(object sender, EventArgs e)
        {
            FormsApp.ChangeTranslation();
        }

        private void btnConsoleWindow_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.Console);
        }

        private void btnTurtleGraphics_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.Turtle);
        }

        private void menuWindowTurtleGraphics_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.Turtle);
        }

        #region Direct control of GUI

        /// <summary>
        /// The timer is stopped first, so no tick from an earlier state can fire. Running at a
        /// non-Full speed starts a single delay: 50 ms for Fast, 200 for Medium, 1000 for Slow.
        /// Full starts no timer. Step and Stopped leave the timer stopped, and the controls are
        /// refreshed in every case.
        /// </summary>
        public void NotifyRunState(ExecuteState state)
        {
            timerExecute.Stop();
            switch (state)
            {
                case ExecuteState.Running:
                    if (GUI.CurrentSpeed != ExecuteSpeed.Full)
                    {
                        switch (GUI.CurrentSpeed)
                        {
                            case ExecuteSpeed.Fast: timerExecute.Interval = SpeedDelayFast; break;
                            case ExecuteSpeed.Slow: timerExecute.Interval = SpeedDelaySlow; break;
                            case ExecuteSpeed.Medium: timerExecute.Interval = SpeedDelayMedium; break;
                        }

                        timerExecute.Start();
                    }
                    break;
                case ExecuteState.Stopped:
                    timerExecute.Stop();
                    break;
                case ExecuteState.Step:
                    break;
                default:
                    timerExecute.Stop();
                    break;
            }
            RefreshControls();

        }

        /// <summary>
        /// GUI hands over a newly rendered image. The working section keeps the scrollbar updates
        /// and the refresh from calling back into UpdateScreenPosition.
        /// </summary>
        public void ContentUpdated(Image view)
        {
            setWorking(true);
            picFlowchart.Image = view;
            updateScrollbars();
            RefreshControls();
            setWorking(false);
        }

        /// <summary>
        /// The window is resized exactly to the given bounds and restored to Normal, even from a
        /// maximized state, before it is shown.
        /// </summary>
        public void Display(bool bringToFront, Point location, Size size)
        {
            FormsApp.ResizeWindowExact(this, location, size);
            WindowState = FormWindowState.Normal;
            Show();
            if (bringToFront)
            {
                BringToFront();
            }
        }

        /// <summary>
        /// The explicit interface members just forward to the Form's own BringToFront, Size and
        /// Location.
        /// </summary>
        void GUI.IViewScreen.BringToFront()
        {
            BringToFront();
        }

        System.Drawing.Size GUI.IViewScreen.Size
        {
            get { return this.Size; }
        }

        System.Drawing.Point GUI.IViewScreen.Location
        {
            get { return this.Location; }
        }

        /// <summary>
        /// Unlike the overload above, this one restores only a minimized window, so a maximized
        /// window stays maximized.
        /// </summary>
        public void Display(bool bringToFront)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Show();
            if (bringToFront)
            {
                BringToFront();
            }
        }

        public void MakeActive()
        {
            this.Focus();
        }
        #endregion

        private void menuAppearanceColorScheme_Click(object sender, EventArgs e)
        {
            ChooseColorScheme();
        }

        private void btnCurrentFunction_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button and the menu item both flip the same flag; RefreshControls then syncs both
        /// check marks.
        /// </summary>
        private void btnAutoLayout_Click(object sender, EventArgs e)
        {
            GUI.UseAutoLayout = !GUI.UseAutoLayout;
            RefreshControls();
        }

        private void menuWindowAutoLayout_Click(object sender, EventArgs e)
        {
            GUI.UseAutoLayout = !GUI.UseAutoLayout;
            RefreshControls();
        }

        /// <summary>
        /// btnApplySchemeToAll uses CheckOnClick, so its check mark flips on the click itself; the
        /// flag is flipped here and the settings reapplied.
        /// </summary>
        private void btnApplySchemeToAll_Click(object sender, EventArgs e)
        {
            FormsApp.ApplySchemeToWindows = !FormsApp.ApplySchemeToWindows;
            GUI.ApplySettings();
        }

        private void menuAppearanceApplySchemeToAll_Click(object sender, EventArgs e)
        {
            FormsApp.ApplySchemeToWindows = !FormsApp.ApplySchemeToWindows;
            GUI.ApplySettings();
        }

        private void menuProgram_Click(object sender, EventArgs e)
        {

        }

        private void menuWindowVariableWatch_Click(object sender, EventArgs e)
        {
            GUI.Display(GUI.WindowID.VariableWatch, this);
        }


        #region Toolbars
        private void menuShowToolbarMain_Click(object sender, EventArgs e)
        {
        }
        private void menuWindowShowToolbars_Click(object sender, EventArgs e)
        {
            GUI.ToggleShowToolbars();
        }
        #endregion

        /// <summary>
        /// The menu item and the toolbar button toggle the same flag; RefreshControls copies it to
        /// both check marks.
        /// </summary>
        private void menuProgramIgnoreBreakpoints_Click(object sender, EventArgs e)
        {
            GUI.SkipBreakpoints = !GUI.SkipBreakpoints;
            RefreshControls();
        }

        private void btnIgnoreBreakpoints_Click(object sender, EventArgs e)
        {
            GUI.SkipBreakpoints = !GUI.SkipBreakpoints;
            RefreshControls();
        }

        private void menuProgramAttributes_Click(object sender, EventArgs e)
        {
            this.EditProgramAttributes();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Pairs the caption shown in the dropdown with the real function name stored in the item's
        /// Tag. Main's caption is its translated name, so sorting and display use captions while
        /// navigation uses names.
        /// </summary>
        private class FunctionDropdown : IComparable
        {
            public string Caption;
            public string FunctionName;

            public FunctionDropdown(string caption, string funcName)
            {
                Caption = caption;
                FunctionName = funcName;
            }

            public override string ToString()
            {
                return Caption;
            }

            /// <summary>
            /// Compares captions with string.CompareTo, which is culture-sensitive. A comparison
            /// with any object that is not a FunctionDropdown returns -1.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is FunctionDropdown)
                {
                    return Caption.CompareTo((obj as FunctionDropdown).Caption);
                }
                return -1;
            }

            public new bool Equals(object dropdown)
            {
                return CompareTo(dropdown) == 0;
            }
        }

    }
}
