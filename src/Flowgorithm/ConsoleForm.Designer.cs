using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class ConsoleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox picConsole;
        private ToolStrip tsMain;
        private ToolStripButton btnChatBubbles;
        private ToolStripButton btnShowBreakpoints;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnCopy;
        private ToolStripButton btnSave;
        private ToolStripButton btnClear;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnRun;
        private ToolStripButton btnStep;
        private ToolStripButton btnPause;
        private ToolStripButton btnHalt;
        private CustomVerticalScroll vsConsole;
        private Label lblPrompt;
        private CustomTextBox txtInput;
        private Button btnSubmit;
        private Timer timerUpdate;

        /// <summary>
        /// Clean up any resources being used. components owns the update timer, so disposing it
        /// stops the ticks.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsoleForm));
            this.picConsole = new System.Windows.Forms.PictureBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnChatBubbles = new System.Windows.Forms.ToolStripButton();
            this.btnShowBreakpoints = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.btnStep = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnHalt = new System.Windows.Forms.ToolStripButton();
            this.vsConsole = new CustomVerticalScroll();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtInput = new CustomTextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picConsole)).BeginInit();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // picConsole
            // 
            this.picConsole.BackColor = System.Drawing.Color.White;
            this.picConsole.Location = new System.Drawing.Point(0, 50);
            this.picConsole.Name = "picConsole";
            this.picConsole.Size = new System.Drawing.Size(456, 290);
            this.picConsole.TabIndex = 6;
            this.picConsole.TabStop = false;
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChatBubbles,
            this.btnShowBreakpoints,
            this.toolStripSeparator1,
            this.btnCopy,
            this.btnSave,
            this.btnClear,
            this.toolStripSeparator2,
            this.btnZoomIn,
            this.btnZoomOut,
            this.toolStripSeparator3,
            this.btnRun,
            this.btnStep,
            this.btnPause,
            this.btnHalt});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.Size = new System.Drawing.Size(480, 50);
            this.tsMain.TabIndex = 8;
            // 
            // btnChatBubbles
            // 
            this.btnChatBubbles.CheckOnClick = true;
            this.btnChatBubbles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChatBubbles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChatBubbles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChatBubbles.Margin = new System.Windows.Forms.Padding(2);
            this.btnChatBubbles.Name = "btnChatBubbles";
            this.btnChatBubbles.Size = new System.Drawing.Size(36, 38);
            this.btnChatBubbles.Text = "Chat Style Messages";
            this.btnChatBubbles.Click += new System.EventHandler(this.btnChatBubbles_Click);
            // 
            // btnShowBreakpoints
            // 
            this.btnShowBreakpoints.CheckOnClick = true;
            this.btnShowBreakpoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowBreakpoints.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowBreakpoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowBreakpoints.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowBreakpoints.Name = "btnShowBreakpoints";
            this.btnShowBreakpoints.Size = new System.Drawing.Size(36, 38);
            this.btnShowBreakpoints.Text = "Show Breakpoints";
            this.btnShowBreakpoints.Click += new System.EventHandler(this.btnShowBreakpoints_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(36, 38);
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 38);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(36, 38);
            this.btnClear.Text = "Clear Window";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(36, 38);
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(36, 38);
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // btnRun
            // 
            this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRun.Margin = new System.Windows.Forms.Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(36, 38);
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnStep
            // 
            this.btnStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStep.Margin = new System.Windows.Forms.Padding(2);
            this.btnStep.Name = "btnStep";
            this.btnStep.Size = new System.Drawing.Size(36, 38);
            this.btnStep.Text = "Step";
            this.btnStep.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // btnPause
            // 
            this.btnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Margin = new System.Windows.Forms.Padding(2);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(36, 38);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnHalt
            // 
            this.btnHalt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHalt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHalt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHalt.Margin = new System.Windows.Forms.Padding(2);
            this.btnHalt.Name = "btnHalt";
            this.btnHalt.Size = new System.Drawing.Size(36, 38);
            this.btnHalt.Text = "Stop";
            this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
            // 
            // vsConsole
            // 
            this.vsConsole.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.vsConsole.BorderBottom = false;
            this.vsConsole.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsConsole.BorderLeft = true;
            this.vsConsole.BorderRight = true;
            this.vsConsole.BorderTop = false;
            this.vsConsole.Location = new System.Drawing.Point(456, 50);
            this.vsConsole.Maximum = 10;
            this.vsConsole.Minimum = 0;
            this.vsConsole.Name = "vsConsole";
            this.vsConsole.Padding = new System.Windows.Forms.Padding(6);
            this.vsConsole.Size = new System.Drawing.Size(24, 290);
            this.vsConsole.SmallChange = 1;
            this.vsConsole.TabIndex = 9;
            this.vsConsole.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.vsConsole.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsConsole.Value = 0;
            this.vsConsole.ViewSize = 1;
            this.vsConsole.ValueChanged += new System.EventHandler(this.vsConsole_ValueChanged);
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoEllipsis = true;
            this.lblPrompt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrompt.Location = new System.Drawing.Point(8, 348);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(96, 36);
            this.lblPrompt.TabIndex = 10;
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInput
            // 
            this.txtInput.BackColor = System.Drawing.SystemColors.Window;
            this.txtInput.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtInput.Enabled = false;
            this.txtInput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtInput.Location = new System.Drawing.Point(112, 348);
            this.txtInput.Multiline = false;
            this.txtInput.Name = "txtInput";
            this.txtInput.Padding = new System.Windows.Forms.Padding(4);
            this.txtInput.Size = new System.Drawing.Size(256, 36);
            this.txtInput.TabIndex = 0;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(376, 348);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(96, 36);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "OK";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // ConsoleForm
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 392);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.vsConsole);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.picConsole);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ConsoleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Console";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConsoleForm_FormClosed);
            this.Load += new System.EventHandler(this.ConsoleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConsoleForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ConsoleForm_KeyUp);
            this.Resize += new System.EventHandler(this.ConsoleForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picConsole)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
