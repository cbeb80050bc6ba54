// Tools > Export > Vector: writes the chart shown in the editor as SVG or EMF through
// Page.ExportSVG / Page.ExportEMF. A file ending in .emf is a metafile, anything else SVG.
using System;
using System.IO;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class ExportVector : Form
    {
        /// <summary>
        /// The program's file; the drawing is proposed beside it under the same name.
        /// </summary>
        public string FileName = "";
        /// <summary>
        /// Scheme and style the chart is drawn in; null keeps the program's own.
        /// </summary>
        public ColorScheme ColorScheme;
        public ChartStyle ChartStyle;

        public ExportVector()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.Icons["toolbar save as"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            Text = Main.Translation.Get("Menu", "Export Vector");
            lblAbout.Text = Main.Translation.Get("Export Vector", "About", "Save the chart shown in the editor as a vector drawing (SVG or EMF).");
            lblFile.Text = Main.Translation.Get("Export Vector", "File Label", "File:");
            chkBackground.Text = Main.Translation.Get("Export Vector", "Background Label", "Draw the page background");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        /// <summary>
        /// The program's folder and name with a .svg extension; an unsaved program is proposed
        /// as Untitled in the export folder, or in the documents folder when there is none yet.
        /// </summary>
        private void ExportVector_Load(object sender, EventArgs e)
        {
            string name = FormsApp.GetBaseFileName(FileName ?? "");
            string folder = string.IsNullOrEmpty(FileName) ? FormsApp.StartFolderExport : FormsApp.GetFolder(FileName);
            if (folder == "")
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (name == "")
                name = Main.Translation.Get("Name", "Untitled");
            txtFile.Text = Path.Combine(folder, name + ".svg");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string filter = "SVG (*.svg)|*.svg|EMF (*.emf)|*.emf";
            FormsApp.PromptFileResult result = FormsApp.PromptFileSave(this,
                Main.Translation.Get("Dialog", "Save Image"), filter, "svg",
                FormsApp.GetBaseFileName(txtFile.Text), FormsApp.GetFolder(txtFile.Text));
            if (result.OK)
            {
                txtFile.Text = result.FileName;
                FormsApp.StartFolderExport = FormsApp.GetFolder(result.FileName);
            }
        }

        /// <summary>
        /// A failed write shows the error and leaves the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = txtFile.Text.Trim();
            if (path == "")
            {
                return;
            }
            try
            {
                Stm.Program program = Main.Program;
                if (ChartStyle != null)
                    program.SetShapes(ChartStyle.GenerateShapeList());
                if (ColorScheme != null)
                {
                    program.SetStyles(ColorScheme);
                    program.BackColor = ColorScheme["Page"].FillColor;
                }
                program.RefreshColors();
                string creator = Main.Translation.Get("About Window", "Version Label") + " " + FormsApp.VersionFull;
                if (Main.GetFileExtension(path) == "emf")
                    program.ExportEMF(path, creator, chkBackground.Checked);
                else
                    program.ExportSVG(path, creator, chkBackground.Checked);
                GUI.SetFooterTranslation("Saved", "Time", DateTime.Now.ToShortTimeString());
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FormsApp.ShowMessage("Save Error", "Text", ex.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
