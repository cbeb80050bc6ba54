namespace Vector {
	/// <summary>
	/// Side an arc edge of a polygon bulges to, as seen on screen (y grows downward): the arc runs
	/// from the previous point to the arc's point turning this way, so walking along the chord,
	/// counter-clockwise bulges to the right, clockwise to the left (a delay's right side walked
	/// upward is counter-clockwise).
	/// </summary>
	public enum ArcType : int {
		Clockwise			= 0,
		CounterClockwise	= 1,
	}
}
