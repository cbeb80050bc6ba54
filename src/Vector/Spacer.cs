using System.Drawing;

namespace Vector {
	/// <summary>
	/// Invisible part that only widens the box of its canvas.
	/// </summary>
	public class Spacer : Element {
		private Rectangle bounds;

		public Spacer(int left, int top, int right, int bottom) {
			bounds = Rectangle.FromLTRB(left, top, right, bottom);
		}

		#region Element
		internal override Rectangle VectorExtent {
			get { return bounds; }
		}

		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
		}
		#endregion
	}
}
