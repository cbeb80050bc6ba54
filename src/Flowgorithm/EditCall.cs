/*
 * Provides the modal dialog that edits the call text of a call shape. SetupInput copies the
 * shape's text into the single box and clears the changed flag, and Display blocks in ShowDialog
 * and returns the same shape. OK stores the box's text back into the shape, while Cancel leaves it
 * as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.Stm;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    internal class EditCall : Form, IDialog
    {

        private bool changed;
        private Call shape;

        private IContainer components;
        private Label lblFunction;
        private Button btnCancel;
        private Button btnOK;
        private CustomTextBox txtCall;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;

        public EditCall()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Call Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);

            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);

            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            // translate
            Text = Main.Translation.Get("Edit Call", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Call", "About");
            lblFunction.Text = Main.Translation.Get("Edit Call", "Function Label");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed
        {
            get => changed;
        }

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            return shape;
        }

        /// <summary>
        /// Input that is not a Call leaves shape null and the box and flag untouched.
        /// </summary>
        public void SetupInput(object input)
        {
            shape = input as Call;
            if (shape != null)
            {
                txtCall.Text = shape.CallText;
                changed = false;
            }
        }

        public void ForceClose()
        {
            Close();
        }

        private void EditCall_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Ordinal comparison made before the write-back, so "f()" edited to "f( )" counts as a
            // change while retyping identical text does not.
            changed = shape.CallText != txtCall.Text;
            shape.CallText = txtCall.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out controls at fixed pixel positions with AutoScaleMode None, so WinForms applies
        /// no automatic scaling. The text box comes first in tab order (30), ahead of OK (31) and
        /// Cancel (32).
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditCall));
            lblFunction = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            lblShape = new Label();
            lblAbout = new Label();
            lblPad = new Label();
            txtCall = new CustomTextBox();
            SuspendLayout();
            // 
            // lblFunction
            // 
            lblFunction.AutoEllipsis = true;
            lblFunction.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFunction.Location = new Point(16, 92);
            lblFunction.Name = "lblFunction";
            lblFunction.Size = new Size(436, 36);
            lblFunction.TabIndex = 33;
            lblFunction.Text = "Enter a function name.";
            lblFunction.TextAlign = ContentAlignment.MiddleLeft;
            lblFunction.UseMnemonic = false;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(356, 232);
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
            btnOK.Location = new Point(252, 232);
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
            lblAbout.Size = new Size(324, 80);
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
            lblPad.Location = new Point(452, 0);
            lblPad.Name = "lblPad";
            lblPad.Size = new Size(16, 80);
            lblPad.TabIndex = 46;
            lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCall
            // 
            txtCall.BackColor = SystemColors.Window;
            txtCall.BorderColor = SystemColors.ControlDark;
            txtCall.ForeColor = SystemColors.WindowText;
            txtCall.Location = new Point(16, 132);
            txtCall.Multiline = true;
            txtCall.Name = "txtCall";
            txtCall.Padding = new Padding(4);
            txtCall.Size = new Size(436, 84);
            txtCall.TabIndex = 30;
            // 
            // EditCall
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(468, 280);
            Controls.Add(lblPad);
            Controls.Add(lblAbout);
            Controls.Add(lblShape);
            Controls.Add(lblFunction);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtCall);
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditCall";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Call Properties";
            Load += new EventHandler(EditCall_Load);
            ResumeLayout(false);
        }
    }
}
