/*
 * Stores console messages from the user, the running program and breakpoints, and renders them
 * into a cached bitmap, either as chat bubbles or as plain wrapped text. Add merges consecutive
 * program output that ended without a newline into one message. Every setter that changes content,
 * fonts, styles, size or the visible line sets redrawImage. The Image getter repaints only when
 * that flag is set. Both draw routines start at LastLine at the bottom of the bitmap and walk back
 * through older messages, stacking each painted height upward until the top edge is passed.
 */
using System;
using System.Drawing;
using static Flowgorithm.Stm;
using Flowchart;
using Vector;

namespace Flowgorithm {
	// Draws the console messages of the running program
	internal class ConsoleView {
		/// <summary>
		/// User and Program decide the side a bubble is drawn on. Breakpoint entries are drawn with
		/// BreakPointText, not with their own Text.
		/// </summary>
		public enum Source {
			User,
			Program,
			Breakpoint
		}

		/// <summary>
		/// Instances are mutable on purpose: Add may append to Text and overwrite Newline on the
		/// last stored message.
		/// </summary>
		public class Message {
			public Source Source;
			public string Text;
			public bool Newline;

			public Message(Source source, string text) {
				Source = source;
				Text = text;
				Newline = true; // Default to sentences when no extra parameter
			}

			public Message(Source source, string text, bool newline) {
				Source = source;
				Text = text;
				Newline = newline;
			}

			public override string ToString() {
				return Text;
			}
		}

		/// <summary>
		/// Pixels kept free beside each bubble, so wrapping width is size.Width - 32; a 400 pixel
		/// view wraps bubbles at 368 pixels.
		/// </summary>
		const int FarMargin = 32;
		const int PadChat = 16;
		const int PadText = 4;

		Style styleProgram;
		Style styleUser;
		Style styleBreakpoint;
		Style styleBackground;
		TextFormat formatChatProgram;
		TextFormat formatChatUser;
		TextFormat formatTextOnly;
		/// <summary>
		/// Starts as 0x0, so nothing is drawn until SetDimensions supplies a positive size.
		/// </summary>
		Size size;          // Cached dimensions
		/// <summary>
		/// Index into buffer of the bottom-most message to show; drawing reads buffer[lastLine]
		/// directly, so it must be below Count whenever Count is nonzero.
		/// </summary>
		int lastLine;			// Last calculated line to display
		FiniteBuffer buffer;
		string messageBreakPoint = "Breakpoint";

		Font fontChatBubble;
		Font fontTextOnly;

		bool redrawImage;
		Image bufferImage;

		bool chatBubbles;
		bool showBreakpoints;

		public ConsoleView(Stm.Program program) {
			buffer = new FiniteBuffer(1000);
			formatChatUser = new TextFormat(true, true);
			formatChatProgram = new TextFormat(true, true);
			formatTextOnly = new TextFormat(false, true);
			chatBubbles = true;
			showBreakpoints = true;
			messageBreakPoint = "Breakpoint";
			styleProgram = new Style(Color.White, Color.Black, Color.Black);
			styleUser = new Style(Color.White, Color.Black, Color.Black);
			styleBreakpoint = new Style(Color.White, Color.Black, Color.Black);
			styleBackground = new Style(Color.Black, Color.White, Color.Black); // Console background
			redrawImage = true;
			fontChatBubble = new Font(FontFamily.GenericSansSerif, 10.0F);
			fontTextOnly = new Font(FontFamily.GenericMonospace, 10.0F);
		}

		public Font ChatBubbleFont {
			get { return fontChatBubble; }
			set {
				if (!fontChatBubble.Equals(value)) {
					fontChatBubble = value;
					redrawImage = true;
				}
			}
		}

		public Font TextOnlyFont {
			get { return fontTextOnly; }
			set {
				if (!fontTextOnly.Equals(value)) {
					fontTextOnly = value;
					redrawImage = true;
				}
			}
		}

		/// <summary>
		/// Merging happens only between two Program messages where the earlier one has Newline
		/// false. For example, Program "Hello " (no newline) followed by Program "World" (newline)
		/// becomes one message "Hello World" with Newline true, and Count stays the same. A User or
		/// Breakpoint message in between stops the merge.
		/// </summary>
		public void Add(ConsoleView.Source source, string text, bool newline) {
			Message message;
			Message messageLast;

			message = new Message(source, text, newline);
			if (buffer.Count == 0) {
				buffer.Add(message);
			} else {
				messageLast = buffer[buffer.Count - 1] as Message;
				if (!messageLast.Newline && messageLast.Source == Source.Program && message.Source == Source.Program) {
					// Merge with last line
					messageLast.Text += message.Text;
					messageLast.Newline = message.Newline;
				} else {
					// Add a new line
					buffer.Add(message);
				}
			}
			redrawImage = true;
		}

		public void Clear() {
			buffer.Clear();
			redrawImage = true;
		}

		public Message this[int index] {
			get {
				return buffer[index] as Message;
			}
		}

		public int Count {
			get { return buffer.Count; }
		}

		/// <summary>
		/// Plain mode paints User and Program messages identically with the background style and
		/// monospace font. The top starts at size.Height - 4; a 20 pixel message on a 300 pixel
		/// view is painted with bottom 296, and top moves to 272.
		/// </summary>
		void drawTextMessages() {
			int top;
			int index;
			int height;
			Message m;
			Graphics g;

			if (size.Width < 1 || size.Height < 1) {
				return;
			}

			bufferImage = new Bitmap(size.Width, size.Height);
			using (g = Graphics.FromImage(bufferImage)) {
				g.Clear(styleBackground.FillColor);

				// Returning inside the using block still disposes the Graphics, leaving a cleared
				// bitmap.
				if (buffer.Count < 1)
					return;

				index = lastLine;
				top = size.Height - PadText;
				while (index >= 0) {
					m = buffer[index] as Message;
					switch (m.Source) {
					case Source.User:
					case Source.Program:
						height = paintChatText(m.Text, Main.TextDirection, fontTextOnly, styleBackground.TextColor, styleBackground.FillColor, formatTextOnly, size.Width, g, 0, top);
						top -= height + PadText;
						break;
					case Source.Breakpoint:
						if (showBreakpoints) {
							height = paintChatText(messageBreakPoint, Main.TextDirection, fontTextOnly, styleBackground.TextColor, styleBackground.FillColor, formatTextOnly, size.Width, g, 0, top);
							top -= height + PadText;
						}
						break;
					}
					index--;
					// The check runs after painting, so the message that crosses the top edge is
					// still drawn, clipped by the bitmap.
					if (top < 0) break;
				}
			}
		}

		/// <summary>
		/// User bubbles are right-aligned against size.Width and program bubbles are left-aligned
		/// at 0, each with PadChat spacing between them.
		/// </summary>
		void drawChatMessages() {
			int index;
			int top;
			int height;
			int farMargin;
			Message m;
			Graphics g;

			if (size.Width < 1 || size.Height < 1) {
				return;
			}

			bufferImage = new Bitmap(size.Width, size.Height);
			using (g = Graphics.FromImage(bufferImage)) {
				g.Clear(styleBackground.FillColor);

				// Calculate left/right midline
				farMargin = size.Width - FarMargin;

				if (buffer.Count < 1) {
					return;
				}

				index = lastLine;
				top = size.Height - PadChat;
				while (index >= 0) {
					m = buffer[index] as Message;
					switch (m.Source) {
					case Source.User:
						height = paintChatBubbleRight(m.Text, styleUser, formatChatUser, farMargin, g, size.Width, top);
						top -= height + PadChat;
						break;
					case Source.Program:
						height = paintChatBubbleLeft(m.Text, styleProgram, formatChatProgram, farMargin, g, 0, top);
						top -= height + PadChat;
						break;
					case Source.Breakpoint:
						if (showBreakpoints) {
							height = paintChatBreakpoint(messageBreakPoint, styleBreakpoint, styleBackground, formatTextOnly, farMargin, g, size.Width, top);
							top -= height + PadChat;
						}
						break;
					}
					index--;
					if (top < 0) break;
				}
			}
		}

		/// <summary>
		/// Non-positive sizes are ignored, so once set, size never returns to zero through this
		/// method.
		/// </summary>
		public void SetDimensions(int width, int height) {
			if (width < 1 || height < 1) return;
			if (size.Width != width || size.Height != height) {
				size = new Size(width, height);
				redrawImage = true;
			}
		}

		/// <summary>
		/// No range check is done here; the value is used unchecked as a buffer index in the draw
		/// routines.
		/// </summary>
		public int LastLine {
			get { return lastLine; }
			set {
				if (lastLine != value) {
					redrawImage = true;
					lastLine = value;
				}
			}
		}

		public Style ProgramStyle {
			get {
				return styleProgram;
			}
			set {
				if (!styleProgram.Equals(value)) {
					styleProgram = value;
					redrawImage = true;
				}
			}
		}

		public Style UserStyle {
			get {
				return styleUser;
			}
			set {
				if (!styleUser.Equals(value)) {
					styleUser = value;
					redrawImage = true;
				}
			}
		}

		public Style BreakpointStyle {
			get {
				return styleBreakpoint;
			}
			set {
				if (!styleBreakpoint.Equals(value)) {
					styleBreakpoint = value;
					redrawImage = true;
				}
			}
		}

		public Style BackgroundStyle {
			get {
				return styleBackground;
			}
			set {
				if (!styleBackground.Equals(value)) {
					styleBackground = value;
					redrawImage = true;
				}
			}
		}

		/// <summary>
		/// The flag is cleared even when drawing bailed out on a zero size. A later SetDimensions
		/// with a new size sets it again.
		/// </summary>
		void refresh() {
			if (redrawImage) {
				if (chatBubbles) {
					drawChatMessages();
				} else {
					drawTextMessages();
				}
			}
			redrawImage = false;
		}

		/// <summary>
		/// Before the first successful draw this returns null, the field default.
		/// </summary>
		public Image Image {
			get {
				refresh();
				return bufferImage;
			}
		}

		public bool ShowBreakpoints {
			get { return showBreakpoints; }
			set {
				if (showBreakpoints != value) {
					showBreakpoints = value;
					redrawImage = true;
				}
			}
		}

		public bool ChatBubbles {
			get { return chatBubbles; }
			set {
				if (chatBubbles != value) {
					chatBubbles = value;
					redrawImage = true;
				}
			}
		}

		public string BreakPointText {
			get { return messageBreakPoint; }
			set {
				if (messageBreakPoint != value) {
					messageBreakPoint = value;
					redrawImage = true;
				}
			}
		}

		/// <summary>
		/// Layout happens in canvas units with 2 units per character. Three units are taken off the
		/// width for the border and the tail point, which sticks out to x = -2. The polygon runs
		/// from the top-left corner down to y 0, out to the tail tip, back in at y 1, then down,
		/// across the bottom and up the right side. The bubble is painted so that its bottom edge
		/// sits at bottom, and its pixel height is returned for stacking.
		/// </summary>
		int paintChatBubbleLeft(string text, Style style, TextFormat format, int maxWidthPixels, Graphics g, int left, int bottom) {
			int maxWidthUnits;
			Rectangle box;
			Size tmpSize;
			Size bubbleSize;

			Canvas c = new Canvas(fontChatBubble);
			Polygon p = new Polygon(style.FillColor, style.BorderColor);
			c.UnitsPerChar = 2;

			// Calculate wrapped caption
			maxWidthUnits = c.PixelsToUnits(maxWidthPixels) - 3;
			var caption = new SmartString {
				Text = text,
				UseFields = false
			};
			string s = caption.ToWrapped(maxWidthUnits, c.UnitsPerChar, c.Font, Main.TextDirection);
			tmpSize = c.MeasureUnits(s, 4);

			// Add object with background box
			box = new Rectangle(0, 0, tmpSize.Width, tmpSize.Height);
			var textObj = new Caption(s, box, style.TextColor, style.FillColor, format);

			p.Add(-1, -1);
			p.Add(-1, 0);
			p.Add(-2, 0);
			p.Add(-1, 1);
			p.Add(-1, box.Bottom + 1);
			p.Add(box.Right + 1, box.Bottom + 1);
			p.Add(box.Right + 1, -1);
			c.Add(p);
			c.Add(textObj);

			// Draw with transparent borders
			bubbleSize = c.PixelTotalSize;
			c.Paint(g, left, bottom - bubbleSize.Height);

			// Return the height
			return bubbleSize.Height;
		}

		/// <summary>
		/// Mirror of paintChatBubbleLeft. The tail tip sits at box.Right + 2 on the right side, and
		/// the bubble is offset by its own width so its right edge lands on right.
		/// </summary>
		int paintChatBubbleRight(string text, Style style, TextFormat format, int maxWidthPixels, Graphics g, int right, int bottom) {
			int maxWidthUnits;
			Rectangle box;
			Size tmpSize;
			Size bubbleSize;

			Canvas c = new Canvas(fontChatBubble);
			Polygon p = new Polygon(style.FillColor, style.BorderColor);
			c.UnitsPerChar = 2;

			// Calculate wrapped caption
			maxWidthUnits = c.PixelsToUnits(maxWidthPixels) - 3;
			var caption = new SmartString {
				Text = text,
				UseFields = false
			};
			string s = caption.ToWrapped(maxWidthUnits, c.UnitsPerChar, c.Font, Main.TextDirection);
			tmpSize = c.MeasureUnits(s, 4);

			// Add object with background box
			box = new Rectangle(0, 0, tmpSize.Width, tmpSize.Height);
			var textObj = new Caption(s, box, style.TextColor, style.FillColor, format);

			p.Add(-1, -1);
			p.Add(-1, box.Bottom + 1);
			p.Add(box.Right + 1, box.Bottom + 1);
			p.Add(box.Right + 1, 1);
			p.Add(box.Right + 2, 1);
			p.Add(box.Right + 1, 0);
			p.Add(box.Right + 1, -1);
			c.Add(p);
			c.Add(textObj);

			// Draw with transparent borders
			bubbleSize = c.PixelTotalSize;
			c.Paint(g, right - bubbleSize.Width, bottom - bubbleSize.Height);

			// Return the height
			return bubbleSize.Height;
		}

		/// <summary>
		/// Draws the caption in the background colours with an eight-sided marker in the breakpoint
		/// style. The marker is 4 units square and sits left of the caption at x -5..-1. It is
		/// vertically centred by (box.Height - 4) / 2; a caption 10 units high puts the marker top
		/// at 3. The whole group is centred horizontally with (width - pageSize.Width) / 2.
		/// </summary>
		int paintChatBreakpoint(string text, Style style, Style background, TextFormat format, int maxWidthPixels, Graphics g, int width, int bottom) {
			int maxWidthUnits;
			Rectangle box;
			Size tmpSize;
			Size pageSize;

			// Calculate wrapped caption
			Canvas c = new Canvas(fontChatBubble);
			c.UnitsPerChar = 2;

			maxWidthUnits = c.PixelsToUnits(maxWidthPixels);
			var caption = new SmartString {
				Text = text,
				UseFields = false
			};
			string s = caption.ToWrapped(maxWidthUnits, c.UnitsPerChar, c.Font, Main.TextDirection);
			tmpSize = c.MeasureUnits(s, 2);
			box = new Rectangle(0, 0, tmpSize.Width, tmpSize.Height);

			// Add object with (possibly transparent) caption background and overlaid breakpoint marker
			RegularPolygon rp;
			rp = new RegularPolygon(new Rectangle(-5, (box.Height - 4) / 2, 4, 4), 8, style.FillColor, style.BorderColor);

			// Spacer object takes care of the width increase from the extra marker
			c.Add(new Spacer(rp.Left, rp.Top - 1, rp.Right, rp.Bottom + 1));
			c.Add(new Caption(s, box, background.TextColor, background.FillColor, format));
			c.Add(rp);

			// Draw with transparent borders
			pageSize = c.PixelTotalSize;
			c.Paint(g, (width - pageSize.Width) / 2, bottom - pageSize.Height);

			// Return the height
			return pageSize.Height;
		}

		/// <summary>
		/// Unlike the bubble painters, this takes its font and colours as parameters and adds no
		/// border polygon. The full maxWidthPixels is used for wrapping, with no reduction for a
		/// tail.
		/// </summary>
		public int paintChatText(string text, TextDirection direction, Font font, System.Drawing.Color color, System.Drawing.Color backColor, TextFormat format, int
	maxWidthPixels, Graphics g, int left, int bottom) {
			int maxWidthUnits;
			Rectangle box;
			Size tmpSize;
			Size bubbleSize;

			Canvas c = new Canvas(font);
			c.UnitsPerChar = 2;

			// Calculate wrapped caption
			maxWidthUnits = c.PixelsToUnits(maxWidthPixels);
			var caption = new SmartString {
				Text = text,
				UseFields = false
			};
			string s = caption.ToWrapped(maxWidthUnits, c.UnitsPerChar, c.Font, direction);
			tmpSize = c.MeasureUnits(s, 2);

			// Add object with background box
			box = new Rectangle(0, 0, tmpSize.Width, tmpSize.Height);
			var textObj = new Caption(s, box, color, backColor, format);

			c.Add(textObj);

			// Draw with transparent borders
			bubbleSize = c.PixelTotalSize;
			c.Paint(g, left, bottom - bubbleSize.Height);

			// Return the height
			return bubbleSize.Height;
		}
	}
}
