// Modal editor for a For shape: the loop variable, the start, end and step expressions, and
// whether the loop counts up or down. Opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditFor : Form, IDialog
    {
        bool changed = false;
        Stm.ForLoop shape = null;

        public EditFor()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["For Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit For", "Title");
            lblAbout.Text = Main.Translation.Get("Edit For", "About");
            lblVariable.Text = Main.Translation.Get("Edit For", "Variable Label");
            lblStart.Text = Main.Translation.Get("Edit For", "Start Label");
            lblEnd.Text = Main.Translation.Get("Edit For", "End Label");
            lblStep.Text = Main.Translation.Get("Edit For", "Step Label");
            lblDirection.Text = Main.Translation.Get("Edit For", "Direction Label");
            optIncreasing.Text = Main.Translation.Get("Edit For", "Increasing");
            optDecreasing.Text = Main.Translation.Get("Edit For", "Decreasing");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same loop shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a ForLoop input fills the controls. Any other input leaves shape null.
            shape = input as Stm.ForLoop;
            if (shape != null)
            {
                txtVariable.Text = shape.Variable;
                txtStart.Text = shape.StartExpressionText;
                txtEnd.Text = shape.EndExpressionText;
                txtStep.Text = shape.StepExpressionText;
                // The options are radio buttons, so checking one clears the other.
                if (shape.Direction == Stm.LoopDirection.Decreasing)
                    optDecreasing.Checked = true;
                else
                    optIncreasing.Checked = true;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            Stm.LoopDirection direction = optDecreasing.Checked ? Stm.LoopDirection.Decreasing : Stm.LoopDirection.Increasing;

            // Every value is compared before the shape is written.
            changed = shape.Variable != txtVariable.Text ||
                shape.StartExpressionText != txtStart.Text ||
                shape.EndExpressionText != txtEnd.Text ||
                shape.StepExpressionText != txtStep.Text ||
                shape.Direction != direction;
            shape.Variable = txtVariable.Text;
            shape.StartExpressionText = txtStart.Text;
            shape.EndExpressionText = txtEnd.Text;
            shape.StepExpressionText = txtStep.Text;
            shape.Direction = direction;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EditFor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Return first. All four boxes are single-line, so Enter
            // is swallowed to keep the ding away.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
