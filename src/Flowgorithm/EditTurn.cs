// Modal editor for a Turn shape: the angle to turn by, and whether the turtle turns left or
// right. Opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditTurn : Form, IDialog
    {
        bool changed = false;
        Stm.Turn shape = null;

        public EditTurn()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Turn Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Turn", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Turn", "About");
            lblExpression.Text = Main.Translation.Get("Edit Turn", "Expression Label");
            optLeft.Text = Main.Translation.Get("Edit Turn", "Left");
            optRight.Text = Main.Translation.Get("Edit Turn", "Right");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Turn shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Turn input fills the controls. Any other input leaves shape null.
            shape = input as Stm.Turn;
            if (shape != null)
            {
                txtExpression.Text = shape.ExpressionText;
                // The options are radio buttons, so checking one clears the other.
                if (shape.Rotate == Stm.Turn.Direction.Left)
                    optLeft.Checked = true;
                else
                    optRight.Checked = true;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            Stm.Turn.Direction rotate = optLeft.Checked ? Stm.Turn.Direction.Left : Stm.Turn.Direction.Right;

            // Both values are compared before the shape is written.
            changed = shape.ExpressionText != txtExpression.Text || shape.Rotate != rotate;
            shape.ExpressionText = txtExpression.Text;
            shape.Rotate = rotate;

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
