using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class PrintFlowchart
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;
        private Label lblOrientation;
        private CustomOption optPortrait;
        private CustomOption optLandscape;
        private Label lblPreview;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintFlowchart));
            this.lblShape = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblPad = new System.Windows.Forms.Label();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.optPortrait = new CustomOption();
            this.optLandscape = new CustomOption();
            this.lblPreview = new System.Windows.Forms.Label();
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
            // lblOrientation
            // 
            this.lblOrientation.AutoEllipsis = true;
            this.lblOrientation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrientation.Location = new System.Drawing.Point(16, 96);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(272, 32);
            this.lblOrientation.TabIndex = 13;
            this.lblOrientation.Text = "Orientation:";
            this.lblOrientation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optPortrait
            // 
            this.optPortrait.Checked = true;
            this.optPortrait.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.optPortrait.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.optPortrait.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.optPortrait.Icon = CustomOption.DisplayIcon.Circle;
            this.optPortrait.Location = new System.Drawing.Point(16, 132);
            this.optPortrait.Mode = CustomOption.ClickMode.Radio;
            this.optPortrait.Name = "optPortrait";
            this.optPortrait.Padding = new System.Windows.Forms.Padding(4);
            this.optPortrait.ShowCheckMark = true;
            this.optPortrait.Size = new System.Drawing.Size(272, 32);
            this.optPortrait.TabIndex = 0;
            this.optPortrait.Text = "Portrait";
            this.optPortrait.UncheckedBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optPortrait.UncheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.optPortrait.ValueChanged += new System.EventHandler(this.optOrientation_ValueChanged);
            // 
            // optLandscape
            // 
            this.optLandscape.Checked = false;
            this.optLandscape.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.optLandscape.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.optLandscape.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.optLandscape.Icon = CustomOption.DisplayIcon.Circle;
            this.optLandscape.Location = new System.Drawing.Point(16, 168);
            this.optLandscape.Mode = CustomOption.ClickMode.Radio;
            this.optLandscape.Name = "optLandscape";
            this.optLandscape.Padding = new System.Windows.Forms.Padding(4);
            this.optLandscape.ShowCheckMark = true;
            this.optLandscape.Size = new System.Drawing.Size(272, 32);
            this.optLandscape.TabIndex = 1;
            this.optLandscape.Text = "Landscape";
            this.optLandscape.UncheckedBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optLandscape.UncheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.optLandscape.ValueChanged += new System.EventHandler(this.optOrientation_ValueChanged);
            // 
            // lblPreview
            // 
            this.lblPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPreview.Location = new System.Drawing.Point(304, 96);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(224, 280);
            this.lblPreview.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(328, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Print";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(432, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PrintFlowchart
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 440);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.optLandscape);
            this.Controls.Add(this.optPortrait);
            this.Controls.Add(this.lblOrientation);
            this.Controls.Add(this.lblPad);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintFlowchart";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.PrintFlowchart_Load);
            this.ResumeLayout(false);
        }
    }
}
