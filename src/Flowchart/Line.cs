/*
 * Draws a connector as a polyline: its point list is mirrored into a single vector line child that
 * does the drawing. The points, style, scale and hover state of the last render are snapshotted in
 * NotifiyRendered and compared by HasChanged, so the page redraws only when one of them moved. Hit
 * tests use each segment's bounding box, and hovering, enabled only when Tag is set, swaps the
 * drawn color. Lines sit on layer 1, so the page's layer-2 drag selection passes over them.
 */
using System;
namespace Flowchart
{
	public enum LineStyle : int {
		Solid	= 0,
		Dotted	= 1,
		Dashed	= 2,
	}

	public class Line : ChartItem {
		public Flowchart.LineStyle LineStyle;
		public bool Arrow;
		public Style Style;

		private class PointList : System.Collections.ArrayList {
			new public System.Drawing.Point this[int n] {
				get {
					return (System.Drawing.Point) base[n];
				}
				set {
					base[n] = value;
				}
			}
		}

		private PointList points;
		private bool isHovering = false;
		private bool wasRendered = false;
		private PointList renderedPoints;
		private Style renderedStyle;
		private int renderedScale;
		private bool renderedHovering = false;
		private Vector.Line lineVector;

		/// <summary>
		/// A click on a line never selects it; HandleMouseDown clears the selection instead.
		/// </summary>
		public override bool CanClickSelect {
			get {
				return false;
			}
		}

		#region Constructor
		public Line() {
			setDefaults();
			points = new PointList();
			Arrow = false;
			Tag = null;
		}

		public Line(bool arrow) {
			setDefaults();
			points = new PointList();
			Arrow = arrow;
			Tag = null;
		}

		public Line(bool arrow, object target) {
			setDefaults();
			points = new PointList();
			Arrow = arrow;
			Tag = target;
		}

		/// <summary>
		/// Runs before points exists in every constructor, making the vector line the first child.
		/// The default style draws black and turns red on hover, because hovering uses FillColor.
		/// </summary>
		private void setDefaults() {
			lineVector = new Vector.Line();
			Add(lineVector);
			Style = new Flowchart.Style(System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.Black);
			Layer = 1;
			wasRendered = false;
			renderedStyle = new Style();
			renderedHovering = false;
			renderedScale = 0;
			renderedPoints = new PointList();
		}

		/// <summary>
		/// Hidden lines never ask for a redraw. Cheaper checks run first, and the point-by-point
		/// comparison stops at the first moved point.
		/// </summary>
		public override bool HasChanged(Page page) {
			bool result = false;
			if (!Visible)
				return false;
			else if (!wasRendered)
				return true;
			else if (!Style.Equals(renderedStyle))
				return true;
			else if (page.Scale != renderedScale)
				return true;
			else if (isHovering != renderedHovering)
				return true;
			else if (renderedPoints.Count != points.Count)
				return true;
			else {
				for (int i = 0 ; !result && i < points.Count ; i++)
					if (points[i].X != renderedPoints[i].X || points[i].Y != renderedPoints[i].Y)
						result = true;
			}
			return result;
		}

		/// <summary>
		/// Points are copied by value, Point being a struct, so later edits to the live list show
		/// up as differences.
		/// </summary>
		private void saveRenderConfig(Page page) {
			renderedPoints.Clear();
			for (int i = 0 ; i < points.Count ; i++)
				renderedPoints.Add(points[i]);
			wasRendered = true;
			renderedStyle = Style;
			renderedScale = page.Scale;
			renderedHovering = isHovering;
		}

		public override void NotifiyRendered(Page page) {
			saveRenderConfig(page);
		}

		public override FindResult Find(int X, int Y) {
			if (Visible && SelectionPoint(X, Y))
				return new FindResult(this);
			return new FindResult();
		}

		/// <summary>
		/// Local input is shifted back by Left and Top before it is compared with the stored
		/// points. A point hits when it lies in any segment's bounding box, widened by one on the
		/// low side: segment (10,5) to (10,20) accepts X 9 to 10 and Y 4 to 20. Fewer than two
		/// points never hit.
		/// </summary>
		public override bool SelectionPoint(int X, int Y) {
			int i;
			System.Drawing.Point last, point;
			bool result = false;
			X = X + Left;
			Y = Y + Top;
			if (points.Count >= 1) {
				last = points[0];
				for (i = 1; i < points.Count && !result; i++) {
					point = points[i];
					if (X >= Math.Min(point.X, last.X) - 1 && X <= Math.Max(point.X, last.X) &&
						Y >= Math.Min(point.Y, last.Y) - 1 && Y <= Math.Max(point.Y, last.Y))
						result = true;
					last = point;
				}
			}
			return result;
		}

		/// <summary>
		/// Without a Tag the line never hovers. Changed is raised only when the hover state flips,
		/// and Item is this line even on a miss.
		/// </summary>
		public override FindResult MouseOver(int X, int Y) {
			bool hit = false;
			FindResult result = new FindResult();
			if (Tag != null) {
				hit = SelectionPoint(X, Y);
				if (hit != isHovering)
					result.Changed = true;
				isHovering = hit;
			}
			result.Found = hit;
			result.Item = this;
			return result;
		}

		/// <summary>
		/// Line width and arrow size scale with the page's BorderRatio, at twice and four times it.
		/// </summary>
		private void setupUsing(Page page) {
			AnchorOffsetTop = 0;
			Font = page.Font;
			lineVector.Arrow = Arrow;
			lineVector.LineStyle = toVectorLineStyle(LineStyle);
			lineVector.BorderRatio = page.BorderRatio * 2;
			lineVector.ArrowRatio = page.BorderRatio * 4;
			if (isHovering)
				lineVector.Color = Style.FillColor;
			else
				lineVector.Color = Style.BorderColor;
		}

		/// <summary>
		/// Overrides the base layout so the vector child is never moved to the origin or used for
		/// anchors.
		/// </summary>
		public override void Arrange(Page page) {
		}

		public override void Prepare(Page page) {
			setupUsing(page);
		}

		private static Vector.LineStyle toVectorLineStyle(Flowchart.LineStyle line) {
			switch (line) {
				case LineStyle.Solid		: return Vector.LineStyle.Solid;
				case LineStyle.Dotted		: return Vector.LineStyle.Dotted;
				case LineStyle.Dashed		: return Vector.LineStyle.Dashed;
				default						: return Vector.LineStyle.Solid;
			}
		}
		#endregion
	
		#region Actions
		public System.Drawing.Point this[int index] {
			get {
				return points[index];
			}
			set {
				// An equal point is ignored; any change rebuilds the whole vector line from the
				// list and refreshes bounds.
				if (!points[index].Equals(value)) {
					points[index] = value;
					lineVector.Clear();
					for (int i = 0 ; i < points.Count ; i++)
						lineVector.Add(points[i].X, points[i].Y);
					this.RefreshBounds();
				}
			}
		}

		public int Count {
			get {
				return points.Count;
			}
		}

		public void Clear() {
			points.Clear();
			lineVector.Clear();
		}
	
		public void AddPoint(int X, int Y) {
			points.Add(new System.Drawing.Point(X, Y));
			lineVector.Add(X, Y);
			this.RefreshBounds();
		}
		#endregion

	}
}
