// Modal editor for a Forward shape: how far the turtle moves, and whether the pen is down
// (drawing) or up (only moving). Opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditForward : Form, IDialog
    {
        bool changed = false;
        Stm.Forward shape = null;

        public EditForward()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Forward Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Forward", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Forward", "About");
            lblExpression.Text = Main.Translation.Get("Edit Forward", "Expression Label");
            optPenDown.Text = Main.Translation.Get("Edit Forward", "Pen Down");
            optPenUp.Text = Main.Translation.Get("Edit Forward", "Pen Up");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Forward shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Forward input fills the controls. Any other input leaves shape null.
            shape = input as Stm.Forward;
            if (shape != null)
            {
                txtExpression.Text = shape.ExpressionText;
                // The options are radio buttons, so checking one clears the other.
                if (shape.Pen == Stm.Forward.PenMode.Up)
                    optPenUp.Checked = true;
                else
                    optPenDown.Checked = true;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            Stm.Forward.PenMode pen = optPenUp.Checked ? Stm.Forward.PenMode.Up : Stm.Forward.PenMode.Down;

            // Both values are compared before the shape is written.
            changed = shape.ExpressionText != txtExpression.Text || shape.Pen != pen;
            shape.ExpressionText = txtExpression.Text;
            shape.Pen = pen;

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
