/*
 * Draws and drives a single check box or radio row. Property setters store a look or state and
 * invalidate; input handlers route clicks and the Space key through toggle into the Checked
 * setter; OnPaint lays out an icon area and a text area from the current state. The Checked setter
 * is the one place the state changes: it clears sibling radios under the same parent and then
 * raises ValueChanged. Painting works inside Padding and mirrors the icon and text when
 * RightToLeft is Yes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// Check box or radio option drawn in the window colours: an icon (square, circle, or a
    /// right-pointing selection bar) followed by Text. Every assignment to Checked raises
    /// ValueChanged, also from code and also when the value stays the same. Checking a Radio option
    /// unchecks the other Radio options in the same container. A click toggles a Checkbox and
    /// checks a Radio option before the Click event is raised.
    /// </summary>
    internal class CustomOption : Control
    {
        public enum ClickMode
        {
            Checkbox,
            Radio
        }

        public enum DisplayIcon
        {
            Square,
            Circle,
            SelectRight
        }

        /// <summary>
        /// Read directly by the painting code, and by uncheckOtherRadios on sibling options,
        /// without going through the property.
        /// </summary>
        private bool isChecked = false;
        private ClickMode mode = ClickMode.Checkbox;
        private DisplayIcon icon = DisplayIcon.Square;
        private bool showCheckMark = true;
        private Color checkedBackColor = SystemColors.Highlight;
        private Color checkedBorderColor = SystemColors.ControlDark;
        private Color checkmarkColor = SystemColors.HighlightText;
        private Color uncheckedBackColor = SystemColors.ControlLightLight;
        private Color uncheckedBorderColor = SystemColors.ControlDark;

        public event EventHandler ValueChanged;

        public CustomOption()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker. ResizeRedraw repaints
            // the whole control on resize, because the icon size and the text area depend on both
            // dimensions.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
            // With standard double-click off, a quick second click is taken as another click, so
            // it toggles again.
            SetStyle(ControlStyles.StandardDoubleClick, false);
            Size = new Size(200, 32);
        }

        #region Properties

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // The field is set before uncheckOtherRadios runs, so the siblings' ValueChanged
                // handlers already see this option checked, and this option's own ValueChanged
                // fires last.
                isChecked = value;
                if (value && mode == ClickMode.Radio)
                {
                    uncheckOtherRadios();
                }
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ClickMode Mode
        {
            get { return mode; }
            // Changing the mode leaves the current check state alone, so a group switched to Radio
            // can still hold several checked options until one of them is checked again.
            set { mode = value; }
        }

        public DisplayIcon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                Invalidate();
            }
        }

        public bool ShowCheckMark
        {
            get { return showCheckMark; }
            set
            {
                showCheckMark = value;
                Invalidate();
            }
        }

        public Color CheckedBackColor
        {
            get { return checkedBackColor; }
            set
            {
                checkedBackColor = value;
                Invalidate();
            }
        }

        public Color CheckedBorderColor
        {
            get { return checkedBorderColor; }
            set
            {
                checkedBorderColor = value;
                Invalidate();
            }
        }

        public Color CheckmarkColor
        {
            get { return checkmarkColor; }
            set
            {
                checkmarkColor = value;
                Invalidate();
            }
        }

        public Color UncheckedBackColor
        {
            get { return uncheckedBackColor; }
            set
            {
                uncheckedBackColor = value;
                Invalidate();
            }
        }

        public Color UncheckedBorderColor
        {
            get { return uncheckedBorderColor; }
            set
            {
                uncheckedBorderColor = value;
                Invalidate();
            }
        }

        #endregion

        #region Behaviour

        /// <summary>
        /// Only the options that are checked change, so each of them raises its own ValueChanged.
        /// </summary>
        private void uncheckOtherRadios()
        {
            // An option with no parent has no group, so checking it changes nothing else.
            if (Parent == null)
                return;
            // Every sibling in Parent.Controls is visited, hidden ones included, so the group is
            // the whole container rather than only the visible rows.
            foreach (Control control in Parent.Controls)
            {
                CustomOption other = control as CustomOption;
                if (other != null && other != this && other.mode == ClickMode.Radio && other.isChecked)
                {
                    // Assigning false cannot re-enter this method, because the setter only clears
                    // others when the new value is true.
                    other.Checked = false;
                }
            }
        }

        private void toggle()
        {
            // A click never unchecks a Radio option; it is cleared only by checking another option
            // in its group or by code.
            if (mode == ClickMode.Radio)
                Checked = true;
            else
                Checked = !isChecked;
        }

        protected override void OnClick(EventArgs e)
        {
            // Focus is requested only when the control can take it; the toggle happens either way.
            if (CanSelect)
                Focus();
            // The state changes before base.OnClick raises Click, so Click handlers, such as a
            // list reacting to the row, read the new Checked value.
            toggle();
            base.OnClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Space is marked handled and goes through OnClick, so the keyboard toggles exactly as
            // a mouse click does and raises Click too.
            if (e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text, focus and enabled changes each repaint: the text is drawn by OnPaint, the
            // focus rectangle comes and goes with focus, and a disabled option draws its text in
            // GrayText.
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            // The content rectangle is the client area minus Padding, and its size never goes
            // negative.
            Rectangle content = new Rectangle(Padding.Left, Padding.Top,
                Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            Color textColor = Enabled ? ForeColor : SystemColors.GrayText;
            Rectangle textArea;

            if (icon == DisplayIcon.SelectRight)
            {
                // The whole row is the icon: a checked row is filled and ends in an arrow that
                // points toward the list it selects for.
                if (isChecked)
                {
                    using (SolidBrush brush = new SolidBrush(checkedBackColor))
                    {
                        g.FillRectangle(brush, ClientRectangle);
                    }
                    textColor = checkmarkColor;
                }
                // The arrow's half-height is a quarter of the row height, at least 4. A 32-pixel
                // row gives 8, so the triangle is 8 wide and 16 tall. The text loses a 4-pixel
                // margin on each side plus twice the arrow: 200 - 8 - 16 = 176.
                int arrow = Math.Max(4, content.Height / 4);
                textArea = new Rectangle(content.Left + 4, content.Top, Math.Max(0, content.Width - 8 - arrow * 2), content.Height);
                // Mirrored, the text keeps its 4-pixel right margin and the arrow space moves to
                // the left: 200 - 4 - 176 = 20.
                if (rightToLeft)
                    textArea.X = content.Right - 4 - textArea.Width;
                if (isChecked)
                    drawSelectArrow(g, content, arrow, rightToLeft);
            }
            else
            {
                // The box is square, 8 pixels smaller than the shorter side of the content, and
                // centred vertically; a 200 by 32 option gives a 24-pixel box at (4, 4).
                int box = Math.Max(0, Math.Min(content.Height, content.Width) - 8);
                int boxLeft = rightToLeft ? content.Right - box - 4 : content.Left + 4;
                Rectangle boxRect = new Rectangle(boxLeft, content.Top + (content.Height - box) / 2, box, box);
                drawBox(g, boxRect);

                // The gap between box and text is half the box plus 4. In the 200 by 32 example it
                // is 16, so the text starts at 28 + 16 = 44 and is 156 wide.
                int gap = box / 2 + 4;
                textArea = new Rectangle(boxRect.Right + gap, content.Top, Math.Max(0, content.Right - boxRect.Right - gap), content.Height);
                // Mirrored, the box sits at 200 - 24 - 4 = 172, and the 156-pixel text runs from
                // the content's left edge, ending the same 16-pixel gap before the box.
                if (rightToLeft)
                    textArea.X = content.Left;
            }

            // NoPrefix shows an ampersand in Text literally instead of as a mnemonic underline,
            // and EndEllipsis shortens text too long for the single line.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (rightToLeft)
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            TextRenderer.DrawText(g, Text, Font, textArea, textColor, flags);

            // The focus rectangle surrounds only the text area, not the icon.
            if (Focused && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(g, textArea);
            }
        }

        private void drawBox(Graphics g, Rectangle box)
        {
            // A box under 2 pixels wide is not drawn, and neither is its check mark.
            if (box.Width < 2)
                return;
            Color fill = isChecked ? checkedBackColor : uncheckedBackColor;
            Color border = isChecked ? checkedBorderColor : uncheckedBorderColor;
            // The caller's smoothing mode is saved and put back at the end, because circles and
            // check marks switch on anti-aliasing while square boxes are drawn without it.
            SmoothingMode oldMode = g.SmoothingMode;

            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(border))
            {
                if (icon == DisplayIcon.Circle)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillEllipse(brush, box);
                    // The outline is one pixel smaller than the box because GDI+ draws the stroke
                    // on the right and bottom coordinates, which would otherwise fall outside the
                    // fill.
                    g.DrawEllipse(pen, box.X, box.Y, box.Width - 1, box.Height - 1);
                }
                else
                {
                    g.FillRectangle(brush, box);
                    g.DrawRectangle(pen, box.X, box.Y, box.Width - 1, box.Height - 1);
                }
            }

            if (isChecked && showCheckMark)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (icon == DisplayIcon.Circle)
                {
                    // a dot in the middle of the circle
                    int dot = Math.Max(2, box.Width * 2 / 5);
                    // A 24-pixel box gives a dot of 24 * 2 / 5 = 9 pixels, placed at a float
                    // offset of 7.5 so it stays centred when the difference is odd.
                    using (SolidBrush brush = new SolidBrush(checkmarkColor))
                    {
                        g.FillEllipse(brush, box.X + (box.Width - dot) / 2.0f, box.Y + (box.Height - dot) / 2.0f, dot, dot);
                    }
                }
                else
                {
                    // a tick across the square
                    float w = box.Width, h = box.Height;
                    PointF[] tick = new PointF[]
                    {
                        new PointF(box.X + w * 0.22f, box.Y + h * 0.52f),
                        new PointF(box.X + w * 0.42f, box.Y + h * 0.72f),
                        new PointF(box.X + w * 0.78f, box.Y + h * 0.30f)
                    };
                    // The tick's three points are fractions of the box, so it scales with it. Its
                    // pen width is an eighth of the box width, at least 1.5, which is 3 pixels for
                    // a 24-pixel box.
                    using (Pen pen = new Pen(checkmarkColor, Math.Max(1.5f, w / 8.0f)))
                    {
                        g.DrawLines(pen, tick);
                    }
                }
            }
            g.SmoothingMode = oldMode;
        }

        private void drawSelectArrow(Graphics g, Rectangle content, int size, bool rightToLeft)
        {
            // The triangle's tip is 4 pixels inside the content edge on the pointing side, and its
            // base lies size pixels back, spanning size above and below the middle.
            int cy = content.Top + content.Height / 2;
            Point[] points;
            if (rightToLeft)
            {
                int x = content.Left + 4;
                points = new Point[] { new Point(x + size, cy - size), new Point(x + size, cy + size), new Point(x, cy) };
            }
            else
            {
                int x = content.Right - 4;
                points = new Point[] { new Point(x - size, cy - size), new Point(x - size, cy + size), new Point(x, cy) };
            }
            using (SolidBrush brush = new SolidBrush(checkmarkColor))
            {
                g.FillPolygon(brush, points);
            }
        }

        #endregion
    }
}
