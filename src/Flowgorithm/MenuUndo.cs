// Popup that the editor shows for any other right click on the chart (FormsApp.ShowMenuUndo):
// Undo and Redo. A new popup is made for each showing at a screen point:
// new MenuUndo(screenX, screenY).Show(). It closes itself after a choice or when it loses
// focus.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class MenuUndo : Form
    {
        private bool disappearing = false;

        /// <summary>
        /// The screen point of the click. With right-to-left text it is the popup's right edge.
        /// </summary>
        private int x;
        private int y;

        public MenuUndo(int screenX, int screenY)
        {
            InitializeComponent();
            x = screenX;
            y = screenY;

            FormsApp.SetFontAndScale(this);
            // Owned by the editor window, so the popup stays above it while shown.
            Owner = FormsApp.EditorWindow;

            btnUndo.Text = Main.Translation.Get("Menu", "Undo");
            btnRedo.Text = Main.Translation.Get("Menu", "Redo");
            // Only the steps the program can take are offered.
            btnUndo.Enabled = Main.Program.CanUndo;
            btnRedo.Enabled = Main.Program.CanRedo;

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
            foreach (Button button in new Button[] { btnUndo, btnRedo })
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

        private void MenuUndo_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere outside the popup closes it.
            if (!disappearing)
                disappear();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            GUI.Undo();
            disappear();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            GUI.Redo();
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
