using System.Drawing;

namespace Vector {
	/// <summary>
	/// Common base of the canvas and its parts. Each element has a box around its content in its
	/// own units and a translation into its parent; Left/Top/Right/Bottom are that box in the
	/// parent's units, so moving an element changes the translation, never the content.
	/// </summary>
	public abstract class Element {
		internal int VectorOffsetX;
		internal int VectorOffsetY;
		private int layer = 0;
		private bool visible = true;

		#region Position
		public int Left {
			get { return VectorOffsetX + VectorExtent.Left; }
			set { VectorOffsetX = value - VectorExtent.Left; }
		}

		public int Top {
			get { return VectorOffsetY + VectorExtent.Top; }
			set { VectorOffsetY = value - VectorExtent.Top; }
		}

		/// <summary>
		/// Half-open box: Right is Left + Width. Setting it moves the element, the size stays.
		/// </summary>
		public int Right {
			get { return Left + Width; }
			set { Left = value - Width; }
		}

		public int Bottom {
			get { return Top + Height; }
			set { Top = value - Height; }
		}

		public int Width {
			get { return VectorExtent.Width; }
		}

		public int Height {
			get { return VectorExtent.Height; }
		}

		public int Layer {
			get { return layer; }
			set { layer = value; }
		}

		/// <summary>
		/// Hidden elements are neither painted nor counted in their parent's box.
		/// </summary>
		public bool Visible {
			get { return visible; }
			set { visible = value; }
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Box around the content in the element's own units.
		/// </summary>
		internal abstract Rectangle VectorExtent { get; }

		/// <summary>
		/// An empty element (a line or polygon without points, a canvas without content) does not
		/// count in its parent's box.
		/// </summary>
		internal virtual bool VectorIsEmpty {
			get { return false; }
		}

		/// <summary>
		/// Draws the element; (x0, y0) is the pixel where the element's own unit origin lands.
		/// </summary>
		internal abstract void VectorDraw(Surface surface, float x0, float y0, int scale, Font font);

		internal static float PenWidth(double ratio, int scale) {
			float width = (float) (ratio * scale);
			return width < 1 ? 1 : width;
		}
		#endregion
	}
}
