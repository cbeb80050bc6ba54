/*
 * Builds an SVG document as text in one StringBuilder. The constructor writes the XML header, an
 * svg root whose viewBox equals its pixel width and height, a desc element with the escaped
 * creator and, unless the background is fully transparent, a rect covering the whole canvas. Each
 * drawing call then appends one element, or one text element per non-empty line. Numbers go
 * through num, colours through paint and outlines through stroke, so every attribute value uses
 * the same formatting.
 */
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Vector {
	/// <summary>
	/// Writes the drawing as an SVG 1.1 document in pixels: one element per outline, line or
	/// text line.
	/// </summary>
	internal class SvgSurface : Surface {
		/// <summary>
		/// Holds everything but the closing svg tag, so drawing can continue after ToString has
		/// been called.
		/// </summary>
		private StringBuilder svg = new StringBuilder();

		public SvgSurface(int width, int height, string creator, Color background) {
			svg.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>\n");
			svg.Append("<svg xmlns=\"http://www.w3.org/2000/svg\" version=\"1.1\"");
			svg.Append(" width=\"" + width + "\" height=\"" + height + "\"");
			svg.Append(" viewBox=\"0 0 " + width + " " + height + "\">\n");
			svg.Append("<desc>" + Escape(creator) + "</desc>\n");
			// A background with alpha 0 writes no rect, and the canvas stays transparent.
			if (background.A != 0)
				svg.Append("<rect x=\"0\" y=\"0\" width=\"" + width + "\" height=\"" + height + "\"" +
					paint("fill", background) + "/>\n");
		}

		public override string ToString() {
			// The closing tag is added to the returned copy only; the builder itself stays open.
			return svg.ToString() + "</svg>\n";
		}

		#region Helpers
		private static string num(double value) {
			// At most two decimals, with trailing zeros dropped, and always a dot as separator:
			// 2.5 gives "2.5", 1/3 gives "0.33" and 4.0 gives "4".
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}

		private static string paint(string name, Color color) {
			// Alpha 0 gives "none". Otherwise the RGB goes out as lower-case hex, and any alpha
			// below 255 adds a name-opacity attribute: alpha 128 gives 128/255, written "0.5".
			if (color.A == 0)
				return " " + name + "=\"none\"";
			string result = " " + name + "=\"#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2") + "\"";
			if (color.A != 255)
				result += " " + name + "-opacity=\"" + num(color.A / 255.0) + "\"";
			return result;
		}

		private static string stroke(Color color, float width, LineStyle style) {
			// A transparent colour or a width of zero or less writes no stroke. Dashes are three
			// widths on and one off (width 2 gives "6,2"), while dots are one width on and one
			// off.
			if (color.A == 0 || width <= 0)
				return " stroke=\"none\"";
			string result = paint("stroke", color) + " stroke-width=\"" + num(width) + "\"";
			if (style == LineStyle.Dashed)
				result += " stroke-dasharray=\"" + num(width * 3) + "," + num(width) + "\"";
			else if (style == LineStyle.Dotted)
				result += " stroke-dasharray=\"" + num(width) + "," + num(width) + "\"";
			return result;
		}

		private static string points(PointF[] list) {
			StringBuilder result = new StringBuilder();
			for (int i = 0 ; i < list.Length ; i++) {
				if (i > 0)
					result.Append(' ');
				// Pairs come out as "x,y" separated by single spaces, such as "0,0 10.5,20".
				result.Append(num(list[i].X) + "," + num(list[i].Y));
			}
			return result.ToString();
		}

		/// <summary>
		/// Escapes markup characters and drops control characters that XML does not allow.
		/// </summary>
		internal static string Escape(string text) {
			StringBuilder result = new StringBuilder();
			foreach (char c in text) {
				switch (c) {
					case '&': result.Append("&amp;"); break;
					case '<': result.Append("&lt;"); break;
					case '>': result.Append("&gt;"); break;
					case '"': result.Append("&quot;"); break;
					default:
						// Every character below a space except tab is dropped, so newlines and
						// carriage returns vanish too. Apostrophes pass through unchanged, since
						// every attribute written here is double-quoted.
						if (c >= ' ' || c == '\t')
							result.Append(c);
						break;
				}
			}
			return result.ToString();
		}
		#endregion

		#region Drawing
		public override void Polygon(PointF[] list, Color fill, Color border, float width, LineStyle style) {
			// Fewer than two points writes nothing.
			if (list.Length < 2)
				return;
			svg.Append("<polygon points=\"" + points(list) + "\"" + paint("fill", fill) +
				stroke(border, width, style) + " stroke-linejoin=\"miter\"/>\n");
		}

		public override void Polyline(PointF[] list, Color color, float width, LineStyle style) {
			if (list.Length < 2)
				return;
			// fill="none" keeps SVG from filling the area under an open line.
			svg.Append("<polyline points=\"" + points(list) + "\" fill=\"none\"" +
				stroke(color, width, style) + "/>\n");
		}

		public override void Ellipse(RectangleF box, Color fill, Color border, float width) {
			// The box becomes a centre and two radii; the border is always solid.
			svg.Append("<ellipse cx=\"" + num(box.X + box.Width / 2) + "\" cy=\"" + num(box.Y + box.Height / 2) +
				"\" rx=\"" + num(box.Width / 2) + "\" ry=\"" + num(box.Height / 2) + "\"" +
				paint("fill", fill) + stroke(border, width, LineStyle.Solid) + "/>\n");
		}

		/// <summary>
		/// One text element per line. Right-to-left text starts at the right edge of the box.
		/// </summary>
		public override void Text(string text, RectangleF box, Color color, Color back, Font font, TextFormat format) {
			if (text == "")
				return;
			string[] lines = SplitLines(text);
			// y is the baseline of the first line, which is what the SVG text y attribute takes.
			float x, y = FirstBaseline(box, lines.Length, font, format);
			string anchor;
			if (format.Center) {
				x = box.X + box.Width / 2;
				anchor = "middle";
			} else {
				// With direction rtl the start anchor is the right end of the text, so it is
				// placed at the box's right edge.
				x = format.RightToLeft ? box.Right : box.X;
				anchor = "start";
			}
			string style = " font-family=\"" + Escape(font.FontFamily.Name) + ", sans-serif\" font-size=\"" +
				num(EmPixels(font)) + "\"";
			if (font.Bold)
				style += " font-weight=\"bold\"";
			if (font.Italic)
				style += " font-style=\"italic\"";
			if (format.RightToLeft)
				style += " direction=\"rtl\" unicode-bidi=\"embed\"";
			foreach (string line in lines) {
				// An empty line writes no element but still moves y down, so the lines after it
				// keep their places.
				if (line != "")
					svg.Append("<text x=\"" + num(x) + "\" y=\"" + num(y) + "\" text-anchor=\"" + anchor + "\"" +
						style + paint("fill", color) + " xml:space=\"preserve\">" + Escape(line) + "</text>\n");
				y += LineSpacing(font);
			}
		}
		#endregion
	}
}
