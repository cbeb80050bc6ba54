using System;
using System.Collections;
using System.Drawing;

namespace Vector {
	/// <summary>
	/// Closed outline. A point added with an arc makes the edge that ends there a half-ellipse:
	/// its chord runs from the previous point, it bulges by the radius to the side the ArcType
	/// gives, and the bulge counts in the box.
	/// </summary>
	public class Polygon : Element {
		private struct Corner {
			public int X, Y, Radius;
			public bool Arc;
			public ArcType Type;
		}

		/// <summary>
		/// Straight pieces an arc is drawn with.
		/// </summary>
		private const int arcSteps = 24;

		private ArrayList corners = new ArrayList();
		private PointF[] outline;
		private Rectangle extent;
		private Color fill, border;
		private double borderRatio;
		private LineStyle style;

		#region Constructor
		public Polygon(Color fill, Color border) : this(fill, border, 1.0 / 8.0, LineStyle.Solid) {
		}

		public Polygon(Color fill, Color border, double borderRatio) : this(fill, border, borderRatio, LineStyle.Solid) {
		}

		public Polygon(Color fill, Color border, double borderRatio, LineStyle style) {
			this.fill = fill;
			this.border = border;
			this.borderRatio = borderRatio;
			this.style = style;
		}
		#endregion

		#region Points
		public void Add(int x, int y) {
			Corner c = new Corner();
			c.X = x;
			c.Y = y;
			corners.Add(c);
			outline = null;
		}

		public void Add(int x, int y, ArcType arc, int radius) {
			Corner c = new Corner();
			c.X = x;
			c.Y = y;
			c.Arc = true;
			c.Type = arc;
			c.Radius = radius;
			corners.Add(c);
			outline = null;
		}

		/// <summary>
		/// Outline in units with the arcs flattened; walking from start to end, counter-clockwise
		/// bulges to the right of the chord as seen on screen.
		/// </summary>
		private PointF[] getOutline() {
			if (outline != null)
				return outline;
			ArrayList list = new ArrayList();
			for (int i = 0 ; i < corners.Count ; i++) {
				Corner c = (Corner) corners[i];
				if (c.Arc && i > 0) {
					Corner p = (Corner) corners[i - 1];
					double dx = c.X - p.X, dy = c.Y - p.Y;
					double chord = Math.Sqrt(dx * dx + dy * dy);
					if (chord > 0) {
						double ux = dx / chord, uy = dy / chord;
						double nx = -uy, ny = ux;
						if (c.Type == ArcType.Clockwise) {
							nx = -nx;
							ny = -ny;
						}
						double cx = (p.X + c.X) / 2.0, cy = (p.Y + c.Y) / 2.0;
						for (int k = 1 ; k < arcSteps ; k++) {
							double t = Math.PI * k / arcSteps;
							double a = -Math.Cos(t) * chord / 2, b = Math.Sin(t) * c.Radius;
							list.Add(new PointF((float) (cx + a * ux + b * nx), (float) (cy + a * uy + b * ny)));
						}
					}
				}
				list.Add(new PointF(c.X, c.Y));
			}
			outline = (PointF[]) list.ToArray(typeof(PointF));
			extent = Rectangle.Empty;
			if (outline.Length > 0) {
				float left = outline[0].X, top = outline[0].Y, right = left, bottom = top;
				foreach (PointF pt in outline) {
					left = Math.Min(left, pt.X);
					top = Math.Min(top, pt.Y);
					right = Math.Max(right, pt.X);
					bottom = Math.Max(bottom, pt.Y);
				}
				extent = Rectangle.FromLTRB((int) Math.Floor(left + 0.001), (int) Math.Floor(top + 0.001),
					(int) Math.Ceiling(right - 0.001), (int) Math.Ceiling(bottom - 0.001));
			}
			return outline;
		}
		#endregion

		#region Element
		internal override Rectangle VectorExtent {
			get {
				getOutline();
				return extent;
			}
		}

		internal override bool VectorIsEmpty {
			get { return corners.Count == 0; }
		}

		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
			PointF[] units = getOutline();
			PointF[] pixels = new PointF[units.Length];
			for (int i = 0 ; i < units.Length ; i++)
				pixels[i] = new PointF(x0 + units[i].X * scale, y0 + units[i].Y * scale);
			surface.Polygon(pixels, fill, border, PenWidth(borderRatio, scale), style);
		}
		#endregion
	}
}
