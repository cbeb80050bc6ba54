// Popup that the editor shows for a right click on selected shapes (FormsApp.ShowMenuSelected):
// Cut, Copy and Delete for the selection. A new popup is made for each showing at a screen
// point: new MenuSelected(screenX, screenY).Show(). It closes itself after a choice or when it
// loses focus.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class MenuSelected : Form
    {
        private bool disappearing = false;

        /// <summary>
        /// The screen point of the click. With right-to-left text it is the popup's right edge.
        /// </summary>
        private int x;
        private int y;

        public MenuSelected(int screenX, int screenY)
        {
            InitializeComponent();
            x = screenX;
            y = screenY;

            FormsApp.SetFontAndScale(this);
            // Owned by the editor window, so the popup stays above it while shown.
            Owner = FormsApp.EditorWindow;

            btnCut.Text = Main.Translation.Get("Menu", "Cut");
            btnCopy.Text = Main.Translation.Get("Menu", "Copy");
            btnDelete.Text = Main.Translation.Get("Menu", "Delete");

            setupColors();
            fixPosition();
        }

        /// <summary>
        /// The popup takes the page colours of the scheme, like the add-shape menu.
        /// </summary>
        private void setupColors()
        {
            var pageStyle = Main.ColorScheme["Page"];

            BackColor = pageStyle.FillColor;
            BackgroundImage = MainGraphics.CreateBox(ClientSize.Width, ClientSize.Height, pageStyle);
            foreach (Button button in new Button[] { btnCut, btnCopy, btnDelete })
            {
                button.FlatAppearance.CheckedBackColor = pageStyle.FillColor;
                button.FlatAppearance.BorderColor = pageStyle.FillColor;
                button.BackColor = pageStyle.FillColor;
                button.ForeColor = pageStyle.TextColor;
                FormsApp.SetHoverScheme(button, false);
            }
        }

        /// <summary>
        /// Places the popup at the click and keeps it on the desktop area of the editor's screen,
        /// as the add-shape menu does.
        /// </summary>
        private void fixPosition()
        {
            Rectangle screen = GUI.GetDesktopArea(FormsApp.EditorWindow);
            int left = Main.IsTextRightToLeft ? x - Width : x;
            int top = y;

            if (top < screen.Top)
                top = screen.Top;
            else if (top + Height > screen.Bottom)
                top = screen.Bottom - Height;

            if (left < screen.Left)
                left = screen.Left;
            else if (left + Width > screen.Right)
                left = screen.Right - Width;

            Location = new Point(left, top);
        }

        /// <summary>
        /// The flag stops Deactivate from closing the popup a second time while it closes.
        /// The editor is brought forward and activated again afterwards.
        /// </summary>
        private void disappear()
        {
            disappearing = true;
            Owner = null;
            Close();
            GUI.Editor.BringToFront();
            GUI.Editor.MakeActive();
        }

        private void MenuSelected_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere outside the popup closes it.
            if (!disappearing)
                disappear();
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            GUI.Cut();
            disappear();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            GUI.Copy();
            disappear();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            GUI.Delete();
            disappear();
        }

        private void button_MouseEnter(object sender, EventArgs e)
        {
            FormsApp.SetHoverScheme(sender as Button, true);
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            FormsApp.SetHoverScheme(sender as Button, false);
        }
    }
}
