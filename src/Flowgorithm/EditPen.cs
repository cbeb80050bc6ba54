// Modal editor for a Pen shape: one of the ten turtle palette colours. Opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditPen : Form, IDialog
    {
        bool changed = false;
        Stm.Pen shape = null;

        // Index i of each array is palette colour number i (Stm.Pen.PaletteColor: 0 black ... 9
        // brown). The names are also the translation keys, and PaletteColor reads them in any
        // letter case.
        private static readonly string[] colorNames = { "Black", "Gray", "Red", "Orange", "Yellow", "Green", "Teal", "Blue", "Violet", "Brown" };

        // The light turtle palette, so each swatch shows the colour the turtle draws with.
        private static readonly Color[] palette =
        {
            Color.FromArgb(16, 16, 16),
            Color.FromArgb(128, 128, 128),
            Color.FromArgb(224, 32, 48),
            Color.FromArgb(240, 112, 32),
            Color.FromArgb(240, 192, 32),
            Color.FromArgb(48, 192, 128),
            Color.FromArgb(48, 192, 224),
            Color.FromArgb(32, 128, 224),
            Color.FromArgb(160, 96, 192),
            Color.FromArgb(192, 108, 64)
        };

        private CustomOption[] options;

        public EditPen()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            options = new CustomOption[] { optBlack, optGray, optRed, optOrange, optYellow, optGreen, optTeal, optBlue, optViolet, optBrown };
            Label[] swatches = { lblBlack, lblGray, lblRed, lblOrange, lblYellow, lblGreen, lblTeal, lblBlue, lblViolet, lblBrown };

            lblShape.Image = FormsApp.ShapeImages["Pen Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Pen", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Pen", "About");
            lblColor.Text = Main.Translation.Get("Edit Pen", "Color Label");
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Text = Main.Translation.Get("Edit Pen", colorNames[i]);
                // Set after SetColors, which would otherwise paint the swatches in the window
                // colours.
                swatches[i].BackColor = palette[i];
            }

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Pen shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Pen input sets the options. Any other input leaves shape null.
            shape = input as Stm.Pen;
            if (shape != null)
            {
                // The options are radio buttons, so checking one clears the others. A number
                // outside the palette shows as black, as PaletteColor names it.
                int number = shape.Ink.Number;
                if (number < 0 || number >= options.Length)
                    number = 0;
                options[number].Checked = true;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        /// <summary>
        /// The number of the checked colour; black when none is checked.
        /// </summary>
        private int selectedNumber()
        {
            for (int i = 0; i < options.Length; i++)
            {
                if (options[i].Checked)
                    return i;
            }
            return 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int number = selectedNumber();

            // Compared before the shape is written.
            changed = shape.Ink.Number != number;
            shape.Ink = new Stm.Pen.PaletteColor(colorNames[number]);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
