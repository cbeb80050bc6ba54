/*
 * Keeps a list of unit points and, when drawn, scales them to pixels and hands them to the surface
 * as one polyline. With an arrow, the direction of the last segment gives a filled triangle at the
 * end point, and the polyline is cut back to the triangle's base.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Vector {
	/// <summary>
	/// Open polyline, solid, dashed or dotted, with an optional arrowhead at its last point.
	/// </summary>
	public class Line : Element {
		private ArrayList points = new ArrayList();
		private Color color = Color.Black;
		/// <summary>
		/// The pen width is this fraction of the scale, but at least one pixel: scale 16 gives 2
		/// pixels.
		/// </summary>
		private double borderRatio = 1.0 / 8.0;
		/// <summary>
		/// At scale 16 the default head is 12 pixels long and 12 wide.
		/// </summary>
		private double arrowRatio = 1.0 / 4.0;
		private bool arrow = false;
		private LineStyle lineStyle = LineStyle.Solid;

		#region Constructor
		public Line() {
		}

		public Line(Color color, double borderRatio) {
			this.color = color;
			this.borderRatio = borderRatio;
		}

		public Line(int x1, int y1, int x2, int y2, Color color, double borderRatio) : this(color, borderRatio) {
			Add(x1, y1);
			Add(x2, y2);
		}
		#endregion

		#region Properties
		public bool Arrow {
			set { arrow = value; }
		}

		/// <summary>
		/// Size of the arrowhead in units: it is three times this long and as wide.
		/// </summary>
		public double ArrowRatio {
			set { arrowRatio = value; }
		}

		public double BorderRatio {
			set { borderRatio = value; }
		}

		public Color Color {
			set { color = value; }
		}

		public LineStyle LineStyle {
			set { lineStyle = value; }
		}
		#endregion

		#region Points
		public void Add(int x, int y) {
			points.Add(new Point(x, y));
		}

		public void Add(Point p) {
			points.Add(p);
		}

		public void Clear() {
			points.Clear();
		}
		#endregion

		#region Element
		/// <summary>
		/// Points are whole units, so a horizontal line from (0, 0) to (10, 0) has a box 10 wide
		/// and 0 high.
		/// </summary>
		internal override Rectangle VectorExtent {
			get {
				if (points.Count == 0)
					return Rectangle.Empty;
				Point first = (Point) points[0];
				int left = first.X, top = first.Y, right = first.X, bottom = first.Y;
				foreach (Point p in points) {
					left = Math.Min(left, p.X);
					top = Math.Min(top, p.Y);
					right = Math.Max(right, p.X);
					bottom = Math.Max(bottom, p.Y);
				}
				return Rectangle.FromLTRB(left, top, right, bottom);
			}
		}

		internal override bool VectorIsEmpty {
			get { return points.Count == 0; }
		}

		/// <summary>
		/// With an arrow, the line stops at the arrowhead's base so its end does not blunt the tip.
		/// </summary>
		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
			// A single point draws nothing, though it still counts in the box.
			if (points.Count < 2)
				return;
			PointF[] pixels = new PointF[points.Count];
			for (int i = 0 ; i < points.Count ; i++) {
				Point p = (Point) points[i];
				pixels[i] = new PointF(x0 + p.X * scale, y0 + p.Y * scale);
			}
			float width = PenWidth(borderRatio, scale);
			if (!arrow) {
				surface.Polyline(pixels, color, width, lineStyle);
				return;
			}
			PointF tip = pixels[pixels.Length - 1];
			// Points equal to the tip are skipped, so the direction comes from the last distinct
			// point; if every point equals the tip, the plain line is drawn.
			int from = pixels.Length - 2;
			while (from > 0 && pixels[from] == tip)
				from--;
			double dx = tip.X - pixels[from].X, dy = tip.Y - pixels[from].Y;
			double length = Math.Sqrt(dx * dx + dy * dy);
			if (length == 0) {
				surface.Polyline(pixels, color, width, lineStyle);
				return;
			}
			dx /= length;
			dy /= length;
			// The head is at most as long as the last segment, so its base never passes the
			// previous point. For tip (100, 50) after (20, 50) at scale 16, the base is (88, 50)
			// and the corners are (88, 56) and (88, 44).
			double head = Math.Min(arrowRatio * 3 * scale, length);
			double half = arrowRatio * 1.5 * scale;
			PointF baseMid = new PointF((float) (tip.X - dx * head), (float) (tip.Y - dy * head));
			// pixels is a local copy, so the stored points keep their real end.
			pixels[pixels.Length - 1] = baseMid;
			surface.Polyline(pixels, color, width, lineStyle);
			surface.Polygon(new PointF[] {
				tip,
				new PointF((float) (baseMid.X - dy * half), (float) (baseMid.Y + dx * half)),
				new PointF((float) (baseMid.X + dy * half), (float) (baseMid.Y - dx * half))
			}, color, color, 1, LineStyle.Solid);
		}
		#endregion
	}
}
