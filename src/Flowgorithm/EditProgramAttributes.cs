// The program attributes dialog (Program > Program Attributes): the program's name, authors and
// description. The caller sets Program, shows the dialog and reads Changed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class EditProgramAttributes : Form
    {
        private bool changed = false;
        private Stm.Program program = null;

        public EditProgramAttributes()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            // No shape stands for the whole program, so the header carries no image.
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Program Attributes", "Title");
            lblAbout.Text = Main.Translation.Get("Program Attributes", "About");
            lblName.Text = Main.Translation.Get("Program Attributes", "Name Label");
            lblAuthors.Text = Main.Translation.Get("Program Attributes", "Authors Label");
            lblDescription.Text = Main.Translation.Get("Program Attributes", "Description Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        /// <summary>
        /// The program to edit. Setting it fills the boxes and starts the dialog unchanged.
        /// </summary>
        public Stm.Program Program
        {
            get => program;
            set
            {
                program = value;
                if (program != null)
                {
                    txtName.Text = program.ProgramName ?? "";
                    txtAuthors.Text = program.Authors ?? "";
                    txtDescription.Text = program.About ?? "";
                    changed = false;
                }
            }
        }

        /// <summary>
        /// True when OK altered the name, the authors or the description.
        /// </summary>
        public bool Changed => changed;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Compared before the program is written, or the values would always match.
            changed = (program.ProgramName ?? "") != txtName.Text ||
                (program.Authors ?? "") != txtAuthors.Text ||
                (program.About ?? "") != txtDescription.Text;
            if (changed)
            {
                program.ProgramName = txtName.Text;
                program.Authors = txtAuthors.Text;
                program.About = txtDescription.Text;
                // The attributes are saved with the program, so an edit makes it unsaved.
                program.MarkChanged();
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EditProgramAttributes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed in the single-line boxes only; the description box is multiline
            // and takes Enter as a line break.
            if ((txtName.Focused || txtAuthors.Focused) && e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
