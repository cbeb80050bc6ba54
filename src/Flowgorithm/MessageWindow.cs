// Modal message box in the window colours, opened by FormsApp.ShowMessage.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// Shows Message with an icon in the header and OK, or OK and Cancel. Set Message, Buttons and
    /// MessageIcon, then call ShowDialog: it returns DialogResult.OK for OK, and Cancel for Cancel
    /// or the close box.
    /// </summary>
    partial class MessageWindow : Form
    {
        public enum ButtonMode
        {
            OK,
            OKCancel
        }

        public enum IconMode
        {
            Error,
            Question,
            Information,
            Success
        }

        private ButtonMode buttons = ButtonMode.OK;
        private IconMode messageIcon = IconMode.Information;
        private int okLeft, cancelLeft;

        public MessageWindow()
        {
            InitializeComponent();

            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this);

            lblShape.BackgroundImage = FormsApp.CreateHeader(lblShape);
            lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            lblAbout.BackgroundImage = FormsApp.CreateHeader(lblAbout);
            lblPad.BackgroundImage = FormsApp.CreateHeader(lblPad);

            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");

            // The scaled button places: with OK alone, OK takes the Cancel place at the right.
            okLeft = btnOK.Left;
            cancelLeft = btnCancel.Left;

            Buttons = ButtonMode.OK;
            MessageIcon = IconMode.Information;
        }

        /// <summary>
        /// The text shown in the body, already translated and filled in.
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value ?? ""; }
        }

        public ButtonMode Buttons
        {
            get { return buttons; }
            set
            {
                buttons = value;
                if (value == ButtonMode.OKCancel)
                {
                    btnCancel.Visible = true;
                    btnOK.Left = okLeft;
                    CancelButton = btnCancel;
                }
                else
                {
                    btnCancel.Visible = false;
                    btnOK.Left = cancelLeft;
                    // Escape then presses OK, the only button.
                    CancelButton = btnOK;
                }
            }
        }

        /// <summary>
        /// Picks the header icon, FormsApp.Icons["header error|question|information|success"]
        /// when present, and the window title, ("Message Window", "Error|Question|Information|
        /// Success").
        /// </summary>
        public IconMode MessageIcon
        {
            get { return messageIcon; }
            set
            {
                messageIcon = value;
                string name = value.ToString();
                string key = "header " + name.ToLowerInvariant();
                lblShape.Image = FormsApp.Icons.Contains(key) ? FormsApp.Icons[key] : null;
                Text = Main.Translation.Get("Message Window", name, name);
                lblAbout.Text = Text;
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
