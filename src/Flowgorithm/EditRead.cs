// Modal editor for a Read shape's variable (the one that receives the next item of the open file), opened by GUI.Edit.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditRead : Form, IDialog
    {
        bool changed = false;
        Stm.Read shape = null;

        public EditRead()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Read Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Edit Read", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Read", "About");
            lblVariable.Text = Main.Translation.Get("Edit Read", "Variable Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same Read shape comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Read statement fills the box. Any other input leaves shape null.
            shape = input as Stm.Read;
            if (shape != null)
            {
                txtVariable.Text = shape.VariableText;
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Compared before the assignment, which would otherwise make both texts equal.
            changed = shape.VariableText != txtVariable.Text;
            shape.VariableText = txtVariable.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EditRead_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Return first. The only text box is single-line, so
            // Enter is swallowed to keep the ding away.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
