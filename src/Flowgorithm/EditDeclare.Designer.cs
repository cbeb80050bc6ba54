using static Flowgorithm.GUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditDeclare
    {
        private IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private CustomTextBox txtVariableName;
        private Label lblVariable;
        private Label lblType;
        private CustomOption chkIsArray;
        private Label lblSize;
        private CustomTextBox txtSize;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;
        private CustomOption optInteger;
        private CustomOption optReal;
        private CustomOption optBoolean;
        private CustomOption optString;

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
            var resources = new ComponentResourceManager(typeof(EditDeclare));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblVariable = new Label();
            this.lblType = new Label();
            this.lblSize = new Label();
            this.lblShape = new Label();
            this.lblAbout = new Label();
            this.lblPad = new Label();
            this.optString = new CustomOption();
            this.optBoolean = new CustomOption();
            this.optReal = new CustomOption();
            this.optInteger = new CustomOption();
            this.txtSize = new CustomTextBox();
            this.chkIsArray = new CustomOption();
            this.txtVariableName = new CustomTextBox();
            SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(440, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 101;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(336, 356);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 32);
            this.btnOK.TabIndex = 100;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblVariable
            // 
            this.lblVariable.AutoEllipsis = true;
            this.lblVariable.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVariable.Location = new Point(16, 92);
            this.lblVariable.Margin = new Padding(0);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new Size(520, 32);
            this.lblVariable.TabIndex = 11;
            this.lblVariable.Text = "Variable Name:";
            this.lblVariable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.AutoEllipsis = true;
            this.lblType.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblType.Location = new Point(16, 176);
            this.lblType.Margin = new Padding(0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(316, 32);
            this.lblType.TabIndex = 26;
            this.lblType.Text = "Type:";
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.AutoEllipsis = true;
            this.lblSize.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSize.Location = new Point(292, 252);
            this.lblSize.Margin = new Padding(0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(132, 32);
            this.lblSize.TabIndex = 31;
            this.lblSize.Text = "Array Size:";
            this.lblSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShape
            // 
            this.lblShape.BackColor = Color.FromArgb(64, 128, 192);
            this.lblShape.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblShape.ForeColor = Color.White;
            this.lblShape.Location = new Point(0, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new Size(128, 80);
            this.lblShape.TabIndex = 103;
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
            this.lblAbout.Size = new Size(408, 80);
            this.lblAbout.TabIndex = 104;
            this.lblAbout.Text = "About Text";
            this.lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            this.lblPad.AutoEllipsis = true;
            this.lblPad.BackColor = Color.FromArgb(64, 128, 192);
            this.lblPad.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPad.ForeColor = Color.White;
            this.lblPad.Location = new Point(536, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new Size(16, 80);
            this.lblPad.TabIndex = 105;
            this.lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // optString
            // 
            this.optString.Checked = false;
            this.optString.CheckedBackColor = SystemColors.Highlight;
            this.optString.CheckedBorderColor = SystemColors.ControlDark;
            this.optString.CheckmarkColor = SystemColors.HighlightText;
            this.optString.Icon = CustomOption.DisplayIcon.Circle;
            this.optString.Location = new Point(16, 280);
            this.optString.Mode = CustomOption.ClickMode.Radio;
            this.optString.Name = "optString";
            this.optString.Padding = new Padding(4);
            this.optString.ShowCheckMark = true;
            this.optString.Size = new Size(156, 32);
            this.optString.TabIndex = 109;
            this.optString.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optString.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optBoolean
            // 
            this.optBoolean.Checked = false;
            this.optBoolean.CheckedBackColor = SystemColors.Highlight;
            this.optBoolean.CheckedBorderColor = SystemColors.ControlDark;
            this.optBoolean.CheckmarkColor = SystemColors.HighlightText;
            this.optBoolean.Icon = CustomOption.DisplayIcon.Circle;
            this.optBoolean.Location = new Point(16, 312);
            this.optBoolean.Mode = CustomOption.ClickMode.Radio;
            this.optBoolean.Name = "optBoolean";
            this.optBoolean.Padding = new Padding(4);
            this.optBoolean.ShowCheckMark = true;
            this.optBoolean.Size = new Size(156, 32);
            this.optBoolean.TabIndex = 108;
            this.optBoolean.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optBoolean.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optReal
            // 
            this.optReal.Checked = false;
            this.optReal.CheckedBackColor = SystemColors.Highlight;
            this.optReal.CheckedBorderColor = SystemColors.ControlDark;
            this.optReal.CheckmarkColor = SystemColors.HighlightText;
            this.optReal.Icon = CustomOption.DisplayIcon.Circle;
            this.optReal.Location = new Point(16, 248);
            this.optReal.Mode = CustomOption.ClickMode.Radio;
            this.optReal.Name = "optReal";
            this.optReal.Padding = new Padding(4);
            this.optReal.ShowCheckMark = true;
            this.optReal.Size = new Size(156, 32);
            this.optReal.TabIndex = 107;
            this.optReal.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optReal.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optInteger
            // 
            this.optInteger.Checked = false;
            this.optInteger.CheckedBackColor = SystemColors.Highlight;
            this.optInteger.CheckedBorderColor = SystemColors.ControlDark;
            this.optInteger.CheckmarkColor = SystemColors.HighlightText;
            this.optInteger.Icon = CustomOption.DisplayIcon.Circle;
            this.optInteger.Location = new Point(16, 216);
            this.optInteger.Mode = CustomOption.ClickMode.Radio;
            this.optInteger.Name = "optInteger";
            this.optInteger.Padding = new Padding(4);
            this.optInteger.ShowCheckMark = true;
            this.optInteger.Size = new Size(156, 32);
            this.optInteger.TabIndex = 106;
            this.optInteger.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optInteger.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // txtSize
            // 
            this.txtSize.BackColor = SystemColors.Window;
            this.txtSize.BorderColor = SystemColors.ControlDark;
            this.txtSize.ForeColor = SystemColors.WindowText;
            this.txtSize.Location = new Point(292, 284);
            this.txtSize.Multiline = false;
            this.txtSize.Name = "txtSize";
            this.txtSize.Padding = new Padding(4);
            this.txtSize.Size = new Size(132, 32);
            this.txtSize.TabIndex = 3;
            // 
            // chkIsArray
            // 
            this.chkIsArray.Checked = false;
            this.chkIsArray.CheckedBackColor = SystemColors.Highlight;
            this.chkIsArray.CheckedBorderColor = SystemColors.ControlDark;
            this.chkIsArray.CheckmarkColor = SystemColors.HighlightText;
            this.chkIsArray.Icon = CustomOption.DisplayIcon.Square;
            this.chkIsArray.Location = new Point(292, 216);
            this.chkIsArray.Mode = CustomOption.ClickMode.Checkbox;
            this.chkIsArray.Name = "chkIsArray";
            this.chkIsArray.Padding = new Padding(0, 4, 0, 4);
            this.chkIsArray.ShowCheckMark = true;
            this.chkIsArray.Size = new Size(156, 32);
            this.chkIsArray.TabIndex = 2;
            this.chkIsArray.UncheckedBackColor = SystemColors.ControlLightLight;
            this.chkIsArray.UncheckedBorderColor = SystemColors.ControlDark;
            this.chkIsArray.ValueChanged += new EventHandler(this.chkIsArray_ValueChanged);
            // 
            // txtVariableName
            // 
            this.txtVariableName.BackColor = SystemColors.Window;
            this.txtVariableName.BorderColor = SystemColors.ControlDark;
            this.txtVariableName.ForeColor = SystemColors.WindowText;
            this.txtVariableName.Location = new Point(16, 128);
            this.txtVariableName.Multiline = false;
            this.txtVariableName.Name = "txtVariableName";
            this.txtVariableName.Padding = new Padding(4);
            this.txtVariableName.Size = new Size(520, 32);
            this.txtVariableName.TabIndex = 0;
            // 
            // EditDeclare
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(552, 403);
            this.Controls.Add(this.optString);
            this.Controls.Add(this.optBoolean);
            this.Controls.Add(this.optReal);
            this.Controls.Add(this.optInteger);
            this.Controls.Add(this.lblPad);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.chkIsArray);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblVariable);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtVariableName);
            this.Controls.Add(this.lblSize);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDeclare";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Declare Properties";
            this.Load += new EventHandler(this.EditDeclare_Load);
            this.KeyDown += new KeyEventHandler(this.EditDeclare_KeyDown);
            ResumeLayout(false);
        }
    }
}
