/*
 * Draws the variables of the running program's call stack into a bitmap laid out as a grid of
 * boxed cells. Reading Image triggers refresh. Refresh rebuilds a GridColumnList from
 * Flowgorithm.Main.Program's VirtualCallStack and compares it with the last rendered grid. It
 * repaints only when the content changed or a setter raised mustRedraw. Layout happens in two
 * stages: GridColumnList decides which column and row each name, value and header goes into, then
 * createDrawing walks each column from startRow and paints its cells through the Vector Canvas
 * helpers. The styles set through the public properties are combined into per-type value and
 * subscript styles just before each repaint.
 */
using System;
using System.Collections;
using System.Drawing;
using Vector;
using static Exp;
using Size = System.Drawing.Size;
using static Flowgorithm.Stm;

namespace Flowgorithm
{
	internal class VariableView
	{
		/// <summary>
		/// Styles assigned through the public properties; the per-type ones supply the border
		/// colour for names, values and subscripts of that type.
		/// </summary>
		private Flowchart.Style stylePage, styleHeader, styleString, styleInteger, styleReal, styleBoolean, styleSubscript, styleValue, styleInactive;
		/// <summary>
		/// Derived styles, assigned only by setupGeneratedStyles, which runs just before each
		/// repaint.
		/// </summary>
		private Flowchart.Style styleStringValue, styleStringSubscript;
		private Flowchart.Style styleRealValue, styleRealSubscript;
		private Flowchart.Style styleIntegerValue, styleIntegerSubscript;
		private Flowchart.Style styleBooleanValue, styleBooleanSubscript;
		private Flowchart.Style styleSection;
		/// <summary>
		/// Extra box height in canvas units added to the 2-unit text row: 2 normally, 1 in compact
		/// mode.
		/// </summary>
		private int boxUnitPad;
		/// <summary>
		/// Pixel height of one grid row; zero until the Font setter or createDrawing measures it,
		/// which is why RowsPerScreen guards against values below 1.
		/// </summary>
		private int boxPixelHeight;
		private Font font;
		/// <summary>
		/// First grid row shown at the top of the image; createDrawing clamps it against MaxRow and
		/// RowsPerScreen.
		/// </summary>
		private int startRow;
		/// <summary>
		/// Set by every option, style and size setter to force a repaint even when the grid content
		/// is unchanged; cleared at the end of each refresh.
		/// </summary>
		private bool mustRedraw;
		/// <summary>
		/// Grid the current image was drawn from, used to detect whether a newly generated grid
		/// differs.
		/// </summary>
		private GridColumnList rendered;
		private Size size;
		private bool useColumns;
		private bool showLabels;
		private bool compactMode;
		/// <summary>
		/// Number of call stack frames, counted from index 0, that are laid out.
		/// </summary>
		private int maxStackDisplay;
		private Image image;

		private string uninitText;
		private string localText;
		private string parameterText;

		public Stm.Program Program;

		public VariableView(Stm.Program program)
		{
			this.Program = program;
			// A 1x1 placeholder so Image has a bitmap to return before SetDimensions gives a
			// usable size.
			this.image = new Bitmap(1, 1);
			this.font = new Font("Arial", 10f);

			this.useColumns = true;
			this.showLabels = false;
			this.compactMode = false;

			this.maxStackDisplay = 1;

			this.boxUnitPad = 2;

			this.uninitText = "?";
			this.localText = "Local Variables";
			this.parameterText = "Parameters";

			this.stylePage = new Flowchart.Style();
			this.styleHeader = new Flowchart.Style();
			this.styleInteger = new Flowchart.Style();
			this.styleReal = new Flowchart.Style();
			this.styleString = new Flowchart.Style();
			this.styleBoolean = new Flowchart.Style();
			this.styleValue = new Flowchart.Style();
			this.styleSubscript = new Flowchart.Style();
			this.styleInactive = new Flowchart.Style();
			this.styleSection = new Flowchart.Style();

			// Single-column starting grid; the first refresh compares the freshly generated grid
			// against it.
			this.rendered = new GridColumnList(1);
		}
		/// <summary>
		/// Shared by all captions; only the first argument varies, centring names and subscripts
		/// but not values.
		/// </summary>
		public TextFormat getFormat(bool center)
		{
			return new TextFormat(center, true, true, false);
		}

		#region Measures
		public Font Font
		{
			get { return this.font; }
			set
			{
				// Re-measuring happens only for a different font, and the row height is kept at 1
				// pixel or more.
				if (!this.font.Equals(value))
				{
					this.font = value;
					this.boxPixelHeight = this.measureHeight(this.boxUnitPad);
					if (this.boxPixelHeight < 1)
						this.boxPixelHeight = 1;

					this.mustRedraw = true;
				}
			}
		}
		#endregion
		#region Options
		public bool UseColumns
		{
			get { return this.useColumns; }
			set
			{
				if (this.useColumns != value)
				{
					this.useColumns = value;
					this.mustRedraw = true;
				}
			}
		}
		public bool ShowLabels
		{
			get { return this.showLabels; }
			set
			{
				if (this.showLabels != value)
				{
					this.showLabels = value;
					this.mustRedraw = true;
				}
			}
		}
		public bool CompactMode
		{
			get { return this.compactMode; }
			set
			{
				if (this.compactMode != value)
				{
					this.compactMode = value;

					// Compact mode trims the row padding from 2 units to 1; the pixel row height
					// is re-measured in createDrawing, not here.
					if (value)
						this.boxUnitPad = 1;
					else
						this.boxUnitPad = 2;
					this.mustRedraw = true;
				}
			}
		}
		public string UninitializedText
		{
			get { return this.uninitText; }
			set
			{
				if (this.uninitText != value)
				{
					this.uninitText = value;
					this.mustRedraw = true;
				}
			}
		}
		public string LocalVariablesText
		{
			get { return this.localText; }
			set
			{
				if (this.localText != value)
				{
					this.localText = value;
					this.mustRedraw = true;
				}
			}
		}
		public string ParametersText
		{
			get { return this.parameterText; }
			set
			{
				if (this.parameterText != value)
				{
					this.parameterText = value;
					this.mustRedraw = true;
				}
			}
		}
		#endregion
		/// <summary>
		/// Sizes below 1 in either direction are ignored, leaving the previous size in place.
		/// </summary>
		public void SetDimensions(int width, int height)
		{
			if (width >= 1 && height >= 1)
			{
				this.size = new Size(width, height);
				this.mustRedraw = true;
			}
		}

		#region Style Properties
		public Flowchart.Style PageStyle
		{
			get { return this.stylePage; }
			set
			{
				// Each style setter compares first, so assigning an equal style does not force a
				// repaint.
				if (!this.stylePage.Equals(value))
				{
					this.stylePage = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}

		}
		public Flowchart.Style HeaderStyle
		{
			get { return this.styleHeader; }
			set
			{
				if (!this.styleHeader.Equals(value))
				{
					this.styleHeader = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		public Flowchart.Style IntegerStyle
		{
			get { return this.styleInteger; }
			set
			{
				if (!this.styleInteger.Equals(value))
				{
					this.styleInteger = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		public Flowchart.Style RealStyle
		{
			get { return this.styleReal; }
			set
			{
				if (!this.styleReal.Equals(value))
				{
					this.styleReal = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		public Flowchart.Style StringStyle
		{
			get { return this.styleString; }
			set
			{
				if (!this.styleString.Equals(value))
				{
					this.styleString = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		public Flowchart.Style BooleanStyle
		{
			get { return this.styleBoolean; }
			set
			{
				if (!this.styleBoolean.Equals(value))
				{
					this.styleBoolean = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}

		public Flowchart.Style SubscriptStyle
		{
			get { return this.styleSubscript; }
			set
			{
				if (!this.styleSubscript.Equals(value))
				{
					this.styleSubscript = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		public Flowchart.Style ValueStyle
		{
			get { return this.styleValue; }
			set
			{
				if (!this.styleValue.Equals(value))
				{
					this.styleValue = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		public Flowchart.Style InactiveStyle
		{
			get { return this.styleInactive; }
			set
			{
				if (!this.styleInactive.Equals(value))
				{
					this.styleInactive = new Flowchart.Style(value);
					this.mustRedraw = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Each value and subscript style takes its text and fill colours from ValueStyle or
		/// SubscriptStyle and its border colour from the type style. For example, a Real value box
		/// uses ValueStyle's colours inside a RealStyle border. The section style uses the page
		/// fill for both fill and border, so section labels get an outline in the background
		/// colour.
		/// </summary>
		private void setupGeneratedStyles()
		{
			this.styleIntegerValue = new Flowchart.Style(this.styleValue.TextColor, this.styleValue.FillColor, this.styleInteger.BorderColor);
			this.styleRealValue = new Flowchart.Style(this.styleValue.TextColor, this.styleValue.FillColor, this.styleReal.BorderColor);
			this.styleStringValue = new Flowchart.Style(this.styleValue.TextColor, this.styleValue.FillColor, this.styleString.BorderColor);
			this.styleBooleanValue = new Flowchart.Style(this.styleValue.TextColor, this.styleValue.FillColor, this.styleBoolean.BorderColor);

			this.styleIntegerSubscript = new Flowchart.Style(this.styleSubscript.TextColor, this.styleSubscript.FillColor, this.styleInteger.BorderColor);
			this.styleRealSubscript = new Flowchart.Style(this.styleSubscript.TextColor, this.styleSubscript.FillColor, this.styleReal.BorderColor);
			this.styleStringSubscript = new Flowchart.Style(this.styleSubscript.TextColor, this.styleSubscript.FillColor, this.styleString.BorderColor);
			this.styleBooleanSubscript = new Flowchart.Style(this.styleSubscript.TextColor, this.styleSubscript.FillColor, this.styleBoolean.BorderColor);

			this.styleSection = new Flowchart.Style(this.stylePage.TextColor, this.stylePage.FillColor, this.stylePage.FillColor);
		}
		private enum Content
		{
			Blank, VariableName, VariableValue, FunctionName, Section,
		}

		/// <summary>
		/// One grid slot: a name, value, header or spacer. Subscript is -1 unless the cell is an
		/// array element, and Overlap is the number of extra units its box reaches down into the
		/// next row.
		/// </summary>
		private class GridCell
		{
			public string Text;
			public BaseType Type;
			public int Subscript;
			public Content Contents;
			public bool Active;
			public int Overlap;
			/// <summary>
			/// Array element cell; a null instance shows uninitText instead of its value.
			/// </summary>
			public GridCell(Content contents, bool active, Exp.Instance instance, string uninitText, int subscript, int overlap)
			{
				this.Contents = contents;
				this.Type = instance.Type;
				this.Text = instance.IsNull ? uninitText : instance.ToString();
				this.Subscript = subscript;
				this.Active = active;
				this.Overlap = overlap;
			}
			/// <summary>
			/// Name, header or section cell with its text given directly.
			/// </summary>
			public GridCell(Content contents, bool active, Exp.BaseType type, string text)
			{
				this.Contents = contents;
				this.Type = type;
				this.Text = text;
				this.Subscript = -1;
				this.Active = active;
			}
			/// <summary>
			/// Scalar value cell; a null instance shows uninitText.
			/// </summary>
			public GridCell(Content contents, bool active, Exp.Instance instance, string uninitText)
			{
				this.Contents = contents;
				this.Type = instance.Type;
				this.Text = instance.IsNull ? uninitText : instance.ToString();
				this.Subscript = -1;
				this.Active = active;
			}
			/// <summary>
			/// Spacer cell, always active and with no type.
			/// </summary>
			public GridCell(Content contents)
			{
				this.Contents = contents;
				this.Type = BaseType.None;
				this.Text = "";
				this.Subscript = -1;
				this.Active = true;
			}
			/// <summary>
			/// Two blank cells are always equal; other cells compare content kind, type, text and
			/// subscript, while Active and Overlap take no part.
			/// </summary>
			public bool Equals(GridCell other)
			{
				if (this.Contents == Content.Blank && other.Contents == Content.Blank)
					return true;
				else
					return (this.Contents == other.Contents &&
						this.Type == other.Type &&
						this.Text == other.Text &&
						this.Subscript == other.Subscript);
			}
		}
		/// <summary>
		/// Vertical strip of cells at a fixed pixel Left and Width; a cell's row number equals its
		/// list index.
		/// </summary>
		private class GridColumn
		{
			public int Left, Width;
			private ArrayList list;

			public GridColumn(int left, int width)
			{
				this.list = new ArrayList();
				this.Left = left;
				this.Width = width;
			}
			public GridCell this[int index]
			{
				get { return this.list[index] as GridCell; }
				set { this.list[index] = value; }
			}
			public void Add(GridCell cell)
			{
				this.list.Add(cell);
			}
			public int Count
			{
				get { return this.list.Count; }
			}
			/// <summary>
			/// Equal only when both columns have the same number of cells and every pair of cells
			/// matches by GridCell.Equals.
			/// </summary>
			public bool Equals(GridColumn other)
			{
				bool equal = true;
				if (list.Count != other.Count)
					equal = false;
				else
					for (int i = 0; i < this.Count && equal; i++)
						if (!(this[i].Equals(other[i])))
							equal = false;
				return equal;
			}
		}
		/// <summary>
		/// Ordered set of columns plus the rules that decide where new rows go; MaxRow is the
		/// height of its tallest column.
		/// </summary>
		private class GridColumnList
		{
			public int ColumnPad;
			public int Margin;
			private ArrayList list;

			/// <summary>
			/// Multi-column layout fitted to the pixel width, with Margin on both sides and
			/// ColumnPad between columns.
			/// </summary>
			public GridColumnList(int totalWidth, int columnMinWidth)
			{
				this.list = new ArrayList();
				this.ColumnPad = 24;
				this.Margin = 24;
				this.setupColumns(totalWidth, columnMinWidth);
			}
			/// <summary>
			/// Single-column layout spanning the width less both margins.
			/// </summary>
			public GridColumnList(int totalWidth)
			{
				this.list = new ArrayList();
				this.ColumnPad = 24;
				this.Margin = 24;
				this.list.Add(new GridColumn(this.Margin, totalWidth - 2 * this.Margin));
			}

			/// <summary>
			/// Fits as many columns as the minimum width allows, then spreads the leftover width
			/// evenly. For example, with totalWidth 600 and columnMinWidth 120, usable is 552 and
			/// columns is 576/144 = 4. Each column is then (552 - 72)/4 = 120 wide, at lefts 24,
			/// 168, 312 and 456.
			/// </summary>
			private void setupColumns(int totalWidth, int columnMinWidth)
			{
				int usable = totalWidth - 2 * this.Margin;
				int i;
				int columns = (usable + this.ColumnPad) / (columnMinWidth + this.ColumnPad);
				// A width too narrow for one minimum column still gets one column, which is then
				// narrower than the minimum.
				if (columns < 1)
					columns = 1;
				int columnActualWidth = (usable - (columns - 1) * this.ColumnPad) / columns;
				int columnLeft = this.Margin;
				this.list.Clear();
				for (i = 0; i < columns; i++)
				{
					this.list.Add(new GridColumn(columnLeft, columnActualWidth));
					columnLeft += columnActualWidth + this.ColumnPad;
				}
			}

			public GridColumn this[int index]
			{
				get { return this.list[index] as GridColumn; }
				set { this.list[index] = value; }
			}
			public void Add(GridColumn column)
			{
				this.list.Add(column);
			}
			public int Count
			{
				get { return this.list.Count; }
			}
			/// <summary>
			/// Ties go to the lowest index, since only a strictly shorter column replaces the
			/// current pick.
			/// </summary>
			public int ShortestColumnIndex()
			{
				int shortest = 0;
				for (int i = 1; i < this.Count; i++)
					if (this[i].Count < this[shortest].Count)
						shortest = i;
				return shortest;
			}
			public int TallestColumnIndex()
			{
				int tallest = 0;
				for (int i = 1; i < this.Count; i++)
					if (this[i].Count > this[tallest].Count)
						tallest = i;
				return tallest;
			}
			public GridColumn ShortestColumn()
			{
				return this[this.ShortestColumnIndex()];
			}
			public GridColumn TallestColumn()
			{
				return this[this.TallestColumnIndex()];
			}
			public int MaxRow
			{
				get { return this[this.TallestColumnIndex()].Count; }
			}
			public bool Equals(GridColumnList other)
			{
				bool equal = true;
				if (this.list.Count != other.Count)
					equal = false;
				else
					for (int i = 0; i < this.Count & equal; i++)
						if (!(this[i].Equals(other[i])))
							equal = false;
				return equal;
			}
			/// <summary>
			/// Pads every shorter column with blank cells up to the tallest one, so the next
			/// appended row has the same index in all columns.
			/// </summary>
			private void appendTakeColumnsEven()
			{
				int i, j;
				int max = 0;
				for (i = 0; i < this.Count; i++)
				{
					if (this[i].Count > max)
						max = this[i].Count;
				}
				for (i = 0; i < this.Count; i++)
				{
					int diff = max - this[i].Count;
					for (j = 0; j < diff; j++)
						this[i].Add(new GridCell(Content.Blank));
				}

			}
			/// <summary>
			/// Full-width rows (headers, labels, spacers) are stored in column 0 only, with blanks
			/// in the other columns. The columns are evened first so the row lines up across the
			/// grid; for example, columns of 5, 3 and 4 cells become 5, 5, 5 and then 6, 6, 6.
			/// </summary>
			public void AppendFullRow(Content content, bool active, string text)
			{
				this.appendTakeColumnsEven();
				this[0].Add(new GridCell(content, active, Exp.BaseType.None, text));
				for (int i = 1; i < this.Count; i++)
					this[i].Add(new GridCell(Content.Blank));
			}
			/// <summary>
			/// Places a whole variable in the currently shortest column so the columns fill up
			/// evenly. It adds a name cell, then one value cell or one cell per array element, then
			/// a blank spacer, so an array of 3 elements adds 5 cells to one column.
			/// </summary>
			public void AppendVariable(Exp.Variable variable, bool active, string uninitText)
			{
				int i;
				GridColumn taker = ShortestColumn();
				taker.Add(new GridCell(Content.VariableName, active, variable.Instance.Type, variable.Name));
				if (variable.Instance.IsArray)
				{
					// Every element but the last gets Overlap 1, so its box reaches one unit into
					// the next element's row; the last gets 0 so it does not run into the spacer.
					for (i = 0; i < variable.Instance.Count; i++)
						taker.Add(new GridCell(Content.VariableValue, active, variable.Instance[i], uninitText, i, i < variable.Instance.Count - 1 ? 1 : 0));
				}
				else
					taker.Add(new GridCell(Content.VariableValue, active, variable.Instance, uninitText));
				taker.Add(new GridCell(Content.Blank));
			}
		}
		/// <summary>
		/// Builds the grid for up to max frames of the virtual call stack, starting at index 0.
		/// Only frame 0 is marked active, so deeper frames are drawn in inactive or page styles.
		/// Variables whose Category is neither Parameter nor Local are skipped.
		/// </summary>
		private GridColumnList generateNewGrid(int max)
		{
			int i, j, k;
			GridColumnList list;
			ArrayList globals = new ArrayList();
			ArrayList locals = new ArrayList();

			if (this.useColumns)
			{
				// The minimum column width is twelve times the unpadded row height, so it scales
				// with the font.
				j = this.measureHeight(0) * 12;
				list = new GridColumnList(this.size.Width, j);
			}
			else
				list = new GridColumnList(this.size.Width);

			// With no program loaded the grid keeps its empty columns, so MaxRow is 0.
			if (Flowgorithm.Main.Program != null)
			{
				Exp.VirtualCallStack stack = Flowgorithm.Main.Program.VirtualCallStack;
				for (k = 0; k < stack.Count && k < max; k++)
				{
					globals.Clear();
					locals.Clear();
					for (i = 0; i < stack[k].Variables.Count; i++)
					{
						switch (stack[k].Variables[i].Category)
						{
							case VariableCategory.Parameter:
								globals.Add(stack[k].Variables[i]);
								break;
							case VariableCategory.Local:
								locals.Add(stack[k].Variables[i]);
								break;
						}
					}
					// Each frame opens with a spacer, its function name and another spacer.
					list.AppendFullRow(Content.Blank, false, "");
					list.AppendFullRow(Content.FunctionName, k == 0, stack[k].Name);
					list.AppendFullRow(Content.Blank, false, "");
					// A section label is added only when ShowLabels is on and its group has at
					// least one variable.
					if (globals.Count >= 1 && this.showLabels)
					{
						list.AppendFullRow(Content.Section, k == 0, this.parameterText);
						list.AppendFullRow(Content.Blank, false, "");
					}
					for (i = 0; i < globals.Count; i++)
						list.AppendVariable(globals[i] as Variable, k == 0, this.uninitText);
					if (locals.Count >= 1 && this.showLabels)
					{
						list.AppendFullRow(Content.Section, k == 0, this.localText);
						list.AppendFullRow(Content.Blank, false, "");
					}
					for (i = 0; i < locals.Count; i++)
						list.AppendVariable(locals[i] as Variable, k == 0, this.uninitText);
				}
			}
			return list;
		}
		/// <summary>
		/// Returns the pixel height the Canvas gives a box 2 + pad units tall under the current
		/// font.
		/// </summary>
		private int measureHeight(int pad)
		{
			Canvas c = new Canvas(this.font);
			c.UnitsPerChar = 2;
			c.Add(new Vector.Box(new System.Drawing.Rectangle(0, 0, 1, 2 + pad),
				System.Drawing.Color.White, System.Drawing.Color.Black));
			return c.PixelTotalSize.Height;
		}
		/// <summary>
		/// Draws one centred caption inside a bordered box, with the caption inset one unit from
		/// each side of the outer box. A nonzero overlap makes the box taller than the row so it
		/// reaches into the row below, while the caption stays in its own row.
		/// </summary>
		private void paintName(string text, Flowchart.Style style, int x, int y, int width, System.Drawing.Graphics g, int overlap)
		{
			Canvas cv = new Canvas(this.font);
			cv.UnitsPerChar = 2;
			cv.Smoothing = false;
			System.Drawing.Rectangle outer, inner;
			int widthUnits = cv.PixelsToUnits(width);
			outer = new System.Drawing.Rectangle(0, 0, widthUnits, 2 + this.boxUnitPad + overlap);
			inner = new System.Drawing.Rectangle(1, 0, widthUnits - 2, 2 + this.boxUnitPad);
			cv.Add(new Vector.Box(outer, style.FillColor, style.BorderColor));
			cv.Add(new Vector.Caption(text, inner, style.TextColor, style.FillColor, this.getFormat(true)));
			cv.Paint(g, x, y);
		}
		/// <summary>
		/// Same box layout as paintName, but the caption is not centred.
		/// </summary>
		private void paintValue(string text, Flowchart.Style style, int x, int y, int width, System.Drawing.Graphics g, int overlap)
		{
			Canvas cv = new Canvas(this.font);
			cv.UnitsPerChar = 2;
			cv.Smoothing = false;
			System.Drawing.Rectangle outer, inner;
			int widthUnits = cv.PixelsToUnits(width);
			outer = new System.Drawing.Rectangle(0, 0, widthUnits, 2 + this.boxUnitPad + overlap);
			inner = new System.Drawing.Rectangle(1, 0, widthUnits - 2, 2 + this.boxUnitPad);
			cv.Add(new Vector.Box(outer, style.FillColor, style.BorderColor));
			cv.Add(new Vector.Caption(text, inner, style.TextColor, style.FillColor, this.getFormat(false)));
			cv.Paint(g, x, y);
		}
		/// <summary>
		/// Splits the width into a subscript box sized to the index text plus 2 units and a value
		/// box for the rest. The left box is one unit wider than where the right box starts, so the
		/// two boxes overlap by one unit at their shared edge. Both boxes grow by overlap units,
		/// while both captions keep the row's own height.
		/// </summary>
		private void paintArray(int subscript, string text, Flowchart.Style subscriptStyle, Flowchart.Style valueStyle, int x, int y, int width, System.Drawing.Graphics g, int overlap)
		{
			Canvas cv = new Canvas(this.font);
			cv.UnitsPerChar = 2;
			cv.Smoothing = false;
			System.Drawing.Rectangle outerLeft, innerLeft, outerRight, innerRight;
			int subscriptWidth = cv.MeasureUnits(subscript.ToString(), 4, 100).Width + 2;
			int totalWidth = cv.PixelsToUnits(width);
			outerLeft = new System.Drawing.Rectangle(0, 0, subscriptWidth+1, 2 + this.boxUnitPad + overlap);
			innerLeft = new System.Drawing.Rectangle(1, 0, subscriptWidth-2, 2 + this.boxUnitPad);
			outerRight = new System.Drawing.Rectangle(subscriptWidth, 0, totalWidth- subscriptWidth, 2 + this.boxUnitPad + overlap);
			innerRight = new System.Drawing.Rectangle(subscriptWidth+1, 0, totalWidth- subscriptWidth-1, 2 + this.boxUnitPad);
			cv.Add(new Vector.Box(outerLeft, subscriptStyle.FillColor, subscriptStyle.BorderColor));
			cv.Add(new Vector.Box(outerRight, valueStyle.FillColor, valueStyle.BorderColor));
			cv.Add(new Vector.Caption(subscript.ToString(), innerLeft, subscriptStyle.TextColor, subscriptStyle.FillColor, this.getFormat(true)));
			cv.Add(new Vector.Caption(text, innerRight, valueStyle.TextColor, valueStyle.FillColor, this.getFormat(false)));
			cv.Paint(g, x, y);
		}
		/// <summary>
		/// Regenerates the grid on every call and repaints when an option changed or the grid's
		/// contents differ from the last drawn one. setupGeneratedStyles must run before
		/// createDrawing because the value and subscript styles it builds are looked up while
		/// painting.
		/// </summary>
		private void refresh()
		{
			GridColumnList newGrid = this.generateNewGrid(this.maxStackDisplay);
			if (this.mustRedraw || !(newGrid.Equals(this.rendered)))
			{
				this.rendered = newGrid;
				this.setupGeneratedStyles();
				this.createDrawing();
			}
			this.mustRedraw = false;
		}
		/// <summary>
		/// Each read rebuilds the grid from the call stack and may repaint before returning the
		/// bitmap.
		/// </summary>
		public Image Image
		{
			get
			{
				this.refresh();
				return this.image;
			}
		}
		/// <summary>
		/// Paints the rendered grid into a new bitmap of the current size; with no size set it
		/// leaves the previous image untouched.
		/// </summary>
		private void createDrawing()
		{
			if (this.size.Width >= 1 && this.size.Height >= 1)
			{
				this.image = new Bitmap(this.size.Width, this.size.Height);
				int j, c, i;
				Flowchart.Style nameStyle, valueStyle;
				GridCell cell;
				Graphics g = Graphics.FromImage(this.image);
				g.Clear(this.stylePage.FillColor);

				// Clamps startRow so the view does not scroll past the end. With MaxRow 30 and
				// RowsPerScreen 10, a startRow of 25 becomes 20; if the whole grid fits, it resets
				// to 0.
				if (this.MaxRow < this.RowsPerScreen || this.startRow < 0)
					this.startRow = 0;
				else if (this.startRow + this.RowsPerScreen > this.MaxRow)
					this.startRow = this.MaxRow - this.RowsPerScreen;

				// Re-measured here so a padding change from CompactMode takes effect.
				this.boxPixelHeight = this.measureHeight(this.boxUnitPad);

				for (j = 0; j < this.rendered.Count; j++)
				{
					// c is the pixel y of the current row; a column stops painting once c reaches
					// the image bottom or the column runs out of cells.
					for (c = 0, i = this.startRow; (c < this.size.Height) && (i < this.rendered[j].Count); i++)
					{
						cell = this.rendered[j][i];
						switch (cell.Contents)
						{
							case Content.FunctionName:
								nameStyle = cell.Active ? this.styleHeader : this.styleInactive;
								// Full-width rows are drawn across the image from half a margin
								// in, independent of column j; since only column 0 holds them,
								// each is drawn once.
								this.paintName(cell.Text, nameStyle, this.rendered.Margin / 2, c, this.size.Width - this.rendered.Margin, g, 0);
								break;
							case Content.Section:
								this.paintName(cell.Text, this.styleSection, this.rendered.Margin / 2, c, this.size.Width - this.rendered.Margin, g, 0);
								break;
							case Content.VariableName:
								// Variables of inactive frames are drawn in the page style.
								nameStyle = cell.Active ? this.getNameStyle(cell.Type) : this.stylePage;
								this.paintName(cell.Text, nameStyle, this.rendered[j].Left, c, this.rendered[j].Width, g, 1);
								break;
							case Content.VariableValue:
								valueStyle = cell.Active ? this.getValueStyle(cell.Type) : this.stylePage;
								Flowchart.Style subscriptStyle = cell.Active ? this.getSubscriptStyle(cell.Type) : this.stylePage;

								// A negative subscript marks a scalar value; array elements get
								// the split index and value box.
								if (cell.Subscript < 0)
									this.paintValue(cell.Text, valueStyle, this.rendered[j].Left, c, this.rendered[j].Width, g, 0);
								else
									this.paintArray(cell.Subscript, cell.Text, subscriptStyle, valueStyle, this.rendered[j].Left, c, this.rendered[j].Width, g, cell.Overlap);
								break;
						}
						// Every cell, blank ones included, advances one row height.
						c += this.boxPixelHeight;
					}
				}
			}
		}
		/// <summary>
		/// Any type other than Real, Boolean or String, including None, falls back to the Integer
		/// style.
		/// </summary>
		private Flowchart.Style getNameStyle(Exp.BaseType type)
		{
			switch (type)
			{
				case BaseType.Real: return this.styleReal;
				case BaseType.Boolean: return this.styleBoolean;
				case BaseType.String: return this.styleString;
				default: return this.styleInteger;
			}
		}
		private Flowchart.Style getValueStyle(Exp.BaseType type)
		{
			switch (type)
			{
				case BaseType.Real: return this.styleRealValue;
				case BaseType.Boolean: return this.styleBooleanValue;
				case BaseType.String: return this.styleStringValue;
				default: return this.styleIntegerValue;
			}
		}
		private Flowchart.Style getSubscriptStyle(Exp.BaseType type)
		{
			switch (type)
			{
				case BaseType.Real: return this.styleRealSubscript;
				case BaseType.Boolean: return this.styleBooleanSubscript;
				case BaseType.String: return this.styleStringSubscript;
				default: return this.styleIntegerSubscript;
			}
		}

		#region Browsing
		public int MaxStackDisplay
		{
			get { return this.maxStackDisplay; }
			set
			{
				// Values below 1 are ignored.
				if ((value >= 1) && (this.maxStackDisplay != value))
				{
					this.maxStackDisplay = value;
					this.mustRedraw = true;
				}
			}
		}
		public int StartRow
		{
			get { return this.startRow; }
			set
			{
				// Negative values clamp to 0; the upper bound is applied at the next repaint.
				if (value < 0)
					value = 0;
				if (this.startRow != value)
				{
					this.startRow = value;
					this.mustRedraw = true;
				}
			}
		}
		/// <summary>
		/// Row count of the tallest column in the last rendered grid, not of the one the next
		/// refresh will build.
		/// </summary>
		public int MaxRow
		{
			get { return this.rendered.MaxRow; }
		}
		/// <summary>
		/// Counts the whole rows that fit in the image height; for example, a 300 pixel image with
		/// 22 pixel rows gives 13.
		/// </summary>
		public int RowsPerScreen
		{
			get
			{
				if (this.boxPixelHeight >= 1)
					return this.size.Height / this.boxPixelHeight;
				else
					return 1;
			}
		}
		#endregion
	}
}
