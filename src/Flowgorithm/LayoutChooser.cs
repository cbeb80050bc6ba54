// Window > Layout (F2, Ctrl+L): picks one of the fixed window arrangements of GUI.LayoutWindows.
// Choice stays GUI.Layout.Cancel when the dialog is closed without a choice.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class LayoutChooser : Form
    {
        /// <summary>
        /// The arrangement picked, or Cancel when the dialog was closed without one.
        /// </summary>
        public GUI.Layout Choice = GUI.Layout.Cancel;

        public LayoutChooser()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.Image = FormsApp.Icons["toolbar layout"];
            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            Text = Main.Translation.Get("Menu", "Layout Windows");
            lblAbout.Text = Main.Translation.Get("Layout Chooser", "About", "Choose how the windows are arranged on the screen.");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");

            setupButton(btnChartOnly, GUI.Layout.ChartOnly, "Chart Only", "Chart Only");
            setupButton(btnConsole, GUI.Layout.Console, "Console", "Console");
            setupButton(btnVariables, GUI.Layout.Variables, "Variables", "Variable Watch");
            setupButton(btnVariablesConsole, GUI.Layout.VariablesConsole, "Variables Console", "Variable Watch and Console");
            setupButton(btnCode, GUI.Layout.Code, "Code", "Source Code");
            setupButton(btnCodeConsole, GUI.Layout.CodeConsole, "Code Console", "Source Code and Console");
            setupButton(btnTurtle, GUI.Layout.Turtle, "Turtle", "Turtle Graphics");
            setupButton(btnTurtleConsole, GUI.Layout.TurtleConsole, "Turtle Console", "Turtle Graphics and Console");
        }

        /// <summary>
        /// Each layout button carries its layout in Tag and shows a small drawing of the
        /// arrangement above its caption.
        /// </summary>
        private void setupButton(Button button, GUI.Layout layout, string key, string defaultText)
        {
            FormsApp.SetButtonHoverWindow(button);
            button.Tag = layout;
            button.Text = Main.Translation.Get("Layout Chooser", key, defaultText);
            button.Image = createThumbnail(layout, button.Width - 16, button.Height - 40);
        }

        private void btnLayout_Click(object sender, EventArgs e)
        {
            Choice = (GUI.Layout)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Choice = GUI.Layout.Cancel;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Thumbnails

        /// <summary>
        /// A screen with the windows of the layout as GUI.LayoutWindows places them: the chart on
        /// the left half (the left 80 % next to the variables alone), side windows on the right,
        /// stacked top and bottom when there are two. The chart alone is centred.
        /// </summary>
        private Image createThumbnail(GUI.Layout layout, int width, int height)
        {
            Bitmap image = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            Flowchart.Style body = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowBody);
            Rectangle screen = new Rectangle(0, 0, image.Width - 1, image.Height - 1);
            int half = screen.Width / 2;
            int middle = screen.Height / 2;
            using (Graphics g = Graphics.FromImage(image))
            using (Pen pen = new Pen(body.BorderColor))
            {
                g.Clear(body.FillColor);
                g.DrawRectangle(pen, screen);
                switch (layout)
                {
                    case GUI.Layout.ChartOnly:
                        drawWindow(g, new Rectangle(screen.Width / 8, screen.Height / 16, screen.Width * 3 / 4, screen.Height * 7 / 8));
                        break;
                    case GUI.Layout.Variables:
                        drawWindow(g, new Rectangle(0, 0, screen.Width * 4 / 5, screen.Height));
                        drawWindow(g, new Rectangle(screen.Width * 4 / 5, 0, screen.Width - screen.Width * 4 / 5, screen.Height));
                        break;
                    case GUI.Layout.Console:
                    case GUI.Layout.Code:
                    case GUI.Layout.Turtle:
                        drawWindow(g, new Rectangle(0, 0, half, screen.Height));
                        drawWindow(g, new Rectangle(half, 0, screen.Width - half, screen.Height));
                        break;
                    default:
                        drawWindow(g, new Rectangle(0, 0, half, screen.Height));
                        drawWindow(g, new Rectangle(half, 0, screen.Width - half, middle));
                        drawWindow(g, new Rectangle(half, middle, screen.Width - half, screen.Height - middle));
                        break;
                }
            }
            return image;
        }

        /// <summary>
        /// One window: a page-coloured body with a title strip in the scheme's header colours.
        /// </summary>
        private void drawWindow(Graphics g, Rectangle bounds)
        {
            Flowchart.Style header = Main.ColorScheme["Header"];
            Flowchart.Style field = Main.ColorScheme["Page"];
            Rectangle inner = new Rectangle(bounds.Left + 2, bounds.Top + 2, bounds.Width - 4, bounds.Height - 4);
            int strip = Math.Max(inner.Height / 8, 3);
            using (Brush fill = new SolidBrush(field.FillColor))
            using (Brush title = new SolidBrush(header.FillColor))
            using (Pen border = new Pen(header.BorderColor))
            {
                g.FillRectangle(fill, inner);
                g.FillRectangle(title, inner.Left, inner.Top, inner.Width, strip);
                g.DrawRectangle(border, inner);
            }
        }

        #endregion
    }
}
