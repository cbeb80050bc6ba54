/*
 * Maps its unit box to pixels with the given origin and scale and hands it to the surface as an
 * ellipse, with a pen of borderRatio times the scale but at least one pixel.
 */
using System.Drawing;

namespace Vector {
	/// <summary>
	/// Ellipse inscribed in its box.
	/// </summary>
	public class Oval : Element {
		private Rectangle bounds;
		private Color fill, border;
		private double borderRatio;

		public Oval(Rectangle bounds, Color fill, Color border, double borderRatio) {
			this.bounds = bounds;
			this.fill = fill;
			this.border = border;
			this.borderRatio = borderRatio;
		}

		#region Element
		internal override Rectangle VectorExtent {
			get { return bounds; }
		}

		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
			surface.Ellipse(new RectangleF(x0 + bounds.X * scale, y0 + bounds.Y * scale,
				bounds.Width * scale, bounds.Height * scale), fill, border, PenWidth(borderRatio, scale));
		}
		#endregion
	}
}
