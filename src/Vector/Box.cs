/*
 * Draws a filled, bordered rectangle given in grid units as a single four-corner polygon scaled
 * into pixels. Its extent is the rectangle itself, so a Canvas places it by its bounds.
 */
using System.Drawing;

namespace Vector {
	/// <summary>
	/// Filled rectangle with a border.
	/// </summary>
	public class Box : Element {
		private Rectangle bounds;
		private Color fill, border;
		private double borderRatio;

		#region Constructor
		/// <summary>
		/// The border width is worked out by PenWidth from this ratio of one eighth and the scale.
		/// </summary>
		public Box(Rectangle bounds, Color fill, Color border) : this(bounds, fill, border, 1.0 / 8.0) {
		}

		public Box(Rectangle bounds, Color fill, Color border, double borderRatio) {
			this.bounds = bounds;
			this.fill = fill;
			this.border = border;
			this.borderRatio = borderRatio;
		}
		#endregion

		#region Element
		internal override Rectangle VectorExtent {
			get { return bounds; }
		}

		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
			// Unit coordinates become pixels from the origin: with x0 10, scale 7 and bounds.Left
			// 2, the left edge is at 24.
			float left = x0 + bounds.Left * scale, top = y0 + bounds.Top * scale;
			float right = x0 + bounds.Right * scale, bottom = y0 + bounds.Bottom * scale;
			surface.Polygon(new PointF[] {
				new PointF(left, top), new PointF(left, bottom), new PointF(right, bottom), new PointF(right, top)
			}, fill, border, PenWidth(borderRatio, scale), LineStyle.Solid);
		}
		#endregion
	}
}
