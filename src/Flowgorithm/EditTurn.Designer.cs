using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditTurn
    {
        private IContainer components = null;
        private Label lblExpression;
        private Button btnCancel;
        private Button btnOK;
        private CustomTextBox txtExpression;
        private CustomOption optLeft;
        private CustomOption optRight;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(EditTurn));
            this.lblExpression = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.txtExpression = new CustomTextBox();
            this.optLeft = new CustomOption();
            this.optRight = new CustomOption();
            this.lblShape = new Label();
            this.lblAbout = new Label();
            this.lblPad = new Label();
            SuspendLayout();
            // 
            // lblExpression
            // 
            this.lblExpression.AutoEllipsis = true;
            this.lblExpression.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblExpression.Location = new Point(16, 92);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Size = new Size(432, 32);
            this.lblExpression.TabIndex = 38;
            this.lblExpression.Text = "Enter the angle to turn by.";
            this.lblExpression.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(352, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(248, 256);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 32);
            this.btnOK.TabIndex = 36;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtExpression
            // 
            this.txtExpression.BackColor = SystemColors.Window;
            this.txtExpression.BorderColor = SystemColors.ControlDark;
            this.txtExpression.ForeColor = SystemColors.WindowText;
            this.txtExpression.Location = new Point(16, 128);
            this.txtExpression.Multiline = true;
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Padding = new Padding(4);
            this.txtExpression.Size = new Size(432, 68);
            this.txtExpression.TabIndex = 30;
            // 
            // optLeft
            // 
            this.optLeft.Checked = false;
            this.optLeft.CheckedBackColor = SystemColors.Highlight;
            this.optLeft.CheckedBorderColor = SystemColors.ControlDark;
            this.optLeft.CheckmarkColor = SystemColors.HighlightText;
            this.optLeft.Icon = CustomOption.DisplayIcon.Circle;
            this.optLeft.Location = new Point(16, 208);
            this.optLeft.Mode = CustomOption.ClickMode.Radio;
            this.optLeft.Name = "optLeft";
            this.optLeft.Padding = new Padding(0, 4, 0, 4);
            this.optLeft.ShowCheckMark = true;
            this.optLeft.Size = new Size(212, 32);
            this.optLeft.TabIndex = 31;
            this.optLeft.Text = "Left";
            this.optLeft.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optLeft.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optRight
            // 
            this.optRight.Checked = false;
            this.optRight.CheckedBackColor = SystemColors.Highlight;
            this.optRight.CheckedBorderColor = SystemColors.ControlDark;
            this.optRight.CheckmarkColor = SystemColors.HighlightText;
            this.optRight.Icon = CustomOption.DisplayIcon.Circle;
            this.optRight.Location = new Point(236, 208);
            this.optRight.Mode = CustomOption.ClickMode.Radio;
            this.optRight.Name = "optRight";
            this.optRight.Padding = new Padding(0, 4, 0, 4);
            this.optRight.ShowCheckMark = true;
            this.optRight.Size = new Size(212, 32);
            this.optRight.TabIndex = 32;
            this.optRight.Text = "Right";
            this.optRight.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optRight.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblShape
            // 
            this.lblShape.BackColor = Color.FromArgb(64, 128, 192);
            this.lblShape.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblShape.ForeColor = Color.White;
            this.lblShape.Location = new Point(0, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new Size(128, 80);
            this.lblShape.TabIndex = 40;
            this.lblShape.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            this.lblAbout.AutoEllipsis = true;
            this.lblAbout.BackColor = Color.FromArgb(32, 96, 160);
            this.lblAbout.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAbout.ForeColor = Color.White;
            this.lblAbout.Location = new Point(128, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Padding = new Padding(0, 4, 0, 4);
            this.lblAbout.Size = new Size(320, 80);
            this.lblAbout.TabIndex = 41;
            this.lblAbout.Text = "About Text";
            this.lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            this.lblPad.AutoEllipsis = true;
            this.lblPad.BackColor = Color.FromArgb(64, 128, 192);
            this.lblPad.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPad.ForeColor = Color.White;
            this.lblPad.Location = new Point(448, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new Size(16, 80);
            this.lblPad.TabIndex = 45;
            this.lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // EditTurn
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(463, 302);
            this.Controls.Add(this.optRight);
            this.Controls.Add(this.optLeft);
            this.Controls.Add(this.lblPad);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.lblExpression);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtExpression);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTurn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Turn Properties";
            ResumeLayout(false);
        }
    }
}
