// File > Print: prints the chart of the shown function on one page through the framework's
// PrintDocument, in portrait or landscape.
//
// STAND-IN: a printer is a device this build machine does not have, and Mono's printing (its
// print preview too) refuses to run without an installed printer. Where no printer is installed
// the page is not printed: it is drawn exactly as it would be printed (US Letter at 100 dots an
// inch, one-inch margins) and saved as a PNG file the user names. With a printer, the framework's
// print dialog and PrintDocument.Print are used.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class PrintFlowchart : Form
    {
        public string DocumentName = "";
        /// <summary>
        /// The program whose shown function is printed; null prints Main.Program.
        /// </summary>
        public Stm.Program Program;
        /// <summary>
        /// Scheme and style the chart is drawn in; null keeps the program's own.
        /// </summary>
        public ColorScheme ColorScheme;
        public ChartStyle ChartStyle;

        private Bitmap chart;

        // US Letter in hundredths of an inch, with the framework's default one-inch margins.
        private const int PageWidth = 850;
        private const int PageHeight = 1100;
        private const int PageMargin = 100;

        public PrintFlowchart()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.Icons["toolbar save"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            Text = Main.Translation.Get("Menu", "Print");
            lblAbout.Text = Main.Translation.Get("Print", "About", "Print the chart shown in the editor on one page.");
            lblOrientation.Text = Main.Translation.Get("Print", "Orientation Label", "Orientation:");
            optPortrait.Text = Main.Translation.Get("Print", "Portrait", "Portrait");
            optLandscape.Text = Main.Translation.Get("Print", "Landscape", "Landscape");
            btnOK.Text = Main.Translation.Get("Menu", "Print");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
        }

        /// <summary>
        /// The chart is drawn once; a chart wider than tall starts in landscape.
        /// </summary>
        private void PrintFlowchart_Load(object sender, EventArgs e)
        {
            chart = renderChart();
            if (chart.Width > chart.Height)
                optLandscape.Checked = true;
            else
                optPortrait.Checked = true;
            updatePreview();
        }

        private void optOrientation_ValueChanged(object sender, EventArgs e)
        {
            updatePreview();
        }

        private Bitmap renderChart()
        {
            Stm.Program program = Program ?? Main.Program;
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

        /// <summary>
        /// The page size in hundredths of an inch for the chosen orientation.
        /// </summary>
        private Size pageSize
        {
            get { return optLandscape.Checked ? new Size(PageHeight, PageWidth) : new Size(PageWidth, PageHeight); }
        }

        /// <summary>
        /// Draws the chart into the printable area: centred across, from the top, shrunk to fit
        /// but never enlarged.
        /// </summary>
        private void drawPage(Graphics g, Rectangle marginBounds)
        {
            if (chart == null)
                return;
            double scale = Math.Min(1.0, Math.Min(
                (double)marginBounds.Width / chart.Width,
                (double)marginBounds.Height / chart.Height));
            int width = (int)(chart.Width * scale);
            int height = (int)(chart.Height * scale);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(chart, marginBounds.Left + (marginBounds.Width - width) / 2, marginBounds.Top, width, height);
        }

        private void printPage(object sender, PrintPageEventArgs e)
        {
            drawPage(e.Graphics, e.MarginBounds);
            e.HasMorePages = false;
        }

        /// <summary>
        /// The page as the printer would get it, shrunk into the preview box.
        /// </summary>
        private void updatePreview()
        {
            Size page = pageSize;
            Bitmap image = new Bitmap(lblPreview.Width, lblPreview.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(lblPreview.BackColor);
                float factor = Math.Min((image.Width - 16f) / page.Width, (image.Height - 16f) / page.Height);
                g.TranslateTransform((image.Width - page.Width * factor) / 2, (image.Height - page.Height * factor) / 2);
                g.ScaleTransform(factor, factor);
                g.FillRectangle(Brushes.White, 0, 0, page.Width, page.Height);
                drawPage(g, marginBounds(page));
                using (Pen border = new Pen(Color.Gray, 1 / factor))
                {
                    g.DrawRectangle(border, 0, 0, page.Width, page.Height);
                }
            }
            lblPreview.Image = image;
        }

        private Rectangle marginBounds(Size page)
        {
            return new Rectangle(PageMargin, PageMargin, page.Width - PageMargin * 2, page.Height - PageMargin * 2);
        }

        private static bool hasPrinter()
        {
            try
            {
                return PrinterSettings.InstalledPrinters.Count > 0;
            }
            catch
            {
                // Mono without a printing system can fail here; that counts as no printer.
                return false;
            }
        }

        /// <summary>
        /// OK only once the page has gone to the printer, or to the stand-in file; closing the
        /// print dialog or the file prompt leaves this dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool printed;
            if (hasPrinter())
                printed = printToPrinter();
            else
                printed = printToFile();
            if (printed)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool printToPrinter()
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = DocumentName;
            document.DefaultPageSettings.Landscape = optLandscape.Checked;
            document.PrintPage += new PrintPageEventHandler(printPage);
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
            }
            try
            {
                document.Print();
                return true;
            }
            catch (Exception ex)
            {
                FormsApp.ShowError(new Exp.Status.Data(Exp.Status.Code.Internal, new Exp.Status.Field("Text", ex.Message)), FormsApp.EditorWindow);
                return false;
            }
        }

        /// <summary>
        /// The stand-in for a printer: the page, drawn as printPage draws it, saved as a PNG.
        /// </summary>
        private bool printToFile()
        {
            FormsApp.PromptFileResult result = FormsApp.PromptFileSave(this,
                Main.Translation.Get("Dialog", "Save Image"), "PNG (*.png)|*.png", "png",
                DocumentName, FormsApp.StartFolderExport);
            if (!result.OK)
                return false;
            try
            {
                Size page = pageSize;
                using (Bitmap image = new Bitmap(page.Width, page.Height))
                {
                    image.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.White);
                        drawPage(g, marginBounds(page));
                    }
                    image.Save(result.FileName, ImageFormat.Png);
                }
                return true;
            }
            catch (Exception ex)
            {
                FormsApp.ShowMessage("Save Error", "Text", ex.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                return false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
