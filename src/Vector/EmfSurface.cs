/*
 * Records drawing calls as Enhanced Metafile records in memory and writes them behind a header
 * once drawing is done. Each drawing method creates and selects the objects it needs, writes one
 * shape or text record, then frees and deletes its own objects, so the handle slots are reused and
 * at most three are live at once. Records are built in a scratch stream by begin and framed by
 * end, which counts them for the header. WriteTo adds the end record and disposes the measuring
 * graphics, so nothing may be drawn after it.
 */
using System;
using System.Drawing;
using System.IO;

namespace Vector {
	/// <summary>
	/// Writes the drawing as Enhanced Metafile records, built by hand since GDI+ on every platform
	/// cannot record metafiles. Units are pixels of a 96 dpi reference device. Each part creates
	/// its pen, brush or font in handles 1 to 3, selects it and deletes it again.
	/// </summary>
	internal class EmfSurface : Surface {
		private const int EMR_HEADER = 1, EMR_POLYGON = 3, EMR_POLYLINE = 4, EMR_EOF = 14,
			EMR_SETBKMODE = 18, EMR_SETTEXTALIGN = 22, EMR_SETTEXTCOLOR = 24, EMR_SELECTOBJECT = 37,
			EMR_CREATEBRUSHINDIRECT = 39, EMR_DELETEOBJECT = 40, EMR_ELLIPSE = 42,
			EMR_EXTCREATEFONTINDIRECTW = 82, EMR_EXTTEXTOUTW = 84, EMR_EXTCREATEPEN = 95;
		/// <summary>
		/// Handle slots for the created objects; HANDLES, one more than the highest slot, goes into
		/// the header's handle count.
		/// </summary>
		private const int PEN = 1, BRUSH = 2, FONT = 3, HANDLES = 4;

		/// <summary>
		/// Holds every record after the header, because the header can only be written once the
		/// total size and record count are known.
		/// </summary>
		private MemoryStream body = new MemoryStream();
		private BinaryWriter records;
		/// <summary>
		/// Records appended to body, including the end record; the header adds itself when it is
		/// written.
		/// </summary>
		private int count = 0;
		private int width, height;
		/// <summary>
		/// Gives a Graphics for measuring character advances in textOut; both are disposed in
		/// WriteTo.
		/// </summary>
		private Bitmap measureImage = new Bitmap(1, 1);
		private Graphics measure;

		public EmfSurface(int width, int height, Color background) {
			this.width = width;
			this.height = height;
			records = new BinaryWriter(body);
			measure = Graphics.FromImage(measureImage);
			// Transparent background mode keeps text records from painting a box behind their
			// glyphs.
			BinaryWriter w = begin();
			w.Write(1);                         // TRANSPARENT
			end(EMR_SETBKMODE, w);
			// A fully clear background writes no rectangle; otherwise the whole canvas is filled,
			// and the zero pen width makes selectPen choose the null pen, so no border is drawn.
			if (background.A != 0)
				Polygon(new PointF[] {
					new PointF(0, 0), new PointF(0, height), new PointF(width, height), new PointF(width, 0)
				}, background, Color.Transparent, 0, LineStyle.Solid);
		}

		#region Records
		private static BinaryWriter begin() {
			return new BinaryWriter(new MemoryStream());
		}

		/// <summary>
		/// Appends a record of the given type holding what was written to w, padded to 4 bytes.
		/// </summary>
		private void end(int type, BinaryWriter w) {
			// Only the data is padded; the 8-byte type and size prefix keeps the whole record word
			// aligned, so handle's 4 bytes of data give a 12-byte record.
			while (w.BaseStream.Length % 4 != 0)
				w.Write((byte) 0);
			byte[] data = ((MemoryStream) w.BaseStream).ToArray();
			records.Write(type);
			records.Write(8 + data.Length);
			records.Write(data);
			count++;
		}

		private void handle(int type, int index) {
			BinaryWriter w = begin();
			w.Write(index);
			end(type, w);
		}

		/// <summary>
		/// Red goes in the low byte, then green, then blue, and alpha is dropped: pure red gives
		/// 0x0000FF and pure blue 0xFF0000.
		/// </summary>
		private static int colorRef(Color c) {
			return c.R | (c.G << 8) | (c.B << 16);
		}

		private static void rect(BinaryWriter w, int left, int top, int right, int bottom) {
			w.Write(left);
			w.Write(top);
			w.Write(right);
			w.Write(bottom);
		}

		/// <summary>
		/// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		private static int round(float value) {
			return (int) Math.Round(value);
		}

		/// <summary>
		/// Geometric pen with flat ends and mitred corners; a clear colour gives a null pen.
		/// </summary>
		private void selectPen(Color color, float penWidth, LineStyle style) {
			// The dash bits are added to these below; a clear colour or a zero width replaces them
			// all with the null style.
			int penStyle = 0x10000 | 0x200 | 0x2000;
			if (color.A == 0 || penWidth <= 0)
				penStyle = 5;
			else if (style == LineStyle.Dashed)
				penStyle |= 1;
			else if (style == LineStyle.Dotted)
				penStyle |= 2;
			BinaryWriter w = begin();
			w.Write(PEN);
			w.Write(0); w.Write(0); w.Write(0); w.Write(0);      // no brush bitmap
			w.Write(penStyle);
			// The width is written even for the null pen, and anything rounding below 1, such as
			// 0.4, is written as 1.
			w.Write(Math.Max(1, round(penWidth)));
			w.Write(0);                                         // BS_SOLID
			w.Write(colorRef(color));
			w.Write(0);
			w.Write(0);                                         // no style entries
			end(EMR_EXTCREATEPEN, w);
			handle(EMR_SELECTOBJECT, PEN);
		}

		private void selectBrush(Color color) {
			BinaryWriter w = begin();
			w.Write(BRUSH);
			// A clear fill gives the null brush, so the polygon or ellipse is only outlined.
			w.Write(color.A == 0 ? 1 : 0);                      // BS_NULL or BS_SOLID
			w.Write(colorRef(color));
			w.Write(0);
			end(EMR_CREATEBRUSHINDIRECT, w);
			handle(EMR_SELECTOBJECT, BRUSH);
		}

		/// <summary>
		/// Selecting stock objects first frees the handles so they can be deleted.
		/// </summary>
		private void release(params int[] handles) {
			foreach (int h in handles) {
				// FONT and PEN each get their own replacement; every other slot, here only BRUSH,
				// gets the brush one.
				handle(EMR_SELECTOBJECT, h == FONT ? unchecked((int) 0x8000000D) : h == PEN ? unchecked((int) 0x80000008) : unchecked((int) 0x80000005));
				handle(EMR_DELETEOBJECT, h);
			}
		}

		private void shape(int type, PointF[] points) {
			// The bounds come from the same rounded values the points are written with, so they
			// enclose them exactly; callers pass at least two points, so the start values are
			// always replaced.
			int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
			foreach (PointF p in points) {
				left = Math.Min(left, round(p.X));
				top = Math.Min(top, round(p.Y));
				right = Math.Max(right, round(p.X));
				bottom = Math.Max(bottom, round(p.Y));
			}
			BinaryWriter w = begin();
			rect(w, left, top, right, bottom);
			// Points follow the count as 32-bit pairs, so (1.4, 2.6) is written as (1, 3).
			w.Write(points.Length);
			foreach (PointF p in points) {
				w.Write(round(p.X));
				w.Write(round(p.Y));
			}
			end(type, w);
		}
		#endregion

		#region Drawing
		public override void Polygon(PointF[] points, Color fill, Color border, float penWidth, LineStyle style) {
			// Fewer than two points writes nothing, not even the pen or brush records.
			if (points.Length < 2)
				return;
			selectPen(border, penWidth, style);
			selectBrush(fill);
			shape(EMR_POLYGON, points);
			release(PEN, BRUSH);
		}

		public override void Polyline(PointF[] points, Color color, float penWidth, LineStyle style) {
			if (points.Length < 2)
				return;
			selectPen(color, penWidth, style);
			shape(EMR_POLYLINE, points);
			release(PEN);
		}

		/// <summary>
		/// Unlike the point shapes there is no early exit; the record holds only the rounded
		/// bounding box.
		/// </summary>
		public override void Ellipse(RectangleF box, Color fill, Color border, float penWidth) {
			selectPen(border, penWidth, LineStyle.Solid);
			selectBrush(fill);
			BinaryWriter w = begin();
			rect(w, round(box.Left), round(box.Top), round(box.Right), round(box.Bottom));
			end(EMR_ELLIPSE, w);
			release(PEN, BRUSH);
		}

		/// <summary>
		/// One text-out record per line on its baseline, with per-character advances measured
		/// from the font.
		/// </summary>
		public override void Text(string text, RectangleF box, Color color, Color back, Font font, TextFormat format) {
			// Empty text or a clear colour writes no records at all.
			if (text == "" || color.A == 0)
				return;
			BinaryWriter w = begin();
			w.Write(FONT);
			// A negative height asks GDI for a character height rather than a cell height.
			w.Write(-round(EmPixels(font)));
			w.Write(0); w.Write(0); w.Write(0);
			w.Write(font.Bold ? 700 : 400);
			w.Write((byte) (font.Italic ? 1 : 0));
			w.Write((byte) (font.Underline ? 1 : 0));
			w.Write((byte) (font.Strikeout ? 1 : 0));
			w.Write((byte) 1);                                  // DEFAULT_CHARSET
			w.Write((byte) 0); w.Write((byte) 0);
			w.Write((byte) 4);                                  // ANTIALIASED_QUALITY
			w.Write((byte) 0);
			char[] face = new char[32];
			string name = font.FontFamily.Name;
			// At most 31 characters go into the zeroed 32-character array, so the face name always
			// ends in a null character and longer names are cut.
			name.CopyTo(0, face, 0, Math.Min(name.Length, 31));
			foreach (char c in face)
				w.Write((ushort) c);
			end(EMR_EXTCREATEFONTINDIRECTW, w);
			handle(EMR_SELECTOBJECT, FONT);
			// The colour reference is this record's only data, so handle can write it like an
			// index.
			handle(EMR_SETTEXTCOLOR, colorRef(color));

			// TA_BASELINE, with TA_CENTER or TA_RIGHT and TA_RTLREADING as needed
			int align = 24;
			float x;
			// x is the reference point for every line: the middle of the box when centred, the
			// right edge for right-to-left text, otherwise the left edge.
			if (format.Center) {
				align |= 6;
				x = box.X + box.Width / 2;
			} else if (format.RightToLeft) {
				align |= 2;
				x = box.Right;
			} else
				x = box.X;
			if (format.RightToLeft)
				align |= 256;
			handle(EMR_SETTEXTALIGN, align);

			string[] lines = SplitLines(text);
			// Each following line moves down by LineSpacing; an empty line writes no record but
			// still takes its place.
			float y = FirstBaseline(box, lines.Length, font, format);
			foreach (string line in lines) {
				if (line != "")
					textOut(line, round(x), round(y), box, font);
				y += LineSpacing(font);
			}
			release(FONT);
		}

		private void textOut(string line, int x, int y, RectangleF box, Font font) {
			// The UTF-16 string is padded to 4 bytes: "Hi" takes 4 bytes, while "Abc" takes 6,
			// padded to 8.
			int stringBytes = (line.Length * 2 + 3) / 4 * 4;
			BinaryWriter w = begin();
			rect(w, round(box.Left), round(box.Top), round(box.Right), round(box.Bottom));
			w.Write(1);                                         // GM_COMPATIBLE
			w.Write(0f);
			w.Write(0f);
			w.Write(x);
			w.Write(y);
			w.Write(line.Length);
			// 76 is the sum of the prefix, bounds, mode, two scales, reference point, count,
			// string offset, options, clip rectangle and advance offset: 8+16+4+8+8+4+4+4+16+4.
			w.Write(76);                                        // string follows the fixed part
			w.Write(0);
			rect(w, 0, 0, -1, -1);
			// The advances start right after the padded string, at 80 for "Hi".
			w.Write(76 + stringBytes);
			foreach (char c in line)
				w.Write((ushort) c);
			for (int i = line.Length * 2 ; i < stringBytes ; i++)
				w.Write((byte) 0);
			// Each character is measured on its own with the typographic format, which leaves out
			// the padding GDI+ normally adds; MeasureTrailingSpaces keeps a lone space from
			// measuring as zero width.
			using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic)) {
				sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				foreach (char c in line)
					w.Write(round(measure.MeasureString(c.ToString(), font, new PointF(0, 0), sf).Width));
			}
			end(EMR_EXTTEXTOUTW, w);
		}
		#endregion

		/// <summary>
		/// Writes the header, the records and the end record.
		/// </summary>
		public void WriteTo(BinaryWriter writer, string creator) {
			// No palette: zero entries, an offset of 16 (the prefix plus these two fields) and a
			// last size of 20, which is this record's own length of 8 plus 12 bytes.
			BinaryWriter eof = begin();
			eof.Write(0);
			eof.Write(16);
			eof.Write(20);
			end(EMR_EOF, eof);
			// Flushing completes body before its length and bytes are read below; once measure is
			// disposed, Text can no longer be called.
			records.Flush();
			measure.Dispose();
			measureImage.Dispose();

			// The description ends in two null characters and is padded to 4 bytes: "Demo" gives 6
			// characters, or 12 bytes.
			string description = creator + "\0\0";
			int descriptionBytes = (description.Length * 2 + 3) / 4 * 4;
			// The fixed header is 108 bytes, which is also where the description starts.
			int headerSize = 108 + descriptionBytes;
			writer.Write(EMR_HEADER);
			writer.Write(headerSize);
			// Bounds are inclusive pixel coordinates, hence width - 1.
			rect(writer, 0, 0, width - 1, height - 1);
			// The frame is in hundredths of a millimetre at 96 dpi; the multiplication comes
			// first, and the division truncates, so 100 pixels give 254000 / 96 = 2645.
			rect(writer, 0, 0, width * 2540 / 96, height * 2540 / 96);
			writer.Write(0x464D4520);                           // " EMF"
			writer.Write(0x10000);
			writer.Write((int) (headerSize + body.Length));
			// The header counts itself as one record on top of count.
			writer.Write(count + 1);
			writer.Write((ushort) HANDLES);
			writer.Write((ushort) 0);
			writer.Write(description.Length);
			writer.Write(108);
			writer.Write(0);                                    // no palette
			writer.Write(1024); writer.Write(768);              // reference device in pixels
			writer.Write(271); writer.Write(203);               // and in millimetres (96 dpi)
			writer.Write(0); writer.Write(0); writer.Write(0);  // no pixel format, no OpenGL
			// These match the pixel sizes at 96 dpi: 1024 × 25400 / 96 = 270933 and 768 × 25400 /
			// 96 = 203200.
			writer.Write(270933); writer.Write(203200);         // device in micrometres
			foreach (char c in description)
				writer.Write((ushort) c);
			for (int i = description.Length * 2 ; i < descriptionBytes ; i++)
				writer.Write((byte) 0);
			writer.Write(body.ToArray());
			writer.Flush();
		}
	}
}
