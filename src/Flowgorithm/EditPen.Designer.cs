using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditPen
    {
        private IContainer components = null;
        private Label lblColor;
        private Label lblBlack;
        private CustomOption optBlack;
        private Label lblGray;
        private CustomOption optGray;
        private Label lblRed;
        private CustomOption optRed;
        private Label lblOrange;
        private CustomOption optOrange;
        private Label lblYellow;
        private CustomOption optYellow;
        private Label lblGreen;
        private CustomOption optGreen;
        private Label lblTeal;
        private CustomOption optTeal;
        private Label lblBlue;
        private CustomOption optBlue;
        private Label lblViolet;
        private CustomOption optViolet;
        private Label lblBrown;
        private CustomOption optBrown;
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
            var resources = new ComponentResourceManager(typeof(EditPen));
            this.lblColor = new Label();
            this.lblBlack = new Label();
            this.optBlack = new CustomOption();
            this.lblGray = new Label();
            this.optGray = new CustomOption();
            this.lblRed = new Label();
            this.optRed = new CustomOption();
            this.lblOrange = new Label();
            this.optOrange = new CustomOption();
            this.lblYellow = new Label();
            this.optYellow = new CustomOption();
            this.lblGreen = new Label();
            this.optGreen = new CustomOption();
            this.lblTeal = new Label();
            this.optTeal = new CustomOption();
            this.lblBlue = new Label();
            this.optBlue = new CustomOption();
            this.lblViolet = new Label();
            this.optViolet = new CustomOption();
            this.lblBrown = new Label();
            this.optBrown = new CustomOption();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblShape = new Label();
            this.lblAbout = new Label();
            this.lblPad = new Label();
            SuspendLayout();
            // 
            // lblColor
            // 
            this.lblColor.AutoEllipsis = true;
            this.lblColor.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColor.Location = new Point(16, 92);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new Size(432, 32);
            this.lblColor.TabIndex = 80;
            this.lblColor.Text = "Choose the pen color.";
            this.lblColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBlack
            // 
            this.lblBlack.BackColor = Color.Black;
            this.lblBlack.BorderStyle = BorderStyle.FixedSingle;
            this.lblBlack.Location = new Point(16, 132);
            this.lblBlack.Name = "lblBlack";
            this.lblBlack.Size = new Size(24, 24);
            this.lblBlack.TabIndex = 60;
            // 
            // optBlack
            // 
            this.optBlack.Checked = false;
            this.optBlack.CheckedBackColor = SystemColors.Highlight;
            this.optBlack.CheckedBorderColor = SystemColors.ControlDark;
            this.optBlack.CheckmarkColor = SystemColors.HighlightText;
            this.optBlack.Icon = CustomOption.DisplayIcon.Circle;
            this.optBlack.Location = new Point(48, 128);
            this.optBlack.Mode = CustomOption.ClickMode.Radio;
            this.optBlack.Name = "optBlack";
            this.optBlack.Padding = new Padding(0, 4, 0, 4);
            this.optBlack.ShowCheckMark = true;
            this.optBlack.Size = new Size(176, 32);
            this.optBlack.TabIndex = 0;
            this.optBlack.Text = "Black";
            this.optBlack.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optBlack.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblGray
            // 
            this.lblGray.BackColor = Color.Black;
            this.lblGray.BorderStyle = BorderStyle.FixedSingle;
            this.lblGray.Location = new Point(16, 164);
            this.lblGray.Name = "lblGray";
            this.lblGray.Size = new Size(24, 24);
            this.lblGray.TabIndex = 61;
            // 
            // optGray
            // 
            this.optGray.Checked = false;
            this.optGray.CheckedBackColor = SystemColors.Highlight;
            this.optGray.CheckedBorderColor = SystemColors.ControlDark;
            this.optGray.CheckmarkColor = SystemColors.HighlightText;
            this.optGray.Icon = CustomOption.DisplayIcon.Circle;
            this.optGray.Location = new Point(48, 160);
            this.optGray.Mode = CustomOption.ClickMode.Radio;
            this.optGray.Name = "optGray";
            this.optGray.Padding = new Padding(0, 4, 0, 4);
            this.optGray.ShowCheckMark = true;
            this.optGray.Size = new Size(176, 32);
            this.optGray.TabIndex = 1;
            this.optGray.Text = "Gray";
            this.optGray.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optGray.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblRed
            // 
            this.lblRed.BackColor = Color.Black;
            this.lblRed.BorderStyle = BorderStyle.FixedSingle;
            this.lblRed.Location = new Point(16, 196);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new Size(24, 24);
            this.lblRed.TabIndex = 62;
            // 
            // optRed
            // 
            this.optRed.Checked = false;
            this.optRed.CheckedBackColor = SystemColors.Highlight;
            this.optRed.CheckedBorderColor = SystemColors.ControlDark;
            this.optRed.CheckmarkColor = SystemColors.HighlightText;
            this.optRed.Icon = CustomOption.DisplayIcon.Circle;
            this.optRed.Location = new Point(48, 192);
            this.optRed.Mode = CustomOption.ClickMode.Radio;
            this.optRed.Name = "optRed";
            this.optRed.Padding = new Padding(0, 4, 0, 4);
            this.optRed.ShowCheckMark = true;
            this.optRed.Size = new Size(176, 32);
            this.optRed.TabIndex = 2;
            this.optRed.Text = "Red";
            this.optRed.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optRed.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblOrange
            // 
            this.lblOrange.BackColor = Color.Black;
            this.lblOrange.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrange.Location = new Point(16, 228);
            this.lblOrange.Name = "lblOrange";
            this.lblOrange.Size = new Size(24, 24);
            this.lblOrange.TabIndex = 63;
            // 
            // optOrange
            // 
            this.optOrange.Checked = false;
            this.optOrange.CheckedBackColor = SystemColors.Highlight;
            this.optOrange.CheckedBorderColor = SystemColors.ControlDark;
            this.optOrange.CheckmarkColor = SystemColors.HighlightText;
            this.optOrange.Icon = CustomOption.DisplayIcon.Circle;
            this.optOrange.Location = new Point(48, 224);
            this.optOrange.Mode = CustomOption.ClickMode.Radio;
            this.optOrange.Name = "optOrange";
            this.optOrange.Padding = new Padding(0, 4, 0, 4);
            this.optOrange.ShowCheckMark = true;
            this.optOrange.Size = new Size(176, 32);
            this.optOrange.TabIndex = 3;
            this.optOrange.Text = "Orange";
            this.optOrange.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optOrange.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblYellow
            // 
            this.lblYellow.BackColor = Color.Black;
            this.lblYellow.BorderStyle = BorderStyle.FixedSingle;
            this.lblYellow.Location = new Point(16, 260);
            this.lblYellow.Name = "lblYellow";
            this.lblYellow.Size = new Size(24, 24);
            this.lblYellow.TabIndex = 64;
            // 
            // optYellow
            // 
            this.optYellow.Checked = false;
            this.optYellow.CheckedBackColor = SystemColors.Highlight;
            this.optYellow.CheckedBorderColor = SystemColors.ControlDark;
            this.optYellow.CheckmarkColor = SystemColors.HighlightText;
            this.optYellow.Icon = CustomOption.DisplayIcon.Circle;
            this.optYellow.Location = new Point(48, 256);
            this.optYellow.Mode = CustomOption.ClickMode.Radio;
            this.optYellow.Name = "optYellow";
            this.optYellow.Padding = new Padding(0, 4, 0, 4);
            this.optYellow.ShowCheckMark = true;
            this.optYellow.Size = new Size(176, 32);
            this.optYellow.TabIndex = 4;
            this.optYellow.Text = "Yellow";
            this.optYellow.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optYellow.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblGreen
            // 
            this.lblGreen.BackColor = Color.Black;
            this.lblGreen.BorderStyle = BorderStyle.FixedSingle;
            this.lblGreen.Location = new Point(240, 132);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new Size(24, 24);
            this.lblGreen.TabIndex = 65;
            // 
            // optGreen
            // 
            this.optGreen.Checked = false;
            this.optGreen.CheckedBackColor = SystemColors.Highlight;
            this.optGreen.CheckedBorderColor = SystemColors.ControlDark;
            this.optGreen.CheckmarkColor = SystemColors.HighlightText;
            this.optGreen.Icon = CustomOption.DisplayIcon.Circle;
            this.optGreen.Location = new Point(272, 128);
            this.optGreen.Mode = CustomOption.ClickMode.Radio;
            this.optGreen.Name = "optGreen";
            this.optGreen.Padding = new Padding(0, 4, 0, 4);
            this.optGreen.ShowCheckMark = true;
            this.optGreen.Size = new Size(176, 32);
            this.optGreen.TabIndex = 5;
            this.optGreen.Text = "Green";
            this.optGreen.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optGreen.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblTeal
            // 
            this.lblTeal.BackColor = Color.Black;
            this.lblTeal.BorderStyle = BorderStyle.FixedSingle;
            this.lblTeal.Location = new Point(240, 164);
            this.lblTeal.Name = "lblTeal";
            this.lblTeal.Size = new Size(24, 24);
            this.lblTeal.TabIndex = 66;
            // 
            // optTeal
            // 
            this.optTeal.Checked = false;
            this.optTeal.CheckedBackColor = SystemColors.Highlight;
            this.optTeal.CheckedBorderColor = SystemColors.ControlDark;
            this.optTeal.CheckmarkColor = SystemColors.HighlightText;
            this.optTeal.Icon = CustomOption.DisplayIcon.Circle;
            this.optTeal.Location = new Point(272, 160);
            this.optTeal.Mode = CustomOption.ClickMode.Radio;
            this.optTeal.Name = "optTeal";
            this.optTeal.Padding = new Padding(0, 4, 0, 4);
            this.optTeal.ShowCheckMark = true;
            this.optTeal.Size = new Size(176, 32);
            this.optTeal.TabIndex = 6;
            this.optTeal.Text = "Teal";
            this.optTeal.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optTeal.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblBlue
            // 
            this.lblBlue.BackColor = Color.Black;
            this.lblBlue.BorderStyle = BorderStyle.FixedSingle;
            this.lblBlue.Location = new Point(240, 196);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new Size(24, 24);
            this.lblBlue.TabIndex = 67;
            // 
            // optBlue
            // 
            this.optBlue.Checked = false;
            this.optBlue.CheckedBackColor = SystemColors.Highlight;
            this.optBlue.CheckedBorderColor = SystemColors.ControlDark;
            this.optBlue.CheckmarkColor = SystemColors.HighlightText;
            this.optBlue.Icon = CustomOption.DisplayIcon.Circle;
            this.optBlue.Location = new Point(272, 192);
            this.optBlue.Mode = CustomOption.ClickMode.Radio;
            this.optBlue.Name = "optBlue";
            this.optBlue.Padding = new Padding(0, 4, 0, 4);
            this.optBlue.ShowCheckMark = true;
            this.optBlue.Size = new Size(176, 32);
            this.optBlue.TabIndex = 7;
            this.optBlue.Text = "Blue";
            this.optBlue.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optBlue.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblViolet
            // 
            this.lblViolet.BackColor = Color.Black;
            this.lblViolet.BorderStyle = BorderStyle.FixedSingle;
            this.lblViolet.Location = new Point(240, 228);
            this.lblViolet.Name = "lblViolet";
            this.lblViolet.Size = new Size(24, 24);
            this.lblViolet.TabIndex = 68;
            // 
            // optViolet
            // 
            this.optViolet.Checked = false;
            this.optViolet.CheckedBackColor = SystemColors.Highlight;
            this.optViolet.CheckedBorderColor = SystemColors.ControlDark;
            this.optViolet.CheckmarkColor = SystemColors.HighlightText;
            this.optViolet.Icon = CustomOption.DisplayIcon.Circle;
            this.optViolet.Location = new Point(272, 224);
            this.optViolet.Mode = CustomOption.ClickMode.Radio;
            this.optViolet.Name = "optViolet";
            this.optViolet.Padding = new Padding(0, 4, 0, 4);
            this.optViolet.ShowCheckMark = true;
            this.optViolet.Size = new Size(176, 32);
            this.optViolet.TabIndex = 8;
            this.optViolet.Text = "Violet";
            this.optViolet.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optViolet.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // lblBrown
            // 
            this.lblBrown.BackColor = Color.Black;
            this.lblBrown.BorderStyle = BorderStyle.FixedSingle;
            this.lblBrown.Location = new Point(240, 260);
            this.lblBrown.Name = "lblBrown";
            this.lblBrown.Size = new Size(24, 24);
            this.lblBrown.TabIndex = 69;
            // 
            // optBrown
            // 
            this.optBrown.Checked = false;
            this.optBrown.CheckedBackColor = SystemColors.Highlight;
            this.optBrown.CheckedBorderColor = SystemColors.ControlDark;
            this.optBrown.CheckmarkColor = SystemColors.HighlightText;
            this.optBrown.Icon = CustomOption.DisplayIcon.Circle;
            this.optBrown.Location = new Point(272, 256);
            this.optBrown.Mode = CustomOption.ClickMode.Radio;
            this.optBrown.Name = "optBrown";
            this.optBrown.Padding = new Padding(0, 4, 0, 4);
            this.optBrown.ShowCheckMark = true;
            this.optBrown.Size = new Size(176, 32);
            this.optBrown.TabIndex = 9;
            this.optBrown.Text = "Brown";
            this.optBrown.UncheckedBackColor = SystemColors.ControlLightLight;
            this.optBrown.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(352, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(248, 304);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 32);
            this.btnOK.TabIndex = 20;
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
            this.lblAbout.Size = new Size(320, 80);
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
            this.lblPad.Location = new Point(448, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new Size(16, 80);
            this.lblPad.TabIndex = 92;
            this.lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // EditPen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(463, 350);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblBlack);
            this.Controls.Add(this.optBlack);
            this.Controls.Add(this.lblGray);
            this.Controls.Add(this.optGray);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.optRed);
            this.Controls.Add(this.lblOrange);
            this.Controls.Add(this.optOrange);
            this.Controls.Add(this.lblYellow);
            this.Controls.Add(this.optYellow);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.optGreen);
            this.Controls.Add(this.lblTeal);
            this.Controls.Add(this.optTeal);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.optBlue);
            this.Controls.Add(this.lblViolet);
            this.Controls.Add(this.optViolet);
            this.Controls.Add(this.lblBrown);
            this.Controls.Add(this.optBrown);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblPad);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pen Color Properties";
            ResumeLayout(false);
        }
    }
}
