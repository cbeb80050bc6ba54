// Help > About: the version (FormsApp.VersionFull) and the texts of the "About Window" section.
using System;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class AboutWindow : Form
    {
        public AboutWindow()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            Text = Main.Translation.Get("About Window", "Title", Main.Translation.Get("Menu", "About"));
            lblAbout.Text = Main.Translation.Get("About Window", "About", "A flowchart editor that runs the charts it draws.");
            // VersionFull may be unset; the label then shows alone, as in the editor's footer.
            lblVersion.Text = Main.Translation.Get("About Window", "Version Label") + " " + (FormsApp.VersionFull ?? "");
            lblCredits.Text = Main.Translation.Get("About Window", "Credits", "");
            btnOK.Text = Main.Translation.Get("Name", "OK");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
