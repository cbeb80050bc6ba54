using System;
using System.Drawing;

namespace Vector {
	/// <summary>
	/// Target that the elements draw on, in pixels: the screen or a bitmap, SVG text or EMF
	/// records.
	/// </summary>
	internal abstract class Surface {
		public abstract void Polygon(PointF[] points, Color fill, Color border, float width, LineStyle style);
		public abstract void Polyline(PointF[] points, Color color, float width, LineStyle style);
		public abstract void Ellipse(RectangleF box, Color fill, Color border, float width);
		public abstract void Text(string text, RectangleF box, Color color, Color back, Font font, TextFormat format);

		#region Text Metrics
		/// <summary>
		/// Em size of the font in pixels at 96 dots per inch.
		/// </summary>
		protected static float EmPixels(Font font) {
			return font.SizeInPoints * 96f / 72f;
		}

		protected static float LineSpacing(Font font) {
			FontFamily family = font.FontFamily;
			return EmPixels(font) * family.GetLineSpacing(font.Style) / family.GetEmHeight(font.Style);
		}

		protected static float Ascent(Font font) {
			FontFamily family = font.FontFamily;
			return EmPixels(font) * family.GetCellAscent(font.Style) / family.GetEmHeight(font.Style);
		}

		protected static string[] SplitLines(string text) {
			return text.Replace("\r", "").Split('\n');
		}

		/// <summary>
		/// Baseline of the first line: the block of lines sits at the top of the box or is
		/// centred in it.
		/// </summary>
		protected static float FirstBaseline(RectangleF box, int lines, Font font, TextFormat format) {
			float top = box.Top;
			if (format.VerticalCenter)
				top += (box.Height - lines * LineSpacing(font)) / 2;
			return top + Ascent(font);
		}
		#endregion
	}
}
