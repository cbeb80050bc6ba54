/*
 * Owns one chart tree and what is needed to draw and work with it: shared settings such as font,
 * margin, spacing and border ratio, the named style, shape and caption tables, the visible window
 * and the mouse selection state. Mouse input turns window pixels into absolute pixels by adding
 * the window origin, then into chart units by dividing by the chart scale and removing the margin,
 * before calling the chart's Find, Select or MouseOver. Rendering goes through redrawImage, which
 * updates the tree, re-renders into a buffer only when something changed, tells items they were
 * rendered and then overlays the dashed selection box while the mouse is down.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Vector;
using Flowgorithm;

namespace Flowchart {
	public class Page {

		#region Constructor
		
		/// <summary>
		/// Chart is created before Font is set so the Font setter can push the font into it.
		/// BorderRatio comes to 2 / 16 = 0.125, and the window size of -1 makes a first SetWindow
		/// with a real size count as a change.
		/// </summary>
		public Page() {
			BackColor = System.Drawing.Color.White;
			SelectionColor = System.Drawing.Color.Black;
			Format = new TextFormat(true, true);
			textDirection = Stm.TextDirection.LeftToRight;
			BorderRatio = UnitsPerChar / 16.0;
			Smoothing = true;
			CanSelect = true;
			bufferImage = new Bitmap(1, 1);
			Chart = new Stm.Function("Startup");
			Font = new System.Drawing.Font(
				FontFamily.GenericSansSerif, 9);
			MinShapeWidth = 12;
			MaxTextWidthRatio = 12;
			MaxCommentWidthRatio = 16;
			Margin = 0;
			mouseDownX = 0;
			mouseDownY = 0;
			Selection = new SelectResult();
			windowLeft = 0;
			windowTop = 0;
			windowWidth = -1;
			windowHeight = -1;
			mustRedraw = true;
			Styles = new StyleList();
			Shapes = new ShapeTypeList();
			Captions = new CaptionList();
			updating = false;
		}
		#endregion

		#region Properties
		internal Stm.TextDirection TextDirection {
			get {
				return textDirection;
			}
			set {
				textDirection = value;
				if (textDirection == Stm.TextDirection.RightToLeft)
					Format.RightToLeft = true;
				else
					Format.RightToLeft = false;
			}
		}

		public int UnitsPerChar {
			get {
				return 2;
			}
		}

		public int SpacingVertical {
			get {
				return (int) (UnitsPerChar * 1.5);
			}
		}

		public int SpacingLoopHorizontal{
			get {
				return (int) UnitsPerChar * 2;
			}
		}

		public int TotalWidth {
			get {
				return ((Chart.Width + (Margin * 2))) * Chart.Scale;
			}
		}

		public int TotalHeight {
			get {
				return ((Chart.Height + (Margin * 2))) * Chart.Scale;
			}
		}

		public int Scale {
			get {
				return Chart.Scale;
			}
		}

		/// <summary>
		/// Also pushes the font into the chart once one exists; the constructor relies on this
		/// order.
		/// </summary>
		public System.Drawing.Font Font {
			get {
				return globalFont;
			}
			set {
				globalFont = value;
				if (Chart != null)
					Chart.Font = globalFont;
			}
		}

		#endregion

		#region Image
		private class TextMeasurements {
			public int BiggestElement;
			public System.Drawing.Size Original;

			public TextMeasurements() {
				BiggestElement = 0;
				Original = new System.Drawing.Size();
			}
		}

		/// <summary>
		/// Each read runs redrawImage, so it may re-render and, while the mouse is down, draws the
		/// selection box onto the returned buffer.
		/// </summary>
		public Image Image {
			get {
				redrawImage();
				return bufferImage;
			}
		}

		#endregion

		#region Window Management

		/// <summary>
		/// Returns whether anything changed; a change forces a full re-render right away.
		/// </summary>
		public bool SetWindow(int left, int top, int width, int height) {
			bool result =
				windowLeft != left || windowTop != top ||
				windowWidth != width || windowHeight != height;
			if (result) {
				windowLeft = left;
				windowTop = top;
				windowWidth = width;
				windowHeight = height;
				mustRedraw = true;
				redrawImage();
			}
			return result;
		}

		public System.Drawing.Rectangle Window {
			get {
				return new System.Drawing.Rectangle(windowLeft, windowTop, windowWidth, windowHeight);
			}
		}
		#endregion

		#region Mouse Control

		/// <summary>
		/// Starts a drag at the pressed point with a zero-size box. Pressing an already selected
		/// item keeps the current selection; otherwise the selection is cleared and, if the hit
		/// item accepts click selection, it becomes the only selected item and later moves do not
		/// start a box selection. A miss leaves nothing selected and lets the drag select by box.
		/// </summary>
		public void HandleMouseDown(int windowX, int windowY) {
			if (!CanSelect)
				return;
			isMouseDown = true;
			isSingleSelection = false;
			int pixelX = pixelWindowToAbsoluteX(windowX);
			int pixelY = pixelWindowToAbsoluteY(windowY);
			mouseDownX = pixelX;
			mouseDownY = pixelY;
			selectLeft = pixelX;
			selectRight = pixelX;
			selectTop = pixelY;
			selectBottom = pixelY;
			FindResult find = Chart.Find(pixelToScale(pixelX), pixelToScale(pixelY));
			if (!find.IsSelected) {
				ClearSelection();
				if (find.CanClickSelect) {
					isSingleSelection = true;
					find.Item.IsSelected = true;
					Selection = new SelectResult();
					Selection.Items.Add(find.Item);
					Selection.Parent = find.Parent;
				}
			}
		}

		/// <summary>
		/// Forces a re-render, which replaces the buffer and so removes the dashed box drawn during
		/// the drag.
		/// </summary>
		public void HandleMouseUp(int windowX, int windowY) {
			isMouseDown = false;
			mustRedraw = true;
		}

		/// <summary>
		/// While dragging without a click selection, the box is recomputed and, only if it changed,
		/// the selection is rebuilt from layer-2 items lying fully inside it. Otherwise the move is
		/// hover tracking; its result is dropped here and hover changes reach the page through the
		/// chart's NeedsRedraw.
		/// </summary>
		public void HandleMouseMove(int windowX, int windowY) {
			int absoluteX = pixelWindowToAbsoluteX(windowX);
			int absoluteY = pixelWindowToAbsoluteY(windowY);
			if (isMouseDown && CanSelect) {
				if (!isSingleSelection && updateSelect(absoluteX, absoluteY)) {
					ClearSelection();
					Selection = Chart.Select(2,
						pixelToScale(selectLeft), pixelToScale(selectTop),
						pixelToScale(selectRight), pixelToScale(selectBottom));
					mustRedraw = true;
				}
			} else {
				Chart.MouseOver(
					pixelToScale(absoluteX), pixelToScale(absoluteY));
			}
		}

		/// <summary>
		/// Only ends the drag state; hover flags on items are left as they are.
		/// </summary>
		public void ClearMouseOver() {
			isMouseDown = false;
		}

		public void ClearSelection() {
			Chart.SetSelection(false);
			Selection = new SelectResult();
		}

		public FindResult Find(int windowX, int windowY) {
			int x = pixelWindowToAbsoluteX(windowX);
			int y = pixelWindowToAbsoluteY(windowY);
			return Chart.Find(pixelToScale(x), pixelToScale(y));
		}

		#endregion

		#region Redraw
		public bool NeedsRedraw {
			get {
				return mustRedraw || Chart.NeedsRedraw(this);
			}
		}

		/// <summary>
		/// The updating flag makes a nested call return at once. Update runs first so layout and
		/// hover colors are current before the change check, and items are told they were rendered
		/// only when a new buffer was made.
		/// </summary>
		private void redrawImage() {
			if (updating == false) {
				updating = true;
				Chart.UnitsPerChar = UnitsPerChar;
				Chart.Font = globalFont;
				Chart.BackColor = BackColor;
				Chart.Update(this);
				if (Chart.NeedsRedraw(this) || mustRedraw) {
					bufferImage = Chart.Create(Window, Margin);
					Chart.NotifiyRendered(this);
					mustRedraw = false;
				}
				updating = false;
				drawSelectionBox();
			}
		}

		/// <summary>
		/// Only lays the chart out again; drawing waits for the next Image read.
		/// </summary>
		public virtual void Refresh(bool forceIt) {
			if (forceIt)
				mustRedraw = true;
			Chart.Update(this);
		}

		private int Ceil(double number) {
			return (int) Math.Ceiling(number);
		}		

		/// <summary>
		/// Unlike redrawImage it ignores the window and sizes the output to the whole chart plus
		/// margins in pixels, e.g. chart 100 x 40, margin 2 and scale 3 give 312 x 132.
		/// </summary>
		public Bitmap Create() {
			Chart.UnitsPerChar = UnitsPerChar;
			Chart.Font = globalFont;
			Chart.BackColor = BackColor;
			Chart.Update(this);
			int width = Chart.Width + (Margin * 2);
			width = width * Chart.Scale;
			int height = Chart.Height + (Margin * 2);
			height = height * Chart.Scale;
			// When the buffer already has the full-chart size it holds the whole chart, so a copy
			// of it is returned instead of rendering again.
			if (bufferImage.Width != width || bufferImage.Height != height) {
				Bitmap result = Chart.Create(new Rectangle(0, 0, width, height), Margin);
				Chart.NotifiyRendered(this);
				mustRedraw = false;
				return result;
			} else {
				return new Bitmap(bufferImage);
			}
		}
		#endregion		

		#region Private Methods
		private int pixelWindowToAbsoluteX(int pixelX) {
			return pixelX + windowLeft;
		}

		private int pixelWindowToAbsoluteY(int pixelY) {
			return pixelY + windowTop;
		}

		private int pixelAbsoluteToWindowX(int absoluteX) {
			return absoluteX - windowLeft + Margin;
		}

		private int pixelAbsoluteToWindowY(int absoluteY) {
			return absoluteY - windowTop + Margin;
		}

		/// <summary>
		/// Integer division truncates, e.g. pixel 31 at scale 3 with margin 2 gives 10 - 2 = 8
		/// units.
		/// </summary>
		private int pixelToScale(int pixel) {
			return (pixel / Chart.Scale) - Margin;
		}

		/// <summary>
		/// Normalises the drag so left is at most right and top at most bottom, e.g. a press at
		/// (50,40) and a move to (20,60) give 20 to 50 by 40 to 60. Returns whether the box moved
		/// so the caller can skip reselecting.
		/// </summary>
		private bool updateSelect(int PixelX, int PixelY) {
			int left = Math.Min(mouseDownX, PixelX);
			int right = Math.Max(mouseDownX, PixelX);
			int top = Math.Min(mouseDownY, PixelY);
			int bottom = Math.Max(mouseDownY, PixelY);
			bool changed =
				left != selectLeft || right != selectRight ||
				top != selectTop || bottom != selectBottom;
			selectLeft = left;
			selectRight = right;
			selectTop = top;
			selectBottom = bottom;
			return changed;
		}

		public bool HasDrawnSelectionBox {
			get {
				return (selectRight - selectLeft >= 10 &&
					selectBottom - selectTop >= 10);
			}
		}

		public bool HasSelection {
			get {
				return Selection.Items.Count >= 1;
			}
		}

		/// <summary>
		/// Draws straight onto the buffer in window pixels with a 4-on, 2-off dash; the mark stays
		/// until the next render replaces the buffer.
		/// </summary>
		private bool drawSelectionBox() {
			bool result = false;
			int windowX, windowY, right, bottom;
			windowX = pixelAbsoluteToWindowX(selectLeft);
			right = pixelAbsoluteToWindowX(selectRight);
			windowY = pixelAbsoluteToWindowY(selectTop);
			bottom = pixelAbsoluteToWindowY(selectBottom);
			if (isMouseDown) {
				float[] values = {4, 2};
				System.Drawing.Pen pen = new System.Drawing.Pen(SelectionColor, 1);
				pen.DashPattern = values;
				Graphics gfx = Graphics.FromImage(bufferImage);
				gfx.DrawRectangle(pen, windowX, windowY, right - windowX, bottom - windowY);
				result = true;
			}
			return result;
		}
		#endregion

		#region Properties

		public int MinShapeWidth;
		public int MaxTextWidthRatio, MaxCommentWidthRatio;
		public int Margin;
		public double BorderRatio;
		public TextFormat Format;
		public bool Smoothing;
		private Stm.TextDirection textDirection;
		private Bitmap bufferImage;
		public System.Drawing.Color BackColor;
		public System.Drawing.Color SelectionColor;
		public ChartItem Chart;
		public bool CanSelect;
		public SelectResult Selection;
		public StyleList Styles;
		public ShapeTypeList Shapes;
		public CaptionList Captions;

		private System.Drawing.Font globalFont;

		private int selectLeft, selectTop, selectRight, selectBottom;
		private int mouseDownX, mouseDownY;
		private bool isMouseDown, isSingleSelection;
		private bool updating;
		private int windowLeft, windowTop, windowWidth, windowHeight;
		private bool mustRedraw;

		#endregion

		#region Styles
		/// <summary>
		/// Each style is copied, so later edits to the source list leave the page's styles
		/// untouched.
		/// </summary>
		public void SetStyles(StyleList newStyles) {
			Styles.Clear();
			for (int i = 0 ; i < newStyles.Count ; i++)
				Styles.Add(newStyles.NameAt(i), new Style(newStyles[i]));
			mustRedraw = true;
		}

		public void SetShapes(ShapeTypeList newShapes) {
			Shapes.Clear();
			for (int i = 0 ; i < newShapes.Count ; i++)
				Shapes.Add(newShapes.NameAt(i), newShapes[i]);
		}
		#endregion

		#region Save
		/// <summary>
		/// A false showBackground gives a transparent background. mustRedraw is set, so the next
		/// Image read re-renders the screen buffer.
		/// </summary>
		public void ExportSVG(string filePath, string creator, bool showBackground) {
			Color backgroundColor = showBackground ? BackColor : Color.Transparent ;
			Chart.Font = Font;
			mustRedraw = true;
			StreamWriter file = new StreamWriter(filePath, false);
			file.Write(Chart.CreateSVG(creator, backgroundColor, Margin));
			file.Close();
		}

		public void ExportEMF(string filePath, string creator, bool showBackground) {
			Color backgroundColor = showBackground ? BackColor : Color.Transparent ;
			Chart.Font = Font;
			mustRedraw = true;
			var stream = File.Open(filePath, FileMode.Create);
			var writer = new BinaryWriter(stream);
			Chart.CreateEMF(writer, creator, backgroundColor, Margin);
			writer.Close();
		}

		#endregion

		#region Named Lists

		/// <summary>
		/// Unknown names read as Label.
		/// </summary>
		public class ShapeTypeList : NamedList {
			override public object NotFound(string name) {
				return ShapeType.Label;
			}

			public int Add(string Name, ShapeType Value) {
				return base.Add(Name, Value);
			}

			new public ShapeType this[int Index] {
				get { return (ShapeType) (base[Index]); }
				set { base[Index] = value; }
			}

			new public ShapeType this[string Name] {
				get { return (ShapeType) (base[Name]); }
				set { base[Name] = value; }
			}
		}

		/// <summary>
		/// Reading an unknown name adds a default style under that name and returns it, so edits to
		/// the returned style persist. Add replaces the value in place when the name already
		/// exists, keeping names unique.
		/// </summary>
		public class StyleList : NamedList {
			override public object NotFound(string name) {
				Style style = new Style();
				Add(name, style);
				return style;
			}

			public int Add(string name, Style style) {
				int index = FindIndex(name);
				if (index != -1) {
					this[name] = style;
					return index;
				} else
					return base.Add(name, style);
			}

			new public Style this[int Index] {
				get { return base[Index] as Style; }
				set { base[Index] = value; }
			}

			new public Style this[string Name] {
				get { return base[Name] as Style; }
				set { base[Name] = value; }
			}
		}

		/// <summary>
		/// Unknown names read as an empty string.
		/// </summary>
		public class CaptionList : NamedList {
			override public object NotFound(string name) {
				return "";
			}

			public int Add(string Name, string Value) {
				return base.Add(Name, Value);
			}

			new public string this[int Index] {
				get { return base[Index] as string; }
				set { base[Index] = value; }
			}

			new public string this[string Name] {
				get { return base[Name] as string; }
				set { base[Name] = value; }
			}
		}
		#endregion
	}
}
