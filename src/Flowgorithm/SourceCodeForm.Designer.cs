namespace Flowgorithm
{
    partial class SourceCodeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox picCode;
        private CustomVerticalScroll vsCode;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        private System.Windows.Forms.ToolStripSeparator sepLineStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnLineNumbers;
        private System.Windows.Forms.ToolStripButton btnColors;
        private System.Windows.Forms.ToolStripButton btnPadCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStrip tsLanguage;
        private System.Windows.Forms.ToolStripDropDownButton btnLineStyle;
        private System.Windows.Forms.ToolStripMenuItem btnLineStyleHanging;
        private System.Windows.Forms.ToolStripMenuItem btnLineStyleAligned;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnRun;
        private System.Windows.Forms.ToolStripButton btnStep;
        private System.Windows.Forms.ToolStripButton btnPause;
        private System.Windows.Forms.ToolStripButton btnHalt;
        private System.Windows.Forms.ToolStripButton btnChoose;
        private System.Windows.Forms.ToolStripLabel lblLanguage;
        private System.Windows.Forms.ToolStripButton btnCompact;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceCodeForm));
            this.picCode = new System.Windows.Forms.PictureBox();
            this.sepLineStyle = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLineNumbers = new System.Windows.Forms.ToolStripButton();
            this.btnColors = new System.Windows.Forms.ToolStripButton();
            this.btnPadCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsLanguage = new System.Windows.Forms.ToolStrip();
            this.lblLanguage = new System.Windows.Forms.ToolStripLabel();
            this.btnChoose = new System.Windows.Forms.ToolStripButton();
            this.btnLineStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnLineStyleHanging = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLineStyleAligned = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCompact = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.btnStep = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnHalt = new System.Windows.Forms.ToolStripButton();
            this.vsCode = new CustomVerticalScroll();
            ((System.ComponentModel.ISupportInitialize)(this.picCode)).BeginInit();
            this.tsLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCode
            // 
            this.picCode.BackColor = System.Drawing.Color.White;
            this.picCode.Location = new System.Drawing.Point(56, 60);
            this.picCode.Name = "picCode";
            this.picCode.Size = new System.Drawing.Size(192, 192);
            this.picCode.TabIndex = 1;
            this.picCode.TabStop = false;
            // 
            // sepLineStyle
            // 
            this.sepLineStyle.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.sepLineStyle.Name = "sepLineStyle";
            this.sepLineStyle.Padding = new System.Windows.Forms.Padding(4);
            this.sepLineStyle.Size = new System.Drawing.Size(6, 44);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 44);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(29, 44);
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(29, 44);
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 44);
            // 
            // btnLineNumbers
            // 
            this.btnLineNumbers.CheckOnClick = true;
            this.btnLineNumbers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLineNumbers.Image = ((System.Drawing.Image)(resources.GetObject("btnLineNumbers.Image")));
            this.btnLineNumbers.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLineNumbers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLineNumbers.Margin = new System.Windows.Forms.Padding(2);
            this.btnLineNumbers.Name = "btnLineNumbers";
            this.btnLineNumbers.Size = new System.Drawing.Size(29, 44);
            this.btnLineNumbers.Text = "Line Numbers";
            this.btnLineNumbers.Click += new System.EventHandler(this.btnLineNumbers_Click);
            // 
            // btnColors
            // 
            this.btnColors.CheckOnClick = true;
            this.btnColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColors.Image = ((System.Drawing.Image)(resources.GetObject("btnColors.Image")));
            this.btnColors.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColors.Margin = new System.Windows.Forms.Padding(2);
            this.btnColors.Name = "btnColors";
            this.btnColors.Size = new System.Drawing.Size(29, 44);
            this.btnColors.Text = "Color Highlighting";
            this.btnColors.Click += new System.EventHandler(this.btnColors_Click);
            // 
            // btnPadCode
            // 
            this.btnPadCode.CheckOnClick = true;
            this.btnPadCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPadCode.Image = ((System.Drawing.Image)(resources.GetObject("btnPadCode.Image")));
            this.btnPadCode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPadCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPadCode.Margin = new System.Windows.Forms.Padding(2);
            this.btnPadCode.Name = "btnPadCode";
            this.btnPadCode.Size = new System.Drawing.Size(29, 44);
            this.btnPadCode.Text = "Pad Code";
            this.btnPadCode.Click += new System.EventHandler(this.btnPadCode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 44);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(29, 44);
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
            this.btnCopy.Size = new System.Drawing.Size(29, 44);
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // tsLanguage
            // 
            this.tsLanguage.AutoSize = false;
            this.tsLanguage.Font = new System.Drawing.Font("Arial", 9F);
            this.tsLanguage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLanguage.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsLanguage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLanguage,
            this.btnChoose,
            this.sepLineStyle,
            this.btnLineStyle,
            this.toolStripSeparator4,
            this.btnLineNumbers,
            this.btnColors,
            this.btnPadCode,
            this.toolStripSeparator2,
            this.btnCompact,
            this.btnZoomIn,
            this.btnZoomOut,
            this.toolStripSeparator3,
            this.btnSave,
            this.btnCopy,
            this.toolStripSeparator1,
            this.btnRun,
            this.btnStep,
            this.btnPause,
            this.btnHalt});
            this.tsLanguage.Location = new System.Drawing.Point(0, 0);
            this.tsLanguage.Name = "tsLanguage";
            this.tsLanguage.Padding = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.tsLanguage.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsLanguage.Size = new System.Drawing.Size(851, 56);
            this.tsLanguage.TabIndex = 0;
            this.tsLanguage.Text = "Main";
            // 
            // lblLanguage
            // 
            this.lblLanguage.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.lblLanguage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLanguage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblLanguage.Margin = new System.Windows.Forms.Padding(2);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lblLanguage.Padding = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.lblLanguage.Size = new System.Drawing.Size(108, 44);
            this.lblLanguage.Text = "Language";
            this.lblLanguage.Click += new System.EventHandler(this.lblLanguage_Click);
            // 
            // btnChoose
            // 
            this.btnChoose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChoose.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnChoose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChoose.Margin = new System.Windows.Forms.Padding(2);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(36, 44);
            this.btnChoose.Click += new System.EventHandler(this.btnDropdown_Click);
            // 
            // btnLineStyle
            // 
            this.btnLineStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLineStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLineStyleHanging,
            this.btnLineStyleAligned});
            this.btnLineStyle.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnLineStyle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLineStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLineStyle.Margin = new System.Windows.Forms.Padding(2);
            this.btnLineStyle.Name = "btnLineStyle";
            this.btnLineStyle.Size = new System.Drawing.Size(46, 44);
            this.btnLineStyle.Text = "toolStripDropDownButton1";
            // 
            // btnLineStyleHanging
            // 
            this.btnLineStyleHanging.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnLineStyleHanging.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLineStyleHanging.Name = "btnLineStyleHanging";
            this.btnLineStyleHanging.Size = new System.Drawing.Size(155, 38);
            this.btnLineStyleHanging.Text = "Hanging";
            this.btnLineStyleHanging.Click += new System.EventHandler(this.btnLineStyleHanging_Click);
            // 
            // btnLineStyleAligned
            // 
            this.btnLineStyleAligned.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnLineStyleAligned.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLineStyleAligned.Name = "btnLineStyleAligned";
            this.btnLineStyleAligned.Size = new System.Drawing.Size(155, 38);
            this.btnLineStyleAligned.Text = "Aligned";
            this.btnLineStyleAligned.Click += new System.EventHandler(this.btnLineStyleAligned_Click);
            // 
            // btnCompact
            // 
            this.btnCompact.CheckOnClick = true;
            this.btnCompact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompact.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnCompact.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCompact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompact.Margin = new System.Windows.Forms.Padding(2);
            this.btnCompact.Name = "btnCompact";
            this.btnCompact.Size = new System.Drawing.Size(36, 44);
            this.btnCompact.Text = "Zoom Out";
            this.btnCompact.Click += new System.EventHandler(this.btnCompact_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 44);
            // 
            // btnRun
            // 
            this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnRun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRun.Margin = new System.Windows.Forms.Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(29, 44);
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
            this.btnStep.Size = new System.Drawing.Size(29, 44);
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
            this.btnPause.Size = new System.Drawing.Size(29, 44);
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
            this.btnHalt.Size = new System.Drawing.Size(29, 44);
            this.btnHalt.Text = "Stop";
            this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
            // 
            // vsCode
            // 
            this.vsCode.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.vsCode.BorderBottom = false;
            this.vsCode.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsCode.BorderLeft = true;
            this.vsCode.BorderRight = true;
            this.vsCode.BorderTop = false;
            this.vsCode.CausesValidation = false;
            this.vsCode.Location = new System.Drawing.Point(444, 72);
            this.vsCode.Maximum = 10;
            this.vsCode.Minimum = 0;
            this.vsCode.Name = "vsCode";
            this.vsCode.Padding = new System.Windows.Forms.Padding(6);
            this.vsCode.Size = new System.Drawing.Size(24, 204);
            this.vsCode.SmallChange = 1;
            this.vsCode.TabIndex = 2;
            this.vsCode.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.vsCode.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsCode.Value = 0;
            this.vsCode.ViewSize = 1;
            this.vsCode.ValueChanged += new System.EventHandler(this.vsCode_ValueChanged);
            // 
            // SourceCodeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(851, 448);
            this.Controls.Add(this.vsCode);
            this.Controls.Add(this.picCode);
            this.Controls.Add(this.tsLanguage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SourceCodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Source Code Viewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SourceCodeForm_FormClosed);
            this.Load += new System.EventHandler(this.SourceCodeViewer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SourceCodeViewer_KeyDown);
            this.Resize += new System.EventHandler(this.SourceCodeView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picCode)).EndInit();
            this.tsLanguage.ResumeLayout(false);
            this.tsLanguage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
