namespace Vector {
	/// <summary>
	/// How a caption places its text in its box: centred or flush with the reading start,
	/// vertically centred or at the top, cut with an ellipsis when too wide, wrapped at the box
	/// width, and the reading direction.
	/// </summary>
	public class TextFormat {
		internal bool Center;
		internal bool VerticalCenter;
		internal bool Trim;
		internal bool WordWrap;
		public bool RightToLeft;

		#region Constructor
		public TextFormat(bool center, bool verticalCenter) : this(center, verticalCenter, false, false) {
		}

		public TextFormat(bool center, bool verticalCenter, bool trim, bool wordWrap) {
			Center = center;
			VerticalCenter = verticalCenter;
			Trim = trim;
			WordWrap = wordWrap;
			RightToLeft = false;
		}
		#endregion
	}
}
