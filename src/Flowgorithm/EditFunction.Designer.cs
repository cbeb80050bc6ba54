using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditFunction
    {
        private IContainer components = null;
        private Label lblName;
        private CustomTextBox txtName;
        private Label lblParameters;
        private ListBox lstParameters;
        private Button btnAddParameter;
        private Button btnEditParameter;
        private Button btnRemoveParameter;
        private Label lblReturnType;
        private CustomOption optNone;
        private CustomOption optInteger;
        private CustomOption optReal;
        private CustomOption optString;
        private CustomOption optBoolean;
        private Label lblReturnVariable;
        private CustomTextBox txtReturnVariable;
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
            var resources = new ComponentResourceManager(typeof(EditFunction));
            this.lblName = new Label();
            this.txtName = new CustomTextBox();
            this.lblParameters = new Label();
            this.lstParameters = new ListBox();
            this.btnAddParameter = new Button();
            this.btnEditParameter = new Button();
            this.btnRemoveParameter = new Button();
            this.lblReturnType = new Label();
            this.optNone = new CustomOption();
            this.optInteger = new CustomOption();
            this.optReal = new CustomOption();
            this.optString = new CustomOption();
            this.optBoolean = new CustomOption();
            this.lblReturnVariable = new Label();
            this.txtReturnVariable = new CustomTextBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblShape = new Label();
            this.lblAbout = new Label();
            this.lblPad = new Label();
            SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblName.Location = new Point(16, 92);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(256, 32);
            this.lblName.TabIndex = 80;
            this.lblName.Text = "Function name:";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.BackColor = SystemColors.Window;
            this.txtName.BorderColor = SystemColors.ControlDark;
            this.txtName.ForeColor = SystemColors.WindowText;
            this.txtName.Location = new Point(16, 128);
            this.txtName.Multiline = false;
            this.txtName.Name = "txtName";
            this.txtName.Padding = new Padding(4);
            this.txtName.Size = new Size(256, 26);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            // 
            // lblParameters
            // 
            this.lblParameters.AutoEllipsis = true;
            this.lblParameters.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblParameters.Location = new Point(16, 164);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new Size(256, 32);
            this.lblParameters.TabIndex = 81;
            this.lblParameters.Text = "Parameters:";
            this.lblParameters.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lstParameters
            // 
            this.lstParameters.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lstParameters.FormattingEnabled = true;
            this.lstParameters.IntegralHeight = false;
            this.lstParameters.ItemHeight = 16;
            this.lstParameters.Location = new Point(16, 200);
            this.lstParameters.Name = "lstParameters";
            this.lstParameters.Size = new Size(256, 140);
            this.lstParameters.TabIndex = 1;
            this.lstParameters.SelectedIndexChanged += new EventHandler(this.lstParameters_SelectedIndexChanged);
            this.lstParameters.DoubleClick += new EventHandler(this.lstParameters_DoubleClick);
            // 
            // btnAddParameter
            // 
            this.btnAddParameter.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAddParameter.Location = new Point(16, 348);
            this.btnAddParameter.Name = "btnAddParameter";
            this.btnAddParameter.Size = new Size(80, 32);
            this.btnAddParameter.TabIndex = 2;
            this.btnAddParameter.Text = "Add";
            this.btnAddParameter.UseVisualStyleBackColor = true;
            this.btnAddParameter.Click += new EventHandler(this.btnAddParameter_Click);
            // 
            // btnEditParameter
            // 
            this.btnEditParameter.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnEditParameter.Location = new Point(104, 348);
            this.btnEditParameter.Name = "btnEditParameter";
            this.btnEditParameter.Size = new Size(80, 32);
            this.btnEditParameter.TabIndex = 3;
            this.btnEditParameter.Text = "Edit";
            this.btnEditParameter.UseVisualStyleBackColor = true;
            this.btnEditParameter.Click += new EventHandler(this.btnEditParameter_Click);
            // 
            // btnRemoveParameter
            // 
            this.btnRemoveParameter.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnRemoveParameter.Location = new Point(192, 348);
            this.btnRemoveParameter.Name = "btnRemoveParameter";
            this.btnRemoveParameter.Size = new Size(80, 32);
            this.btnRemoveParameter.TabIndex = 4;
            this.btnRemoveParameter.Text = "Remove";
            this.btnRemoveParameter.UseVisualStyleBackColor = true;
            this.btnRemoveParameter.Click += new EventHandler(this.btnRemoveParameter_Click);
            // 
            // lblReturnType
            // 
            this.lblReturnType.AutoEllipsis = true;
            this.lblReturnType.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReturnType.Location = new Point(288, 92);
            this.lblReturnType.Name = "lblReturnType";
            this.lblReturnType.Size = new Size(240, 32);
            this.lblReturnType.TabIndex = 82;
            this.lblReturnType.Text = "Return type:";
            this.lblReturnType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // optNone
            // 
            this.optNone.Checked = false;
            this.optNone.CheckedBackColor = SystemColors.Highlight;
            this.optNone.CheckedBorderColor = SystemColors.ControlDark;
            this.optNone.CheckmarkColor = SystemColors.HighlightText;
            this.optNone.Icon = CustomOption.DisplayIcon.Circle;
            this.optNone.Location = new Point(288, 128);
            this.optNone.Mode = CustomOption.ClickMode.Radio;
            this.optNone.Name = "optNone";
            this.optNone.Padding = new Padding(0, 4, 0, 4);
            this.optNone.ShowCheckMark = true;
            this.optNone.Size = new Size(240, 32);
            this.optNone.TabIndex = 5;
            this.optNone.Text = "None";
            this.optNone.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optNone.UncheckedBorderColor = SystemColors.ControlDark;
            this.optNone.ValueChanged += new EventHandler(this.optReturnType_ValueChanged);
            // 
            // optInteger
            // 
            this.optInteger.Checked = false;
            this.optInteger.CheckedBackColor = SystemColors.Highlight;
            this.optInteger.CheckedBorderColor = SystemColors.ControlDark;
            this.optInteger.CheckmarkColor = SystemColors.HighlightText;
            this.optInteger.Icon = CustomOption.DisplayIcon.Circle;
            this.optInteger.Location = new Point(288, 160);
            this.optInteger.Mode = CustomOption.ClickMode.Radio;
            this.optInteger.Name = "optInteger";
            this.optInteger.Padding = new Padding(0, 4, 0, 4);
            this.optInteger.ShowCheckMark = true;
            this.optInteger.Size = new Size(240, 32);
            this.optInteger.TabIndex = 6;
            this.optInteger.Text = "Integer";
            this.optInteger.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optInteger.UncheckedBorderColor = SystemColors.ControlDark;
            this.optInteger.ValueChanged += new EventHandler(this.optReturnType_ValueChanged);
            // 
            // optReal
            // 
            this.optReal.Checked = false;
            this.optReal.CheckedBackColor = SystemColors.Highlight;
            this.optReal.CheckedBorderColor = SystemColors.ControlDark;
            this.optReal.CheckmarkColor = SystemColors.HighlightText;
            this.optReal.Icon = CustomOption.DisplayIcon.Circle;
            this.optReal.Location = new Point(288, 192);
            this.optReal.Mode = CustomOption.ClickMode.Radio;
            this.optReal.Name = "optReal";
            this.optReal.Padding = new Padding(0, 4, 0, 4);
            this.optReal.ShowCheckMark = true;
            this.optReal.Size = new Size(240, 32);
            this.optReal.TabIndex = 7;
            this.optReal.Text = "Real";
            this.optReal.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optReal.UncheckedBorderColor = SystemColors.ControlDark;
            this.optReal.ValueChanged += new EventHandler(this.optReturnType_ValueChanged);
            // 
            // optString
            // 
            this.optString.Checked = false;
            this.optString.CheckedBackColor = SystemColors.Highlight;
            this.optString.CheckedBorderColor = SystemColors.ControlDark;
            this.optString.CheckmarkColor = SystemColors.HighlightText;
            this.optString.Icon = CustomOption.DisplayIcon.Circle;
            this.optString.Location = new Point(288, 224);
            this.optString.Mode = CustomOption.ClickMode.Radio;
            this.optString.Name = "optString";
            this.optString.Padding = new Padding(0, 4, 0, 4);
            this.optString.ShowCheckMark = true;
            this.optString.Size = new Size(240, 32);
            this.optString.TabIndex = 8;
            this.optString.Text = "String";
            this.optString.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optString.UncheckedBorderColor = SystemColors.ControlDark;
            this.optString.ValueChanged += new EventHandler(this.optReturnType_ValueChanged);
            // 
            // optBoolean
            // 
            this.optBoolean.Checked = false;
            this.optBoolean.CheckedBackColor = SystemColors.Highlight;
            this.optBoolean.CheckedBorderColor = SystemColors.ControlDark;
            this.optBoolean.CheckmarkColor = SystemColors.HighlightText;
            this.optBoolean.Icon = CustomOption.DisplayIcon.Circle;
            this.optBoolean.Location = new Point(288, 256);
            this.optBoolean.Mode = CustomOption.ClickMode.Radio;
            this.optBoolean.Name = "optBoolean";
            this.optBoolean.Padding = new Padding(0, 4, 0, 4);
            this.optBoolean.ShowCheckMark = true;
            this.optBoolean.Size = new Size(240, 32);
            this.optBoolean.TabIndex = 9;
            this.optBoolean.Text = "Boolean";
            this.optBoolean.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optBoolean.UncheckedBorderColor = SystemColors.ControlDark;
            this.optBoolean.ValueChanged += new EventHandler(this.optReturnType_ValueChanged);
            // 
            // lblReturnVariable
            // 
            this.lblReturnVariable.AutoEllipsis = true;
            this.lblReturnVariable.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReturnVariable.Location = new Point(288, 292);
            this.lblReturnVariable.Name = "lblReturnVariable";
            this.lblReturnVariable.Size = new Size(240, 32);
            this.lblReturnVariable.TabIndex = 83;
            this.lblReturnVariable.Text = "Return variable:";
            this.lblReturnVariable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtReturnVariable
            // 
            this.txtReturnVariable.BackColor = SystemColors.Window;
            this.txtReturnVariable.BorderColor = SystemColors.ControlDark;
            this.txtReturnVariable.ForeColor = SystemColors.WindowText;
            this.txtReturnVariable.Location = new Point(288, 328);
            this.txtReturnVariable.Multiline = false;
            this.txtReturnVariable.Name = "txtReturnVariable";
            this.txtReturnVariable.Padding = new Padding(4);
            this.txtReturnVariable.Size = new Size(240, 26);
            this.txtReturnVariable.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(432, 396);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(328, 396);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 32);
            this.btnOK.TabIndex = 11;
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
            // EditFunction
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(544, 442);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.lstParameters);
            this.Controls.Add(this.btnAddParameter);
            this.Controls.Add(this.btnEditParameter);
            this.Controls.Add(this.btnRemoveParameter);
            this.Controls.Add(this.lblReturnType);
            this.Controls.Add(this.optNone);
            this.Controls.Add(this.optInteger);
            this.Controls.Add(this.optReal);
            this.Controls.Add(this.optString);
            this.Controls.Add(this.optBoolean);
            this.Controls.Add(this.lblReturnVariable);
            this.Controls.Add(this.txtReturnVariable);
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
            this.Name = "EditFunction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Function Properties";
            this.KeyDown += new KeyEventHandler(this.EditFunction_KeyDown);
            ResumeLayout(false);
        }
    }
}
