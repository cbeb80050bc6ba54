// Appearance > Chart Style and the chart style editor's "choose" button: lists the built-in chart
// styles (every embedded Data/Charts/(code).fcht) with a preview in the current colour scheme.
// ColorScheme and ChartStyle go in; after OK, ChartStyle is the chosen style.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class SelectChartStyle : Form
    {
        public ColorScheme ColorScheme; // Scheme the preview is drawn in
        public ChartStyle ChartStyle;   // Currently selected style

        private static ChartStyleList builtInStyles;

        public SelectChartStyle()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this, false, false, false, false);
            this.lblShape.BackgroundImage = FormsApp.CreateHeader(this.lblShape);
            this.lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            this.lblAbout.BackgroundImage = FormsApp.CreateHeader(this.lblAbout);
            this.lblPad.BackgroundImage = FormsApp.CreateHeader(this.lblPad);

            Text = Main.Translation.Get("Menu", "Choose Style");
            lblAbout.Text = Main.Translation.Get("Choose Chart Style", "About", "Choose the shapes the chart is drawn with.");
            lblStyle.Text = Main.Translation.Get("Choose Chart Style", "Style Label", "Chart Style:");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
            btnOpen.Text = Main.Translation.Get("Menu", "Open");

            ColorScheme = new ColorScheme();
            ChartStyle = new ChartStyle();
            lblShape.Image = FormsApp.Icons["toolbar chart style"];
        }

        /// <summary>
        /// The built-in styles, loaded once: Data/Charts/default.fcht first, the others in name
        /// order. Each is keyed by its file name.
        /// </summary>
        private static ChartStyleList BuiltInStyles
        {
            get
            {
                if (builtInStyles == null)
                {
                    builtInStyles = new ChartStyleList();
                    string[] names = typeof(SelectChartStyle).Assembly.GetManifestResourceNames();
                    Array.Sort(names, StringComparer.OrdinalIgnoreCase);
                    // Two passes: the default style, then every other one.
                    for (int pass = 0; pass < 2; pass++)
                    {
                        foreach (string name in names)
                        {
                            if (name.StartsWith("Data/Charts/") && name.EndsWith(".fcht"))
                            {
                                string code = Path.GetFileNameWithoutExtension(name);
                                if ((code == "default") == (pass == 0))
                                    builtInStyles.Add(new ChartStyle(code, readResource(name)));
                            }
                        }
                    }
                }
                return builtInStyles;
            }
        }

        private static byte[] readResource(string name)
        {
            using (Stream stream = typeof(SelectChartStyle).Assembly.GetManifestResourceStream(name))
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private void SelectChartStyle_Load(object sender, EventArgs e)
        {
            // Only one style is selected at a time.
            lstChartStyle.Mode = CustomOption.ClickMode.Radio;
            lstChartStyle.Icon = CustomOption.DisplayIcon.Circle;
            lstChartStyle.ShowCheckMark = false;

            lstChartStyle.StartUpdate();
            for (int i = 0; i < BuiltInStyles.Count; i++)
            {
                // A built-in style is named by the translation of its Name, falling back to the
                // Name itself, as ("Chart Style", "Default").
                ChartStyle style = BuiltInStyles[i];
                lstChartStyle.Add(Main.Translation.Get("Chart Style", style.Name, style.Name), style);
            }
            lstChartStyle.EndUpdate();
        }

        private void SelectChartStyle_Shown(object sender, EventArgs e)
        {
            updatePreview();
        }

        private void updatePreview()
        {
            lblPreviewBox.Image = (Image)FormsApp.CreatePreview(ColorScheme, ChartStyle, lblPreviewBox.Width, lblPreviewBox.Height, Color.Black);
        }

        /// <summary>
        /// sender is the clicked item's value. The style is copied, so later edits by the caller
        /// do not change the built-in list.
        /// </summary>
        private void lstChartStyle_ItemClicked(object sender, EventArgs e)
        {
            if (sender is ChartStyle)
            {
                ChartStyle = new ChartStyle(sender as ChartStyle);
                updatePreview();
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string filter = Main.Translation.Get("Dialog", "Chart Style Files") + " (*.fcht)|*.fcht|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            FormsApp.PromptFileResult file = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Chart Style"), filter, "fcht", FormsApp.StartFolderColorScheme);
            if (file.OK)
            {
                ChartStyle style = new ChartStyle();
                // A file that cannot be read leaves the current style in place.
                if (style.LoadINI(file.FileName))
                {
                    ChartStyle = style;
                    // The shown style now comes from a file and not from a list entry.
                    lstChartStyle.SetAllChecks(false);
                    FormsApp.StartFolderColorScheme = FormsApp.GetFolder(file.FileName);
                    updatePreview();
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
