/*
 * Modal dialog that edits the condition text of a Stm.DoLoop shape in place. SetupInput loads
 * ExpressionText into the multiline box, Display shows the form and returns the same shape, and OK
 * writes the text back. Changed becomes true only when OK stores text that differs from the
 * original.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditDo : Form, IDialog
    {
        bool changed = false;
        Stm.DoLoop shape = null;

        public EditDo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Do Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Do", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Do", "About");
            lblExpression.Text = Main.Translation.Get("Edit Do", "Expression Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");

        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            // Cancel needs no handler: its designer DialogResult closes the modal form and leaves
            // the shape and changed untouched.
            ShowDialog(caller as Form);
            return shape;
        }

        public void SetupInput(object input)
        {
            // The OK handler reads shape without a check, so this must receive a Stm.DoLoop.
            shape = input as Stm.DoLoop;
            if (shape != null)
            {
                txtConditional.Text = shape.ExpressionText;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void EditDo_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This is exact string equality, so an edit that only adds or removes whitespace
            // counts as a change.
            changed = shape.ExpressionText != txtConditional.Text;
            shape.ExpressionText = txtConditional.Text;

            DialogResult = DialogResult.OK;
            Close();
        }


    }
}
