using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditFor
    {
        private IContainer components = null;
        private Label lblVariable;
        private Label lblStart;
        private Label lblEnd;
        private Label lblDirection;
        private Label lblStep;
        private CustomTextBox txtVariable;
        private CustomTextBox txtStart;
        private CustomTextBox txtEnd;
        private CustomTextBox txtStep;
        private CustomOption optIncreasing;
        private CustomOption optDecreasing;
        private Button btnCancel;
        private Button btnOK;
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
            var resources = new ComponentResourceManager(typeof(EditFor));
            this.lblVariable = new Label();
            this.lblStart = new Label();
            this.lblEnd = new Label();
            this.lblDirection = new Label();
            this.lblStep = new Label();
            this.txtVariable = new CustomTextBox();
            this.txtStart = new CustomTextBox();
            this.txtEnd = new CustomTextBox();
            this.txtStep = new CustomTextBox();
            this.optIncreasing = new CustomOption();
            this.optDecreasing = new CustomOption();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblShape = new Label();
            this.lblAbout = new Label();
            this.lblPad = new Label();
            SuspendLayout();
            // 
            // lblVariable
            // 
            this.lblVariable.AutoEllipsis = true;
            this.lblVariable.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVariable.Location = new Point(16, 92);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new Size(160, 32);
            this.lblVariable.TabIndex = 80;
            this.lblVariable.Text = "Variable:";
            this.lblVariable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStart
            // 
            this.lblStart.AutoEllipsis = true;
            this.lblStart.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStart.Location = new Point(192, 92);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(160, 32);
            this.lblStart.TabIndex = 81;
            this.lblStart.Text = "Start value:";
            this.lblStart.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoEllipsis = true;
            this.lblEnd.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEnd.Location = new Point(368, 92);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new Size(160, 32);
            this.lblEnd.TabIndex = 82;
            this.lblEnd.Text = "End value:";
            this.lblEnd.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDirection
            // 
            this.lblDirection.AutoEllipsis = true;
            this.lblDirection.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDirection.Location = new Point(16, 168);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new Size(336, 32);
            this.lblDirection.TabIndex = 83;
            this.lblDirection.Text = "Direction:";
            this.lblDirection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStep
            // 
            this.lblStep.AutoEllipsis = true;
            this.lblStep.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStep.Location = new Point(368, 168);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new Size(160, 32);
            this.lblStep.TabIndex = 84;
            this.lblStep.Text = "Step by:";
            this.lblStep.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVariable
            // 
            this.txtVariable.BackColor = SystemColors.Window;
            this.txtVariable.BorderColor = SystemColors.ControlDark;
            this.txtVariable.ForeColor = SystemColors.WindowText;
            this.txtVariable.Location = new Point(16, 128);
            this.txtVariable.Multiline = false;
            this.txtVariable.Name = "txtVariable";
            this.txtVariable.Padding = new Padding(4);
            this.txtVariable.Size = new Size(160, 26);
            this.txtVariable.TabIndex = 0;
            // 
            // txtStart
            // 
            this.txtStart.BackColor = SystemColors.Window;
            this.txtStart.BorderColor = SystemColors.ControlDark;
            this.txtStart.ForeColor = SystemColors.WindowText;
            this.txtStart.Location = new Point(192, 128);
            this.txtStart.Multiline = false;
            this.txtStart.Name = "txtStart";
            this.txtStart.Padding = new Padding(4);
            this.txtStart.Size = new Size(160, 26);
            this.txtStart.TabIndex = 1;
            // 
            // txtEnd
            // 
            this.txtEnd.BackColor = SystemColors.Window;
            this.txtEnd.BorderColor = SystemColors.ControlDark;
            this.txtEnd.ForeColor = SystemColors.WindowText;
            this.txtEnd.Location = new Point(368, 128);
            this.txtEnd.Multiline = false;
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Padding = new Padding(4);
            this.txtEnd.Size = new Size(160, 26);
            this.txtEnd.TabIndex = 2;
            // 
            // txtStep
            // 
            this.txtStep.BackColor = SystemColors.Window;
            this.txtStep.BorderColor = SystemColors.ControlDark;
            this.txtStep.ForeColor = SystemColors.WindowText;
            this.txtStep.Location = new Point(368, 204);
            this.txtStep.Multiline = false;
            this.txtStep.Name = "txtStep";
            this.txtStep.Padding = new Padding(4);
            this.txtStep.Size = new Size(160, 26);
            this.txtStep.TabIndex = 5;
            // 
            // optIncreasing
            // 
            this.optIncreasing.Checked = false;
            this.optIncreasing.CheckedBackColor = SystemColors.Highlight;
            this.optIncreasing.CheckedBorderColor = SystemColors.ControlDark;
            this.optIncreasing.CheckmarkColor = SystemColors.HighlightText;
            this.optIncreasing.Icon = CustomOption.DisplayIcon.Circle;
            this.optIncreasing.Location = new Point(16, 204);
            this.optIncreasing.Mode = CustomOption.ClickMode.Radio;
            this.optIncreasing.Name = "optIncreasing";
            this.optIncreasing.Padding = new Padding(0, 4, 0, 4);
            this.optIncreasing.ShowCheckMark = true;
            this.optIncreasing.Size = new Size(336, 32);
            this.optIncreasing.TabIndex = 3;
            this.optIncreasing.Text = "Increasing";
            this.optIncreasing.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optIncreasing.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optDecreasing
            // 
            this.optDecreasing.Checked = false;
            this.optDecreasing.CheckedBackColor = SystemColors.Highlight;
            this.optDecreasing.CheckedBorderColor = SystemColors.ControlDark;
            this.optDecreasing.CheckmarkColor = SystemColors.HighlightText;
            this.optDecreasing.Icon = CustomOption.DisplayIcon.Circle;
            this.optDecreasing.Location = new Point(16, 236);
            this.optDecreasing.Mode = CustomOption.ClickMode.Radio;
            this.optDecreasing.Name = "optDecreasing";
            this.optDecreasing.Padding = new Padding(0, 4, 0, 4);
            this.optDecreasing.ShowCheckMark = true;
            this.optDecreasing.Size = new Size(336, 32);
            this.optDecreasing.TabIndex = 4;
            this.optDecreasing.Text = "Decreasing";
            this.optDecreasing.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optDecreasing.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(432, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(328, 284);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblShape
            // 
            this.lblShape.BackColor = Color.FromArgb(64, 128, 192);
            this.lblShape.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblShape.ForeColor = Color.White;
            this.lblShape.Location = new Point(0, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new Size(128, 80);
            this.lblShape.TabIndex = 90;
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
            this.lblAbout.Size = new Size(400, 80);
            this.lblAbout.TabIndex = 91;
            this.lblAbout.Text = "About Text";
            this.lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            this.lblPad.AutoEllipsis = true;
            this.lblPad.BackColor = Color.FromArgb(64, 128, 192);
            this.lblPad.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPad.ForeColor = Color.White;
            this.lblPad.Location = new Point(528, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new Size(16, 80);
            this.lblPad.TabIndex = 92;
            this.lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // EditFor
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(544, 330);
            this.Controls.Add(this.lblVariable);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.txtVariable);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.txtStep);
            this.Controls.Add(this.optIncreasing);
            this.Controls.Add(this.optDecreasing);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblPad);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditFor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "For Loop Properties";
            this.KeyDown += new KeyEventHandler(this.EditFor_KeyDown);
            ResumeLayout(false);
        }
    }
}
