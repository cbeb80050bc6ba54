using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditProgramAttributes
    {
        private IContainer components = null;
        private Label lblName;
        private CustomTextBox txtName;
        private Label lblAuthors;
        private CustomTextBox txtAuthors;
        private Label lblDescription;
        private CustomTextBox txtDescription;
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
            var resources = new ComponentResourceManager(typeof(EditProgramAttributes));
            this.lblName = new Label();
            this.txtName = new CustomTextBox();
            this.lblAuthors = new Label();
            this.txtAuthors = new CustomTextBox();
            this.lblDescription = new Label();
            this.txtDescription = new CustomTextBox();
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
            this.lblName.Size = new Size(512, 32);
            this.lblName.TabIndex = 80;
            this.lblName.Text = "Program name:";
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
            this.txtName.Size = new Size(512, 26);
            this.txtName.TabIndex = 0;
            // 
            // lblAuthors
            // 
            this.lblAuthors.AutoEllipsis = true;
            this.lblAuthors.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAuthors.Location = new Point(16, 164);
            this.lblAuthors.Name = "lblAuthors";
            this.lblAuthors.Size = new Size(512, 32);
            this.lblAuthors.TabIndex = 81;
            this.lblAuthors.Text = "Authors:";
            this.lblAuthors.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtAuthors
            // 
            this.txtAuthors.BackColor = SystemColors.Window;
            this.txtAuthors.BorderColor = SystemColors.ControlDark;
            this.txtAuthors.ForeColor = SystemColors.WindowText;
            this.txtAuthors.Location = new Point(16, 200);
            this.txtAuthors.Multiline = false;
            this.txtAuthors.Name = "txtAuthors";
            this.txtAuthors.Padding = new Padding(4);
            this.txtAuthors.Size = new Size(512, 26);
            this.txtAuthors.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDescription.Location = new Point(16, 236);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(512, 32);
            this.lblDescription.TabIndex = 82;
            this.lblDescription.Text = "About the program:";
            this.lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = SystemColors.Window;
            this.txtDescription.BorderColor = SystemColors.ControlDark;
            this.txtDescription.ForeColor = SystemColors.WindowText;
            this.txtDescription.Location = new Point(16, 272);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Padding = new Padding(4);
            this.txtDescription.Size = new Size(512, 100);
            this.txtDescription.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(432, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(328, 388);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 32);
            this.btnOK.TabIndex = 3;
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
            // EditProgramAttributes
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(544, 434);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblAuthors);
            this.Controls.Add(this.txtAuthors);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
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
            this.Name = "EditProgramAttributes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Program Attributes";
            this.KeyDown += new KeyEventHandler(this.EditProgramAttributes_KeyDown);
            ResumeLayout(false);
        }
    }
}
