// Modal editor for a Write shape's expression (the text written to the open file), opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditWrite : Form, IDialog
    {
        bool changed = false;
        Stm.Write shape = null;

        public EditWrite()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Write Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Write", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Write", "About");
            lblExpression.Text = Main.Translation.Get("Edit Write", "Expression Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Write shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Write input fills the text box. Any other input leaves shape null.
            shape = input as Stm.Write;
            if (shape != null)
            {
                txtExpression.Text = shape.ExpressionText;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Compared before the assignment, which would otherwise make both texts equal.
            changed = shape.ExpressionText != txtExpression.Text;
            shape.ExpressionText = txtExpression.Text;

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
