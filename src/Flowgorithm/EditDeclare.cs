/*
 * Modal dialog that edits a Stm.Declare shape in place. SetupInput copies the shape's name, type,
 * array flag and size into the controls, Display shows the form modally and returns that same
 * shape object, and OK writes the edited values back onto it. The array checkbox shows or hides
 * the size label and box through updateLengthField. Changed is only meaningful after Display
 * returns; cancelling leaves the shape untouched and Changed false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditDeclare : Form, IDialog
    {
        /// <summary>
        /// Reset to false by SetupInput and set only by the OK handler, so a cancelled dialog
        /// reports no change.
        /// </summary>
        bool changed = false;
        Stm.Declare shape = null;

        public EditDeclare()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Declare Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            optString.Text = Main.TranslateTypeToName(Exp.BaseType.String);
            optInteger.Text = Main.TranslateTypeToName(Exp.BaseType.Integer);
            optReal.Text = Main.TranslateTypeToName(Exp.BaseType.Real);
            optBoolean.Text = Main.TranslateTypeToName(Exp.BaseType.Boolean);

            // Translated strings replace designer placeholder texts such as "About Text".
            this.Text = Main.Translation.Get("Edit Declare", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Declare", "About");
            lblVariable.Text = Main.Translation.Get("Edit Declare", "Variable Label");
            lblType.Text = Main.Translation.Get("Edit Declare", "Type Label");
            chkIsArray.Text = Main.Translation.Get("Edit Declare", "Array Label");
            lblSize.Text = Main.Translation.Get("Edit Declare", "Size Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel"); 

        }

        public bool Changed => changed;

        #region IDialog Members

        /// <summary>
        /// Blocks until the dialog closes, then returns the input shape (edited only if OK was
        /// pressed), or null if SetupInput received no Stm.Declare.
        /// </summary>
        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            return shape;
        }

        public void SetupInput(object input)
        {
            // A non-Declare input leaves shape null and the controls at their designer defaults.
            shape = input as Stm.Declare;
            if (shape != null)
            {
                txtVariableName.Text = shape.NameText;
                chkIsArray.Checked = shape.IsArray;
                txtSize.Text = shape.SizeText;

                // At most one option ends up checked; a type outside these four leaves all of them
                // unchecked.
                optString.Checked = shape.Type == Exp.BaseType.String;
                optInteger.Checked = shape.Type == Exp.BaseType.Integer;
                optReal.Checked = shape.Type == Exp.BaseType.Real;
                optBoolean.Checked = shape.Type == Exp.BaseType.Boolean;

                updateLengthField();

                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Needs the shape supplied by SetupInput, since shape is used without a null check.
            Exp.BaseType type = Main.ToType(optString.Checked, optInteger.Checked, optReal.Checked, optBoolean.Checked);
            // Size text is kept only for arrays. For example, unchecking the array box on a shape
            // sized "10" stores "" and makes changed true. IsArray itself is not written here.
            string sizeText = chkIsArray.Checked ? txtSize.Text : "";
            changed = shape.NameText != txtVariableName.Text ||
                shape.Type != type ||
                shape.SizeText != sizeText;
            shape.NameText = txtVariableName.Text;
            shape.Type = type;
            shape.SizeText = sizeText;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void chkIsArray_CheckedChanged(object sender, System.EventArgs e)
        {
            updateLengthField();
        }

        private void updateLengthField()
        {
            lblSize.Visible = chkIsArray.Checked;
            txtSize.Visible = chkIsArray.Checked;
        }

        private void EditDeclare_Load(object sender, EventArgs e)
        {

        }

        private void chkIsArray_ValueChanged(object sender, EventArgs e)
        {
            updateLengthField();
        }

        private void EditDeclare_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter first and suppresses it before the focused
            // control receives it.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
