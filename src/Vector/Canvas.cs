using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Vector {
	/// <summary>
	/// Drawing made of parts and nested canvases, laid out in grid units. One unit is the font's
	/// character height divided by UnitsPerChar, rounded up to whole pixels (Scale), so a line of
	/// text is UnitsPerChar units high. The canvas box is the box around its visible content and
	/// is kept up to date by Add, Clear and RefreshBounds.
	/// </summary>
	public class Canvas : Element {
		private ArrayList children = new ArrayList();
		private Rectangle extent = Rectangle.Empty;
		private bool hasContent = false;
		private Font font = null;
		private int unitsPerChar = 2;
		private Color backColor = Color.Transparent;
		private bool smoothing = true;
		private Rectangle window = Rectangle.Empty;

		private static Font defaultFont;
		private static Hashtable charHeights = new Hashtable();
		private static Bitmap measureImage;
		private static Graphics measureGraphics;

		#region Constructor
		public Canvas() {
		}

		public Canvas(Font font) {
			this.font = font;
		}
		#endregion

		#region Children
		public int Count {
			get { return children.Count; }
		}

		public Element this[int index] {
			get { return children[index] as Element; }
		}

		public void Add(Element item) {
			children.Add(item);
			if (item.Visible && !item.VectorIsEmpty)
				include(item);
		}

		public void Clear() {
			children.Clear();
			extent = Rectangle.Empty;
			hasContent = false;
		}

		/// <summary>
		/// Recomputes the box from the children as they are placed now, without moving the
		/// content. Nested canvases are taken as they are: each refreshes its own bounds.
		/// </summary>
		public void RefreshBounds() {
			extent = Rectangle.Empty;
			hasContent = false;
			foreach (Element item in children)
				if (item.Visible && !item.VectorIsEmpty)
					include(item);
		}

		private void include(Element item) {
			Rectangle box = item.VectorExtent;
			box.Offset(item.VectorOffsetX, item.VectorOffsetY);
			extent = hasContent ? Rectangle.Union(extent, box) : box;
			hasContent = true;
		}
		#endregion

		#region Properties
		public Font Font {
			get { return font == null ? getDefaultFont() : font; }
			set { font = value; }
		}

		public int UnitsPerChar {
			get { return unitsPerChar; }
			set { unitsPerChar = Math.Max(1, value); }
		}

		/// <summary>
		/// Pixels per unit: the character height of the font over UnitsPerChar, rounded up and at
		/// least 1, so text measured in units always fits its box.
		/// </summary>
		public int Scale {
			get {
				int height = charHeight(Font);
				return Math.Max(1, (height + unitsPerChar - 1) / unitsPerChar);
			}
		}

		public Color BackColor {
			get { return backColor; }
			set { backColor = value; }
		}

		/// <summary>
		/// Anti-aliasing of lines and text; on unless turned off.
		/// </summary>
		public bool Smoothing {
			get { return smoothing; }
			set { smoothing = value; }
		}

		/// <summary>
		/// The box in window pixels, as set by the last CalculateRegions on this canvas or on any
		/// canvas that holds it.
		/// </summary>
		public Rectangle Window {
			get { return window; }
		}

		/// <summary>
		/// Size of Paint's drawing in pixels; one pixel more than the box so that borders on the
		/// right and bottom edge are drawn too.
		/// </summary>
		public Size PixelTotalSize {
			get {
				int scale = Scale;
				return new Size(Width * scale + 1, Height * scale + 1);
			}
		}
		#endregion

		#region Element
		internal override Rectangle VectorExtent {
			get { return extent; }
		}

		internal override bool VectorIsEmpty {
			get { return !hasContent; }
		}

		internal override void VectorDraw(Surface surface, float x0, float y0, int scale, Font font) {
			if (this.font != null)
				font = this.font;
			foreach (Element item in children)
				if (item.Visible)
					item.VectorDraw(surface, x0 + item.VectorOffsetX * scale, y0 + item.VectorOffsetY * scale, scale, font);
		}
		#endregion

		#region Regions
		/// <summary>
		/// Sets Window of this canvas and of every canvas inside it. The box's top-left unit lands
		/// at pixel (offset + margin * scale); children are placed from there.
		/// </summary>
		public void CalculateRegions(int offsetX, int offsetY, int scale, int marginX, int marginY) {
			window = new Rectangle(offsetX + marginX * scale, offsetY + marginY * scale,
				extent.Width * scale, extent.Height * scale);
			foreach (Element item in children) {
				Canvas child = item as Canvas;
				if (child != null)
					child.CalculateRegions(
						offsetX + (child.VectorOffsetX + child.extent.Left - extent.Left) * scale,
						offsetY + (child.VectorOffsetY + child.extent.Top - extent.Top) * scale,
						scale, marginX, marginY);
			}
		}
		#endregion

		#region Measuring
		private static Font getDefaultFont() {
			if (defaultFont == null)
				defaultFont = new Font(FontFamily.GenericSansSerif, 9);
			return defaultFont;
		}

		/// <summary>
		/// Text size in pixels, measured as the text wrapper measures it.
		/// </summary>
		private static Size measureText(string text, Font font) {
			try {
				return TextRenderer.MeasureText(text, font);
			} catch (Exception) {
				if (measureGraphics == null) {
					measureImage = new Bitmap(1, 1);
					measureGraphics = Graphics.FromImage(measureImage);
				}
				return Size.Ceiling(measureGraphics.MeasureString(text, font));
			}
		}

		private static int charHeight(Font font) {
			object height = charHeights[font];
			if (height == null) {
				height = Math.Max(1, measureText("Test", font).Height);
				charHeights[font] = height;
			}
			return (int) height;
		}

		private static int widestLine(string text, Font font) {
			int width = 0;
			foreach (string line in text.Replace("\r", "").Split('\n'))
				if (line != "")
					width = Math.Max(width, measureText(line, font).Width);
			return width;
		}

		private int lineCount(string text) {
			return text.Split('\n').Length;
		}

		public Size MeasureUnits(string text) {
			return MeasureUnits(text, 0, int.MaxValue);
		}

		public Size MeasureUnits(string text, int minUnitWidth) {
			return MeasureUnits(text, minUnitWidth, int.MaxValue);
		}

		/// <summary>
		/// Size of the text in units, rounded up: the width of the widest line held between the
		/// limits, and UnitsPerChar units for each line.
		/// </summary>
		public Size MeasureUnits(string text, int minUnitWidth, int maxUnitWidth) {
			if (text == null)
				text = "";
			int scale = Scale;
			int width = (widestLine(text, Font) + scale - 1) / scale;
			width = Math.Min(Math.Max(width, minUnitWidth), maxUnitWidth);
			return new Size(width, lineCount(text) * unitsPerChar);
		}

		/// <summary>
		/// As MeasureUnits, with the limits on the width given in pixels.
		/// </summary>
		public Size MeasureUnitsLimitByPixel(string text, int minPixelWidth, int maxPixelWidth) {
			if (text == null)
				text = "";
			int scale = Scale;
			int pixels = Math.Min(Math.Max(widestLine(text, Font), minPixelWidth), maxPixelWidth);
			return new Size((pixels + scale - 1) / scale, lineCount(text) * unitsPerChar);
		}

		public int PixelsToUnits(int pixels) {
			return pixels / Scale;
		}
		#endregion

		#region Output
		/// <summary>
		/// Draws the content with the box's top-left corner at pixel (x, y), without background.
		/// </summary>
		public void Paint(Graphics g, int x, int y) {
			int scale = Scale;
			var oldSmoothing = g.SmoothingMode;
			var oldText = g.TextRenderingHint;
			VectorDraw(new GraphicsSurface(g, smoothing), x - extent.Left * scale, y - extent.Top * scale, scale, Font);
			g.SmoothingMode = oldSmoothing;
			g.TextRenderingHint = oldText;
		}

		/// <summary>
		/// The whole content at its natural size on a transparent background.
		/// </summary>
		public Bitmap Create() {
			Size size = PixelTotalSize;
			Bitmap result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(result)) {
				g.Clear(Color.Transparent);
				Paint(g, 0, 0);
			}
			return result;
		}

		/// <summary>
		/// A window onto the full image, which is the content with margin units of BackColor
		/// around it: pixel (0, 0) of the result is pixel (window.Left, window.Top) of the full
		/// image, and the window may start left of or above it.
		/// </summary>
		public Bitmap Create(Rectangle window, int margin) {
			Bitmap result = new Bitmap(Math.Max(1, window.Width), Math.Max(1, window.Height), PixelFormat.Format32bppArgb);
			int scale = Scale;
			using (Graphics g = Graphics.FromImage(result)) {
				g.Clear(backColor);
				Paint(g, margin * scale - window.Left, margin * scale - window.Top);
			}
			return result;
		}

		/// <summary>
		/// The content with margin units around it as an SVG document; a clear background colour
		/// leaves the background out.
		/// </summary>
		public string CreateSVG(string creator, Color background, int margin) {
			int scale = Scale;
			SvgSurface svg = new SvgSurface((Width + margin * 2) * scale, (Height + margin * 2) * scale, creator, background);
			VectorDraw(svg, (margin - extent.Left) * scale, (margin - extent.Top) * scale, scale, Font);
			return svg.ToString();
		}

		/// <summary>
		/// The same drawing as CreateSVG, written as an Enhanced Metafile.
		/// </summary>
		public void CreateEMF(BinaryWriter writer, string creator, Color background, int margin) {
			int scale = Scale;
			EmfSurface emf = new EmfSurface((Width + margin * 2) * scale, (Height + margin * 2) * scale, background);
			VectorDraw(emf, (margin - extent.Left) * scale, (margin - extent.Top) * scale, scale, Font);
			emf.WriteTo(writer, creator);
		}
		#endregion
	}
}
