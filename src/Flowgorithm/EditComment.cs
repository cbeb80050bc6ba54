// Modal editor for a Comment shape's text, opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditComment : Form, IDialog
    {
        bool changed = false;
        Stm.Comment shape = null;

        public EditComment()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Comment Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Comment", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Comment", "About");
            lblComment.Text = Main.Translation.Get("Edit Comment", "Comment Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Comment shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Comment input fills the text box. Any other input leaves shape null.
            shape = input as Stm.Comment;
            if (shape != null)
            {
                txtComment.Text = shape.Text;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Compared before the assignment, which would otherwise make both texts equal.
            changed = shape.Text != txtComment.Text;
            shape.Text = txtComment.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing back to the shape.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
