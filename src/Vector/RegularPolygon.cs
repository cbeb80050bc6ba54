/*
 * Places the vertices on the unit circle and then stretches their bounding box onto the element's
 * box, so the shape fills the box exactly in both directions.
 */
using System;
using System.Drawing;

namespace Vector {
	/// <summary>
	/// Polygon with equal sides and a flat bottom edge, stretched to fill its box (an octagon is a
	/// stop sign).
	/// </summary>
	public class RegularPolygon : Element {
		private Rectangle bounds;
		private int sides;
		private Color fill, border;
		private double borderRatio;

		#region Constructor
		public RegularPolygon(Rectangle bounds, int sides, Color fill, Color border) : this(bounds, sides, fill, border, 1.0 / 8.0) {
		}

		public RegularPolygon(Rectangle bounds, int sides, Color fill, Color border, double borderRatio) {
			this.bounds = bounds;
			// Fewer than three sides is raised to three.
			this.sides = Math.Max(3, sides);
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
			double[] xs = new double[sides], ys = new double[sides];
			// Start values inside the circle's range; the loop replaces them.
			double left = 1, top = 1, right = -1, bottom = -1;
			for (int i = 0 ; i < sides ; i++) {
				// The first and last vertices sit at π/2 ± π/sides, both at the bottom of the
				// circle since y grows downward, so they share the lowest edge; four sides give
				// 135°, 225°, 315° and 45°, an upright square.
				double angle = Math.PI / 2 + Math.PI / sides + 2 * Math.PI * i / sides;
				xs[i] = Math.Cos(angle);
				ys[i] = Math.Sin(angle);
				left = Math.Min(left, xs[i]);
				right = Math.Max(right, xs[i]);
				top = Math.Min(top, ys[i]);
				bottom = Math.Max(bottom, ys[i]);
			}
			PointF[] pixels = new PointF[sides];
			for (int i = 0 ; i < sides ; i++)
				pixels[i] = new PointF(
					(float) (x0 + (bounds.X + (xs[i] - left) / (right - left) * bounds.Width) * scale),
					(float) (y0 + (bounds.Y + (ys[i] - top) / (bottom - top) * bounds.Height) * scale));
			surface.Polygon(pixels, fill, border, PenWidth(borderRatio, scale), LineStyle.Solid);
		}
		#endregion
	}
}
