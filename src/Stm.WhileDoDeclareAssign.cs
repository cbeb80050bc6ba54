using System;
using System.Drawing;
namespace Flowgorithm;

internal static partial class Stm
{
	#region Program Flow Statement Classes

	public partial class WhileLoop : Stm.Statement
	{
		/// <summary>
		/// A true condition defers to Body in a new scope built on environ. A false one returns the
		/// condition value itself. Any non-Boolean value is reported as a type mismatch naming the
		/// While shape.
		/// </summary>
		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			Exp.EvaluateResult result;
			if (values[0].IsBoolean)
			{
				if (values[0].ToBoolean())
				{
					result = new Exp.EvaluateResult();
					result.DeferExpression = this.Body;
					// Each pass of the body gets its own ScopeEnviron on top of the caller's.
					result.DeferEnviron = new Exp.ScopeEnviron(environ);
					result.Action = Exp.EvaluateAction.Defer;
				}
				else
					result = new Exp.EvaluateResult(values[0]);
			}
			else
				result = new Exp.EvaluateResult(Exp.Status.Code.ShapeTypeMismatch,
					new Exp.Status.Field("Name", Exp.Status.Type.Name, "While"),
					new Exp.Status.Field("Field", Exp.Status.Type.Name, "Conditional"),
					new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Boolean"),
					new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, values[0].TypeName()));
			return result;
		}

		/// <summary>
		/// Accepts every evaluated value unchanged.
		/// </summary>
		public override Exp.ConfirmResult Confirm(Exp.ScopeEnviron environ, Exp.Instance values, Exp.Instance evaluatedValue)
		{
			return new Exp.ConfirmResult(true);
		}

		// -- members that are not part of basic statement functions -------

		// Return its loop condition expression.

		public Exp.IExpression Condition
		{
			// Null until the expression text has been parsed into slot 0.
			get { return this.subs[0]; }
		}

		// -- standard functions for each statement ------------------------------------
		public override Stm.ID ID
		{
			get { return Stm.ID.While; }
		}

		/// <summary>
		/// subs must hold one slot before Prepare or any expression setter runs.
		/// </summary>
		public WhileLoop()
		{
			// This needs to be set before Prepare is called

			this.subs = new Exp.ExpressionList(1);
			this.subs[0] = null;

			// inits

			this.expressionText = "";
			this.Body = new Stm.Block();
			this.head = new Flowchart.Shape(Flowchart.ShapeType.Hexagon, "While Loop");

			// set the flowchart tag to this

			this.head.Tag = new Stm.ChartTag(this);

			this.trueLabel = new Flowchart.Shape(Flowchart.ShapeType.Label);
			this.falseLabel = new Flowchart.Shape(Flowchart.ShapeType.Label);

			// The two lines carry the body with index 0 and -1. Block.Insert appends for any index
			// outside its list, such as -1.
			this.topLine = new Flowchart.Line(true, new Stm.ChartTag(this.Body, 0));
			this.loopLine = new Flowchart.Line(true, new Stm.ChartTag(this.Body, -1));

			// now add the items into the list in the right drawing order

			this.Add(this.Body);					// loop body (first so it is covered by lines

			this.Add(this.head);
			this.Add(this.trueLabel);
			this.Add(this.falseLabel);
			// Lines are added after the shapes so they are drawn over them.
			this.Add(this.topLine);
			this.Add(this.loopLine);
		}

		// -- IsIncomplete must be overridden for all statements

		public override bool IsIncomplete
		{
			get
			{
				return (this.expressionText == "");
			}
		}

		// -- we must be sure to override Prepare the sub-Block

		public override void Prepare(Flowchart.Page page)
		{
			// set the shape's caption to a wrapped version 
			// of the message stored in the localization
			// replacing the {variable} with the text

			if (this.IsIncomplete)
				this.head.Caption = page.Captions["While Incomplete"];
			else
			{
				Stm.SmartString caption = new Stm.SmartString();
				caption.Text = page.Captions["While"];

				caption["expression"] = this.expressionText;

				this.head.Caption = caption.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
			}

			// set the shape type to the one defined in the page

			this.head.Type = page.Shapes["While"];

			// also set the colors from the defined StyleDefinitions
			// for this block and all of its shapes

			this.head.Style = this.GetCorrectStyle(page.Styles["While"], page as Stm.Program);

			// Other Parts

			this.trueLabel.Style = page.Styles["Page"];
			this.trueLabel.Caption = page.Captions["True Label"];

			this.falseLabel.Style = page.Styles["Page"];
			this.falseLabel.Caption = page.Captions["False Label"];

			// connection lines

			this.topLine.Style = page.Styles["Line"];
			this.loopLine.Style = page.Styles["Line"];
		}

		// -- We must override Arrange for each statement

		public override void Arrange(Flowchart.Page page)
		{
			// calculate where the body should be
			// This is the main function that is called to
			// arrange the parts of the flowchart

			int declareWidth = Max(this.head.AnchorOffsetX, this.falseLabel.Width + 1);

			// declareWidth leaves room for the false label on the head's left. The head is lowered
			// just enough for the true label, which ends one unit above head.Middle, to fit.
			// Example: label height 12 and head height 10 give 12 - 5 + 1 = 8. A taller head gives
			// a negative value, which is clamped to 0.
			this.head.Top = Max(0, this.trueLabel.Height - this.head.Height / 2 + 1);
			this.head.Left = declareWidth - this.head.AnchorOffsetLeft;
			this.trueLabel.Left = this.head.Right + 1;
			this.trueLabel.Bottom = this.head.Middle - 1;

			// The body's anchor column must clear the head's right half plus the true label, and
			// at least 2 + SpacingLoopHorizontal from the head's anchor.
			int bodyX = Max(2 + page.SpacingLoopHorizontal,
						this.head.AnchorOffsetRight + this.trueLabel.Width + 1 - this.Body.AnchorOffsetX);

			this.Body.Top = this.head.Bottom + 2;					// put it in filled in, agrigate space
			this.Body.Left = this.head.AnchorX + bodyX;

			// move the false labels to the right place

			this.falseLabel.Right = declareWidth - 1;
			this.falseLabel.Top = this.head.Bottom + 1;

			// rebuild the lines

			this.topLine.Clear();
			this.loopLine.Clear();

			// With no statements there is nothing to enter or leave, so topLine alone draws the
			// whole circuit and always has an arrow.
			if (this.Body.Count == 0)		// empty
			{
				this.topLine.Arrow = true;
				this.topLine.AddPoint(this.head.Right, this.head.Middle);					// top right
				this.topLine.AddPoint(this.Body.AnchorX, this.head.Middle);					// go to body
				this.topLine.AddPoint(this.Body.AnchorX, this.Body.Bottom + page.SpacingVertical);	// bottom of body
				// The return path runs two units right of the head's anchor column, which is
				// declareWidth once head.Left is set above.
				this.topLine.AddPoint(declareWidth + 2, this.Body.Bottom + page.SpacingVertical);	// Move left (filled)
				this.topLine.AddPoint(declareWidth + 2, this.head.Bottom);
				this.loopLine.Visible = false;
			}
			else
			{
				// With statements present, the arrow into the body depends on what the body
				// reports.
				this.topLine.Arrow = this.Body.ShowArrowTo();
				this.topLine.AddPoint(this.head.Right, this.head.Middle);					// top right
				this.topLine.AddPoint(this.Body.AnchorX, this.head.Middle);					// go to Body X anchor
				this.topLine.AddPoint(this.Body.AnchorX, this.Body.AnchorTop);				// move to top of body

				this.loopLine.AddPoint(this.Body.AnchorX, this.Body.AnchorBottom);				// bottom of body
				this.loopLine.AddPoint(this.Body.AnchorX, this.Body.Bottom + page.SpacingVertical);	// bottom of body
				this.loopLine.AddPoint(declareWidth + 2, this.Body.Bottom + page.SpacingVertical);	// Move left (filled)
				this.loopLine.AddPoint(declareWidth + 2, this.head.Bottom);					// go end part
				this.loopLine.Visible = true;
			}

			// re-calculate the statement's AnchorOffsets for drawing
			// the bottom of my area MUST be the bottom of the body's area

			int bottom = Max(this.Body.Bottom + page.SpacingVertical, this.falseLabel.Bottom, this.topLine.Bottom, this.loopLine.Bottom);
			// The head's anchor was placed at declareWidth, so outer layout connects here.
			this.AnchorOffsetX = declareWidth;					// where i connect to from above
			this.AnchorOffsetTop = this.head.Top;
			// The statement's lower connection is measured from head.Bottom, so everything drawn
			// below the head counts as extra height. That includes the body, the false label and
			// both lines.
			this.AnchorOffsetBottom = bottom - this.head.Bottom;
		}

		public override Flowchart.Style Style
		{
			get
			{
				return this.head.Style;
			}
			set
			{
				this.head.Style = value;
			}
		}

		// search the entire stack and remove all statements of a given ID
		// and return that list. The list will actually return the ORIGINAL 
		// statement (not a reference). This means that the head of the 
		// statement will become orphaned and the body will be returned.
		public override Stm.StatementList RemoveByID(Stm.ID id)
		{
			// Only the body is searched. Whether this loop itself matches is left to the enclosing
			// Block.
			return this.Body.RemoveByID(id);
		}

		// return true if the point lies on the head shape
		public override bool SelectionPoint(int X, int Y)
		{
			// Converts to head-local coordinates, so only the head can be selected, never the body
			// or lines.
			return this.head.SelectionPoint(X - head.Left, Y - head.Top);
		}

	}


	// ============================================================================================================
	public class DoLoop : Stm.Statement
	{
		string expressionText;
		public Stm.Block Body;

		Flowchart.Shape head;
		Flowchart.Shape connector;
		Flowchart.Shape trueLabel;
		Flowchart.Shape falseLabel;
		Flowchart.Line topLine;
		Flowchart.Line bottomLine;
		Flowchart.Line loopLine;

		public string ExpressionText
		{
			get
			{
				return this.expressionText;
			}
			set
			{
				// Parsing runs even for empty text. IsIncomplete, not SyntaxStatus, is what flags
				// a blank condition.
				Stm.ExpConverter converter = new Stm.ExpConverter();

				// correct it so that it does not have preceeding or trailing whitespace

				this.expressionText = value.Trim();

				// parse the expression and get the result		

				converter.Parse(this.expressionText);
				this.SyntaxStatus = converter.Status;
				this.subs[0] = converter.Expression;
			}
		}

		public Exp.IExpression Condition
		{
			get { return this.subs[0]; }
		}

		public override System.Drawing.Rectangle WindowArea
		{
			get { return this.head.Window; }
		}

		public override bool IsIncomplete
		{
			get
			{
				return (this.expressionText == "");
			}
		}

		/// <summary>
		/// Incomplete text is reported before any value is seeded. Seeding true means that if
		/// Evaluate sees this value before the condition is computed, it runs the body.
		/// </summary>
		public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
		{
			if (this.IsIncomplete)
				return new Exp.Status.Data(Exp.Status.Code.Incomplete);

			// give a basic initial value to the instance (you never know)
			// assume it is a boolean. This wil be overwritten when it is told that the condition
			// is true or false.

			values[0] = new Exp.Instance(true);

			// no errors here so return the syntax status

			return this.SyntaxStatus;
		}


		/// <summary>
		/// Same rules as the while loop: true defers to Body in a new scope, false returns the
		/// value, and non-Boolean is a mismatch naming Do.
		/// </summary>
		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			Exp.EvaluateResult result;
			if (values[0].IsBoolean)
			{
				if (values[0].ToBoolean())
				{
					// should the body evaluate?

					result = new Exp.EvaluateResult();
					result.DeferExpression = this.Body;
					result.DeferEnviron = new Exp.ScopeEnviron(environ);
					result.Action = Exp.EvaluateAction.Defer;
				}
				else
					// if the body should not be evaluated, return the conditional expression

					result = new Exp.EvaluateResult(values[0]);
			}
			else
				result = new Exp.EvaluateResult(
					Exp.Status.Code.ShapeTypeMismatch,
					new Exp.Status.Field("Name", Exp.Status.Type.Name, "Do"),
					new Exp.Status.Field("Field", Exp.Status.Type.Name, "Conditional"),
					new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Boolean"),
					new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, values[0].TypeName()));
			return result;
		}

		public override Exp.ConfirmResult Confirm(Exp.ScopeEnviron environ, Exp.Instance values, Exp.Instance evaluatedValue)
		{
			return new Exp.ConfirmResult(true);
		}

		// -- standard functions for each statement ------------------------------------
		public override Stm.ID ID
		{
			get { return Stm.ID.Do; }
		}

		public DoLoop()
		{
			// This needs to be set before Prepare is called

			this.subs = new Exp.ExpressionList(1);
			this.subs[0] = null;

			// inits

			this.expressionText = "";
			this.Body = new Stm.Block();
			this.head = new Flowchart.Shape(Flowchart.ShapeType.Limit, "Do Loop");

			// set the flowchart tag to this

			this.head.Tag = new Stm.ChartTag(this);

			this.connector = new Flowchart.Shape(Flowchart.ShapeType.Connector);
			this.trueLabel = new Flowchart.Shape(Flowchart.ShapeType.Label);
			this.falseLabel = new Flowchart.Shape(Flowchart.ShapeType.Label);

			this.topLine = new Flowchart.Line(true, new Stm.ChartTag(this.Body, 0));
			this.bottomLine = new Flowchart.Line(true, new Stm.ChartTag(this.Body, -1));
			this.loopLine = new Flowchart.Line(true, 2);

			// now add the items into the list in the right drawing order

			this.Add(this.trueLabel);
			this.Add(this.falseLabel);

			this.Add(this.Body);

			// Labels are added first and lines last, so lines are drawn above every shape.
			this.Add(this.head);
			this.Add(this.connector);
			this.Add(this.topLine);
			this.Add(this.bottomLine);
			this.Add(this.loopLine);
		}

		// -- we must be sure to override Prepare the sub-Block

		public override void Prepare(Flowchart.Page page)
		{
			// set the shape's caption to a wrapped version 
			// of the message stored in the localization
			// replacing the {variable} with the text

			if (this.IsIncomplete)
				this.head.Caption = page.Captions["Do Incomplete"];
			else
			{
				Stm.SmartString caption = new Stm.SmartString();
				caption.Text = page.Captions["Do"];

				caption["expression"] = this.expressionText;

				this.head.Caption = caption.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
			}

			// set the shape type to the one defined in the page

			this.head.Type = page.Shapes["Do"];

			// also set the colors from the defined StyleDefinitions
			// for this block and all of its shapes

			this.head.Style = this.GetCorrectStyle(page.Styles["Do"], page as Stm.Program);

			// the connector at the top always matches the main shape

			this.connector.Style = this.head.Style;

			this.trueLabel.Style = page.Styles["Page"];
			this.trueLabel.Caption = page.Captions["True Label"];

			this.falseLabel.Style = page.Styles["Page"];
			this.falseLabel.Caption = page.Captions["False Label"];

			// connection lines

			this.topLine.Style = page.Styles["Line"];
			this.bottomLine.Style = page.Styles["Line"];
			this.loopLine.Style = page.Styles["Line"];
		}

		public override void Arrange(Flowchart.Page page)
		{
			// calculate where the body should be

			// This is the main function that is called to
			// arrange the parts of the flowchart
			int maxXoff;
			int declareWidth = 0;
			// The labels hang right-aligned against the head's anchor column, so declareWidth
			// shifts the head right just far enough for the wider label to fit on its left.
			// Example: label width 30 and head.AnchorOffsetLeft 20 give 30 + 1 - 20 = 11. The
			// anchor then lands at 31, and the label spans 0 to 30. When both labels are narrower
			// than the head's left half, declareWidth is 0.
			declareWidth = Max(0, this.falseLabel.Width + 1 - this.head.AnchorOffsetLeft, this.trueLabel.Width + 1 - this.head.AnchorOffsetLeft);

			// bodyX keeps the body's anchor column at least SpacingLoopHorizontal right of the
			// head's right edge. It never lets it come closer than SpacingLoopHorizontal from the
			// head's anchor.
			int bodyX = Max(page.SpacingLoopHorizontal,
					this.head.AnchorOffsetRight + page.SpacingLoopHorizontal - Body.AnchorOffsetX);

			// set the head

			this.head.Left = declareWidth;

			// set the connector

			maxXoff = this.head.AnchorX;

			// maxXoff is read only after head.Left is set, since AnchorX follows from it. The
			// connector sits at the very top, centred on that same column.
			this.connector.Top = 0;
			this.connector.Left = this.head.AnchorX - this.connector.AnchorOffsetLeft;

			// Set the Body 

			this.Body.Top = this.connector.Bottom + page.SpacingVertical;
			// The body is placed before the head because head.Top comes from Body.Bottom. The
			// labels come after head.Top for the same reason.
			this.Body.Left = maxXoff + bodyX;

			// Set the head positions

			this.head.Top = this.Body.Bottom + page.SpacingVertical;

			// true and false labels are dependant on the head being after
			// the body has been figured out

			this.trueLabel.Right = maxXoff - 1;
			this.trueLabel.Top = this.head.Top - this.trueLabel.Height - 1;

			this.falseLabel.Right = maxXoff - 1;
			this.falseLabel.Top = this.head.Bottom + 1;

			// rebuild the lines

			this.topLine.Clear();
			this.bottomLine.Clear();

			// An empty body leaves one line from the connector round to the head's right side,
			// with an arrow.
			if (this.Body.Count == 0)
			{
				// Empty body so all one line

				this.topLine.Arrow = true;
				this.topLine.AddPoint(this.connector.Right, this.connector.Middle);
				this.topLine.AddPoint(this.Body.AnchorX, this.connector.Middle);						// connector to body
				this.topLine.AddPoint(this.Body.AnchorX, this.head.Middle);						// Move to Head level				
				this.topLine.AddPoint(this.head.Right, this.head.Middle);											// Go to head

				this.bottomLine.Visible = false;
			}
			else
			{
				// the top of the body has the arrow

				this.topLine.Arrow = this.Body.ShowArrowTo();

				this.topLine.AddPoint(this.connector.Right, this.connector.Middle);
				this.topLine.AddPoint(this.Body.AnchorX, this.connector.Middle);						// connector to body
				this.topLine.AddPoint(this.Body.AnchorX, this.Body.AnchorTop);								// Go to Body top

				// the bottom of the body ends at the representitive line

				this.bottomLine.AddPoint(this.Body.AnchorX, this.Body.AnchorBottom);						// bottom of body
				// The body's exit runs down to the head's middle and joins the head from the
				// right.
				this.bottomLine.AddPoint(this.Body.AnchorX, this.head.Middle);								// Move around
				this.bottomLine.AddPoint(this.head.Right, this.head.Middle);								// Move around
				this.bottomLine.Visible = true;
			}

			// the loop line does not really interfere in arrangement - just set it

			this.loopLine.Clear();
			// A vertical segment from the head up to the connector on the head's anchor column.
			// Unlike the other two lines it carries no ChartTag.
			this.loopLine.AddPoint(this.head.AnchorX, this.head.Top);
			this.loopLine.AddPoint(this.head.AnchorX, this.connector.Bottom);
			this.loopLine.Tag = null;

			// re-calculate the statement's AnchorOffsets for drawing

			int bottom = Max(this.head.Bottom, this.falseLabel.Bottom);
			// Below the head only the false label can extend, so it alone adds to
			// AnchorOffsetBottom.
			this.AnchorOffsetX = maxXoff;
			this.AnchorOffsetBottom = bottom - this.head.Bottom;
		}

		public override Flowchart.Style Style
		{
			get
			{
				return this.head.Style;
			}
			set
			{
				this.head.Style = value;
				// The connector always takes the head's style, here as in Prepare.
				this.connector.Style = value;
			}
		}

		// search the entire stack and remove all statements of a given ID
		// and return that list. The list will actually return the ORIGINAL 
		// statement (not a reference). This means that the head of the 
		// statement will become orphaned and the body will be returned.
		public override Stm.StatementList RemoveByID(Stm.ID id)
		{
			return this.Body.RemoveByID(id);
		}

		// return true if the point lies on the head shape
		public override bool SelectionPoint(int X, int Y)
		{
			return this.head.SelectionPoint(X - head.Left, Y - head.Top);
		}

	}

	// ============================================================================================================

	// declare a variable to use in our current program
	// this does not need to return any value like IntegerOp does not (see other
	// statements for how it returns values)
	internal class Declare : Stm.Statement
	{
		/// <summary>
		/// names holds the trimmed parts of nameText. SyntaxStatus reports a name error ahead of a
		/// size error.
		/// </summary>
		public Exp.BaseType Type;
		string nameText;
		Stm.StringList names;
		string sizeText;

		Flowchart.Shape shape;

		Exp.Status.Data nameStatus;
		Exp.Status.Data sizeStatus;


		/// <summary>
		/// Example: names {a, b} with sizeText "10" give "a[10]" and "b[10]", and DeclareList joins
		/// them as "a[10], b[10]".
		/// </summary>
		public string DeclareText(int index)
		{
			if (this.IsArray)
				return this.names[index] + "[" + this.sizeText + "]";
			else
				return this.names[index];
		}

		public string DeclareList()
		{
			string result;
			result = "";

			for (int i = 0; i < this.names.Count; i++)
			{
				if (i != 0)
					result += ", ";
				result += this.DeclareText(i);
			}
			return result;
		}


		public string NameText
		{
			get
			{
				return this.nameText;
			}
			set
			{
				int k;
				string result = "";
				string[] strArr;
				Exp.Status.Data status = new Exp.Status.Data(Exp.Status.Code.Ok);

				// use a string arry to do quicker parsing
				// then create the canonicalized version

				strArr = value.Split(',');

				// build the name array.
				// trim blanks in the process

				this.names.Clear();

				// Every comma makes a part, so " a,b ,c" becomes a, b, c. Empty input still yields
				// one empty name, and nameText stays "", which marks the block incomplete.
				for (k = 0; k < strArr.GetLength(0); k++)
					this.names.Add(strArr[k].Trim());

				// now build the canonicalized version

				for (k = 0; k < this.names.Count; k++)
				{
					if (k > 0)
						result += ", ";
					result += this.names[k];
				}

				// nameText is the canonical "a, b, c" form, not the text as typed.
				this.nameText = result;

				// do a syntax check for each indentifier


				for (k = 0; k < this.names.Count && !status.IsError; k++)
					status = Stm.CheckIdentifier(this.names[k]);

				// update the status

				this.nameStatus = status;
				// The identifier check stops at the first bad name, and that status is kept.
				this.setGlobalStatus();
			}
		}

		public Stm.StringList Names
		{
			get { return this.names; }
		}


		public string SizeText
		{
			get
			{
				return this.sizeText;
			}
			set
			{
				Stm.ExpConverter converter = new Stm.ExpConverter();

				// correct it so that it does not have preceeding or trailing whitespace

				this.sizeText = value.Trim();

				// A blank size means a scalar. subs becomes an empty list, so Evaluate receives no
				// values.
				if (this.sizeText == "")
				{
					// subs is replaced rather than refilled, so a list fetched earlier through
					// ArraySize no longer reflects the size.
					this.subs = new Exp.ExpressionList();
					this.sizeStatus = new Exp.Status.Data();
				}
				else
				{
					// parse the name and get the result		

					converter.Parse(this.sizeText);

					// update the subs

					this.subs = new Exp.ExpressionList(1);
					this.subs[0] = converter.Expression;

					// create the status

					this.sizeStatus = converter.Status;
				}

				// update the global status
				this.setGlobalStatus();
			}
		}

		public bool IsArray
		{
			get { return (this.sizeText != ""); }
		}

		private void setGlobalStatus()
		{
			// A name error is always reported before a size error.
			if (this.nameStatus.Code != Exp.Status.Code.Ok)
				this.SyntaxStatus = this.nameStatus;
			else if (this.sizeStatus.Code != Exp.Status.Code.Ok)
				this.SyntaxStatus = this.sizeStatus;
			else
				this.SyntaxStatus = new Exp.Status.Data(Exp.Status.Code.Ok);
		}

		public Exp.ExpressionList ArraySize
		{
			get { return this.subs; }
		}

		// -- standard functions for each statement ------------------------------------
		public override Stm.ID ID
		{
			get { return Stm.ID.Declare; }
		}

		// initialize values for a new declare

		public Declare()
		{
			this.nameText = "";
			this.sizeText = "";
			this.names = new Stm.StringList();
			this.Type = Exp.BaseType.Integer;
			this.nameStatus = new Exp.Status.Data();
			this.sizeStatus = new Exp.Status.Data();
			this.shape = new Flowchart.Shape(Flowchart.ShapeType.Storage, "Declare");

			// set the flowchart tag to this

			this.shape.Tag = new Stm.ChartTag(this);

			// add all items into the list in the right drawing order
			this.Add(this.shape);

			this.subs = new Exp.ExpressionList();
		}

		public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
		{
			if (this.IsIncomplete)
				return new Exp.Status.Data(Exp.Status.Code.Incomplete);

			// no errors here so return the syntax status

			return this.SyntaxStatus;
		}

		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			Exp.ConvertIntListResult intList = Exp.ToIntegerList(values);
			int k;
			// No size values gives 0, which is the size every scalar is declared with.
			int arraySize = (int)((intList.IntegerList.Count == 1) ? intList.IntegerList[0] : 0);

			if (intList.Status.IsError)
				return new Exp.EvaluateResult(intList.Status);

			// make sure that we got one value (since only one expression is evaluated)

			if (intList.IntegerList.Count >= 2)
			{
				return new Exp.EvaluateResult(
					Exp.Status.Code.ArgCountMismatch,
					new Exp.Status.Field("Name", this.nameText),
					new Exp.Status.Field("Required", 1),
					new Exp.Status.Field("Count", intList.IntegerList.Count));
			}

			// An array needs a size of at least 1. Zero and negative sizes are rejected before any
			// variable is added.
			if (this.IsArray && arraySize <= 0)
			{
				return new Exp.EvaluateResult(
					Exp.Status.Code.IllegalValue,
					new Exp.Status.Field("Name", this.nameText),
					new Exp.Status.Field("Value", arraySize));
			}

			// add its declarations
			// go through the list of names and check for duplicates

			string[] strArr;

			// use a string array to do quicker parsing

			strArr = this.nameText.Split(',');

			k = 0;
			string dupName = "";

			// Names are added one by one until one is already present. Names before that duplicate
			// stay declared in environ when DuplicateDef is returned.
			while ((k < strArr.GetLength(0)) && (dupName == ""))
			{
				if (environ.HasVariable(strArr[k].Trim()))
					dupName = strArr[k].Trim();
				else
					environ.LocalVariables.Add(new Exp.Variable(strArr[k].Trim(), arraySize, this.Type, Exp.VariableCategory.Local));

				k++;
			}

			// did we find one that was a duplicate?

			if (dupName != "")
				return new Exp.EvaluateResult(
					Exp.Status.Code.DuplicateDef,
					new Exp.Status.Field("Name", dupName));

			// all done - return the declared names

			return new Exp.EvaluateResult(new Exp.Instance(this.nameText));
		}

		public override bool IsIncomplete
		{
			get
			{
				return (this.nameText == "");
			}
		}

		public override void Prepare(Flowchart.Page page)
		{
			// set the shape's caption to a wrapped version 
			// of the message stored in the localization
			// replacing the {variable} with the text

			if (this.IsIncomplete)
				this.shape.Caption = page.Captions["Declare Incomplete"];
			else
			{
				Stm.SmartString caption = new Stm.SmartString();
				if (this.IsArray)
					caption.Text = page.Captions["Declare Array"];
				else
					caption.Text = page.Captions["Declare"];

				// The type caption is looked up by the enum name, such as "Integer".
				caption["type"] = page.Captions[this.Type.ToString()];
				caption["name"] = this.nameText;
				caption["variable"] = this.DeclareList();
				caption["size"] = this.sizeText;

				this.shape.Caption = caption.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
			}

			// set the shape type to the one defined in the page

			this.shape.Type = page.Shapes["Declare"];

			// also set the colors from the defined StyleDefinitions
			// for this block and all of its shapes

			this.shape.Style = this.GetCorrectStyle(page.Styles["Declare"], page as Stm.Program);
		}

		public override Flowchart.Style Style
		{
			get
			{
				return this.shape.Style;
			}
			set
			{
				this.shape.Style = value;
			}
		}

	}


	/// <summary>
	/// Assigns an evaluated value to a named variable. subs[0] holds its subscripts and subs[1] the
	/// value expression. Both slots must exist before either text setter runs.
	/// </summary>
	public class Assign : Stm.Statement
	{
		string varText;
		string expText;
		string varName;
		Exp.Status.Data varStatus;
		Exp.Status.Data expStatus;
		Flowchart.Shape shape;

		public string ExpressionText
		{
			get
			{
				return this.expText;
			}
			set
			{
				Stm.ExpConverter converter = new Stm.ExpConverter();

				// correct it so that it does not have preceeding or trailing whitespace

				this.expText = value.Trim();

				// parse the expression and get the result		

				converter.Parse(this.expText);

				this.subs[1] = converter.Expression;
				this.expStatus = converter.Status;
				this.setGlobalStatus();
			}
		}



		public string VariableText
		{
			get
			{
				return this.varText;
			}
			set
			{
				Stm.VarConverter converter = new Stm.VarConverter();

				// correct it so that it does not have preceeding or trailing whitespace

				this.varText = value.Trim();

				// parse the name and get the result		

				converter.Parse(this.varText);

				// set up to use our given subscript list

				this.subs[0] = converter.Subscripts;
				// subs[0] holds whatever VarConverter produced, so VariableSubscript can see null
				// when there are no subscripts.
				this.varName = converter.Name;
				this.varStatus = converter.Status;

				this.setGlobalStatus();
			}
		}

		private void setGlobalStatus()
		{
			// A variable error is always reported before an expression error.
			if (this.varStatus.IsError)
				this.SyntaxStatus = this.varStatus;
			else if (this.expStatus.IsError)
				this.SyntaxStatus = this.expStatus;
			else
				this.SyntaxStatus = new Exp.Status.Data();
		}

		public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
		{
			if (this.IsIncomplete)
				return new Exp.Status.Data(Exp.Status.Code.Incomplete);

			// no errors here so return the syntax status

			return this.SyntaxStatus;
		}


		/// <summary>
		/// values[0] holds the evaluated subscripts and values[1] the value. The variable must
		/// already be declared in environ or an enclosing scope.
		/// </summary>
		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			Exp.Status.Data status;

			// check to see if the variable is defined

			Exp.Variable variable = environ.Variable(this.varName);

			if (variable == null)
				return new Exp.EvaluateResult(
					Exp.Status.Code.VarNotDeclared,
					new Exp.Status.Field("Name", this.varName));

			// assign it the result

			status = Exp.Assign(variable, values[0], values[1]);

			// return the value (an rValue)

			return new Exp.EvaluateResult(values[1], status);
		}

		// -- members that are not part of basic statement functions -------

		public string VariableName
		{
			get { return this.varName; }
		}


		// rather than using "GetSubArraySize" we can simply check in GUI
		// to see if this function returns null. That should let us know that
		// we did not have any subscripts (this saves us from potential error
		// in parsing them out

		public Exp.ExpressionList VariableSubscript
		{
			get
			{
				// "as" yields null when slot 0 is not an ExpressionList, instead of throwing.
				return this.subs[0] as Exp.ExpressionList;
			}
		}

		public Exp.IExpression Expression
		{
			get { return this.subs[1]; }
		}

		// -- standard functions for each statement ------------------------------------
		public override Stm.ID ID
		{
			get { return Stm.ID.Assign; }
		}


		public Assign()
		{
			// assignment statement
			// should always have two subs, one at 0 with the subscripts
			// and one at sub 1 with the value



			// iitialize our root shape

			this.shape = new Flowchart.Shape(Flowchart.ShapeType.Rectangle, "Assignment");

			// set the flowchart tag to this

			this.shape.Tag = new Stm.ChartTag(this);

			// this statement only needs one part to be drawn

			this.Add(this.shape);

			// now some member initializations

			this.varText = "";
			this.expText = "";
			this.varName = "";
			this.subs = new Exp.ExpressionList(2);
			this.varStatus = new Exp.Status.Data();
			this.expStatus = new Exp.Status.Data();
			// setGlobalStatus reads both statuses, so they are set before it is called.
			this.setGlobalStatus();
		}

		public override bool IsIncomplete
		{
			get
			{
				// Either text blank makes the statement incomplete.
				return (this.varText.Trim() == "") || (this.expText.Trim() == "");
			}
		}

		public override void Prepare(Flowchart.Page page)
		{
			// set the shape's caption to a wrapped version 
			// of the message stored in the localization
			// replacing the {variable} with the text

			if (this.IsIncomplete)
				this.shape.Caption = page.Captions["Assign Incomplete"];
			else
			{
				Stm.SmartString caption = new Stm.SmartString();
				caption.Text = page.Captions["Assign"];

				caption["variable"] = this.varText;
				caption["expression"] = this.expText;

				this.shape.Caption = caption.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
			}

			// set the shape type to the one defined in the page

			this.shape.Type = page.Shapes["Assign"];

			// also set the colors from the defined StyleDefinitions
			// for this block and all of its shapes

			this.shape.Style = this.GetCorrectStyle(page.Styles["Assign"], page as Stm.Program);
		}

		public override Flowchart.Style Style
		{
			get
			{
				return this.shape.Style;
			}
			set
			{
				this.shape.Style = value;
			}
		}
	}

	// ============================================================================================================

	public class Forward : Stm.Statement
	{

		Flowchart.Shape shape;
		string expressionText;
		/// <summary>
		/// Down draws a line as it moves, while Up only moves.
		/// </summary>
		public PenMode Pen;

		public enum PenMode
		{
			Down,
			Up
		}


		public string ExpressionText
		{
			get
			{
				return this.expressionText;
			}
			set
			{
				Stm.ExpConverter converter = new Stm.ExpConverter();

				// correct it so that it does not have preceeding or trailing whitespace

				this.expressionText = value.Trim();

				// parse the expression and get the result		

				converter.Parse(this.expressionText);
				this.SyntaxStatus = converter.Status;
				this.subs[0] = converter.Expression;
			}
		}

		public override string ToString()
		{
			return (this.Pen.ToString() + " " + this.expressionText);
		}

		// -- members that are not part of basic statement functions -------

		public Exp.IExpression Expression
		{
			get { return this.subs[0]; }
		}




		// -- standard functions for each statement ------------------------------------
		public override Stm.ID ID
		{
			get { return Stm.ID.Forward; }
		}

		public Forward()
		{
			this.expressionText = "";
			this.Pen = Stm.Forward.PenMode.Down;
			this.shape = new Flowchart.Shape(Flowchart.ShapeType.Forward, "Forward");

			// set the flowchart tag to this

			this.shape.Tag = new Stm.ChartTag(this);

			Add(this.shape);

			// this needs to be set before Prepare is called
			this.subs = new Exp.ExpressionList(1);
		}

		public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
		{
			if (this.IsIncomplete)
				return new Exp.Status.Data(Exp.Status.Code.Incomplete);

			// no errors here so return the syntax status

			return this.SyntaxStatus;
		}

		/// <summary>
		/// The distance must be numeric. It is queued on the "turtle" stream as a real number under
		/// "draw" or "move", depending on Pen.
		/// </summary>
		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			// try to find the stream

			Exp.Stream stream = environ.Stream("turtle");
			Exp.Instance value = values[0];

			// Without a turtle stream nothing can be drawn, so the run stops with an internal
			// error.
			if (stream == null)
				return new Exp.EvaluateResult(
					Exp.Status.Code.Internal,
					new Exp.Status.Field("Text", "Missing IO environment."));

			if (!value.IsNumber)
				return new Exp.EvaluateResult(
					Exp.Status.Code.ShapeTypeMismatch,
					new Exp.Status.Field("Name", Exp.Status.Type.Name, "Forward"),
					new Exp.Status.Field("Field", Exp.Status.Type.Name, "Expression"),
					new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Number"),
					new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, value.TypeName()));

			// do the correct one

			switch (this.Pen)
			{
			case PenMode.Down: stream.Enqueue("draw", values[0].ToReal()); break;
			case PenMode.Up: stream.Enqueue("move", values[0].ToReal()); break;
			}

			// Return their value
			return new Exp.EvaluateResult(value);
		}

		public override bool IsIncomplete
		{
			get
			{
				return (this.expressionText == "");
			}
		}

		/// <summary>
		/// Caption keys are chosen by pen state; the incomplete caption is shared.
		/// </summary>
		private string captionName()
		{
			if (this.Pen == PenMode.Up)
				return "Forward Pen Up";
			else
				return "Forward Pen Down";
		}

		public override void Prepare(Flowchart.Page page)
		{
			// set the shape's caption to a wrapped version 
			// of the message stored in the localization
			// replacing the {variable} with the text

			if (this.IsIncomplete)
				this.shape.Caption = page.Captions["Forward Incomplete"];
			else
			{
				Stm.SmartString caption = new Stm.SmartString();
				caption.Text = page.Captions[captionName()];

				caption["expression"] = this.expressionText;

				this.shape.Caption = caption.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
			}

			// set the shape type to the one defined in the page

			this.shape.Type = page.Shapes["Forward"];

			// also set the colors from the defined StyleDefinitions
			// for this block and all of its shapes

			this.shape.Style = this.GetCorrectStyle(page.Styles["Output"], page as Stm.Program);
		}

		public override Flowchart.Style Style
		{
			get
			{
				return this.shape.Style;
			}
			set
			{
				this.shape.Style = value;
			}
		}
	}

	// ============================================================================================================

	public class Write : Stm.Statement
	{
		Flowchart.Shape shape;
		string expressionText;

		public string ExpressionText
		{
			get
			{
				return this.expressionText;
			}
			set
			{
				Stm.ExpConverter converter = new Stm.ExpConverter();

				// correct it so that it does not have preceeding or trailing whitespace

				this.expressionText = value.Trim();

				// parse the expression and get the result		

				converter.Parse(this.expressionText);
				this.SyntaxStatus = converter.Status;
				this.subs[0] = converter.Expression;
			}
		}

		public override string ToString()
		{
			return ("Write " + this.expressionText);
		}

		// -- members that are not part of basic statement functions -------

		public Exp.IExpression Expression
		{
			get { return this.subs[0]; }
		}

		// -- standard functions for each statement ------------------------------------
		public override Stm.ID ID
		{
			get { return Stm.ID.Write; }
		}

		public Write()
		{
			this.expressionText = "";
			this.shape = new Flowchart.Shape(Flowchart.ShapeType.StoredData, "Write");

			// set the flowchart tag to this

			this.shape.Tag = new Stm.ChartTag(this);

			this.Add(this.shape);

			// this needs to be set before Prepare is called
			this.subs = new Exp.ExpressionList(1);
		}

		public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
		{
			if (this.IsIncomplete)
				return new Exp.Status.Data(Exp.Status.Code.Incomplete);

			// no errors here so return the syntax status

			return this.SyntaxStatus;
		}

		/// <summary>
		/// Only single strings or numbers are written to the "write" stream. Arrays and null are
		/// rejected before anything is written.
		/// </summary>
		public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
		{
			// try to find the stream

			Exp.Stream stream = environ.Stream("write");

			if (stream == null)
				return new Exp.EvaluateResult(
					Exp.Status.Code.Internal,
					new Exp.Status.Field("Text", "Undefined stream"));

			Exp.Instance value = values[0];

			// numbers or strings are allowed

			if (value.IsArray || value.IsNull)
				return new Exp.EvaluateResult(
					Exp.Status.Code.ShapeTypeMismatch,
					new Exp.Status.Field("Name", Exp.Status.Type.Name, "Write"),
					new Exp.Status.Field("Field", Exp.Status.Type.Name, "Expression"),
					new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "String, Number"),
					new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, value.TypeName()));

			// The stream's own status goes back with the value, so a failed write is reported by
			// this step.
			stream.Write(value.ToString());

			// the latest status will be put into the return status

			return new Exp.EvaluateResult(value, stream.Status);
		}

		public override bool IsIncomplete
		{
			get
			{
				return (this.expressionText == "");
			}
		}

		public override void Prepare(Flowchart.Page page)
		{
			// set the shape's caption to a wrapped version 
			// of the message stored in the localization
			// replacing the {variable} with the text

			if (this.IsIncomplete)
				this.shape.Caption = page.Captions["Write Incomplete"];
			else
			{
				Stm.SmartString caption = new Stm.SmartString();
				caption.Text = page.Captions["Write"];

				caption["expression"] = this.expressionText;

				this.shape.Caption = caption.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
			}

			// set the shape type to the one defined in the page

			this.shape.Type = page.Shapes["Write"];

			// also set the colors from the defined StyleDefinitions
			// for this block and all of its shapes
			this.shape.Style = this.GetCorrectStyle(page.Styles["Output"], page as Stm.Program);
		}

		public override Flowchart.Style Style
		{
			get
			{
				return this.shape.Style;
			}
			set
			{
				this.shape.Style = value;
			}
		}

	}

	#endregion Program Flow Statement Classes
}
