// Modal editor for a function's name, parameters, return type and return variable. GUI.Edit
// opens it for a function's Start or End shape, the function manager for the chosen function,
// and the add-function command for a new function that is not in the program yet.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    partial class EditFunction : Form, IDialog
    {
        bool changed = false;
        Stm.Function shape = null;

        /// <summary>
        /// Working copies of the parameters (Exp.Parameter). The function keeps its own list until
        /// OK writes a new one.
        /// </summary>
        private ArrayList parameters = new ArrayList();

        public EditFunction()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Function Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            optInteger.Text = Main.TranslateTypeToName(Exp.BaseType.Integer);
            optReal.Text = Main.TranslateTypeToName(Exp.BaseType.Real);
            optString.Text = Main.TranslateTypeToName(Exp.BaseType.String);
            optBoolean.Text = Main.TranslateTypeToName(Exp.BaseType.Boolean);

            this.Text = Main.Translation.Get("Edit Function", "Title");
            lblAbout.Text = Main.Translation.Get("Edit Function", "About");
            lblName.Text = Main.Translation.Get("Edit Function", "Name Label");
            lblParameters.Text = Main.Translation.Get("Edit Function", "Parameters Label");
            btnAddParameter.Text = Main.Translation.Get("Edit Function", "Add Button");
            btnEditParameter.Text = Main.Translation.Get("Edit Function", "Edit Button");
            btnRemoveParameter.Text = Main.Translation.Get("Edit Function", "Remove Button");
            lblReturnType.Text = Main.Translation.Get("Edit Function", "Return Type Label");
            optNone.Text = Main.Translation.Get("Edit Function", "None Label");
            lblReturnVariable.Text = Main.Translation.Get("Edit Function", "Return Variable Label");

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        public bool Changed => changed;

        #region IDialog Members

        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            // The same function comes back, edited in place only after OK.
            return shape;
        }

        public void SetupInput(object input)
        {
            // Only a Function input fills the controls. Any other input leaves shape null.
            shape = input as Stm.Function;
            if (shape != null)
            {
                txtName.Text = shape.Name;

                parameters.Clear();
                for (int i = 0; i < shape.Parameters.Count; i++)
                {
                    Exp.Parameter p = shape.Parameters[i];
                    parameters.Add(makeParameter(p.Name, p.Type, p.IsArray));
                }
                refreshParameters(-1);

                optNone.Checked = shape.ReturnType == Exp.BaseType.None;
                optInteger.Checked = shape.ReturnType == Exp.BaseType.Integer;
                optReal.Checked = shape.ReturnType == Exp.BaseType.Real;
                optString.Checked = shape.ReturnType == Exp.BaseType.String;
                optBoolean.Checked = shape.ReturnType == Exp.BaseType.Boolean;
                txtReturnVariable.Text = shape.ReturnVariable;

                updateReturnField();
                updateButtons();
                changed = false;
            }
        }

        public void ForceClose() => Close();

        #endregion

        #region Parameters

        private static Exp.Parameter makeParameter(string name, Exp.BaseType type, bool isArray)
        {
            Exp.Parameter p = new Exp.Parameter();
            p.Name = name;
            p.Type = type;
            p.IsArray = isArray;
            return p;
        }

        /// <summary>
        /// Lists the working parameters as "type name", with "[]" after the type of an array, and
        /// selects the given index (-1 selects none).
        /// </summary>
        private void refreshParameters(int selected)
        {
            lstParameters.BeginUpdate();
            lstParameters.Items.Clear();
            foreach (Exp.Parameter p in parameters)
            {
                lstParameters.Items.Add(Main.TranslateTypeToName(p.Type) + (p.IsArray ? "[] " : " ") + p.Name);
            }
            lstParameters.EndUpdate();
            lstParameters.SelectedIndex = selected < lstParameters.Items.Count ? selected : -1;
            updateButtons();
        }

        /// <summary>
        /// Opens the parameter dialog filled with the given values. Returns null on Cancel or when
        /// the name is left blank.
        /// </summary>
        private Exp.Parameter askParameter(string name, Exp.BaseType type, bool isArray)
        {
            EditParameter editor = new EditParameter();
            editor.ParameterName = name;
            editor.Type = type;
            editor.IsArray = isArray;

            // The parameter dialog's OK and Cancel buttons carry their DialogResult.
            if (editor.ShowDialog(this) != DialogResult.OK || editor.ParameterName.Trim() == "")
                return null;
            return makeParameter(editor.ParameterName.Trim(), editor.Type, editor.IsArray);
        }

        private void btnAddParameter_Click(object sender, EventArgs e)
        {
            Exp.Parameter p = askParameter("", Exp.BaseType.Integer, false);
            if (p != null)
            {
                parameters.Add(p);
                refreshParameters(parameters.Count - 1);
            }
        }

        private void btnEditParameter_Click(object sender, EventArgs e)
        {
            int i = lstParameters.SelectedIndex;
            if (i >= 0)
            {
                Exp.Parameter old = parameters[i] as Exp.Parameter;
                Exp.Parameter p = askParameter(old.Name, old.Type, old.IsArray);
                if (p != null)
                {
                    parameters[i] = p;
                    refreshParameters(i);
                }
            }
        }

        private void btnRemoveParameter_Click(object sender, EventArgs e)
        {
            int i = lstParameters.SelectedIndex;
            if (i >= 0)
            {
                parameters.RemoveAt(i);
                // The next parameter takes the selection, or the new last one.
                refreshParameters(Math.Min(i, parameters.Count - 1));
            }
        }

        private void lstParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        private void lstParameters_DoubleClick(object sender, EventArgs e)
        {
            btnEditParameter_Click(sender, e);
        }

        /// <summary>
        /// True when the working list differs from the function's list in length or in any name,
        /// type or array flag.
        /// </summary>
        private bool parametersChanged()
        {
            if (parameters.Count != shape.Parameters.Count)
                return true;
            for (int i = 0; i < parameters.Count; i++)
            {
                Exp.Parameter p = parameters[i] as Exp.Parameter;
                Exp.Parameter q = shape.Parameters[i];
                if (p.Name != q.Name || p.Type != q.Type || p.IsArray != q.IsArray)
                    return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// A function that GUI.Edit or the function manager opens is already in the program under
        /// its name. A new one from the add-function command is not.
        /// </summary>
        private bool isInProgram()
        {
            return Main.Program.HasFunction(shape.Name) && Main.Program.Function(shape.Name) == shape;
        }

        /// <summary>
        /// The name must be a valid identifier that no other function uses. Keeping the
        /// function's own name is allowed.
        /// </summary>
        private bool nameIsUsable()
        {
            string name = txtName.Text.Trim();
            if (name == "" || Stm.CheckIdentifier(name).IsError)
                return false;
            return !Main.Program.HasFunction(name) || Main.Program.Function(name) == shape;
        }

        private void updateButtons()
        {
            btnEditParameter.Enabled = lstParameters.SelectedIndex >= 0;
            btnRemoveParameter.Enabled = lstParameters.SelectedIndex >= 0;
            btnOK.Enabled = shape != null && nameIsUsable();
        }

        /// <summary>
        /// The return variable is shown only when the function returns a value.
        /// </summary>
        private void updateReturnField()
        {
            lblReturnVariable.Visible = !optNone.Checked;
            txtReturnVariable.Visible = !optNone.Checked;
        }

        private void optReturnType_ValueChanged(object sender, EventArgs e)
        {
            updateReturnField();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string oldName = shape.Name;
            string name = txtName.Text.Trim();
            Exp.BaseType returnType = optNone.Checked ? Exp.BaseType.None :
                Main.ToType(optString.Checked, optInteger.Checked, optReal.Checked, optBoolean.Checked);
            // A function without a return type keeps no return variable, whatever is left in the
            // hidden box.
            string returnVariable = returnType == Exp.BaseType.None ? "" : txtReturnVariable.Text.Trim();
            bool newParameters = parametersChanged();
            bool inProgram = isInProgram();

            // Compared before anything is written. A function that is not in the program yet
            // counts as changed, so OK tells the add-function command to add it.
            changed = !inProgram ||
                oldName != name ||
                shape.ReturnType != returnType ||
                shape.ReturnVariable != returnVariable ||
                newParameters;

            if (changed && inProgram)
            {
                // GUI.Edit has already saved this function for undo under its one name. A
                // snapshot still equal to the current function is dropped and replaced by one
                // that carries the old and the new name, so undoing a rename restores the old
                // function in place of the renamed one instead of beside it.
                if (Main.Program.CanUndo && Main.Program.DisplayFunction != null)
                    Main.Program.RemoveUnnecessaryUndo();
                Main.Program.SaveForUndo(oldName, name);
            }

            if (changed)
            {
                shape.Name = name;
                shape.ReturnType = returnType;
                shape.ReturnVariable = returnVariable;
                if (newParameters)
                {
                    Exp.ParameterList list = new Exp.ParameterList();
                    foreach (Exp.Parameter p in parameters)
                    {
                        list.Add(p);
                    }
                    shape.Parameters = list;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EditFunction_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Return first. Both text boxes are single-line, so
            // Enter is swallowed to keep the ding away.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }
    }
}
