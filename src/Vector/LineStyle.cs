namespace Vector {
	/// <summary>
	/// Stroke pattern of a line or an outline.
	/// </summary>
	public enum LineStyle : int {
		Solid	= 0,
		Dotted	= 1,
		Dashed	= 2,
	}
}
