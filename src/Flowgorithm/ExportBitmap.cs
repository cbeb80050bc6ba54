// Tools > Export > Image: writes the chart shown in the editor as a picture file through
// Page.Create. The file type follows the extension: .bmp, .jpg, .gif, anything else PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class ExportBitmap : Form
    {
        /// <summary>
        /// The program's file; the picture is proposed beside it under the same name.
        /// </summary>
        public string FileName = "";
        /// <summary>
        /// Scheme and style the chart is drawn in; null keeps the program's own.
        /// </summary>
        public ColorScheme ColorScheme;
        public ChartStyle ChartStyle;

        public ExportBitmap()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.Icons["toolbar save as"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            Text = Main.Translation.Get("Menu", "Export Image");
            lblAbout.Text = Main.Translation.Get("Export Image", "About", "Save the chart shown in the editor as a picture file.");
            lblFile.Text = Main.Translation.Get("Export Image", "File Label", "File:");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        /// <summary>
        /// The program's folder and name with a .png extension; an unsaved program is proposed
        /// as Untitled in the export folder, or in the documents folder when there is none yet.
        /// </summary>
        private void ExportBitmap_Load(object sender, EventArgs e)
        {
            string name = FormsApp.GetBaseFileName(FileName ?? "");
            string folder = string.IsNullOrEmpty(FileName) ? FormsApp.StartFolderExport : FormsApp.GetFolder(FileName);
            if (folder == "")
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (name == "")
                name = Main.Translation.Get("Name", "Untitled");
            txtFile.Text = Path.Combine(folder, name + ".png");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string filter = "PNG (*.png)|*.png|BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif";
            FormsApp.PromptFileResult result = FormsApp.PromptFileSave(this,
                Main.Translation.Get("Dialog", "Save Image"), filter, "png",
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
                using (Bitmap image = renderChart())
                {
                    image.Save(path, imageFormat(path));
                }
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

        private ImageFormat imageFormat(string path)
        {
            switch (Main.GetFileExtension(path))
            {
                case "bmp": return ImageFormat.Bmp;
                case "jpg":
                case "jpeg": return ImageFormat.Jpeg;
                case "gif": return ImageFormat.Gif;
                default: return ImageFormat.Png;
            }
        }

        /// <summary>
        /// The whole chart of the shown function, margins included, in the given scheme and
        /// style.
        /// </summary>
        private Bitmap renderChart()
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
            return program.Create();
        }
    }
}
