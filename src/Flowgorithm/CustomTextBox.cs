using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// Text box with a one-pixel border in BorderColor and an inner margin given by Padding. The
    /// editing is done by a borderless TextBox inside it. TextChanged fires for every change of
    /// Text, from code or from typing; ValueChanged fires only for changes the user types.
    /// </summary>
    internal class CustomTextBox : Control
    {
        private TextBox textBox;
        private Color borderColor = SystemColors.ControlDark;
        private bool settingText = false;

        public event EventHandler ValueChanged;

        public CustomTextBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // The inner box takes the focus, so the frame itself is skipped by Tab.
            SetStyle(ControlStyles.Selectable, false);

            textBox = new TextBox();
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = BackColor;
            textBox.ForeColor = ForeColor;
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            Controls.Add(textBox);

            BackColor = SystemColors.Window;
            ForeColor = SystemColors.WindowText;
            Padding = new Padding(4);
            Size = new Size(100, 26);
            applyMultiline(false);
        }

        #region Properties

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// A multiline box accepts Enter as a line break, wraps words and shows a vertical scroll
        /// bar; a single-line box is centred vertically inside the frame.
        /// </summary>
        public bool Multiline
        {
            get { return textBox.Multiline; }
            set { applyMultiline(value); }
        }

        /// <summary>
        /// Setting Text from code raises TextChanged (through the inner box) but not ValueChanged.
        /// </summary>
        public override string Text
        {
            get { return textBox.Text; }
            set
            {
                settingText = true;
                try
                {
                    textBox.Text = value ?? "";
                }
                finally
                {
                    settingText = false;
                }
            }
        }

        /// <summary>
        /// True while the inner edit area has the keyboard focus.
        /// </summary>
        public new bool Focused
        {
            get { return textBox.Focused; }
        }

        #endregion

        #region Layout and painting

        private void applyMultiline(bool multiline)
        {
            textBox.Multiline = multiline;
            textBox.AcceptsReturn = multiline;
            textBox.WordWrap = multiline;
            textBox.ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None;
            layoutTextBox();
        }

        private void layoutTextBox()
        {
            if (textBox == null)
                return;
            Rectangle inner = new Rectangle(Padding.Left, Padding.Top,
                Math.Max(1, Width - Padding.Horizontal), Math.Max(1, Height - Padding.Vertical));
            if (textBox.Multiline)
            {
                textBox.Bounds = inner;
            }
            else
            {
                // A single-line box keeps its own font height, so it is centred in the frame.
                int height = textBox.PreferredHeight;
                int top = (Height - height) / 2;
                textBox.Bounds = new Rectangle(inner.Left, Math.Max(1, top), inner.Width, height);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            layoutTextBox();
        }

        /// <summary>
        /// Also runs after a scaled parent has scaled the children, so their places are set again
        /// from this control's own size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            layoutTextBox();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            layoutTextBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            textBox.Font = Font;
            layoutTextBox();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            textBox.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            textBox.ForeColor = ForeColor;
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            textBox.RightToLeft = RightToLeft;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        #endregion

        #region Focus and events

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A click on the frame or the padding edits the text too.
            base.OnMouseDown(e);
            textBox.Focus();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(EventArgs.Empty);
            if (!settingText)
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                textBox.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
