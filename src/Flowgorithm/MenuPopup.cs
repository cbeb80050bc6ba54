// The look and behaviour that the chart's right-click popups share (MenuSelected, MenuUndo): a
// new popup is made for each showing at a screen point, in the page colours of the scheme, and it
// closes itself after a choice or when it loses focus.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal class MenuPopup : Form
    {
        private bool disappearing = false;

        /// <summary>
        /// The screen point of the click. With right-to-left text it is the popup's right edge.
        /// </summary>
        private int x;
        private int y;

        /// <summary>
        /// Scales the popup, gives it to the editor window (so it stays above it while shown),
        /// colours its buttons and places it at the click.
        /// </summary>
        protected void Setup(int screenX, int screenY, params Button[] buttons)
        {
            x = screenX;
            y = screenY;
            FormsApp.SetFontAndScale(this);
            Owner = FormsApp.EditorWindow;
            setupColors(buttons);
            fixPosition();
        }

        /// <summary>
        /// The popup takes the page colours of the scheme, like the add-shape menu.
        /// </summary>
        private void setupColors(Button[] buttons)
        {
            var pageStyle = Main.ColorScheme["Page"];

            BackColor = pageStyle.FillColor;
            BackgroundImage = MainGraphics.CreateBox(ClientSize.Width, ClientSize.Height, pageStyle);
            foreach (Button button in buttons)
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
        protected void disappear()
        {
            disappearing = true;
            Owner = null;
            Close();
            GUI.Editor.BringToFront();
            GUI.Editor.MakeActive();
        }

        protected void popup_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere outside the popup closes it.
            if (!disappearing)
                disappear();
        }

        protected void button_MouseEnter(object sender, EventArgs e)
        {
            FormsApp.SetHoverScheme(sender as Button, true);
        }

        protected void button_MouseLeave(object sender, EventArgs e)
        {
            FormsApp.SetHoverScheme(sender as Button, false);
        }
    }
}
