/*
 * Provides the modal dialog that edits a breakpoint: whether it always breaks, and the condition
 * expression used otherwise. SetupInput loads the shape's expression and mode into the text box
 * and the two options, Display blocks in ShowDialog and returns the same shape, and OK writes the
 * edited values back and sets Changed. Typing in the condition box keeps the options in step with
 * it, so a blank condition selects always-break and any other text selects the conditional option.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.Stm;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    internal class EditBreakpoint : Form, IDialog
    {


        private bool changed;
        private Breakpoint shape;

        private IContainer components;
        private Label lblPad;
        private Label lblAbout;
        private Label lblShape;
        private Button btnCancel;
        private Button btnOK;
        private CustomTextBox txtConditional;
        private CustomOption optAlways;
        private CustomOption optConditional;

        public EditBreakpoint()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Breakpoint Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);

            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);

            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            // translate
            Text = Main.Translation.Get("Edit Breakpoint", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Breakpoint", "About");
            optAlways.Text = Main.Translation.Get("Edit Breakpoint", "Always Break");
            optConditional.Text = Main.Translation.Get("Edit Breakpoint", "Expression Label");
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

        /// <summary>
        /// Returns the shape given to SetupInput, or null if that input was not a Breakpoint.
        /// </summary>
        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            return shape;
        }

        public void SetupInput(object input)
        {
            shape = input as Breakpoint;
            if (shape != null)
            {
                // Assigning the text can raise TextChanged, which picks an option from the text
                // alone, so the AlwaysBreak check below must follow it for the stored mode to win.
                // For example, expression "x > 5" with AlwaysBreak true ends with optAlways
                // checked.
                txtConditional.Text = shape.ExpressionText;
                if (shape.AlwaysBreak)
                {
                    optAlways.Checked = true;
                }
                else
                {
                    optConditional.Checked = true;
                }
                changed = false;
            }
        }

        public void ForceClose()
        {
            Close();
        }

        private void Breakpoint_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // AlwaysBreak is taken from optAlways alone, so with neither option checked the
            // breakpoint is saved as conditional.
            changed = shape.ExpressionText != txtConditional.Text ||
                shape.AlwaysBreak != optAlways.Checked;
            shape.ExpressionText = txtConditional.Text;
            shape.AlwaysBreak = optAlways.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void txtConditional_TextChanged(object sender, EventArgs e)
        {
            // Trim makes whitespace-only text, such as "   ", count as empty and select
            // always-break.
            if (txtConditional.Text.Trim() == "")
            {
                optAlways.Checked = true;
            }
            else
            {
                optConditional.Checked = true;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditBreakpoint));
            lblPad = new Label();
            lblAbout = new Label();
            lblShape = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            optConditional = new CustomOption();
            optAlways = new CustomOption();
            txtConditional = new CustomTextBox();
            SuspendLayout();
            // 
            // lblPad
            // 
            lblPad.AutoEllipsis = true;
            lblPad.BackColor = Color.FromArgb(64, 128, 192);
            lblPad.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPad.Location = new Point(480, 0);
            lblPad.Name = "lblPad";
            lblPad.Size = new Size(16, 80);
            lblPad.TabIndex = 52;
            lblPad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            lblAbout.AutoEllipsis = true;
            lblAbout.BackColor = Color.FromArgb(32, 96, 160);
            lblAbout.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAbout.ForeColor = Color.White;
            lblAbout.Location = new Point(160, 0);
            lblAbout.Name = "lblAbout";
            lblAbout.Padding = new Padding(0, 4, 0, 4);
            lblAbout.Size = new Size(324, 80);
            lblAbout.TabIndex = 51;
            lblAbout.Text = "About Text";
            lblAbout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShape
            // 
            lblShape.BackColor = Color.FromArgb(64, 128, 192);
            lblShape.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblShape.ForeColor = Color.White;
            lblShape.Location = new Point(0, 0);
            lblShape.Name = "lblShape";
            lblShape.Size = new Size(160, 80);
            lblShape.TabIndex = 50;
            lblShape.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(380, 264);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(96, 32);
            btnCancel.TabIndex = 48;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(276, 264);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(96, 32);
            btnOK.TabIndex = 47;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // optConditional
            // 
            optConditional.Checked = false;
            optConditional.CheckedBackColor = SystemColors.Highlight;
            optConditional.CheckedBorderColor = SystemColors.ControlDark;
            optConditional.CheckmarkColor = SystemColors.HighlightText;
            optConditional.Icon = CustomOption.DisplayIcon.Circle;
            optConditional.Location = new Point(16, 136);
            optConditional.Mode = CustomOption.ClickMode.Radio;
            optConditional.Name = "optConditional";
            optConditional.Padding = new Padding(0, 4, 0, 4);
            optConditional.ShowCheckMark = true;
            optConditional.Size = new Size(464, 32);
            optConditional.TabIndex = 55;
            optConditional.UncheckedBackColor = SystemColors.ControlLightLight;
            optConditional.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // optAlways
            // 
            optAlways.Checked = false;
            optAlways.CheckedBackColor = SystemColors.Highlight;
            optAlways.CheckedBorderColor = SystemColors.ControlDark;
            optAlways.CheckmarkColor = SystemColors.HighlightText;
            optAlways.Icon = CustomOption.DisplayIcon.Circle;
            optAlways.Location = new Point(16, 96);
            optAlways.Mode = CustomOption.ClickMode.Radio;
            optAlways.Name = "optAlways";
            optAlways.Padding = new Padding(0, 4, 0, 4);
            optAlways.ShowCheckMark = true;
            optAlways.Size = new Size(464, 32);
            optAlways.TabIndex = 54;
            optAlways.UncheckedBackColor = SystemColors.ControlLightLight;
            optAlways.UncheckedBorderColor = SystemColors.ControlDark;
            // 
            // txtConditional
            // 
            txtConditional.BackColor = SystemColors.Window;
            txtConditional.BorderColor = SystemColors.ControlDark;
            txtConditional.ForeColor = SystemColors.WindowText;
            txtConditional.Location = new Point(16, 180);
            txtConditional.Multiline = true;
            txtConditional.Name = "txtConditional";
            txtConditional.Padding = new Padding(4);
            txtConditional.Size = new Size(460, 68);
            txtConditional.TabIndex = 46;
            txtConditional.TextChanged += new EventHandler(txtConditional_TextChanged);
            // 
            // EditBreakpoint
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(494, 313);
            Controls.Add(optConditional);
            Controls.Add(optAlways);
            Controls.Add(lblPad);
            Controls.Add(lblAbout);
            Controls.Add(lblShape);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtConditional);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditBreakpoint";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit Breakpoint";
            Load += new EventHandler(Breakpoint_Load);
            ResumeLayout(false);
        }
    }
}
