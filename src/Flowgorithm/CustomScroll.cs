/*
 * Maps an integer range onto a track between two arrow buttons and lets the mouse move through it.
 * Geometry properties derive the arrow, track and thumb positions from the size, orientation and
 * range on each call. setValue stores a position and raises ValueChanged, while stepBy keeps user
 * steps within the range. A press on an arrow or the track takes one step at once and then repeats
 * from a timer until release; a press on the thumb starts a drag that maps the pointer back to a
 * value. The mouse fields are shared by the press, timer and move handlers, and stopMouse clears
 * them together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// Flat scroll bar drawn in the window colours, horizontal or vertical. Value runs from Minimum to
    /// Maximum - ViewSize, and ViewSize is the part of the range that is visible, so it sets the
    /// thumb length. Maximum may lie below Minimum (an empty list); the bar then has nothing to
    /// scroll. Setting Value from code stores it as given and raises ValueChanged when it differs.
    /// </summary>
    internal abstract class CustomScroll : Control
    {
        /// <summary>
        /// Set by the subclass through the constructor; every along/across helper reads it to swap
        /// X and Y.
        /// </summary>
        private readonly bool vertical;

        private const int minThumbLength = 8;
        /// <summary>
        /// Milliseconds: the first repeat waits 400, later ones 50.
        /// </summary>
        private const int repeatDelay = 400;
        private const int repeatInterval = 50;

        private int minimum = 0;
        private int maximum = 100;
        private int position = 0;
        private int smallChange = 1;
        private int viewSize = 10;

        private bool borderTop = true;
        private bool borderBottom = true;
        private bool borderLeft = true;
        private bool borderRight = true;

        private Color arrowColor = SystemColors.ControlDark;
        private Color borderColor = SystemColors.ControlDark;
        private Color thumbBackColor = SystemColors.Highlight;
        private Color thumbBorderColor = SystemColors.ControlDark;

        // mouse state: the step repeated while a button is held, or the thumb drag
        private int repeatStep = 0;
        /// <summary>
        /// paging is true for presses on the track, whose repeats stop when the thumb reaches the
        /// pointer; dragOffset is the distance from the thumb's start to the point where it was
        /// grabbed.
        /// </summary>
        private bool paging = false;
        private bool dragging = false;
        private int dragOffset = 0;
        private Timer repeatTimer;

        public event EventHandler ValueChanged;

        protected CustomScroll(bool vertical)
        {
            this.vertical = vertical;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // Clicking the bar must not take the focus from the view it scrolls.
            SetStyle(ControlStyles.Selectable, false);
            // The timer is created here and released in Dispose.
            repeatTimer = new Timer();
            repeatTimer.Tick += new EventHandler(repeatTimer_Tick);
            Size = vertical ? new Size(24, 200) : new Size(200, 24);
        }

        #region Properties

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                Invalidate();
            }
        }

        public int Value
        {
            get { return position; }
            set { setValue(value); }
        }

        public int SmallChange
        {
            get { return smallChange; }
            set
            {
                smallChange = value;
            }
        }

        public int ViewSize
        {
            get { return viewSize; }
            set
            {
                viewSize = value;
                Invalidate();
            }
        }

        public bool BorderTop
        {
            get { return borderTop; }
            set
            {
                borderTop = value;
                Invalidate();
            }
        }

        public bool BorderBottom
        {
            get { return borderBottom; }
            set
            {
                borderBottom = value;
                Invalidate();
            }
        }

        public bool BorderLeft
        {
            get { return borderLeft; }
            set
            {
                borderLeft = value;
                Invalidate();
            }
        }

        public bool BorderRight
        {
            get { return borderRight; }
            set
            {
                borderRight = value;
                Invalidate();
            }
        }

        public Color ArrowColor
        {
            get { return arrowColor; }
            set
            {
                arrowColor = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        public Color ThumbBackColor
        {
            get { return thumbBackColor; }
            set
            {
                thumbBackColor = value;
                Invalidate();
            }
        }

        public Color ThumbBorderColor
        {
            get { return thumbBorderColor; }
            set
            {
                thumbBorderColor = value;
                Invalidate();
            }
        }

        #endregion

        #region Geometry

        /// <summary>
        /// The highest value the user can scroll to; never below Minimum.
        /// </summary>
        private int topValue
        {
            // With Maximum 100 and ViewSize 10 this is 90. With a view larger than the range it is
            // Minimum, leaving nothing to scroll.
            get { return Math.Max(minimum, maximum - viewSize); }
        }

        private int length => vertical ? Height : Width;

        private int thickness => vertical ? Width : Height;

        /// <summary>
        /// Picks the coordinate along the bar, so the mouse code works the same in both
        /// orientations; rect below swaps along and across extents the same way.
        /// </summary>
        private int along(Point p) => vertical ? p.Y : p.X;

        private Rectangle rect(int alongStart, int alongLength, int acrossStart, int acrossLength)
        {
            return vertical ? new Rectangle(acrossStart, alongStart, acrossLength, alongLength)
                : new Rectangle(alongStart, acrossStart, alongLength, acrossLength);
        }

        /// <summary>
        /// Each arrow button is a square as deep as the bar is thick, halved when the bar is short.
        /// </summary>
        private int arrowLength
        {
            // A vertical bar 24 wide and 200 high has 24-pixel arrows; at 40 high they shrink to
            // 20.
            get { return Math.Max(0, Math.Min(thickness, length / 2)); }
        }

        private int trackStart => arrowLength;

        /// <summary>
        /// The space between the arrows: 200 - 2 * 24 = 152 pixels for the 24 by 200 bar.
        /// </summary>
        private int trackLength => Math.Max(0, length - 2 * arrowLength);

        private int thumbLength
        {
            get
            {
                int span = maximum - minimum;
                // An empty range, or a view that covers it, makes the thumb fill the whole track.
                if (span <= 0 || viewSize >= span)
                    return trackLength;
                // The thumb is the view's share of the track, computed in long to avoid overflow,
                // and kept between 8 and the track length; 152 * 10 / 100 gives 15.
                int len = (int)((long)trackLength * Math.Max(0, viewSize) / span);
                return Math.Min(trackLength, Math.Max(minThumbLength, len));
            }
        }

        private int thumbStart
        {
            get
            {
                int range = topValue - minimum;
                if (range <= 0)
                    return trackStart;
                // Position is clamped first because Value may hold any integer set from code. With
                // the range 0..90, Value 45 and a 15-pixel thumb, the start is 24 + 137 * 45 / 90
                // = 24 + 68 = 92.
                int clamped = Math.Min(topValue, Math.Max(minimum, position));
                return trackStart + (int)((long)(trackLength - thumbLength) * (clamped - minimum) / range);
            }
        }

        private Rectangle thumbRect
        {
            get
            {
                // The thumb is inset across the bar by Padding.
                int across = vertical ? Padding.Left : Padding.Top;
                // The thumb is inset on both sides across the bar but not along it, and stays at
                // least 1 wide; a 23-wide bar with padding 4 gives a 15-wide thumb at 4.
                int acrossLength = Math.Max(1, thickness - (vertical ? Padding.Left + Padding.Right : Padding.Top + Padding.Bottom));
                return rect(thumbStart, thumbLength, across, acrossLength);
            }
        }

        private bool canScroll
        {
            // Shared by input, thumb drawing and arrow drawing: a disabled bar, or one whose view
            // covers the range, ignores the mouse, draws no thumb and shows outlined arrows.
            get { return Enabled && topValue > minimum; }
        }

        #endregion

        #region Value changes

        private void setValue(int newValue)
        {
            // Equal values are ignored, so repeated steps at an end raise no events.
            if (newValue != position)
            {
                position = newValue;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves by a step the way the user does, kept inside Minimum..Maximum - ViewSize.
        /// </summary>
        private void stepBy(int step)
        {
            // Long arithmetic keeps a large step from overflowing before the clamp.
            long target = (long)position + step;
            target = Math.Min(topValue, Math.Max(minimum, target));
            setValue((int)target);
        }

        private void repeatTimer_Tick(object sender, EventArgs e)
        {
            // The first tick comes after repeatDelay; from then on the interval is the short one.
            repeatTimer.Interval = repeatInterval;
            if (paging)
            {
                // A page step stops once the thumb has reached the pointer.
                int pos = along(PointToClient(Cursor.Position));
                // An upward page stops once the pointer is at or beyond the thumb's start, and a
                // downward page once it is before the thumb's end. Example: with the thumb at 92
                // and a press at 50, steps of -10 repeat until thumbStart is 50 or less.
                if ((repeatStep < 0 && pos >= thumbStart) || (repeatStep > 0 && pos < thumbStart + thumbLength))
                {
                    repeatTimer.Stop();
                    return;
                }
            }
            stepBy(repeatStep);
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !canScroll)
                return;

            // The zones along the bar, in order, are the first arrow, the track before the thumb,
            // the thumb, the track after it and the second arrow. Arrows step by SmallChange and
            // the track by ViewSize, each at least 1.
            int pos = along(e.Location);
            paging = false;
            if (pos < trackStart)
            {
                repeatStep = -Math.Max(1, smallChange);
            }
            else if (pos >= trackStart + trackLength)
            {
                repeatStep = Math.Max(1, smallChange);
            }
            else if (pos < thumbStart)
            {
                repeatStep = -Math.Max(1, viewSize);
                paging = true;
            }
            else if (pos >= thumbStart + thumbLength)
            {
                repeatStep = Math.Max(1, viewSize);
                paging = true;
            }
            else
            {
                dragging = true;
                // The grab offset keeps the same point of the thumb under the pointer while
                // dragging; no timer runs for a drag.
                dragOffset = pos - thumbStart;
                Capture = true;
                return;
            }
            // One step is taken at once and the timer then repeats it. Capturing the mouse keeps
            // the release coming to this control when the pointer leaves it.
            stepBy(repeatStep);
            repeatTimer.Interval = repeatDelay;
            repeatTimer.Start();
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                // The pointer is mapped back linearly from the free track to the value range,
                // rounding to the nearest value: with 137 free pixels, a range of 90 and the thumb
                // moved 68 pixels, 68 * 90 / 137 = 44.7 gives 45.
                int free = trackLength - thumbLength;
                int range = topValue - minimum;
                if (free > 0 && range > 0)
                {
                    int pos = along(e.Location) - dragOffset - trackStart;
                    pos = Math.Min(free, Math.Max(0, pos));
                    setValue(minimum + (int)Math.Round((double)pos * range / free));
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            stopMouse();
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);
            // Losing capture by any means, such as another window taking the mouse, ends repeating
            // and dragging just as a release does.
            if (!Capture)
                stopMouse();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling during a press ends it, and the repaint switches the arrows to outlines
            // and removes the thumb.
            stopMouse();
            Invalidate();
        }

        private void stopMouse()
        {
            repeatTimer.Stop();
            repeatStep = 0;
            dragging = false;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            // arrows
            int a = arrowLength;
            // The arrow buttons are squares of arrowLength at each end; only their triangles are
            // drawn, on the cleared background.
            drawArrow(g, rect(0, a, 0, thickness), true);
            drawArrow(g, rect(length - a, a, 0, thickness), false);

            // thumb, only when there is something to scroll
            if (canScroll)
            {
                Rectangle thumb = thumbRect;
                using (SolidBrush brush = new SolidBrush(thumbBackColor))
                {
                    g.FillRectangle(brush, thumb);
                }
                using (Pen pen = new Pen(thumbBorderColor))
                {
                    g.DrawRectangle(pen, thumb.X, thumb.Y, thumb.Width - 1, thumb.Height - 1);
                }
            }

            // borders
            using (Pen pen = new Pen(borderColor))
            {
                // Each side's line is drawn only when enabled, so a host can leave out the sides
                // its own frame already draws.
                if (borderTop)
                    g.DrawLine(pen, 0, 0, Width - 1, 0);
                if (borderBottom)
                    g.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
                if (borderLeft)
                    g.DrawLine(pen, 0, 0, 0, Height - 1);
                if (borderRight)
                    g.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>
        /// A small triangle centred in the arrow button, pointing left or up (first), or right or down. A disabled
        /// bar draws its arrows as outlines.
        /// </summary>
        private void drawArrow(Graphics g, Rectangle area, bool first)
        {
            // The triangle's half-width is a quarter of the button's shorter side, at least 2. A
            // 24-pixel button gives 6, so the triangle is 12 wide and 7 deep.
            int size = Math.Max(2, Math.Min(area.Width, area.Height) / 4);
            int cx = area.Left + area.Width / 2;
            int cy = area.Top + area.Height / 2;
            Point[] points;
            if (vertical && first)
                points = new Point[] { new Point(cx - size, cy + size / 2), new Point(cx + size, cy + size / 2), new Point(cx, cy - size / 2 - 1) };
            else if (vertical)
                points = new Point[] { new Point(cx - size, cy - size / 2), new Point(cx + size, cy - size / 2), new Point(cx, cy + size / 2 + 1) };
            else if (first)
                points = new Point[] { new Point(cx + size / 2, cy - size), new Point(cx + size / 2, cy + size), new Point(cx - size / 2 - 1, cy) };
            else
                points = new Point[] { new Point(cx - size / 2, cy - size), new Point(cx - size / 2, cy + size), new Point(cx + size / 2 + 1, cy) };

            // Outlined arrows also appear on an enabled bar whose range fits in the view, since
            // canScroll needs both conditions.
            if (canScroll)
            {
                using (SolidBrush brush = new SolidBrush(arrowColor))
                {
                    g.FillPolygon(brush, points);
                }
            }
            else
            {
                using (Pen pen = new Pen(arrowColor))
                {
                    g.DrawPolygon(pen, points);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The repeat timer belongs to no container, so it is disposed here along with the
                // control.
                repeatTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
