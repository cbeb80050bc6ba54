using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class MenuUndo
    {
        private IContainer components = null;
        private Button btnUndo;
        private Button btnRedo;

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
            this.btnUndo = new Button();
            this.btnRedo = new Button();
            SuspendLayout();
            // 
            // btnUndo
            // 
            this.btnUndo.BackColor = Color.Transparent;
            this.btnUndo.FlatAppearance.BorderSize = 0;
            this.btnUndo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnUndo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnUndo.FlatStyle = FlatStyle.Flat;
            this.btnUndo.Font = new Font("Arial", 9F);
            this.btnUndo.Location = new Point(4, 4);
            this.btnUndo.Margin = new Padding(0);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Padding = new Padding(8, 0, 8, 0);
            this.btnUndo.Size = new Size(160, 36);
            this.btnUndo.TabIndex = 0;
            this.btnUndo.TabStop = false;
            this.btnUndo.Text = "Undo";
            this.btnUndo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnUndo.UseVisualStyleBackColor = false;
            this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
            this.btnUndo.MouseEnter += new EventHandler(this.button_MouseEnter);
            this.btnUndo.MouseLeave += new EventHandler(this.button_MouseLeave);
            // 
            // btnRedo
            // 
            this.btnRedo.BackColor = Color.Transparent;
            this.btnRedo.FlatAppearance.BorderSize = 0;
            this.btnRedo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRedo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRedo.FlatStyle = FlatStyle.Flat;
            this.btnRedo.Font = new Font("Arial", 9F);
            this.btnRedo.Location = new Point(4, 40);
            this.btnRedo.Margin = new Padding(0);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Padding = new Padding(8, 0, 8, 0);
            this.btnRedo.Size = new Size(160, 36);
            this.btnRedo.TabIndex = 1;
            this.btnRedo.TabStop = false;
            this.btnRedo.Text = "Redo";
            this.btnRedo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRedo.UseVisualStyleBackColor = false;
            this.btnRedo.Click += new EventHandler(this.btnRedo_Click);
            this.btnRedo.MouseEnter += new EventHandler(this.button_MouseEnter);
            this.btnRedo.MouseLeave += new EventHandler(this.button_MouseLeave);
            // 
            // MenuUndo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(168, 80);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnRedo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuUndo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Deactivate += new EventHandler(this.popup_Deactivate);
            ResumeLayout(false);
        }
    }
}
