/*
 * A Windows Forms window displays the turtle drawing in a picture box and offers a toolbar and
 * function keys that forward to the shared GUI object: turtle display options, pen width, run
 * controls, clearing, saving and copying. Turtle options are stored on GUI.Turtle, not in the
 * form, so RefreshControls re-reads them and the GUI run flags to set checked and enabled states;
 * it runs after each new image and each run-state change. arrangeControls fits the picture box
 * under the toolbar and passes its size to GUI.Turtle.SetSize, so it runs on load, resize and
 * settings changes. While paused or at a breakpoint, a timer refreshes the turtle every 250 ms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace Flowgorithm
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class TurtleGraphicsForm : System.Windows.Forms.Form, GUI.IViewScreen
	{
		public TurtleGraphicsForm()
		{
			// InitializeComponent must run first because ApplySettings writes to the controls it
			// creates.
			InitializeComponent();
			ApplySettings();
		}

		/// <summary>
		/// By load time the form has its final size, so the layout is recomputed and the turtle is
		/// sized to match.
		/// </summary>
		void TurtleGraphics_Load(object sender, EventArgs e)
		{
			btnBlackAndWhite.Checked = GUI.Turtle.BlackAndWhite;
			btnShowTurtle.Checked = GUI.Turtle.ShowTurtleIcon;
			RefreshControls();
			arrangeControls();
		}

		public void RefreshControls()
		{
			btnShowTurtle.Checked = GUI.Turtle.ShowTurtleIcon;
			btnBlackAndWhite.Checked = GUI.Turtle.BlackAndWhite;
			btnShowGridlines.Checked = GUI.Turtle.ShowGrid;
			// Each pen button asks whether a change of one step in its direction is allowed, so it
			// greys out at the width limit.
			btnPenThinner.Enabled = GUI.Turtle.CanChangePen(-1);
			btnPenThicker.Enabled = GUI.Turtle.CanChangePen(1);

			btnRun.Enabled = GUI.CanRun;
			btnStep.Enabled = GUI.CanStep;
			btnPause.Enabled = GUI.CanPause;
			btnHalt.Enabled = GUI.CanHalt;

			// Clearing and saving are blocked while a program runs, so the drawing cannot change
			// under them.
			btnClear.Enabled = !GUI.IsRunning;
			btnSave.Enabled = !GUI.IsRunning;

			// With a grid size of 20 the button reads "20 × 20"; empty text leaves only the icon.
			if (GUI.Turtle.ShowGrid)
				btnShowGridlines.Text = GUI.Turtle.GridSize.ToString() + " × " + GUI.Turtle.GridSize.ToString();
			else
				btnShowGridlines.Text = "";
		}


      /// <summary>
      /// Replaces the designer's resource images with the application's icon set, looked up by
      /// name.
      /// </summary>
      private void setupIcons()
	  {
			btnShowTurtle.Image = FormsApp.Icons["toolbar show turtle"];
			btnBlackAndWhite.Image = FormsApp.Icons["toolbar turtle b&w"];
			btnPenThicker.Image = FormsApp.Icons["toolbar pen thicker"];
			btnPenThinner.Image = FormsApp.Icons["toolbar pen thinner"];
			btnShowGridlines.Image = FormsApp.Icons["toolbar turtle gridlines"];

			btnRun.Image = FormsApp.Icons["toolbar play"];
			btnStep.Image = FormsApp.Icons["toolbar step"];
			btnPause.Image = FormsApp.Icons["toolbar pause"];
			btnHalt.Image = FormsApp.Icons["toolbar halt"];
			btnSave.Image = FormsApp.Icons["toolbar save"];
			btnCopy.Image = FormsApp.Icons["toolbar copy"];

		}
		/// <summary>
		/// Can be called again after settings change; toolbar visibility moves the drawing area's
		/// top edge, so the layout is redone straight after it is set.
		/// </summary>
		public void ApplySettings()
		{
			FormsApp.SetFontAndScale(this);
			FormsApp.SetColors(this);

			tabStripMain.Visible = GUI.ShowToolbars;
			arrangeControls();

			setupIcons();

			this.Text = Main.Translation.Get("Turtle Graphics", "Title");
			btnShowTurtle.ToolTipText = Main.Translation.Get("Turtle Graphics", "Show Turtle");
			btnBlackAndWhite.ToolTipText = Main.Translation.Get("Turtle Graphics", "Dark Mode");
			btnShowGridlines.ToolTipText = Main.Translation.Get("Turtle Graphics", "Show Grid");
			btnPenThicker.ToolTipText = Main.Translation.Get("Turtle Graphics", "Thicker Pen");
			btnPenThinner.ToolTipText = Main.Translation.Get("Turtle Graphics", "Thinner Pen");
			btnSave.ToolTipText = Main.Translation.Get("Menu", "Save");
			btnCopy.ToolTipText = Main.Translation.Get("Menu", "Copy");
			btnClear.Image = FormsApp.Icons["toolbar clear"];

			btnRun.ToolTipText = Main.Translation.Get("Menu", "Run");
			btnStep.ToolTipText = Main.Translation.Get("Menu", "Step");
			btnPause.ToolTipText = Main.Translation.Get("Menu", "Pause");
			btnHalt.ToolTipText = Main.Translation.Get("Menu", "Stop");

		}

		/// <summary>
		/// Example: a 767×469 client area with a 48-pixel toolbar gives a picture box at y=48,
		/// sized 767×421.
		/// </summary>
		private void arrangeControls()
		{
			Rectangle r;
			r = this.ClientRectangle;
			// Possibly change top if toolstrip is showing or not
			if (GUI.ShowToolbars)
				r = new Rectangle(r.Left, tabStripMain.Bottom, r.Width, r.Height - tabStripMain.Height);
			else
				r = new Rectangle(r.Left, r.Top, r.Width, r.Height);
			picGraphics.Bounds = r;
			// The turtle must know the new area so it renders at the size shown.
			GUI.Turtle.SetSize(picGraphics.Size);
		}

		/// <summary>
		/// CheckOnClick flips Checked before Click fires, so the handler copies the new state.
		/// </summary>
		private void btnShowTurtle_Click(object sender, EventArgs e)
		{
			GUI.Turtle.ShowTurtleIcon = btnShowTurtle.Checked;
		}

		private void btnBlackAndWhite_Click(object sender, EventArgs e)
		{
			GUI.Turtle.BlackAndWhite = btnBlackAndWhite.Checked;
		}

		private void TurtleGraphics_Resize(object sender, EventArgs e)
		{
			arrangeControls();
		}

		private void btnPenThicker_Click(object sender, EventArgs e)
		{
			GUI.Turtle.ChangePenBy(1);
		}

		private void btnPenThinner_Click(object sender, EventArgs e)
		{
			GUI.Turtle.ChangePenBy(-1);
		}

		private void picGraphics_Click(object sender, EventArgs e)
		{
		}

		private void timerUpdate_Tick(object sender, EventArgs e)
		{
			// Re-renders while paused; the result comes back through ContentUpdated.
			GUI.Turtle.Refresh();
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			try
			{
				// Copies the image currently shown; the confirmation and footer both carry the
				// current time.
				Clipboard.SetImage(picGraphics.Image);
				string time = DateTime.Now.ToShortTimeString();
				FormsApp.ShowMessage("Clipboard Image", "Time", time,
					 MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Success);
				GUI.SetFooterTranslation("Clipboard Image", "Time", time);
			}
			catch (Exception ex)
			{
				FormsApp.ShowError(new Exp.Status.Data(Exp.Status.Code.Internal, new Exp.Status.Field("Text", ex.Message)), this);
			}
		}

		/// <summary>
		/// The chosen extension picks the format: ".svg" writes SVG, and every other extension
		/// writes Logo text.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			StreamWriter sw;
			var line = Main.ColorScheme["line"].BorderColor;
			var page = Main.ColorScheme["page"].FillColor;

			string filter = "Scalable Vector Graphics (*.svg)|*.svg|Logo Files (*.txt)|*.txt";
			string baseFileName = FormsApp.GetBaseFileName(FormsApp.FilePathProgram);
			var result = FormsApp.PromptFileSave(this,
				Main.Translation.Get("Dialog", "Save Image"),
				filter, "txt",
				baseFileName,
				FormsApp.StartFolderProgram);
			if (result.OK)
			{
				try
				{
					// Create an instance of StreamWriter to write text to a file.
					string ext = Path.GetExtension(result.FileName).ToLower();
					// false overwrites an existing file instead of appending.
					sw = new StreamWriter(result.FileName, false);
					switch (ext)
					{
						case ".svg":
							sw.WriteLine(GUI.Turtle.ToSVG());
							break;
						default:
						case ".txt":
							sw.WriteLine(GUI.Turtle.ToLogo());
							break;
					}
					sw.Close();
				}
				catch (Exception ex)
				{
					FormsApp.ShowMessage("Save Error", "Text", ex.Message,
						 MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
				}
			}
		}

		/// <summary>
		/// Called with each newly rendered image; controls are refreshed because pen or grid state
		/// may have changed.
		/// </summary>
		public void ContentUpdated(System.Drawing.Image image)
		{
			picGraphics.Image = image;
			RefreshControls();
		}

		public void NotifyRunState(ExecuteState state)
		{
			// Only the paused and breakpoint states keep the timer on; any other state stops it
			// and forces one final refresh so the last drawing is shown.
			switch (state)
			{
				case ExecuteState.BreakPoint:
				case ExecuteState.Paused:
					timerUpdate.Interval = 250;
					timerUpdate.Enabled = true;
					break;
				default:
					timerUpdate.Enabled = false;
					GUI.Turtle.Refresh();
					break;
			}
			RefreshControls();
		}

        /// <summary>
        /// The window is set to Normal first so the exact location and size apply to a restored
        /// window.
        /// </summary>
        public void Display(bool bringToFront, System.Drawing.Point location, System.Drawing.Size size)
        {
			this.WindowState = FormWindowState.Normal;
			FormsApp.ResizeWindowExact(this, location, size);
			this.Show();
			if (bringToFront)
				this.BringToFront();
		}

		/// <summary>
		/// Only a minimized window is restored, so a maximized one keeps its state.
		/// </summary>
		public void Display(bool bringToFront)
		{
			if (this.WindowState == FormWindowState.Minimized)
				this.WindowState = FormWindowState.Normal;
			this.Show();
			if (bringToFront)
				this.BringToFront();
		}
		public void MakeActive()
		{
			this.Activate();
        }

		private void btnRun_Click(object sender, EventArgs e)
		{
			// The run buttons call GUI directly; RefreshControls disables them when the action is
			// not allowed.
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

		private void TurtleGraphicsForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Tells GUI this window is gone.
			GUI.NotifyClose(GUI.WindowID.Turtle);
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			GUI.Turtle.Clear();
		}

		private void TurtleGraphicsForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys are not gated by disabled buttons, so F5–F8 check the matching Can flag first;
			// F12 opens the source view only when that viewer is allowed.
			switch (e.KeyCode)
			{
				// Toolstrip
				case Keys.F1:
					GUI.ToggleShowToolbars();
					break;

				// Execute
				case Keys.F5:
					if (GUI.CanRun) GUI.Run();
					break;
				case Keys.F6:
					if (GUI.CanStep) GUI.Step();
					break;
				case Keys.F7:
					if (GUI.CanPause) GUI.Pause();
					break;
				case Keys.F8:
					if (GUI.CanHalt) GUI.Halt();
					break;

				// Views
				case Keys.F9:
					GUI.Display(GUI.WindowID.VariableWatch);
					break;
				case Keys.F10:
					GUI.Display(GUI.WindowID.Console);
					break;
				case Keys.F12:
					if (FormsApp.SourceCodeAllowViewer)
						GUI.Display(GUI.WindowID.SourceCode);
					break;

			}
		}

		private void btnShowGridlines_Click(object sender, EventArgs e)
		{
			// This button is not check-on-click; the turtle flag is toggled here and
			// RefreshControls later sets the button's look.
			GUI.Turtle.ShowGrid = !GUI.Turtle.ShowGrid;
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-created items such as the timer, so disposing it stops
			// their resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurtleGraphicsForm));
            this.picGraphics = new System.Windows.Forms.PictureBox();
            this.tabStripMain = new System.Windows.Forms.ToolStrip();
            this.btnShowTurtle = new System.Windows.Forms.ToolStripButton();
            this.btnBlackAndWhite = new System.Windows.Forms.ToolStripButton();
            this.btnShowGridlines = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPenThinner = new System.Windows.Forms.ToolStripButton();
            this.btnPenThicker = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.btnStep = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnHalt = new System.Windows.Forms.ToolStripButton();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picGraphics)).BeginInit();
            this.tabStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // picGraphics
            // 
            this.picGraphics.BackColor = System.Drawing.Color.Black;
            this.picGraphics.Location = new System.Drawing.Point(0, 48);
            this.picGraphics.Name = "picGraphics";
            this.picGraphics.Size = new System.Drawing.Size(600, 400);
            this.picGraphics.TabIndex = 0;
            this.picGraphics.TabStop = false;
            this.picGraphics.Click += new System.EventHandler(this.picGraphics_Click);
            // 
            // tabStripMain
            // 
            this.tabStripMain.AutoSize = false;
            this.tabStripMain.Font = new System.Drawing.Font("Arial", 9F);
            this.tabStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tabStripMain.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.tabStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowTurtle,
            this.btnBlackAndWhite,
            this.btnShowGridlines,
            this.toolStripSeparator2,
            this.btnPenThinner,
            this.btnPenThicker,
            this.toolStripSeparator3,
            this.btnSave,
            this.btnCopy,
            this.btnClear,
            this.toolStripSeparator1,
            this.btnRun,
            this.btnStep,
            this.btnPause,
            this.btnHalt});
            this.tabStripMain.Location = new System.Drawing.Point(0, 0);
            this.tabStripMain.Name = "tabStripMain";
            this.tabStripMain.Padding = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.tabStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tabStripMain.Size = new System.Drawing.Size(767, 48);
            this.tabStripMain.TabIndex = 8;
            // 
            // btnShowTurtle
            // 
            this.btnShowTurtle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowTurtle.CheckOnClick = true;
            this.btnShowTurtle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowTurtle.Image = ((System.Drawing.Image)(resources.GetObject("btnShowTurtle.Image")));
            this.btnShowTurtle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowTurtle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowTurtle.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowTurtle.Name = "btnShowTurtle";
            this.btnShowTurtle.Size = new System.Drawing.Size(29, 36);
            this.btnShowTurtle.Text = "Chat Style Messages";
            this.btnShowTurtle.Click += new System.EventHandler(this.btnShowTurtle_Click);
            // 
            // btnBlackAndWhite
            // 
            this.btnBlackAndWhite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBlackAndWhite.CheckOnClick = true;
            this.btnBlackAndWhite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBlackAndWhite.Image = ((System.Drawing.Image)(resources.GetObject("btnBlackAndWhite.Image")));
            this.btnBlackAndWhite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBlackAndWhite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBlackAndWhite.Margin = new System.Windows.Forms.Padding(2);
            this.btnBlackAndWhite.Name = "btnBlackAndWhite";
            this.btnBlackAndWhite.Size = new System.Drawing.Size(29, 36);
            this.btnBlackAndWhite.Text = "Run";
            this.btnBlackAndWhite.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnBlackAndWhite.Click += new System.EventHandler(this.btnBlackAndWhite_Click);
            // 
            // btnShowGridlines
            // 
            this.btnShowGridlines.Image = ((System.Drawing.Image)(resources.GetObject("btnShowGridlines.Image")));
            this.btnShowGridlines.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowGridlines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowGridlines.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowGridlines.Name = "btnShowGridlines";
            this.btnShowGridlines.Size = new System.Drawing.Size(63, 36);
            this.btnShowGridlines.Text = "Grid";
            this.btnShowGridlines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowGridlines.Click += new System.EventHandler(this.btnShowGridlines_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // btnPenThinner
            // 
            this.btnPenThinner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPenThinner.Image = ((System.Drawing.Image)(resources.GetObject("btnPenThinner.Image")));
            this.btnPenThinner.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPenThinner.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPenThinner.Margin = new System.Windows.Forms.Padding(2);
            this.btnPenThinner.Name = "btnPenThinner";
            this.btnPenThinner.Size = new System.Drawing.Size(29, 36);
            this.btnPenThinner.Text = "Save";
            this.btnPenThinner.Click += new System.EventHandler(this.btnPenThinner_Click);
            // 
            // btnPenThicker
            // 
            this.btnPenThicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPenThicker.Image = ((System.Drawing.Image)(resources.GetObject("btnPenThicker.Image")));
            this.btnPenThicker.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPenThicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPenThicker.Margin = new System.Windows.Forms.Padding(2);
            this.btnPenThicker.Name = "btnPenThicker";
            this.btnPenThicker.Size = new System.Drawing.Size(29, 36);
            this.btnPenThicker.Text = "Save";
            this.btnPenThicker.Click += new System.EventHandler(this.btnPenThicker_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(29, 36);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(29, 36);
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(29, 36);
            this.btnClear.Text = "Clear Window";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRun
            // 
            this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnRun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRun.Margin = new System.Windows.Forms.Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(29, 36);
            this.btnRun.Text = "Run";
            this.btnRun.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnStep
            // 
            this.btnStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStep.Image = ((System.Drawing.Image)(resources.GetObject("btnStep.Image")));
            this.btnStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStep.Margin = new System.Windows.Forms.Padding(2);
            this.btnStep.Name = "btnStep";
            this.btnStep.Size = new System.Drawing.Size(29, 36);
            this.btnStep.Text = "Step";
            this.btnStep.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // btnPause
            // 
            this.btnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Margin = new System.Windows.Forms.Padding(2);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(29, 36);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnHalt
            // 
            this.btnHalt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHalt.Image = ((System.Drawing.Image)(resources.GetObject("btnHalt.Image")));
            this.btnHalt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHalt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHalt.Margin = new System.Windows.Forms.Padding(2);
            this.btnHalt.Name = "btnHalt";
            this.btnHalt.Size = new System.Drawing.Size(29, 36);
            this.btnHalt.Text = "Stop";
            this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // TurtleGraphicsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(767, 469);
            this.Controls.Add(this.tabStripMain);
            this.Controls.Add(this.picGraphics);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TurtleGraphicsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TurtleGraphics";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TurtleGraphicsForm_FormClosed);
            this.Load += new System.EventHandler(this.TurtleGraphics_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TurtleGraphicsForm_KeyDown);
            this.Resize += new System.EventHandler(this.TurtleGraphics_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picGraphics)).EndInit();
            this.tabStripMain.ResumeLayout(false);
            this.tabStripMain.PerformLayout();
            this.ResumeLayout(false);

		}

		#region IViewScreen

		/// <summary>
		/// Explicit interface members forward to the Form's own members.
		/// </summary>
		void GUI.IViewScreen.BringToFront()
		{
			this.BringToFront();
		}

		Size GUI.IViewScreen.Size
		{
			get
			{
				return this.Size;
			}
		}

		Point GUI.IViewScreen.Location
		{
			get
			{
				return this.Location;
			}
		}

        #endregion

        private System.ComponentModel.IContainer components;
		private PictureBox picGraphics;
		private ToolStrip tabStripMain;
		private ToolStripButton btnShowTurtle;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btnBlackAndWhite;
		private ToolStripButton btnSave;
		private ToolStripButton btnCopy;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton btnPenThicker;
		private ToolStripButton btnPenThinner;
		private System.Windows.Forms.Timer timerUpdate;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton btnRun;
		private ToolStripButton btnStep;
		private ToolStripButton btnPause;
		private ToolStripButton btnHalt;
		private ToolStripButton btnClear;
		private ToolStripButton btnShowGridlines;
	}
}
