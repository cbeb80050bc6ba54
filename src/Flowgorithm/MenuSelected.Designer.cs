using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class MenuSelected
    {
        private IContainer components = null;
        private Button btnCut;
        private Button btnCopy;
        private Button btnDelete;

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
            this.btnCut = new Button();
            this.btnCopy = new Button();
            this.btnDelete = new Button();
            SuspendLayout();
            // 
            // btnCut
            // 
            this.btnCut.BackColor = Color.Transparent;
            this.btnCut.FlatAppearance.BorderSize = 0;
            this.btnCut.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCut.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCut.FlatStyle = FlatStyle.Flat;
            this.btnCut.Font = new Font("Arial", 9F);
            this.btnCut.Location = new Point(4, 4);
            this.btnCut.Margin = new Padding(0);
            this.btnCut.Name = "btnCut";
            this.btnCut.Padding = new Padding(8, 0, 8, 0);
            this.btnCut.Size = new Size(160, 36);
            this.btnCut.TabIndex = 0;
            this.btnCut.TabStop = false;
            this.btnCut.Text = "Cut";
            this.btnCut.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCut.UseVisualStyleBackColor = false;
            this.btnCut.Click += new EventHandler(this.btnCut_Click);
            this.btnCut.MouseEnter += new EventHandler(this.button_MouseEnter);
            this.btnCut.MouseLeave += new EventHandler(this.button_MouseLeave);
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = Color.Transparent;
            this.btnCopy.FlatAppearance.BorderSize = 0;
            this.btnCopy.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCopy.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCopy.FlatStyle = FlatStyle.Flat;
            this.btnCopy.Font = new Font("Arial", 9F);
            this.btnCopy.Location = new Point(4, 40);
            this.btnCopy.Margin = new Padding(0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Padding = new Padding(8, 0, 8, 0);
            this.btnCopy.Size = new Size(160, 36);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.TabStop = false;
            this.btnCopy.Text = "Copy";
            this.btnCopy.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            this.btnCopy.MouseEnter += new EventHandler(this.button_MouseEnter);
            this.btnCopy.MouseLeave += new EventHandler(this.button_MouseLeave);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Arial", 9F);
            this.btnDelete.Location = new Point(4, 76);
            this.btnDelete.Margin = new Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new Padding(8, 0, 8, 0);
            this.btnDelete.Size = new Size(160, 36);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnDelete.MouseEnter += new EventHandler(this.button_MouseEnter);
            this.btnDelete.MouseLeave += new EventHandler(this.button_MouseLeave);
            // 
            // MenuSelected
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(168, 116);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDelete);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuSelected";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Deactivate += new EventHandler(this.popup_Deactivate);
            ResumeLayout(false);
        }
    }
}
