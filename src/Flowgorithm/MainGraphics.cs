using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// Bitmaps for window decoration and previews: boxes with a fill, per-side borders, rounded
    /// corners and an optional caption, and single flowchart shapes.
    /// </summary>
    static class MainGraphics
    {
        #region Boxes

        public static Bitmap CreateBox(int width, int height, Flowchart.Style style)
        {
            return CreateBox(width, height, style.FillColor, style.BorderColor);
        }

        public static Bitmap CreateBox(int width, int height, Color fill, Color border)
        {
            return draw(width, height, fill, border, border, border, border, Color.Empty, null, "", false, 0);
        }

        public static Bitmap CreateBox(int width, int height, Color fill, Color left, Color top, Color right, Color bottom)
        {
            return draw(width, height, fill, left, top, right, bottom, Color.Empty, null, "", false, 0);
        }

        public static Bitmap CreateBox(int width, int height, Color fill, Color border, bool left, bool top, bool right, bool bottom)
        {
            return draw(width, height, fill, side(left, border), side(top, border), side(right, border), side(bottom, border),
                Color.Empty, null, "", false, 0);
        }

        public static Bitmap CreateBox(string caption, int width, int height, Flowchart.Style style, Font font, bool center, int radius)
        {
            Color border = style.BorderColor;
            return draw(width, height, style.FillColor, border, border, border, border, style.TextColor, font, caption, center, radius);
        }

        public static Bitmap CreateBox(int width, int height, Font font, string caption, bool center, int radius,
            Color fill, Color text, Color left, Color top, Color right, Color bottom)
        {
            return draw(width, height, fill, left, top, right, bottom, text, font, caption, center, radius);
        }

        public static Bitmap CreateBox(int width, int height, Color fill, Color border, Color text, Font font, string caption,
            bool center, int radius, bool left, bool top, bool right, bool bottom)
        {
            return draw(width, height, fill, side(left, border), side(top, border), side(right, border), side(bottom, border),
                text, font, caption, center, radius);
        }

        private static Color side(bool drawn, Color border)
        {
            return drawn ? border : Color.Empty;
        }

        /// <summary>
        /// Sides given as Color.Empty are not drawn. A rounded corner takes the colour of the top
        /// or bottom side next to it, or else of the left or right side. The caption is centred
        /// vertically, and horizontally only when center is set; otherwise it starts at the
        /// reading side, with the corner radius (at least 4 pixels) as margin.
        /// </summary>
        private static Bitmap draw(int width, int height, Color fill, Color left, Color top, Color right, Color bottom,
            Color text, Font font, string caption, bool center, int radius)
        {
            Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            int r = Math.Max(0, Math.Min(radius, Math.Min(width, height) / 2));
            int x2 = width - 1, y2 = height - 1;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (GraphicsPath path = new GraphicsPath())
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (r > 0)
                {
                    path.AddArc(0, 0, r * 2, r * 2, 180, 90);
                    path.AddArc(x2 - r * 2, 0, r * 2, r * 2, 270, 90);
                    path.AddArc(x2 - r * 2, y2 - r * 2, r * 2, r * 2, 0, 90);
                    path.AddArc(0, y2 - r * 2, r * 2, r * 2, 90, 90);
                    path.CloseFigure();
                }
                else
                    path.AddRectangle(new Rectangle(0, 0, width, height));
                using (Brush brush = new SolidBrush(fill))
                    g.FillPath(brush, path);

                line(g, left, 0, r, 0, y2 - r);
                line(g, top, r, 0, x2 - r, 0);
                line(g, right, x2, r, x2, y2 - r);
                line(g, bottom, r, y2, x2 - r, y2);
                if (r > 0)
                {
                    arc(g, corner(top, left), 0, 0, r, 180);
                    arc(g, corner(top, right), x2 - r * 2, 0, r, 270);
                    arc(g, corner(bottom, right), x2 - r * 2, y2 - r * 2, r, 0);
                    arc(g, corner(bottom, left), 0, y2 - r * 2, r, 90);
                }

                if (caption != "" && font != null)
                {
                    int margin = Math.Max(r, 4);
                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = center ? StringAlignment.Center : StringAlignment.Near;
                    if (Main.IsTextRightToLeft)
                        format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    using (Brush brush = new SolidBrush(text))
                        g.DrawString(caption, font, brush, new RectangleF(margin, 0, width - margin * 2, height), format);
                }
            }
            return bitmap;
        }

        private static Color corner(Color horizontal, Color vertical)
        {
            return horizontal.IsEmpty ? vertical : horizontal;
        }

        private static void line(Graphics g, Color color, int x1, int y1, int x2, int y2)
        {
            if (!color.IsEmpty)
                using (Pen pen = new Pen(color))
                    g.DrawLine(pen, x1, y1, x2, y2);
        }

        private static void arc(Graphics g, Color color, int x, int y, int radius, int startAngle)
        {
            if (!color.IsEmpty)
                using (Pen pen = new Pen(color))
                    g.DrawArc(pen, x, y, radius * 2, radius * 2, startAngle, 90);
        }

        #endregion

        #region Shapes

        /// <summary>
        /// One flowchart shape as the chart draws it, with two units to a character. The caption
        /// is kept between minUnitWidth and maxUnitWidth units wide; backgroundStyle colours the
        /// text that icon shapes write beside their symbol.
        /// </summary>
        public static Bitmap CreateShape(string caption, Font font, int minUnitWidth, int maxUnitWidth,
            Flowchart.ShapeType type, Flowchart.Style shapeStyle, Flowchart.Style backgroundStyle)
        {
            Flowchart.Shape shape = new Flowchart.Shape(type, caption);
            shape.Font = font;
            shape.UnitsPerChar = 2;
            shape.MinUnitWidth = minUnitWidth;
            shape.MaxUnitWidth = maxUnitWidth;
            shape.Style = shapeStyle;
            shape.Background = backgroundStyle;
            return shape.Create();
        }

        /// <summary>
        /// The largest font of the base font's family, no bigger than maxSize points, with which a
        /// shape of the given type and neededUnits width (text one line high) fits in width by
        /// height pixels. One unit is half the height of a line of text, and the outline takes one
        /// more unit on every side.
        /// </summary>
        public static Font FindFontThatFitsShape(Flowchart.ShapeType type, int neededUnits, int maxSize, int width, int height, Font baseFont)
        {
            Size units = Flowchart.Shape.GetShapeUnitSize(type, 2, neededUnits);
            Font font = null;
            for (int size = maxSize; size >= 1; size--)
            {
                font = new Font(baseFont.FontFamily, size, baseFont.Style, GraphicsUnit.Point);
                int scale = Math.Max(1, TextRenderer.MeasureText("Test", font).Height / 2);
                if ((units.Width + 2) * scale <= width && (units.Height + 2) * scale <= height)
                    break;
            }
            return font;
        }

        #endregion
    }
}
