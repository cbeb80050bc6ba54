/*
 * Provides the modal dialog that edits an assignment shape's variable and expression text. A
 * caller hands the shape to SetupInput, which copies its two strings into the text boxes and
 * clears the changed flag. The caller then calls Display, which blocks in ShowDialog and returns
 * the same shape object. OK writes both boxes back into that shape and records whether either
 * string differed, while Cancel closes without touching it, so Changed read after Display reports
 * only edits confirmed with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.Stm;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    internal class EditAssign : Form, IDialog
    {
        private bool changed;
        private Assign shape;

        private IContainer components;
        private Label lblExpression;
        private Button btnCancel;
        private Button btnOK;
        private CustomTextBox txtExpression;
        private Label lblVariable;
        private CustomTextBox txtVariable;
        private Label label2;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;

        /// <summary>
        /// Fonts, colours and header images are applied after InitializeComponent because they act
        /// on the controls it creates; the translated strings then replace the designer's
        /// placeholder texts.
        /// </summary>
        public EditAssign()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Assign Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);

            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);

            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            // translate
            Text = Main.Translation.Get("Edit Assignment", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Assignment", "About");
            lblVariable.Text = Main.Translation.Get("Edit Assignment", "Variable Label");
            lblExpression.Text = Main.Translation.Get("Edit Assignment", "Expression Label");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed
        {
            get => changed;
        }

        /// <summary>
        /// Returns the shape passed to SetupInput: edited in place on OK, untouched on Cancel, or
        /// null if SetupInput got something other than an Assign. A caller that is not a Form gives
        /// ShowDialog a null owner.
        /// </summary>
        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            return shape;
        }

        public void SetupInput(object input)
        {
            shape = input as Assign;
            if (shape != null)
            {
                txtVariable.Text = shape.VariableText;
                txtExpression.Text = shape.ExpressionText;
                changed = false;
            }
        }

        public void ForceClose()
        {
            Close();
        }

        private void txtVariable_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Ordinal string comparison, so even a whitespace-only edit such as "x" to "x " counts
            // as a change; it must run before the two assignments below or it would always be
            // false.
            changed = shape.VariableText != txtVariable.Text ||
                shape.ExpressionText != txtExpression.Text;
            shape.VariableText = txtVariable.Text;
            shape.ExpressionText = txtExpression.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EditAssign_Load(object sender, EventArgs e)
        {

        }

        private void EditAssign_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtVariable.Focused && e.KeyCode == Keys.Return)
            {
                // hide ding because enter is caught
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditAssign));
            lblExpression = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            txtExpression = new CustomTextBox();
            lblVariable = new Label();
            txtVariable = new CustomTextBox();
            label2 = new Label();
            lblShape = new Label();
            lblAbout = new Label();
            lblPad = new Label();
            SuspendLayout();
            // 
            // lblExpression
            // 
            lblExpression.AutoEllipsis = true;
            lblExpression.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblExpression.Location = new Point(212, 96);
            lblExpression.Name = "lblExpression";
            lblExpression.Size = new Size(288, 32);
            lblExpression.TabIndex = 7;
            lblExpression.Text = "Expression:";
            lblExpression.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(444, 280);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 32);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(340, 280);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(96, 32);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // txtExpression
            // 
            txtExpression.BackColor = SystemColors.Window;
            txtExpression.BorderColor = SystemColors.ControlDark;
            txtExpression.ForeColor = SystemColors.WindowText;
            txtExpression.Location = new Point(212, 132);
            txtExpression.Multiline = true;
            txtExpression.Name = "txtExpression";
            txtExpression.Padding = new Padding(4);
            txtExpression.Size = new Size(332, 132);
            txtExpression.TabIndex = 4;
            // 
            // lblVariable
            // 
            lblVariable.AutoEllipsis = true;
            lblVariable.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVariable.Location = new Point(16, 96);
            lblVariable.Name = "lblVariable";
            lblVariable.Size = new Size(160, 32);
            lblVariable.TabIndex = 8;
            lblVariable.Text = "Variable:";
            lblVariable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVariable
            // 
            txtVariable.BackColor = SystemColors.Window;
            txtVariable.BorderColor = SystemColors.ControlDark;
            txtVariable.ForeColor = SystemColors.WindowText;
            txtVariable.Location = new Point(16, 132);
            txtVariable.Multiline = false;
            txtVariable.Name = "txtVariable";
            txtVariable.Padding = new Padding(4);
            txtVariable.Size = new Size(160, 26);
            txtVariable.TabIndex = 0;
            txtVariable.TextChanged += new EventHandler(txtVariable_TextChanged);
            // 
            // label2
            // 
            label2.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(180, 132);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(28, 32);
            label2.TabIndex = 10;
            label2.Text = "=";
            label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblShape
            // 
            lblShape.BackColor = Color.FromArgb(64, 128, 192);
            lblShape.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblShape.ForeColor = Color.White;
            lblShape.Location = new Point(0, 0);
            lblShape.Name = "lblShape";
            lblShape.Size = new Size(128, 80);
            lblShape.TabIndex = 37;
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
            lblAbout.Size = new Size(416, 80);
            lblAbout.TabIndex = 38;
            lblAbout.Text = "About Text";
            lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            lblPad.AutoEllipsis = true;
            lblPad.BackColor = Color.FromArgb(64, 128, 192);
            lblPad.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPad.ForeColor = Color.White;
            lblPad.Location = new Point(544, 0);
            lblPad.Name = "lblPad";
            lblPad.Size = new Size(20, 80);
            lblPad.TabIndex = 46;
            lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // EditAssign
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new Size(559, 325);
            Controls.Add(lblPad);
            Controls.Add(lblAbout);
            Controls.Add(lblShape);
            Controls.Add(label2);
            Controls.Add(txtVariable);
            Controls.Add(lblVariable);
            Controls.Add(lblExpression);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtExpression);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditAssign";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Assignment Properties";
            Load += new EventHandler(EditAssign_Load);
            ResumeLayout(false);
        }
    }
}
