// Modal editor for an Open shape: the file name expression, and whether the file is opened
// for reading or for writing. Opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditOpen : Form, IDialog
    {
        bool changed = false;
        Stm.Open shape = null;

        public EditOpen()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Open Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Open", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Open", "About");
            lblExpression.Text = Main.Translation.Get("Edit Open", "Expression Label");
            optRead.Text = Main.Translation.Get("Edit Open", "Read Mode");
            optWrite.Text = Main.Translation.Get("Edit Open", "Write Mode");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Open shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only an Open input fills the controls. Any other input leaves shape null.
            shape = input as Stm.Open;
            if (shape != null)
            {
                txtExpression.Text = shape.ExpressionText;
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

            // Both values are compared before the shape is written.
            changed = shape.ExpressionText != txtExpression.Text || shape.Mode != mode;
            shape.ExpressionText = txtExpression.Text;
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
