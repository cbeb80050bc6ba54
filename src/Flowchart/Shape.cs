/*
 * Builds one flowchart symbol, a caption inside an outline chosen by Type. On each page update
 * Prepare copies sizing limits, format, border ratio, font and the page's background style in,
 * then setupShape discards every child and rebuilds them: it measures the caption in units, sizes
 * a text box at the origin with calcTextBox, draws the outline around it at negative or
 * past-the-box coordinates, adds the caption and sets the horizontal anchor. NotifiyRendered
 * snapshots what was drawn and HasChanged compares against it. Shapes sit on layer 2, the layer
 * the page's drag selection uses.
 */
using System;
using System.Drawing;
using Vector;

namespace Flowchart {
	public enum ShapeType : int {
		Unset			= -1,
		Label			= 0,
		Stadium			= 1,
		Limit			= 2,
		LimitFlipped	= 3,
		Hexagon			= 4,
		Diamond			= 5,
		Call			= 6,
		Rectangle		= 7,
		Storage			= 8,
		Connector		= 9,
		Rhomboid		= 10,
		RhomboidFlipped = 11,
		Display			= 12,
		Keyboard		= 13,
		Trapezoid		= 14,
		TrapezoidFlipped= 15,
		Delay			= 16,
		Card			= 17,
		DirectAccess	= 18,
		StoredData		= 19,

		SDLSend			= 30,
		SDLReceive		= 31,
		SDLStart		= 32,
		SDLRequest		= 33,

		SquareIcon		= 40,
		CircleIcon		= 41,
		StopSign		= 42,
		DiamondIcon		= 43,
		
		PageFold		= 50,
		PageFoldFlipped	= 51,
		ChatLeft		= 52,
		ChatRight		= 53,
		Octagon			= 54,
		Comment			= 55,

		Crayon			= 60,
		ArrowDuel		= 61,
		Home			= 62,
		Forward			= 63,
		Eraser			= 64,

		Folder			= 70,
		Open			= 71,
		Close			= 72,
	}

	public sealed class Shape :	ChartItem {
		/// <summary>
		/// Limits for the full width, text box plus the outline's side extras, that calcTextBox
		/// enforces.
		/// </summary>
		public int          MinUnitWidth, MaxUnitWidth;
		public double       BorderRatio;
		public TextFormat   Format;
		/// <summary>
		/// Background colors the caption beside the icon types; Prepare replaces it with the page's
		/// "Page" style.
		/// </summary>
		public Style        Style, Background;
		public string       Caption;
		public ShapeType    Type;

		/// <summary>
		/// Snapshot of the last render; wasRendered starting false makes the first HasChanged true.
		/// </summary>
		private bool        wasRendered = false;
		private Style       renderedStyle;
		private string      renderedCaption;
		private ShapeType   renderedType;
		private int         renderedScale;
		private System.Drawing.Font renderedFont;

		#region Constructor
		public Shape(ShapeType type) {
			setDefaults();
			Type = type;
			Caption = "";
		}

		public Shape(ShapeType type, string caption) {
			setDefaults();
			Type = type;
			Caption = caption;
		}

		private void setDefaults() {
			Style = new Style(System.Drawing.Color.Black, System.Drawing.Color.Gray, System.Drawing.Color.Black);
			Background = new Style(System.Drawing.Color.Black, System.Drawing.Color.White, System.Drawing.Color.Gray);
			Tag = null;
			IsSelected = false;
			Layer = 2;
			MinUnitWidth = 12;
			MaxUnitWidth = 1000000;
			BorderRatio = 1.0 / 8.0;
			Format = new TextFormat(true, true);
			wasRendered = false;
			renderedFont = Font;
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Rounds an odd value up by one: 7 becomes 8 and 8 stays 8; for a negative odd value the
		/// remainder is -1, so -3 becomes -4.
		/// </summary>
		private static int makeEven(int value) {
			return value + value % 2;
		}

		private static int atLeastOne(int value) {
			if (value >= 1)
				return value;
			return 1;
		}

		private static int makeOdd(int value) {
			return value + (1 - value % 2);
		}

		/// <summary>
		/// Predicts a shape's outer size in units from a text height and a target width, without
		/// building it. For Diamond, text height 4 and width 20 give extDist 4, width ceil(0.5 *
		/// (10 + 4 + 1)) = 8 and height 8 - 2 = 6, so the size is 20 x 10. Connector is always 2 x
		/// 2; Keyboard adds a twelfth of the width, forced even and at least 2, plus 1; Label adds
		/// nothing; every other type adds 2 to the height.
		/// </summary>
		public static Size GetShapeUnitSize(ShapeType type, int textHeight, int maxUnitWidth) {
			int extDist, width, height;
			Size result = new Size(0, 0);
			switch (type) {
				case ShapeType.Diamond:
					extDist = (int)Math.Ceiling(textHeight / 0.5 / 2d);
					width = (int)Math.Ceiling(0.5 * (maxUnitWidth / 2 + extDist + 1));
					height = width - textHeight / 2;
					result = new Size(maxUnitWidth, textHeight + height);
					break;

				case ShapeType.Connector:
					result = new Size(2, 2);
					break;

				case ShapeType.Keyboard:
					height = maxUnitWidth / 12;
					if (height < 2)
						height = 2;
					if (height % 2 != 0)
						height++;
					result = new Size(maxUnitWidth, textHeight + height + 1);
					break;

				case ShapeType.Label:
					result = new Size(maxUnitWidth, textHeight);
					break;

				default:
					result = new Size(maxUnitWidth, textHeight + 2);
					break;
			}
			return result;
		}
		#endregion

		#region Hit Detection
		/// <summary>
		/// Tests only the shape's own area and never descends, so its caption and outline pieces
		/// are never returned on their own.
		/// </summary>
		public override FindResult Find(int X, int Y) {
			if (Visible && SelectionPoint(X, Y))
				return new FindResult(this);
			return new FindResult();
		}

		/// <summary>
		/// Shapes keep no hover state: this is always a miss with no change.
		/// </summary>
		public override FindResult MouseOver(int X, int Y) {
			return new FindResult();
		}
		#endregion

		#region Drawing
		public override void NotifiyRendered(Page page) {
			saveRenderConfig(page);
		}

		/// <summary>
		/// Any difference from the last snapshot, including a page font or scale change, asks for a
		/// redraw; before the first render wasRendered short-circuits the rest, so the null
		/// snapshot style is never compared.
		/// </summary>
		public override bool HasChanged(Page page) {
			return
				!wasRendered ||
				Caption != renderedCaption ||
				Type != renderedType ||
				page.Scale != renderedScale ||
				!Style.Equals(renderedStyle) ||
				!page.Font.Equals(renderedFont);
		}

		/// <summary>
		/// Style is copied, so later edits to the live style's colors still show up as a change.
		/// </summary>
		private void saveRenderConfig(Page page) {
			wasRendered = true;
			renderedCaption = Caption;
			renderedType = Type;
			renderedStyle = new Style(Style);
			renderedScale = page.Scale;
			renderedFont = page.Font;
		}

		#endregion		

		#region Actions

		/// <summary>
		/// Rebuilds the geometry from the current fields without reading any page settings.
		/// </summary>
		public void Setup() {
			setupShape();
		}

		/// <summary>
		/// Hides the canvas Create so the geometry is rebuilt from the current fields before
		/// rendering.
		/// </summary>
		new public Bitmap Create() {
			setupShape();
			return base.Create();
		}

		public override void Prepare(Page page) {
			setupUsingPage(page);
		}

		/// <summary>
		/// widthExtra is how far the outline reaches outside the text box, both sides together. The
		/// box width is clamped so box plus extra stays within MinUnitWidth and MaxUnitWidth, then
		/// bumped by one when that total is odd; height is rounded up to even. E.g. text 5 x 3,
		/// extra 2 and minimum 12 give width 10 and height 4; text 11 wide gives a total of 13,
		/// which is odd, so the width becomes 12.
		/// </summary>
		private Rectangle calcTextBox(Size size, int widthExtra) {
			int usedWidth;
			if (size.Width + widthExtra < MinUnitWidth)
				usedWidth = MinUnitWidth - widthExtra;
			else if (size.Width + widthExtra > MaxUnitWidth)
				usedWidth = MaxUnitWidth - widthExtra;
			else
				usedWidth = size.Width;

			// Make even for proper arrow alignment
			if ((usedWidth + widthExtra) % 2 != 0)
				usedWidth++;
			return new Rectangle(0, 0, usedWidth, makeEven(size.Height));
		}

		/// <summary>
		/// Every case draws relative to a text box whose top-left corner is (0,0), so outlines
		/// reach into negative coordinates.
		/// </summary>
		private void setupShape() {
			int height, width, extDist, extHeight, interval;
			RegularPolygon regular;
			Polygon poly;
			Vector.Line line;
			Oval oval;
			Box box;
			Rectangle rect;
			Size textSize;
			// A -100 value marks that no icon case chose an anchor; the closing step then centres
			// AnchorOffsetX at Width / 2, otherwise it uses the value an icon case stored.
			int avgArrow = -100;

			// Clear Old Drawing
			Clear();
			// Reset because only Keyboard, ArrowDuel and Folder set these again below; every other
			// shape attaches at its outer edges.
			AnchorOffsetTop = 0;
			AnchorOffsetBottom = 0;

			// Caption size in units; every case derives its geometry from it.
			textSize = MeasureUnits(Caption);

			switch (Type) {
				// A one-unit border on each side, which is the 2 passed as widthExtra; e.g. a 10 x
				// 4 text box gives corners (-1,-1) and (11,5).
				case ShapeType.Rectangle:
					rect = calcTextBox(textSize, 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				// The outline sits two units out on each side, matching widthExtra 4, and the
				// verticals at -1 and Right + 1 draw the inner side bars.
				case ShapeType.Call:				
					rect = calcTextBox(textSize, 4);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-2, -1);
					poly.Add(-2, rect.Bottom + 1);
					poly.Add(rect.Right + 2, rect.Bottom + 1);
					poly.Add(rect.Right + 2, -1);
					Add(poly);
					Add(new Vector.Line(-1, -1, -1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Vector.Line(rect.Right + 1, -1, rect.Right + 1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Comment:
					// Same frame as Rectangle, but the outline is drawn dashed.
					rect = calcTextBox(textSize, 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio, Vector.LineStyle.Dashed);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Diamond:
					// Calculations
					extDist = (int)Math.Ceiling(textSize.Height / 0.5 / 2d);
					// extDist works out to the text height, and the box is widened by twice that
					// plus 2 so the side points clear the text. Tracing text 10 x 4 with
					// MinUnitWidth 12: extDist 4, box 10 x 4, width ceil(0.5 * (5 + 4 + 1)) = 5
					// and height 5 - 2 = 3, giving the points (5,-3), (-5,2), (5,7) and (15,2).
					rect = calcTextBox(textSize, extDist * 2 + 2);
					width = (int)Math.Ceiling(0.5 * (rect.Width / 2 + extDist + 1));
					height = width - rect.Height / 2;

					// Piece of Work
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(rect.Width / 2, -height);
					poly.Add(-extDist - 1, rect.Height / 2);
					poly.Add(rect.Width / 2, rect.Bottom + height);
					poly.Add(rect.Right + extDist + 1, rect.Height / 2);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Connector:
					// Fixed 2 x 2 circle with no caption, so the caption text is not drawn.
					Add(new Oval(new Rectangle(0, 0, 2, 2), Style.FillColor, Style.BorderColor, BorderRatio));
					break;

				case ShapeType.Storage:
					// The top and left edges sit two units out with extra lines one unit in,
					// drawing the inner rules; widthExtra 3 covers the 2 on the left plus 1 on the
					// right.
					rect = calcTextBox(textSize, 3);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-2, -2);
					poly.Add(-2, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -2);
					Add(poly);
					Add(new Vector.Line(-2, -1, rect.Right + 1, -1, Style.BorderColor, BorderRatio));
					Add(new Vector.Line(-1, -2, -1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Display:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Polygon
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Height / 2);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					// The right side is closed by a counter-clockwise arc using extDist, while the
					// left side comes to a point at mid-height.
					poly.Add(rect.Right + 1, -1, ArcType.CounterClockwise, extDist);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Rhomboid:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The bottom-left and top-right corners move outward by extDist, slanting both
					// sides the same way; widthExtra counts the shift on both sides.
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.RhomboidFlipped:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Mirror of Rhomboid: the top-left and bottom-right corners move out instead.
					poly.Add(-1 - extDist, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Keyboard:
					// Values
					rect = calcTextBox(textSize, 2);
					// Rise of the top-right corner: a twelfth of the box width, rounded up to even
					// and at least 2, e.g. width 30 gives 2. AnchorOffsetTop then takes half of
					// it, here 1.
					height = makeEven(rect.Width / 12);
					if (height < 2)
						height = 2;

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1 - height);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));

					// Adjust For Overflow
					AnchorOffsetTop = height / 2;
					break;

				case ShapeType.Label:
					// No outline and no calcTextBox, so the caption keeps its measured size and
					// the width limits do not apply.
					rect = new Rectangle(0, 0, textSize.Width, textSize.Height);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Limit:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The top edge stays at the text box while the lower half widens by extDist on
					// each side, with diagonals from the top corners down to mid-height.
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Height / 2);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.LimitFlipped:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Inverse of Limit: the top half is wide and the sides slant back in to the
					// box corners at the bottom.
					poly.Add(-1 - extDist, -1);
					poly.Add(-1 - extDist, rect.Height / 2);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 1 + extDist, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Trapezoid:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The top edge is wider than the bottom by extDist on each side.
					poly.Add(-1 - extDist, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.TrapezoidFlipped:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Here the bottom edge is the wide one.
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Hexagon:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Side points at mid-height, extDist out from the box on both sides.
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Height / 2);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom  + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.SDLSend:
					// Values
					extDist = (textSize.Height + 2) / 2;
					// Only the right side has a point, so extDist is counted once in widthExtra.
					rect = calcTextBox(textSize, extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.SDLStart:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, 2 * extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Both ends are arcs, with straight border lines at -1 and Right + 1 drawn in
					// addition to the polygon.
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1, ArcType.CounterClockwise, extDist);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1, ArcType.CounterClockwise, extDist);
					Add(poly);
					Add(new Vector.Line(-1, -1, -1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Vector.Line(rect.Right + 1, -1, rect.Right + 1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.SDLReceive:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The right side is notched: its corners reach extDist out while the middle
					// point stays at the box edge.
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Height / 2);
					poly.Add(rect.Right + 1 + extDist, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.SDLRequest:
					// The outline reaches two units above and below the text, with horizontal
					// rules one unit in.
					rect = calcTextBox(textSize, 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -2);
					poly.Add(-1, rect.Bottom + 2);
					poly.Add(rect.Right + 1, rect.Bottom + 2);
					poly.Add(rect.Right + 1, -2);
					Add(poly);
					Add(new Vector.Line(-1, -1, rect.Right + 1, -1, Style.BorderColor, BorderRatio));
					Add(new Vector.Line(-1, rect.Bottom + 1, rect.Right + 1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Stadium:
					// Values
					extDist = (textSize.Height + 2) / 2;
					// Uses x 0 and Right rather than one unit outside, so only the two arcs,
					// extDist each, count toward widthExtra.
					rect = calcTextBox(textSize, extDist * 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(0, -1);
					poly.Add(0, rect.Bottom + 1, ArcType.CounterClockwise, extDist);
					poly.Add(rect.Right, rect.Bottom + 1);
					poly.Add(rect.Right, -1, ArcType.CounterClockwise, extDist);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Delay:
					// Values
					extDist = (textSize.Height + 2) / 2;
					// A straight left side one unit out and an arc on the right, so widthExtra is
					// 1 + extDist.
					rect = calcTextBox(textSize, 1 + extDist);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right, rect.Bottom + 1);
					poly.Add(rect.Right, -1, ArcType.CounterClockwise, extDist);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.StopSign:
					// Icon types draw a square of side height, the text height plus 2 made even,
					// to the left of the text box from -height - 1 to -1; e.g. text height 4 gives
					// 6, spanning x -7 to -1.
					height = makeEven(textSize.Height + 2);
					// Eight sides fitted to that square.
					regular = new RegularPolygon(new Rectangle(-height - 1, -1, height, height),
						8, Style.FillColor, Style.BorderColor, BorderRatio);
					Add(regular);
					// A caption uses the page background style and moves the anchor to height / 2,
					// 3 in the example; a blank caption adds no text and leaves the anchor
					// centred.
					if (Caption.Trim() != "") {
						rect = calcTextBox(textSize, height + 1);
						Add(new Caption(Caption, rect, Background.TextColor, Background.FillColor, Format));
						avgArrow = height / 2;
					}
					break;

				case ShapeType.CircleIcon:
					height = makeEven(textSize.Height + 2);
					// Same frame as the stop sign, drawn as a circle.
					oval = new Oval(new Rectangle(-height - 1, -1, height, height),
						Style.FillColor, Style.BorderColor, BorderRatio);
					Add(oval);
					if (Caption.Trim() != "") {
						rect = calcTextBox(textSize, height + 1);
						Add(new Caption(Caption, rect, Background.TextColor, Background.FillColor, Format));
						avgArrow = height / 2;
					}
					break;

				case ShapeType.SquareIcon:
					height = makeEven(textSize.Height + 2);
					// Same frame, drawn as a box.
					box = new Box(new Rectangle(-height - 1, -1, height, height),
						Style.FillColor, Style.BorderColor, BorderRatio);
					Add(box);
					if (Caption.Trim() != "") {
						rect = calcTextBox(textSize, height + 1);
						Add(new Caption(Caption, rect, Background.TextColor, Background.FillColor, Format));
						avgArrow = height / 2;
					}
					break;

				case ShapeType.DiamondIcon:
					height = makeEven(textSize.Height + 2);
					// Four points at the midpoints of the same square's sides.
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(- height / 2 - 1, -1);
					poly.Add(- height - 1, height / 2 - 1);
					poly.Add(- height / 2 - 1, height - 1);
					poly.Add(- 1, height / 2 - 1);
					Add(poly);
					if (Caption.Trim() != "") {
						rect = calcTextBox(textSize, height + 1);
						Add(new Caption(Caption, rect, Background.TextColor, Background.FillColor, Format));
						avgArrow = height / 2;
					}
					break;

				case ShapeType.Octagon:
					rect = calcTextBox(textSize, 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The corners are cut by one unit diagonally, with the sides one unit outside
					// the box.
					poly.Add(0, -1);
					poly.Add(-1, 0);
					poly.Add(-1, rect.Bottom);
					poly.Add(0, rect.Bottom + 1);
					poly.Add(rect.Right, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom);
					poly.Add(rect.Right + 1, 0);
					poly.Add(rect.Right, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Card:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The top-left corner is cut from the box corner down to mid-height, extDist
					// out to the left.
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Height / 2);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.PageFold:
					// Values
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, rect.Height / 2);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					// Same outline as Card plus a fold line tracing the cut corner's inner edge:
					// down the box edge to mid-height, then out.
					line = new Vector.Line(Style.BorderColor, BorderRatio);
					line.Add(-1, -1);
					line.Add(-1, rect.Height / 2);
					line.Add(-1 - extDist, rect.Height / 2);
					Add(poly);
					Add(line);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.PageFoldFlipped:
					extDist = (textSize.Height + 2) / 2;
					rect = calcTextBox(textSize, extDist + 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Mirror of PageFold on the right side.
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 1, -1);
					line = new Vector.Line(Style.BorderColor, BorderRatio);
					line.Add(rect.Right + 1, -1);
					line.Add(rect.Right + 1, rect.Height / 2);
					line.Add(rect.Right + 1 + extDist, rect.Height / 2);
					Add(poly);
					Add(line);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.ChatLeft:
					// Values
					extDist = atLeastOne((textSize.Height + 2) / 4);
					rect = calcTextBox(textSize, extDist + 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, -1 + extDist);
					poly.Add(-1 - extDist, -1 + extDist * 2);
					poly.Add(-1, -1 + extDist * 2);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.ChatRight:
					// Mirror of ChatLeft with the tail on the right edge.
					extDist = atLeastOne((textSize.Height + 2) / 4);
					rect = calcTextBox(textSize, 2 + extDist);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1 + extDist * 2);
					poly.Add(rect.Right + 1 + extDist, -1 + extDist * 2);
					poly.Add(rect.Right + 1, -1 + extDist);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Crayon:
					extDist = (textSize.Height + 2) / 2;
					// The body reaches two units out on each side and ends in a point at
					// mid-height on the right; the lines at -1 and Right + 1 draw two vertical
					// rules.
					rect = calcTextBox(textSize, extDist + 4);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-2, -1);
					poly.Add(-2, rect.Bottom + 1);
					poly.Add(rect.Right + 2, rect.Bottom + 1);
					poly.Add(rect.Right + 2 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 2, -1);
					Add(poly);
					Add(new Vector.Line(rect.Right + 1, -1, rect.Right + 1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Vector.Line(-1, -1, -1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Eraser:
					extDist = atLeastOne((textSize.Height + 2) / 4);
					// The right end runs extDist past the box, then its corners are cut by another
					// extDist; a rule at Right + 1 divides it from the text area.
					rect = calcTextBox(textSize, 2 + extDist * 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist * 2, rect.Bottom + 1 - extDist);
					poly.Add(rect.Right + 1 + extDist * 2, -1 + extDist);
					poly.Add(rect.Right + 1 + extDist, -1);
					Add(poly);
					Add(new Vector.Line(rect.Right + 1, -1, rect.Right + 1, rect.Bottom + 1, Style.BorderColor, BorderRatio));
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Forward:
					extDist = atLeastOne((textSize.Height + 2) / 4);
					rect = calcTextBox(textSize, extDist * 2 + 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Chevron: a notch on the left, whose tip sits at the box edge, and a point on
					// the right, each extDist deep.
					poly.Add(-1 - extDist, -1);
					poly.Add(-1, rect.Height / 2);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, rect.Height / 2);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.ArrowDuel:
					// Values
					extDist = (textSize.Height + 4) / 2;
					rect = calcTextBox(textSize, extDist * 2);

					// Draw
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The body spans x 0 to Right between -1 and Bottom + 1, and an arrowhead on
					// each end overhangs it by one unit above and below; AnchorOffsetTop and
					// AnchorOffsetBottom of 1 account for that overhang.
					poly.Add(0, -1);
					poly.Add(0, -2);
					poly.Add(-extDist, rect.Height / 2);
					poly.Add(0, rect.Bottom + 2);
					poly.Add(0, rect.Bottom + 1);
					poly.Add(rect.Right, rect.Bottom + 1);
					poly.Add(rect.Right, rect.Bottom + 2);
					poly.Add(rect.Right + extDist, rect.Height / 2);
					poly.Add(rect.Right, -2);
					poly.Add(rect.Right, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					AnchorOffsetTop = 1;
					AnchorOffsetBottom = 1;
					break;

				case ShapeType.StoredData:
					// interval is a quarter of the text height plus 2, rounded up and at least 1,
					// so height 4 gives ceil(1.5) = 2. The left end is a counter-clockwise arc and
					// the right end a clockwise one.
					interval = roundUp((textSize.Height + 2) / 4.0, 1);
					rect = calcTextBox(textSize, interval * 2 + 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1, ArcType.CounterClockwise, interval);
					poly.Add(rect.Right + 1 + interval, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + interval, -1, ArcType.Clockwise, interval);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.DirectAccess:
					interval = roundUp((textSize.Height + 2) / 4.0, 1);
					rect = calcTextBox(textSize, interval * 2 + 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(0, -1);
					poly.Add(0, rect.Bottom + 1, ArcType.CounterClockwise, interval);
					poly.Add(rect.Right + 1 + interval, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + interval, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					// An oval interval * 2 wide and text height plus 2 tall, starting at Right +
					// 1, caps the right end.
					Add(new Oval(new Rectangle(
						rect.Right + 1, -1,
						interval * 2, textSize.Height + 2), Style.FillColor, Style.BorderColor, BorderRatio));
					break;

				case ShapeType.Open:
					extDist = (textSize.Height + 2) / 2;
					interval = roundUp((textSize.Height + 2) / 4.0, 1);
					rect = calcTextBox(textSize, extDist + interval + 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// The top-left corner is cut diagonally by extDist with a fold line along the
					// cut, and the right end is a clockwise arc using interval; widthExtra adds
					// both plus 2.
					poly.Add(-1, -1);
					poly.Add(-1 - extDist, -1 + extDist);
					poly.Add(-1 - extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + interval, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + interval, -1, ArcType.Clockwise, interval);
					line = new Vector.Line(Style.BorderColor, BorderRatio);
					line.Add(new System.Drawing.Point(-1, -1));
					line.Add(new System.Drawing.Point(-1, -1 + extDist));
					line.Add(new System.Drawing.Point(-1 - extDist, -1 + extDist));
					Add(poly);
					Add(line);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Close:
					extDist =  (textSize.Height + 2) / 2;
					interval = roundUp((textSize.Height + 2) / 4.0, 1);
					rect = calcTextBox(textSize, interval + extDist + 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// Mirror arrangement of Open: a counter-clockwise arc on the left and the
					// folded corner at the top right.
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1, ArcType.CounterClockwise, interval);
					poly.Add(rect.Right + 1 + extDist, rect.Bottom + 1);
					poly.Add(rect.Right + 1 + extDist, -1 + extDist);
					poly.Add(rect.Right + 1, -1);
					line = new Vector.Line(Style.BorderColor, BorderRatio);
					line.Add(new System.Drawing.Point(rect.Right + 1, -1));
					line.Add(new System.Drawing.Point(rect.Right + 1, -1 + extDist));
					line.Add(new System.Drawing.Point(rect.Right + 1 + extDist, -1 + extDist));
					Add(poly);
					Add(line);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				case ShapeType.Folder:
					rect = calcTextBox(textSize, 2);
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					// A tab from x -1 to 4 rises one unit above the top edge; AnchorOffsetTop 1
					// accounts for it.
					poly.Add(4, -1);
					poly.Add(3, -2);
					poly.Add(0, -2);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					AnchorOffsetTop = 1;
					break;

				case ShapeType.Home:
					rect = calcTextBox(textSize, 2);
					// The roof height uses the same rule as Keyboard; the peak sits at the box's
					// horizontal centre, height units above it.
					height = makeEven(rect.Width / 12);
					if (height < 2)
						height = 2;
					poly = new Polygon(Style.FillColor, Style.BorderColor, BorderRatio);
					poly.Add(rect.Width / 2, -height);
					poly.Add(-1, -1);
					poly.Add(-1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, rect.Bottom + 1);
					poly.Add(rect.Right + 1, -1);
					Add(poly);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;

				default:
					// Any other type, Unset included, is just the caption at its measured size.
					rect = new Rectangle(0, 0, textSize.Width, textSize.Height);
					Add(new Caption(Caption, rect, Style.TextColor, Style.FillColor, Format));
					break;
			}

			// Setup Anchor Offset
			if (avgArrow == -100)
				AnchorOffsetX = Width / 2;
			else
				AnchorOffsetX = avgArrow;
		}

		/// <summary>
		/// Ceiling, then raised to the minimum: 1.5 gives 2, and 0.25 with minimum 1 gives 1.
		/// </summary>
		private int roundUp(double value, int minimum) {
			int result = (int) Math.Ceiling(value);
			if (result < minimum)
				result = minimum;
			return result;
		}

		/// <summary>
		/// Background is looked up by the name "Page"; if the page has none, StyleList adds a
		/// default style under that name. Labels get UnitsPerChar as their minimum width instead of
		/// the page's MinShapeWidth. Rebuilding runs last, after every page value is copied,
		/// because setupShape reads them.
		/// </summary>
		private void setupUsingPage(Page page) {
			// Other Setup
			MinUnitWidth = page.MinShapeWidth;
			Format = page.Format;
			Background = page.Styles["Page"];
			BorderRatio = page.BorderRatio;
			Font = page.Font;
			UnitsPerChar = page.UnitsPerChar;
			if (Type == ShapeType.Label) {
				MinUnitWidth = UnitsPerChar;
				MaxUnitWidth = 1000000;
			} else {
				MinUnitWidth = page.MinShapeWidth;
				MaxUnitWidth = 1000000;
			}

			// Process
			setupShape();
		}

		#endregion

	}
}
