namespace Flowgorithm
{
    internal partial class SelectScheme
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPreviewBox;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblPad;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Label lblShape;
        private System.Windows.Forms.PictureBox picWaitDirectory;
        private System.Windows.Forms.Timer timerDownload;
        private CustomOptionList lstColorScheme;
        private CustomOptionList lstCategory;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Button btnOpen;
        private CustomOption chkApplyToAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectScheme));
            this.lblPreviewBox = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblPad = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblShape = new System.Windows.Forms.Label();
            this.picWaitDirectory = new System.Windows.Forms.PictureBox();
            this.timerDownload = new System.Windows.Forms.Timer(this.components);
            this.lblColor = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.chkApplyToAll = new CustomOption();
            this.lstColorScheme = new CustomOptionList();
            this.lstCategory = new CustomOptionList();
            ((System.ComponentModel.ISupportInitialize)(this.picWaitDirectory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPreviewBox
            // 
            this.lblPreviewBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPreviewBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviewBox.Location = new System.Drawing.Point(608, 136);
            this.lblPreviewBox.Name = "lblPreviewBox";
            this.lblPreviewBox.Size = new System.Drawing.Size(160, 320);
            this.lblPreviewBox.TabIndex = 60;
            this.lblPreviewBox.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblPreviewBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblPreviewBox_MouseDoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(648, 556);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 40);
            this.btnCancel.TabIndex = 65;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(516, 556);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 40);
            this.btnOK.TabIndex = 64;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblPad
            // 
            this.lblPad.AutoEllipsis = true;
            this.lblPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
            this.lblPad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPad.ForeColor = System.Drawing.Color.White;
            this.lblPad.Location = new System.Drawing.Point(764, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new System.Drawing.Size(20, 80);
            this.lblPad.TabIndex = 71;
            this.lblPad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPad.Click += new System.EventHandler(this.lblPad_Click);
            // 
            // lblAbout
            // 
            this.lblAbout.AutoEllipsis = true;
            this.lblAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
            this.lblAbout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.ForeColor = System.Drawing.Color.White;
            this.lblAbout.Location = new System.Drawing.Point(96, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(672, 80);
            this.lblAbout.TabIndex = 70;
            this.lblAbout.Text = "About Text";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShape
            // 
            this.lblShape.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
            this.lblShape.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShape.ForeColor = System.Drawing.Color.White;
            this.lblShape.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.lblShape.Location = new System.Drawing.Point(0, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(96, 80);
            this.lblShape.TabIndex = 69;
            this.lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picWaitDirectory
            // 
            this.picWaitDirectory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picWaitDirectory.Location = new System.Drawing.Point(540, 8);
            this.picWaitDirectory.Name = "picWaitDirectory";
            this.picWaitDirectory.Size = new System.Drawing.Size(64, 64);
            this.picWaitDirectory.TabIndex = 73;
            this.picWaitDirectory.TabStop = false;
            // 
            // timerDownload
            // 
            this.timerDownload.Tick += new System.EventHandler(this.timerDownload_Tick);
            // 
            // lblColor
            // 
            this.lblColor.Font = new System.Drawing.Font("Arial", 9F);
            this.lblColor.Location = new System.Drawing.Point(16, 96);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(460, 32);
            this.lblColor.TabIndex = 77;
            this.lblColor.Text = "Color Scheme:";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen
            // 
            this.btnOpen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.Location = new System.Drawing.Point(16, 556);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 40);
            this.btnOpen.TabIndex = 83;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // chkApplyToAll
            // 
            this.chkApplyToAll.Checked = false;
            this.chkApplyToAll.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.chkApplyToAll.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.chkApplyToAll.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.chkApplyToAll.Icon = CustomOption.DisplayIcon.Square;
            this.chkApplyToAll.Location = new System.Drawing.Point(16, 476);
            this.chkApplyToAll.Mode = CustomOption.ClickMode.Checkbox;
            this.chkApplyToAll.Name = "chkApplyToAll";
            this.chkApplyToAll.Padding = new System.Windows.Forms.Padding(4);
            this.chkApplyToAll.ShowCheckMark = true;
            this.chkApplyToAll.Size = new System.Drawing.Size(564, 40);
            this.chkApplyToAll.TabIndex = 81;
            this.chkApplyToAll.UncheckedBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkApplyToAll.UncheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            // 
            // lstColorScheme
            // 
            this.lstColorScheme.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstColorScheme.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.lstColorScheme.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstColorScheme.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.lstColorScheme.Icon = CustomOption.DisplayIcon.Circle;
            this.lstColorScheme.Location = new System.Drawing.Point(304, 136);
            this.lstColorScheme.Mode = CustomOption.ClickMode.Checkbox;
            this.lstColorScheme.Name = "lstColorScheme";
            this.lstColorScheme.Padding = new System.Windows.Forms.Padding(4);
            this.lstColorScheme.Rows = 16;
            this.lstColorScheme.ScrollArrowColor = System.Drawing.SystemColors.ControlDark;
            this.lstColorScheme.ScrollBackColor = System.Drawing.SystemColors.Highlight;
            this.lstColorScheme.ScrollBorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstColorScheme.ShowCheckMark = true;
            this.lstColorScheme.Size = new System.Drawing.Size(276, 320);
            this.lstColorScheme.TabIndex = 74;
            this.lstColorScheme.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.lstColorScheme.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstColorScheme.ItemClicked += new System.EventHandler(this.lstColorScheme_ItemClicked);
            // 
            // lstCategory
            // 
            this.lstCategory.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstCategory.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.lstCategory.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstCategory.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.lstCategory.Icon = CustomOption.DisplayIcon.Square;
            this.lstCategory.Location = new System.Drawing.Point(16, 136);
            this.lstCategory.Mode = CustomOption.ClickMode.Checkbox;
            this.lstCategory.Name = "lstCategory";
            this.lstCategory.Padding = new System.Windows.Forms.Padding(4);
            this.lstCategory.Rows = 5;
            this.lstCategory.ScrollArrowColor = System.Drawing.SystemColors.ControlDark;
            this.lstCategory.ScrollBackColor = System.Drawing.SystemColors.Highlight;
            this.lstCategory.ScrollBorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstCategory.ShowCheckMark = true;
            this.lstCategory.Size = new System.Drawing.Size(276, 320);
            this.lstCategory.TabIndex = 76;
            this.lstCategory.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.lstCategory.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.lstCategory.ItemClicked += new System.EventHandler(this.lstCategory_ItemClicked);
            // 
            // SelectScheme
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(783, 613);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.chkApplyToAll);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lstColorScheme);
            this.Controls.Add(this.picWaitDirectory);
            this.Controls.Add(this.lblPad);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.lblPreviewBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstCategory);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectScheme";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Online Scheme";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadScheme_FormClosing);
            this.Load += new System.EventHandler(this.SelectScheme_Load);
            this.Shown += new System.EventHandler(this.SelectScheme_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitDirectory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
