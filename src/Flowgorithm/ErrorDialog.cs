// Modal error report for an interpreter status, opened by GUI.ShowError and FormsApp.ShowError.
using System;
using System.Drawing;
using System.Windows.Forms;
using static Flowgorithm.GUI;

namespace Flowgorithm
{
    /// <summary>
    /// Shows the title and cause of an Exp.Status.Data. SetupInput takes the status, and Display
    /// returns its Main.StatusDescription after the dialog closes, so the caller can repeat it in
    /// the footer. Nothing is edited, so Changed is always false.
    /// </summary>
    partial class ErrorDialog : Form, IDialog
    {
        private Main.StatusDescription description = null;

        public ErrorDialog()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            if (FormsApp.Icons.Contains("header error"))
                lblShape.Image = FormsApp.Icons["header error"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            this.Text = Main.Translation.Get("Message Window", "Error", "Error");
            btnOK.Text = Main.Translation.Get("Name", "OK");
        }

        public bool Changed => false;

        #region IDialog Members

        /// <summary>
        /// Only a status fills the dialog; any other input leaves the last description.
        /// </summary>
        public void SetupInput(object input)
        {
            Exp.Status.Data status = input as Exp.Status.Data;
            if (status != null)
            {
                description = new Main.StatusDescription(status);
                lblAbout.Text = description.Title;
                lblCause.Text = description.Cause;
            }
        }

        /// <summary>
        /// Blocks until the dialog closes and returns the description shown, or null when
        /// SetupInput was given no status.
        /// </summary>
        public object Display(IViewScreen caller)
        {
            ShowDialog(caller as Form);
            return description;
        }

        public void ForceClose() => Close();

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
