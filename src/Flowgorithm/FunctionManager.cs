// The function manager (Program > Function Manager): lists the program's functions other than
// Main and adds, edits, deletes, copies and pastes them. The caller sets program before
// ShowDialog and reads Changed afterwards.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class FunctionManager : Form
    {
        /// <summary>
        /// The program whose functions are managed. Set by the caller before the dialog is shown.
        /// </summary>
        public Stm.Program program;

        private bool changed = false;

        /// <summary>
        /// Function names in list order, so a list index gives the name.
        /// </summary>
        private ArrayList names = new ArrayList();

        public FunctionManager()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.ShapeImages["Function Header"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Function Manager", "Title");
            lblAbout.Text = Main.Translation.Get("Function Manager", "About");
            lblFunctions.Text = Main.Translation.Get("Function Manager", "Functions Label");
            btnAdd.Text = Main.Translation.Get("Function Manager", "Add Button");
            btnEdit.Text = Main.Translation.Get("Function Manager", "Edit Button");
            btnDelete.Text = Main.Translation.Get("Function Manager", "Delete Button");
            btnCopy.Text = Main.Translation.Get("Function Manager", "Copy Button");
            btnPaste.Text = Main.Translation.Get("Function Manager", "Paste Button");
            btnClose.Text = Main.Translation.Get("Function Manager", "Close Button");
        }

        /// <summary>
        /// True once a function was added, edited, deleted or pasted.
        /// </summary>
        public bool Changed => changed;

        private void FunctionManager_Load(object sender, EventArgs e)
        {
            // program is set after the constructor, so the list is filled here.
            refreshFunctions("");
        }

        /// <summary>
        /// Lists the functions in program order and selects the one with the given name, if any.
        /// Main is left out: it cannot be renamed, deleted or copied.
        /// </summary>
        private void refreshFunctions(string selected)
        {
            names.Clear();
            lstFunctions.BeginUpdate();
            lstFunctions.Items.Clear();
            for (int i = 0; i < program.FunctionCount; i++)
            {
                Stm.Function function = program.Function(i);
                if (function != null && !function.IsMain)
                {
                    names.Add(function.Name);
                    lstFunctions.Items.Add(function.Name);
                }
            }
            lstFunctions.EndUpdate();

            int index = names.IndexOf(selected);
            if (index >= 0)
                lstFunctions.SelectedIndex = index;
            updateButtons();
        }

        private ArrayList selectedNames()
        {
            ArrayList selected = new ArrayList();
            foreach (int i in lstFunctions.SelectedIndices)
            {
                selected.Add(names[i]);
            }
            return selected;
        }

        private void updateButtons()
        {
            int count = lstFunctions.SelectedIndices.Count;
            btnEdit.Enabled = count == 1;
            btnDelete.Enabled = count >= 1;
            btnCopy.Enabled = count >= 1;
            btnPaste.Enabled = program.CanPasteFunctions();
        }

        private void lstFunctions_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        private void lstFunctions_DoubleClick(object sender, EventArgs e)
        {
            if (lstFunctions.SelectedIndices.Count == 1)
                btnEdit_Click(sender, e);
        }

        /// <summary>
        /// A new function is edited before it joins the program; Cancel leaves the program as it
        /// was.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Stm.Function function = new Stm.Function("");
            EditFunction editor = new EditFunction();
            editor.SetupInput(function);
            editor.ShowDialog(this);
            if (editor.Changed)
            {
                program.AddFunction(function);
                changed = true;
                refreshFunctions(function.Name);
            }
        }

        /// <summary>
        /// The function dialog saves the function for undo itself when OK changes it.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            ArrayList selected = selectedNames();
            if (selected.Count == 1)
            {
                Stm.Function function = program.Function(selected[0].ToString());
                EditFunction editor = new EditFunction();
                editor.SetupInput(function);
                editor.ShowDialog(this);
                if (editor.Changed)
                {
                    changed = true;
                    refreshFunctions(function.Name);
                }
            }
        }

        /// <summary>
        /// Each function is saved for undo before it goes, so Undo brings it back.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (string name in selectedNames())
            {
                program.SaveForUndo(name);
                program.DeleteFunction(name);
                changed = true;
            }
            refreshFunctions("");
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            program.CopyFunctions(selectedNames());
            // The clipboard now holds functions, so Paste may become available.
            updateButtons();
        }

        /// <summary>
        /// Pasted functions whose names are taken get a number added by the program.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (program.PasteFunctions())
            {
                changed = true;
            }
            refreshFunctions("");
        }
    }
}
