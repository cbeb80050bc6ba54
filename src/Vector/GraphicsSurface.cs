/*
 * Passes drawing calls straight to a GDI+ Graphics, creating and disposing a pen or brush for each
 * call. Points and ellipse boxes are shifted half a pixel before drawing. Text picks its own
 * rendering hint and then puts back the caller's.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Vector {
	/// <summary>
	/// Draws on a GDI+ Graphics. Shapes are shifted half a pixel so that one pixel wide borders on
	/// whole units fall on whole pixels.
	/// </summary>
	internal class GraphicsSurface : Surface {
		private Graphics g;
		private bool smoothing;

		/// <summary>
		/// The smoothing mode set here covers shapes; Text reads the flag again to choose its hint.
		/// </summary>
		public GraphicsSurface(Graphics graphics, bool smoothing) {
			g = graphics;
			this.smoothing = smoothing;
			g.SmoothingMode = smoothing ? SmoothingMode.AntiAlias : SmoothingMode.None;
		}

		/// <summary>
		/// Returns a shifted copy so the caller's array stays as it was: unit x 2 at scale 8 lands
		/// at 16.5, the middle of pixel column 16.
		/// </summary>
		private static PointF[] shift(PointF[] points) {
			PointF[] result = new PointF[points.Length];
			for (int i = 0 ; i < points.Length ; i++)
				result[i] = new PointF(points[i].X + 0.5f, points[i].Y + 0.5f);
			return result;
		}

		private static Pen makePen(Color color, float width, LineStyle style) {
			Pen pen = new Pen(color, width);
			// Mitred joins keep outline corners sharp, like the pen in the metafile output.
			pen.LineJoin = LineJoin.Miter;
			if (style == LineStyle.Dashed)
				pen.DashStyle = DashStyle.Dash;
			else if (style == LineStyle.Dotted)
				pen.DashStyle = DashStyle.Dot;
			return pen;
		}

		public override void Polygon(PointF[] points, Color fill, Color border, float width, LineStyle style) {
			if (points.Length < 2)
				return;
			PointF[] p = shift(points);
			// The fill is drawn first and the border over it; each is skipped when its colour is
			// clear, and a zero width draws no border.
			if (fill.A != 0)
				using (Brush brush = new SolidBrush(fill))
					g.FillPolygon(brush, p);
			if (border.A != 0 && width > 0)
				using (Pen pen = makePen(border, width, style))
					g.DrawPolygon(pen, p);
		}

		public override void Polyline(PointF[] points, Color color, float width, LineStyle style) {
			if (points.Length < 2 || color.A == 0)
				return;
			using (Pen pen = makePen(color, width, style))
				g.DrawLines(pen, shift(points));
		}

		public override void Ellipse(RectangleF box, Color fill, Color border, float width) {
			// box is a copy passed by value, so offsetting it leaves the caller's rectangle alone;
			// the ellipse border takes no dash style.
			box.Offset(0.5f, 0.5f);
			if (fill.A != 0)
				using (Brush brush = new SolidBrush(fill))
					g.FillEllipse(brush, box);
			if (border.A != 0 && width > 0)
				using (Pen pen = new Pen(border, width))
					g.DrawEllipse(pen, box);
		}

		/// <summary>
		/// ClearType needs an opaque background under the text, so text over a transparent fill is
		/// only grey-scale smoothed.
		/// </summary>
		public override void Text(string text, RectangleF box, Color color, Color back, Font font, TextFormat format) {
			if (text == "" || color.A == 0)
				return;
			// The old hint is put back at the end, so later drawing on the same Graphics is not
			// affected.
			TextRenderingHint old = g.TextRenderingHint;
			if (!smoothing)
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			else if (back.A == 255)
				g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			else
				g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
			// Each line is placed on its own, so every line is centred by itself; wrapped text is
			// left to GDI+.
			string[] lines = SplitLines(text);
			float spacing = LineSpacing(font);
			float top = format.VerticalCenter ? box.Top + (box.Height - lines.Length * spacing) / 2 : box.Top;
			using (StringFormat sf = new StringFormat())
			using (Brush brush = new SolidBrush(color)) {
				sf.Alignment = format.Center ? StringAlignment.Center : StringAlignment.Near;
				// Starting from zero drops the default flags; without trimming, NoClip lets the
				// text run past the box.
				StringFormatFlags flags = 0;
				if (!format.WordWrap)
					flags |= StringFormatFlags.NoWrap;
				if (format.Trim)
					sf.Trimming = StringTrimming.EllipsisCharacter;
				else
					flags |= StringFormatFlags.NoClip;
				if (format.RightToLeft)
					flags |= StringFormatFlags.DirectionRightToLeft;
				sf.FormatFlags = flags;
				// Wrapped text is drawn as one string, and GDI+ centres the whole block
				// vertically. Otherwise each non-empty line gets a strip one line high, and empty
				// lines keep their strip.
				if (format.WordWrap) {
					sf.LineAlignment = format.VerticalCenter ? StringAlignment.Center : StringAlignment.Near;
					g.DrawString(string.Join("\n", lines), font, brush, box, sf);
				} else
					for (int i = 0 ; i < lines.Length ; i++)
						if (lines[i] != "")
							g.DrawString(lines[i], font, brush, new RectangleF(box.Left, top + i * spacing, box.Width, spacing), sf);
			}
			g.TextRenderingHint = old;
		}
	}
}
