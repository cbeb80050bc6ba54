using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class ExportVector
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;
        private Label lblFile;
        private CustomTextBox txtFile;
        private Button btnBrowse;
        private CustomOption chkBackground;
        private Button btnOK;
        private Button btnCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportVector));
            this.lblShape = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblPad = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new CustomTextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkBackground = new CustomOption();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblShape
            // 
            this.lblShape.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
            this.lblShape.Location = new System.Drawing.Point(0, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(96, 80);
            this.lblShape.TabIndex = 10;
            // 
            // lblAbout
            // 
            this.lblAbout.AutoEllipsis = true;
            this.lblAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
            this.lblAbout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.ForeColor = System.Drawing.Color.White;
            this.lblAbout.Location = new System.Drawing.Point(96, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblAbout.Size = new System.Drawing.Size(432, 80);
            this.lblAbout.TabIndex = 11;
            this.lblAbout.Text = "About Text";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            this.lblPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
            this.lblPad.Location = new System.Drawing.Point(528, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new System.Drawing.Size(16, 80);
            this.lblPad.TabIndex = 12;
            // 
            // lblFile
            // 
            this.lblFile.AutoEllipsis = true;
            this.lblFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile.Location = new System.Drawing.Point(16, 92);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(512, 32);
            this.lblFile.TabIndex = 13;
            this.lblFile.Text = "File:";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFile
            // 
            this.txtFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtFile.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFile.Location = new System.Drawing.Point(16, 128);
            this.txtFile.Multiline = false;
            this.txtFile.Name = "txtFile";
            this.txtFile.Padding = new System.Windows.Forms.Padding(4);
            this.txtFile.Size = new System.Drawing.Size(456, 36);
            this.txtFile.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(480, 128);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(48, 36);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkBackground
            // 
            this.chkBackground.Checked = true;
            this.chkBackground.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.chkBackground.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.chkBackground.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.chkBackground.Icon = CustomOption.DisplayIcon.Square;
            this.chkBackground.Location = new System.Drawing.Point(16, 176);
            this.chkBackground.Mode = CustomOption.ClickMode.Checkbox;
            this.chkBackground.Name = "chkBackground";
            this.chkBackground.Padding = new System.Windows.Forms.Padding(4);
            this.chkBackground.ShowCheckMark = true;
            this.chkBackground.Size = new System.Drawing.Size(512, 32);
            this.chkBackground.TabIndex = 2;
            this.chkBackground.UncheckedBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkBackground.UncheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(328, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 32);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(432, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ExportVector
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkBackground);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblPad);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportVector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Vector";
            this.Load += new System.EventHandler(this.ExportVector_Load);
            this.ResumeLayout(false);
        }
    }
}
