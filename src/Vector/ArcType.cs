namespace Vector {
	/// <summary>
	/// Side an arc edge of a polygon bulges to, as seen on screen (y grows downward): walking from
	/// the previous point to the arc's point, counter-clockwise bulges to the left, clockwise to
	/// the right.
	/// </summary>
	public enum ArcType : int {
		Clockwise			= 0,
		CounterClockwise	= 1,
	}
}
