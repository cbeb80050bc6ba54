/*
 * A modal dialog for editing an output statement's expression text and its newline flag.
 * SetupInput must run before the dialog is shown, because OK reads and writes the statement it
 * stores. SetupInput copies the statement's values into the text box and checkbox, and Display
 * shows the form and returns that same statement object. OK writes the edited values back into it
 * and records in Changed whether either one differed, while Cancel leaves it untouched. A
 * clickable icon drawn over the text box shows the newline setting and toggles it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    class EditOutput : Form, GUI.IDialog
    {
        private bool changed;
        private Stm.Output shape;

        private IContainer components;
        private Label lblExpression;
        private Button btnCancel;
        private Button btnOK;
        private CustomTextBox txtExpression;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;
        private CustomOption chkNewline;
        private Label lblIcon;

        public EditOutput()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            // The icon sits inside the text box, so matching its background lets it blend into the
            // box.
            lblIcon.BackColor = txtExpression.BackColor;

            lblShape.Image = FormsApp.ShapeImages["Output Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            Text = Main.Translation.Get("Edit Output", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Output", "About");
            lblExpression.Text = Main.Translation.Get("Edit Output", "Expression Label");
            chkNewline.Text = Main.Translation.Get("Edit Output", "Newline Label");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");

        }

        public bool Changed
        {
            get
            {
                return changed;
            }
        }

        public object Display(GUI.IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The stored statement is returned whether OK or Cancel closed the dialog, so only
            // Changed shows whether it was edited.
            return shape;
        }

        public void SetupInput(object source)
        {
            shape = source as Stm.Output;
            if (shape != null)
            {
                txtExpression.Text = shape.ExpressionText;
                chkNewline.Checked = shape.Newline;
                // Resetting here makes Changed reflect only edits made after this setup.
                changed = false;
            }
        }

        public void ForceClose()
        {
            Close();
        }

        private void EditOutput_Load(object sender, EventArgs e)
        {
            int vert = SystemInformation.VerticalScrollBarWidth;
            int left;

            
                // Pins the icon 8 px in from the box's right edge and 4 px up from its bottom. In
                // left-to-right layout it also clears the scrollbar. With the designer sizes and a
                // 17 px scrollbar: left = 528 - 28 - 8 - 17 = 475, top = 252 - 28 - 4 = 220.
                if (Main.IsTextRightToLeft)
                    left = txtExpression.Right - lblIcon.Width - 8;
                else
                    left = txtExpression.Right - lblIcon.Width - 8 - vert;
                lblIcon.Location = new Point(left, txtExpression.Bottom - lblIcon.Height - 4);
                // Keeps the icon painted above the text box it overlaps.
                lblIcon.BringToFront();
            
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // The comparison runs before the assignments, so pressing OK without edits leaves
            // Changed false.
            changed = (shape.ExpressionText != txtExpression.Text) || (shape.Newline != chkNewline.Checked);
            shape.ExpressionText = txtExpression.Text;
            shape.Newline = chkNewline.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void updateIcon()
        {
            // Unchecked always shows the no-newline icon. When checked, the arrow variant follows
            // the text direction.
            if (!chkNewline.Checked)
            {
                lblIcon.Image = FormsApp.Icons["toolbar no newline"];
            }
            else
            {
                if (Main.IsTextRightToLeft)
                    lblIcon.Image = FormsApp.Icons["toolbar newline right"];
                else
                    lblIcon.Image = FormsApp.Icons["toolbar newline left"];
            }
        }

        private void lblIcon_Click(object sender, EventArgs e)
        {
            // Clicking the icon acts the same as clicking the checkbox.
            chkNewline.Checked = !chkNewline.Checked;
        }

        private void chkNewline_ValueChanged(object sender, EventArgs e)
        {
            updateIcon();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditOutput));
            lblExpression = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            lblShape = new Label();
            lblAbout = new Label();
            lblPad = new Label();
            lblIcon = new Label();
            txtExpression = new CustomTextBox();
            chkNewline = new CustomOption();
            SuspendLayout();
            // 
            // lblExpression
            // 
            lblExpression.AutoEllipsis = true;
            lblExpression.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblExpression.Location = new Point(16, 92);
            lblExpression.Name = "lblExpression";
            lblExpression.Size = new Size(512, 32);
            lblExpression.TabIndex = 33;
            lblExpression.Text = "Enter an output expression below.";
            lblExpression.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(432, 296);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 32);
            btnCancel.TabIndex = 32;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(328, 296);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(96, 32);
            btnOK.TabIndex = 31;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // lblShape
            // 
            lblShape.BackColor = Color.FromArgb(64, 128, 192);
            lblShape.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblShape.ForeColor = Color.White;
            lblShape.Location = new Point(0, 0);
            lblShape.Name = "lblShape";
            lblShape.Size = new Size(128, 80);
            lblShape.TabIndex = 35;
            lblShape.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            lblAbout.AutoEllipsis = true;
            lblAbout.BackColor = Color.FromArgb(32, 96, 160);
            lblAbout.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAbout.ForeColor = Color.White;
            lblAbout.Location = new Point(128, 0);
            lblAbout.Name = "lblAbout";
            lblAbout.Padding = new Padding(0, 4, 0, 4);
            lblAbout.Size = new Size(400, 80);
            lblAbout.TabIndex = 37;
            lblAbout.Text = "About Text";
            lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            lblPad.AutoEllipsis = true;
            lblPad.BackColor = Color.FromArgb(64, 128, 192);
            lblPad.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPad.ForeColor = Color.White;
            lblPad.Location = new Point(528, 0);
            lblPad.Name = "lblPad";
            lblPad.Size = new Size(16, 80);
            lblPad.TabIndex = 46;
            lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblIcon
            // 
            lblIcon.BackColor = SystemColors.Window;
            lblIcon.Image = Properties.Resources.Placeholder;
            lblIcon.Location = new Point(460, 216);
            lblIcon.Name = "lblIcon";
            lblIcon.Size = new Size(28, 28);
            lblIcon.TabIndex = 47;
            lblIcon.Click += new EventHandler(lblIcon_Click);
            // 
            // txtExpression
            // 
            txtExpression.BackColor = SystemColors.Window;
            txtExpression.BorderColor = SystemColors.ControlDark;
            txtExpression.ForeColor = SystemColors.WindowText;
            txtExpression.Location = new Point(16, 128);
            txtExpression.Multiline = true;
            txtExpression.Name = "txtExpression";
            txtExpression.Padding = new Padding(4);
            txtExpression.Size = new Size(512, 124);
            txtExpression.TabIndex = 10;
            // 
            // chkNewline
            // 
            chkNewline.Checked = false;
            chkNewline.CheckedBackColor = SystemColors.Highlight;
            chkNewline.CheckedBorderColor = SystemColors.ControlDark;
            chkNewline.CheckmarkColor = SystemColors.HighlightText;
            chkNewline.Icon = CustomOption.DisplayIcon.Square;
            chkNewline.Location = new Point(20, 264);
            chkNewline.Mode = CustomOption.ClickMode.Checkbox;
            chkNewline.Name = "chkNewline";
            chkNewline.Padding = new Padding(4);
            chkNewline.ShowCheckMark = true;
            chkNewline.Size = new Size(256, 32);
            chkNewline.TabIndex = 20;
            chkNewline.UncheckedBackColor = SystemColors.ControlLightLight;
            chkNewline.UncheckedBorderColor = SystemColors.ControlDark;
            chkNewline.ValueChanged += new EventHandler(chkNewline_ValueChanged);
            // 
            // EditOutput
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(544, 345);
            Controls.Add(lblIcon);
            Controls.Add(lblPad);
            Controls.Add(lblAbout);
            Controls.Add(lblShape);
            Controls.Add(lblExpression);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtExpression);
            Controls.Add(chkNewline);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditOutput";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Output Properties";
            Load += new EventHandler(EditOutput_Load);
            ResumeLayout(false);
        }
    }
}
