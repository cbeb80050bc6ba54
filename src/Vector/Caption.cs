using System.Drawing;

namespace Vector {
	/// <summary>
	/// Text, possibly several lines, placed in a box in the font of the canvas it is drawn in. The
	/// fill colour is what lies under the text; only the smoothing of the glyphs depends on it.
	/// </summary>
	public class Caption : Element {
		private string text;
		private Rectangle bounds;
		private Color textColor, fillColor;
		private TextFormat format;

		public Caption(string text, Rectangle bounds, Color textColor, Color fillColor, TextFormat format) {
			this.text = text == null ? "" : text;
			this.bounds = bounds;
			this.textColor = textColor;
			this.fillColor = fillColor;
			this.format = format == null ? new TextFormat(true, true) : format;
		}

		#region Element
		internal override Rectangle VectorExtent {
			get { return bounds; }
		}

		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
			surface.Text(text, new RectangleF(x0 + bounds.X * scale, y0 + bounds.Y * scale,
				bounds.Width * scale, bounds.Height * scale), textColor, fillColor, font, format);
		}
		#endregion
	}
}
