// Modal editor for a Close shape: whether it closes the file open for reading or the one open
// for writing. Opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditClose : Form, IDialog
    {
        bool changed = false;
        Stm.Close shape = null;

        public EditClose()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Close Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Close", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Close", "About");
            lblMode.Text = Main.Translation.Get("Edit Close", "Mode Label");
            optRead.Text = Main.Translation.Get("Edit Close", "Read Mode");
            optWrite.Text = Main.Translation.Get("Edit Close", "Write Mode");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Close shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Close input sets the options. Any other input leaves shape null.
            shape = input as Stm.Close;
            if (shape != null)
            {
                // The options are radio buttons, so checking one clears the other.
                if (shape.Mode == Exp.Stream.AccessMode.Write)
                    optWrite.Checked = true;
                else
                    optRead.Checked = true;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            Exp.Stream.AccessMode mode = optWrite.Checked ? Exp.Stream.AccessMode.Write : Exp.Stream.AccessMode.Read;

            // Compared before the shape is written.
            changed = shape.Mode != mode;
            shape.Mode = mode;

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
