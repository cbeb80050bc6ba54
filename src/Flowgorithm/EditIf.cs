// Modal editor for an If shape's conditional expression, opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditIf : Form, IDialog
    {
        bool changed = false;
        Stm.IfBranch shape = null;

        public EditIf()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["If Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit If", "Title");
            lblAbout.Text = Main.Translation.Get("Edit If", "About");
            lblExpression.Text = Main.Translation.Get("Edit If", "Expression Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same If shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only an IfBranch input fills the text box. Any other input leaves shape null.
            shape = input as Stm.IfBranch;
            if (shape != null)
            {
                txtConditional.Text = shape.ExpressionText;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Compared before the assignment, which would otherwise make both texts equal.
            changed = shape.ExpressionText != txtConditional.Text;
            shape.ExpressionText = txtConditional.Text;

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
