/*
 * A modal dialog for editing one parameter's name, base type and array flag. The constructor
 * builds the controls, applies the app's font, scale and colours, then replaces designer captions
 * with translated text. ParameterName, Type and IsArray read and write the controls directly, so
 * values assigned before showing appear in the dialog and reading them afterwards returns the
 * user's edits. OK and Cancel close the form through their DialogResult settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal class EditParameter : Form
    {
        private System.ComponentModel.IContainer components;

        private Label lblName;

        private Button btnCancel;

        private Button btnOK;

        private CustomTextBox txtName;

        private Label lblType;

        private CustomOption chkIsArray;

        private Label lblShape;

        private Label lblAbout;

        private Label lblPad;

        private CustomOption optString;

        private CustomOption optBoolean;

        private CustomOption optReal;

        private CustomOption optInteger;

        public EditParameter()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);
            string argText = "Edit Parameter";
            lblShape.Image = FormsApp.ShapeImages["Parameter Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            // Header text colour comes from the theme, overriding the designer's white.
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);
            // Each type option is labelled with Main.TranslateTypeToName, replacing the designer's
            // empty caption.
            optInteger.Text = Main.TranslateTypeToName(Exp.BaseType.Integer);
            optReal.Text = Main.TranslateTypeToName(Exp.BaseType.Real);
            optString.Text = Main.TranslateTypeToName(Exp.BaseType.String);
            optBoolean.Text = Main.TranslateTypeToName(Exp.BaseType.Boolean);
            // The dialog's own strings share the "Edit Parameter" section, while OK and Cancel use
            // the shared "Name" section.
            Text = Main.Translation.Get(argText, "Title");
            lblAbout.Text = Main.Translation.Get(argText, "About");
            lblName.Text = Main.Translation.Get(argText, "Name Label");
            lblType.Text = Main.Translation.Get(argText, "Type Label");
            chkIsArray.Text = Main.Translation.Get(argText, "Array Label");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        private void EditParameter_Load(object sender, EventArgs e)
        {
        }
        public string ParameterName
        {
            get
            {
                return txtName.Text;
            }
            set
            {
                txtName.Text = value;
            }
        }
        /// <summary>
        /// The options are checked in the order String, Integer, Real, and anything else falls to
        /// Boolean. Since every option starts unchecked, reading Type before it is set returns
        /// Boolean.
        /// </summary>
        public Exp.BaseType Type
        {
            get
            {
                Exp.BaseType typ;
                if (optString.Checked)
                {
                    typ = Exp.BaseType.String;
                }
                else if (optInteger.Checked)
                {
                    typ = Exp.BaseType.Integer;
                }
                else if (optReal.Checked)
                {
                    typ = Exp.BaseType.Real;
                }
                else
                {
                    typ = Exp.BaseType.Boolean;
                }
                return typ;
            }
            set
            {
                // Each option gets its own comparison, so one of the four known types checks
                // exactly one option. Any other value unchecks all four, and the getter then
                // reports Boolean.
                optString.Checked = (value == Exp.BaseType.String);
                optInteger.Checked = (value == Exp.BaseType.Integer);
                optReal.Checked = (value == Exp.BaseType.Real);
                optBoolean.Checked = (value == Exp.BaseType.Boolean);
            }
        }

        public bool IsArray
        {
            get
            {
                return chkIsArray.Checked;
            }
            set
            {
                chkIsArray.Checked = value;
            }
        }
        private void txtName_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Return before the focused control. Suppressing it
        /// keeps Enter from being passed on to that control.
        /// </summary>
        private void EditParameter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control between SuspendLayout and ResumeLayout. The
        /// type options stack at x=12 in the order Integer, Real, String, Boolean, from y=204 to
        /// y=300.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditParameter));
            lblName = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            txtName = new CustomTextBox();
            lblType = new Label();
            chkIsArray = new CustomOption();
            lblShape = new Label();
            lblAbout = new Label();
            lblPad = new Label();
            optString = new CustomOption();
            optBoolean = new CustomOption();
            optReal = new CustomOption();
            optInteger = new CustomOption();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblName.Location = new Point(12, 92);
            lblName.Margin = new Padding(0);
            lblName.Name = "lblName";
            lblName.Size = new Size(468, 32);
            lblName.TabIndex = 19;
            lblName.Text = "Name:";
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Location = new Point(388, 340);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 32);
            btnCancel.TabIndex = 101;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnOK.Location = new Point(284, 340);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(96, 32);
            btnOK.TabIndex = 100;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // txtName
            // 
            txtName.BackColor = SystemColors.Window;
            txtName.BorderColor = SystemColors.ControlDark;
            txtName.ForeColor = SystemColors.WindowText;
            txtName.Location = new Point(12, 128);
            txtName.Multiline = false;
            txtName.Name = "txtName";
            txtName.Padding = new Padding(4);
            txtName.Size = new Size(468, 26);
            txtName.TabIndex = 0;
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            // 
            // lblType
            // 
            lblType.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblType.Location = new Point(12, 164);
            lblType.Margin = new Padding(0);
            lblType.Name = "lblType";
            lblType.Size = new Size(472, 32);
            lblType.TabIndex = 24;
            lblType.Text = "Type:";
            lblType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkIsArray
            // 
            chkIsArray.Checked = false;
            chkIsArray.CheckedBackColor = SystemColors.Highlight;
            chkIsArray.CheckedBorderColor = SystemColors.ControlDark;
            chkIsArray.CheckmarkColor = SystemColors.HighlightText;
            chkIsArray.Icon = CustomOption.DisplayIcon.Square;
            chkIsArray.Location = new Point(196, 204);
            chkIsArray.Mode = CustomOption.ClickMode.Checkbox;
            chkIsArray.Name = "chkIsArray";
            chkIsArray.Padding = new Padding(4);
            chkIsArray.ShowCheckMark = true;
            chkIsArray.Size = new Size(160, 32);
            chkIsArray.TabIndex = 2;
            chkIsArray.UncheckedBackColor = SystemColors.ControlLightLight;
            chkIsArray.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblShape
            // 
            lblShape.BackColor = Color.FromArgb(64, 128, 192);
            lblShape.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblShape.ForeColor = Color.White;
            lblShape.Location = new Point(0, 0);
            lblShape.Name = "lblShape";
            lblShape.Size = new Size(128, 80);
            lblShape.TabIndex = 103;
            lblShape.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            lblAbout.AutoEllipsis = true;
            lblAbout.BackColor = Color.FromArgb(32, 96, 160);
            lblAbout.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblAbout.ForeColor = Color.White;
            lblAbout.Location = new Point(128, 0);
            lblAbout.Name = "lblAbout";
            lblAbout.Padding = new Padding(0, 4, 0, 4);
            lblAbout.Size = new Size(352, 80);
            lblAbout.TabIndex = 104;
            lblAbout.Text = "About Text";
            lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            lblPad.AutoEllipsis = true;
            lblPad.BackColor = Color.FromArgb(64, 128, 192);
            lblPad.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblPad.ForeColor = Color.White;
            lblPad.Location = new Point(480, 0);
            lblPad.Name = "lblPad";
            lblPad.Size = new Size(20, 80);
            lblPad.TabIndex = 105;
            lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // optString
            // 
            optString.Checked = false;
            optString.CheckedBackColor = SystemColors.Highlight;
            optString.CheckedBorderColor = SystemColors.ControlDark;
            optString.CheckmarkColor = SystemColors.HighlightText;
            optString.Icon = CustomOption.DisplayIcon.Circle;
            optString.Location = new Point(12, 268);
            optString.Mode = CustomOption.ClickMode.Radio;
            optString.Name = "optString";
            optString.Padding = new Padding(4);
            optString.ShowCheckMark = true;
            optString.Size = new Size(160, 32);
            optString.TabIndex = 117;
            optString.UncheckedBackColor = SystemColors.ControlLightLight;
            optString.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optBoolean
            // 
            optBoolean.Checked = false;
            optBoolean.CheckedBackColor = SystemColors.Highlight;
            optBoolean.CheckedBorderColor = SystemColors.ControlDark;
            optBoolean.CheckmarkColor = SystemColors.HighlightText;
            optBoolean.Icon = CustomOption.DisplayIcon.Circle;
            optBoolean.Location = new Point(12, 300);
            optBoolean.Mode = CustomOption.ClickMode.Radio;
            optBoolean.Name = "optBoolean";
            optBoolean.Padding = new Padding(4);
            optBoolean.ShowCheckMark = true;
            optBoolean.Size = new Size(160, 32);
            optBoolean.TabIndex = 116;
            optBoolean.UncheckedBackColor = SystemColors.ControlLightLight;
            optBoolean.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optReal
            // 
            optReal.Checked = false;
            optReal.CheckedBackColor = SystemColors.Highlight;
            optReal.CheckedBorderColor = SystemColors.ControlDark;
            optReal.CheckmarkColor = SystemColors.HighlightText;
            optReal.Icon = CustomOption.DisplayIcon.Circle;
            optReal.Location = new Point(12, 236);
            optReal.Mode = CustomOption.ClickMode.Radio;
            optReal.Name = "optReal";
            optReal.Padding = new Padding(4);
            optReal.ShowCheckMark = true;
            optReal.Size = new Size(160, 32);
            optReal.TabIndex = 115;
            optReal.UncheckedBackColor = SystemColors.ControlLightLight;
            optReal.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optInteger
            // 
            optInteger.Checked = false;
            optInteger.CheckedBackColor = SystemColors.Highlight;
            optInteger.CheckedBorderColor = SystemColors.ControlDark;
            optInteger.CheckmarkColor = SystemColors.HighlightText;
            optInteger.Icon = CustomOption.DisplayIcon.Circle;
            optInteger.Location = new Point(12, 204);
            optInteger.Mode = CustomOption.ClickMode.Radio;
            optInteger.Name = "optInteger";
            optInteger.Padding = new Padding(4);
            optInteger.ShowCheckMark = true;
            optInteger.Size = new Size(160, 32);
            optInteger.TabIndex = 114;
            optInteger.UncheckedBackColor = SystemColors.ControlLightLight;
            optInteger.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // EditParameter
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(497, 387);
            Controls.Add(optString);
            Controls.Add(optBoolean);
            Controls.Add(optReal);
            Controls.Add(optInteger);
            Controls.Add(lblPad);
            Controls.Add(lblAbout);
            Controls.Add(lblShape);
            Controls.Add(lblType);
            Controls.Add(chkIsArray);
            Controls.Add(lblName);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditParameter";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Parameter Properties";
            Load += new EventHandler(EditParameter_Load);
            KeyDown += new KeyEventHandler(EditParameter_KeyDown);
            ResumeLayout(false);
        }
    }
}
