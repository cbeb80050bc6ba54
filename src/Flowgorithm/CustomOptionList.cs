/*
 * Hosts a vertical CustomScroll and one CustomOption child per item, and lays them out itself.
 * layoutItems clamps the first visible row, places the visible rows in equal slices of the content
 * area, hides the rest, and shows the scroll bar only when the rows overflow. The scroll bar, the
 * row count and the mouse wheel over the list or any child all change topRow, and every change
 * flows back through layoutItems. Style properties are kept in fields and copied onto existing
 * rows and onto rows added later. Row clicks become ItemClicked, with the row's Tag as sender.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// Scrolling list of CustomOption rows. Rows is the number of rows visible at once, so it sets
    /// the row height; a vertical scroll bar appears when there are more items than rows. Each item
    /// carries a value, and ItemClicked is raised with that value as the sender after a click has
    /// checked or toggled the item.
    /// </summary>
    internal class CustomOptionList : Control
    {
        private ArrayList items = new ArrayList(); // CustomOption rows, each value in its Tag
        private CustomVerticalScroll scroll;
        private int rows = 5;
        /// <summary>
        /// Index of the item shown in the first row; layoutItems keeps it between 0 and Count -
        /// rows.
        /// </summary>
        private int topRow = 0;
        /// <summary>
        /// While true, layoutItems does nothing, so rows added between StartUpdate and EndUpdate
        /// stay hidden until EndUpdate.
        /// </summary>
        private bool updating = false;

        private CustomOption.ClickMode mode = CustomOption.ClickMode.Checkbox;
        private CustomOption.DisplayIcon icon = CustomOption.DisplayIcon.Square;
        private bool showCheckMark = true;
        private Color borderColor = SystemColors.ControlDark;
        private Color checkedBackColor = SystemColors.Highlight;
        private Color checkedBorderColor = SystemColors.ControlDark;
        private Color checkmarkColor = SystemColors.HighlightText;

        public event EventHandler ItemClicked;

        public CustomOptionList()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // The list itself never takes focus; its rows can.
            SetStyle(ControlStyles.Selectable, false);

            scroll = new CustomVerticalScroll();
            // Only the left edge of the bar gets a border line, because the list's own one-pixel
            // frame already closes the top, bottom and right.
            scroll.BorderTop = false;
            scroll.BorderBottom = false;
            scroll.BorderRight = false;
            scroll.BorderLeft = true;
            // The padding insets the thumb across the bar, and a SmallChange of 1 makes each arrow
            // click move one row.
            scroll.Padding = new Padding(4);
            scroll.SmallChange = 1;
            scroll.Minimum = 0;
            scroll.Visible = false;
            // The wheel over the scroll bar is routed to the list's own OnMouseWheel, so it
            // scrolls by rows like the rest of the list.
            scroll.ValueChanged += new EventHandler(scroll_ValueChanged);
            scroll.MouseWheel += new MouseEventHandler(child_MouseWheel);
            Controls.Add(scroll);

            BackColor = SystemColors.Window;
            Padding = new Padding(4);
            Size = new Size(200, 160);
        }

        #region Properties

        /// <summary>
        /// The number of rows shown at once (at least 1).
        /// </summary>
        public int Rows
        {
            get { return rows; }
            set
            {
                // Values below 1 become 1, which also keeps the row-height division in layoutItems
                // from dividing by zero.
                rows = Math.Max(1, value);
                layoutItems();
            }
        }

        public CustomOption.ClickMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                // There is no Invalidate here or in the other row style setters, because each row
                // repaints itself when its own property changes.
                foreach (CustomOption item in items)
                    item.Mode = value;
            }
        }

        public CustomOption.DisplayIcon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                foreach (CustomOption item in items)
                    item.Icon = value;
            }
        }

        public bool ShowCheckMark
        {
            get { return showCheckMark; }
            set
            {
                showCheckMark = value;
                foreach (CustomOption item in items)
                    item.ShowCheckMark = value;
            }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // The border colour also outlines unchecked boxes, so they match the list frame.
                foreach (CustomOption item in items)
                    item.UncheckedBorderColor = value;
                Invalidate();
            }
        }

        public Color CheckedBackColor
        {
            get { return checkedBackColor; }
            set
            {
                checkedBackColor = value;
                foreach (CustomOption item in items)
                    item.CheckedBackColor = value;
            }
        }

        public Color CheckedBorderColor
        {
            get { return checkedBorderColor; }
            set
            {
                checkedBorderColor = value;
                foreach (CustomOption item in items)
                    item.CheckedBorderColor = value;
            }
        }

        public Color CheckmarkColor
        {
            get { return checkmarkColor; }
            set
            {
                checkmarkColor = value;
                foreach (CustomOption item in items)
                    item.CheckmarkColor = value;
            }
        }

        public Color ScrollArrowColor
        {
            // The scroll-bar colours are not stored here; they read and write the inner bar
            // directly.
            get { return scroll.ArrowColor; }
            set { scroll.ArrowColor = value; }
        }

        public Color ScrollBackColor
        {
            get { return scroll.BackColor; }
            set { scroll.BackColor = value; }
        }

        public Color ScrollBorderColor
        {
            get { return scroll.BorderColor; }
            set { scroll.BorderColor = value; }
        }

        public Color ThumbBackColor
        {
            get { return scroll.ThumbBackColor; }
            set { scroll.ThumbBackColor = value; }
        }

        public Color ThumbBorderColor
        {
            get { return scroll.ThumbBorderColor; }
            set { scroll.ThumbBorderColor = value; }
        }

        #endregion

        #region Items

        /// <summary>
        /// Adds an unchecked row. The value is handed back as the sender of ItemClicked.
        /// </summary>
        public void Add(string caption, object value)
        {
            // The row takes the list's current styles, with the list's BackColor as its unchecked
            // fill, and gets no padding, so its icon is sized from the full row height.
            CustomOption item = new CustomOption();
            item.Text = caption;
            item.Tag = value;
            item.Mode = mode;
            item.Icon = icon;
            item.ShowCheckMark = showCheckMark;
            item.CheckedBackColor = checkedBackColor;
            item.CheckedBorderColor = checkedBorderColor;
            item.CheckmarkColor = checkmarkColor;
            item.UncheckedBackColor = BackColor;
            item.UncheckedBorderColor = borderColor;
            item.Padding = new Padding(0);
            // Hidden until layoutItems gives it a place. Adding it to Controls makes radio rows
            // see every item as a sibling, hidden ones included.
            item.Visible = false;
            item.Click += new EventHandler(item_Click);
            item.MouseWheel += new MouseEventHandler(child_MouseWheel);
            items.Add(item);
            Controls.Add(item);
            layoutItems();
        }

        public void Clear()
        {
            // Rows are removed from Controls and disposed before the list is emptied. topRow is
            // reset so the next items start at the top.
            foreach (CustomOption item in items)
            {
                Controls.Remove(item);
                item.Dispose();
            }
            items.Clear();
            topRow = 0;
            layoutItems();
        }

        /// <summary>
        /// Holds the layout while many rows are added; EndUpdate lays them out once.
        /// </summary>
        public void StartUpdate()
        {
            updating = true;
            // The flag is a plain bool, not a counter, so a nested StartUpdate is ended by the
            // first EndUpdate.
            SuspendLayout();
        }

        public void EndUpdate()
        {
            updating = false;
            // ResumeLayout(false) skips the pending layout pass, because layoutItems is called
            // directly right after.
            ResumeLayout(false);
            layoutItems();
        }

        /// <summary>
        /// Checks or unchecks every row, also in Radio mode.
        /// </summary>
        public void SetAllChecks(bool check)
        {
            foreach (CustomOption item in items)
            {
                // The mode is switched to Checkbox for the assignment, so checking a Radio row
                // does not clear the others, and is then restored. Each row still raises its own
                // ValueChanged.
                item.Mode = CustomOption.ClickMode.Checkbox;
                item.Checked = check;
                item.Mode = mode;
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            // The row has already changed its Checked state by the time its Click arrives.
            ItemClicked?.Invoke((sender as CustomOption).Tag, EventArgs.Empty);
        }

        #endregion

        #region Layout, scrolling and painting

        private Rectangle contentArea
        {
            // A 200 by 160 list with padding 4 gives content at (5, 5), 190 by 150.
            get
            {
                // inside the one-pixel border and the padding
                return new Rectangle(1 + Padding.Left, 1 + Padding.Top,
                    Math.Max(0, Width - 2 - Padding.Horizontal), Math.Max(0, Height - 2 - Padding.Vertical));
            }
        }

        private void layoutItems()
        {
            // The null check lets any layout event that arrives before the constructor has created
            // the bar return without effect.
            if (updating || scroll == null)
                return;

            Rectangle content = contentArea;
            // With 150 pixels and 5 rows, each row is 30 high; pixels left over from the integer
            // division stay blank at the bottom.
            int rowHeight = Math.Max(1, content.Height / rows);
            bool needScroll = items.Count > rows;
            // The bar is as wide as the font height plus 8, at least 16. A 15-pixel font gives 23,
            // and the rows lose that width only while the bar is shown.
            int scrollWidth = Math.Max(16, Font.Height + 8);
            int itemWidth = content.Width - (needScroll ? scrollWidth : 0);

            // The first visible row is clamped so the last page is full: with 8 items and 5 rows,
            // topRow lies in 0..3. With fewer items than rows, the upper bound is negative and
            // topRow becomes 0.
            topRow = Math.Max(0, Math.Min(topRow, items.Count - rows));

            for (int i = 0; i < items.Count; i++)
            {
                CustomOption item = (CustomOption)items[i];
                int row = i - topRow;
                if (row >= 0 && row < rows)
                {
                    item.Bounds = new Rectangle(content.Left, content.Top + row * rowHeight, Math.Max(0, itemWidth), rowHeight);
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
            }

            scroll.Visible = needScroll;
            if (needScroll)
            {
                // The bar sits inside the one-pixel frame, on the right, or on the left when
                // RightToLeft is Yes. It spans the full inner height regardless of Padding.
                int scrollLeft = RightToLeft == RightToLeft.Yes ? 1 : Width - 1 - scrollWidth;
                scroll.Bounds = new Rectangle(scrollLeft, 1, scrollWidth, Math.Max(0, Height - 2));
                // Maximum is the item count and ViewSize the row count, so the bar's highest value
                // is Count - rows, the same bound as topRow. Setting Value may raise ValueChanged,
                // but scroll_ValueChanged finds it equal to topRow and does not lay out again.
                scroll.Maximum = items.Count;
                scroll.ViewSize = rows;
                scroll.Value = topRow;
            }
            if (RightToLeft == RightToLeft.Yes && needScroll)
            {
                // Mirrored, the rows are shifted right past the bar: with content at 5 and a
                // 23-pixel bar, they start at 28 and end at the content's right edge.
                foreach (CustomOption item in items)
                    item.Left = content.Left + scrollWidth;
            }
            Invalidate();
        }

        private void scroll_ValueChanged(object sender, EventArgs e)
        {
            // The comparison ends the loop with layoutItems, which writes topRow back into the
            // bar.
            if (scroll.Value != topRow)
            {
                topRow = scroll.Value;
                layoutItems();
            }
        }

        private void scrollBy(int change)
        {
            // Moving past either end is undone by the clamp in layoutItems: with 8 items, 5 rows
            // and topRow 3, a step of +1 makes 4, which is clamped back to 3.
            if (items.Count > rows)
            {
                topRow += change;
                layoutItems();
            }
        }

        private void child_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events from rows and the bar are handled as if the list had received them.
            OnMouseWheel(e);
        }

        /// <summary>
        /// Each wheel event moves one row whatever the size of Delta, because only its sign is
        /// used.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A wheel turn away from the user scrolls toward the first row.
            scrollBy(-Math.Sign(e.Delta));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            layoutItems();
        }

        /// <summary>
        /// Also runs after a scaled parent has scaled the children, so their places are set again
        /// from this control's own size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            layoutItems();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            layoutItems();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            layoutItems();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Unchecked boxes are filled with the list background, so they follow a change of
            // BackColor.
            foreach (CustomOption item in items)
                item.UncheckedBackColor = BackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the background and the one-pixel frame are painted here; the rows and the
            // scroll bar paint themselves as child controls.
            e.Graphics.Clear(BackColor);
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        #endregion
    }
}
