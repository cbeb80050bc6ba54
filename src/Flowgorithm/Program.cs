/*
 * Defines the flowchart statement types If, Input, Open, Output, Call and Pen, a few helpers, and
 * the setup of the Program page. Each statement builds one Flowchart.Shape in its constructor,
 * tags it with a ChartTag pointing back to itself, and adds it to its own shape list. Setting a
 * statement's text property trims it, runs a parser, and stores the parse result in subs and the
 * parse status in SyntaxStatus. At run time, Initialize reports Incomplete or that stored status,
 * and Evaluate receives the evaluated subexpressions in values and talks to named streams from the
 * environment. Prepare rebuilds the caption from the page's caption templates, and
 * FirstPassScanner walks function bodies to report incomplete statements and undeclared names.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Linq;

namespace Flowgorithm
{
    static partial class Stm
    {
        /// <summary>
        /// Statement type If
        /// </summary>
        public partial class IfBranch : Statement
        {
            // Arrange Method
            public override void Arrange(Flowchart.Page page)
            {
                int loop_x, mid;

                // arrange false
                int exitSpacing = page.SpacingLoopHorizontal;
                // refPoint is the distance from the false block's anchor to its right edge.
                // falseOffset is the gap from mid to the false block's right edge. It is at least
                // half the loop spacing, and large enough that the false block's vertical line
                // sits AnchorOffsetLeft + label width + 2 left of mid, clear of the false label.
                // Example: spacing 20, AnchorOffsetLeft 30, label 15, refPoint 10 gives max(10,
                // 37) = 37.
                int refPoint = FalseBlock.Width - FalseBlock.AnchorOffsetX;
                int falseOffset = Max(exitSpacing / 2, head.AnchorOffsetLeft + falseLabel.Width + 2 - refPoint);

                // arrange true
                refPoint = TrueBlock.AnchorOffsetX;
                // This mirrors the false side. refPoint is now the distance from the true block's
                // left edge to its anchor, and trueOffset is the gap from mid to the true block's
                // left edge. With AnchorOffsetRight 30, label 20 and refPoint 12, the result is
                // max(spacing/2, 40), which keeps the true block's vertical line right of the true
                // label.
                int trueOffset = Max(exitSpacing / 2, head.AnchorOffsetRight + trueLabel.Width + 2 - refPoint);


                // The false block is parked at x = 1 so that its Right gives a starting x for the
                // head. The block's final Left is recomputed from mid further down. The head's Top
                // is chosen so that a label whose bottom sits just above the head's middle still
                // starts at y >= 0.
                FalseBlock.Left = 1;

                // arrange head
                head.Top = Max(0, trueLabel.Height - head.Height / 2 + 1);
                // This places the head so that its left anchor falls falseOffset past the false
                // block's right edge. All later x positions are measured from the resulting
                // head.AnchorX.
                head.Left = FalseBlock.Right + falseOffset - head.AnchorOffsetLeft;

                // mid is the x of the head's anchor. It becomes the connector's x and this
                // statement's AnchorOffsetX.
                mid = head.AnchorX;

                // arranged false region
                falseLabel.Right = head.Left - 1;
                // Both labels end one pixel above head.Middle, which is the y of the horizontal
                // exit lines, so each label sits directly above its exit line.
                falseLabel.Bottom = head.Middle - 1;


                // arrange true region
                trueLabel.Left = head.Right + 1;
                trueLabel.Bottom = head.Middle - 1;


                // Both branch blocks start two pixels below the head. The block with the greater
                // Bottom decides where the connector goes.
                FalseBlock.Top = head.Bottom + 2;
                // The false block's right edge lands falseOffset left of mid. This replaces the
                // temporary Left of 1 set above.
                FalseBlock.Left = (int) mid - falseOffset - FalseBlock.Width;

                TrueBlock.Top = head.Bottom + 2;
                // The true block's left edge lands trueOffset right of mid.
                TrueBlock.Left = (int) mid + trueOffset;

                // arrange connector
                loop_x = (int)mid;
                // The connector sits SpacingVertical below the lower of the two branch blocks, so
                // both branch lines can drop to its middle.
                int bottomDistance = Math.Max(TrueBlock.Bottom, FalseBlock.Bottom) + page.SpacingVertical;
                connector.Top = bottomDistance;
                // Subtracting the connector's own anchor offset centres it on mid, directly below
                // the head's anchor.
                connector.Left = loop_x - connector.AnchorOffsetX;

                // arrange lines
                trueTop.Clear();
                trueBottom.Clear();
                // An empty true branch is drawn as one line: right from the head, down at the true
                // block's anchor x to the connector's middle, then left into the connector's right
                // side. The bottom line is hidden because there is no block to leave from.
                if (TrueBlock.Count == 0)
                {
                    // add lines
                    trueTop.Arrow = true;
                    trueTop.AddPoint(head.Right - 1, head.Middle);
                    trueTop.AddPoint(TrueBlock.AnchorX, head.Middle);
                    trueTop.AddPoint(TrueBlock.AnchorX, connector.Middle);
                    trueTop.AddPoint(connector.Right, connector.Middle);
                    trueBottom.Visible = false;
                }
                else
                {
                    // With statements present, the top line ends at the block's top anchor.
                    // Whether it carries an arrowhead is left to the block's ShowArrowTo.
                    trueTop.Arrow = TrueBlock.ShowArrowTo();
                    trueTop.AddPoint(head.Right - 1, head.Middle);
                    trueTop.AddPoint(TrueBlock.AnchorX, head.Middle);
                    trueTop.AddPoint(TrueBlock.AnchorX, TrueBlock.AnchorTop);

                    // The bottom line leaves the block's bottom anchor, drops to the connector's
                    // middle, and enters the connector from the right.
                    trueBottom.AddPoint(TrueBlock.AnchorX, TrueBlock.AnchorBottom);
                    trueBottom.AddPoint(TrueBlock.AnchorX, connector.Middle);
                    trueBottom.AddPoint(connector.Right, connector.Middle);
                    trueBottom.Visible = true;
                }

                falseTop.Clear();
                falseBottom.Clear();
                // An empty false branch runs along x = 1, the left edge of this statement, rather
                // than the false block's anchor x. It enters the connector from the left.
                if (FalseBlock.Count == 0)
                {
                    // add lines
                    falseTop.Arrow = true;
                    falseTop.AddPoint(head.Left + 1, head.Middle);
                    falseTop.AddPoint(1, head.Middle);
                    falseTop.AddPoint(1, connector.Middle);
                    falseTop.AddPoint(connector.Left, connector.Middle);
                    falseBottom.Visible = false;
                }
                else
                {
                    // This mirrors the true side, except that the lines attach to the connector's
                    // Left.
                    falseTop.Arrow = FalseBlock.ShowArrowTo();
                    falseTop.AddPoint(head.Left + 1, head.Middle);
                    falseTop.AddPoint(FalseBlock.AnchorX, head.Middle);
                    falseTop.AddPoint(FalseBlock.AnchorX, FalseBlock.AnchorTop);

                    falseBottom.AddPoint(FalseBlock.AnchorX, FalseBlock.AnchorBottom);
                    falseBottom.AddPoint(FalseBlock.AnchorX, connector.Middle);
                    falseBottom.AddPoint(connector.Left, connector.Middle);
                    falseBottom.Visible = true;
                }

                // define anchors
                AnchorOffsetTop = head.Top;
                // The parent block aligns this IfBranch using the head's anchor x as its
                // horizontal anchor and the head's Top as its top anchor.
                AnchorOffsetX = mid;
            }


            // Style Property
            public override Flowchart.Style Style
            {
                // Only the head and the connector take the style. The labels and branch lines are
                // not changed by this setter.
                get { return head.Style; }
                set
                {
                    head.Style = value;
                    connector.Style = value;
                }
            }

            // RemoveByID Method
            public override StatementList RemoveByID(ID id)
            {
                // Removal runs through the true block first and then the false block. The false
                // block's removed statements are appended to the list returned by the true block.
                StatementList allRemoved = TrueBlock.RemoveByID(id);
                allRemoved.Add(FalseBlock.RemoveByID(id));
                return allRemoved;
            }

            // SelectionPoint(int,int) Method
            public override bool SelectionPoint(int X, int Y)
            {
                // Hit testing covers only the head shape. Page coordinates are turned into
                // head-local ones by subtracting the head's position, so a click inside a branch
                // block does not select the If.
                return head.SelectionPoint(X - head.Left, Y - head.Top);
            }

        } // Stm.IfBranch Class


        /// <summary>
        /// Statement type Input
        /// </summary>
        public class Input : Statement
        {
            /// <summary>
            /// This is the single rhomboid shape shown on the chart for this statement.
            /// </summary>
            private Flowchart.Shape shape;

            /// <summary>
            /// varText is the trimmed text as the user typed it. varName is the variable name that
            /// VarConverter parsed out of that text.
            /// </summary>
            private string varText;
            private string varName;

            /// <summary>
            /// This is what comes in the [text] field
            /// </summary>
            public string VariableText
            {
                get
                {
                    return varText;
                }
                set
                {
                    // Each assignment reparses the text. The parsed subscript expressions go into
                    // subs, the bare name into varName, and the parse status into SyntaxStatus.
                    // The value must not be null, because Trim is called on it.
                    VarConverter parser = new VarConverter();

                    varText = value.Trim();

                    parser.Parse(varText);
                    subs = parser.Subscripts;
                    varName = parser.Name;

                    SyntaxStatus = parser.Status;
                }
            }

            // ID Property
            public override ID ID
            {
                get
                {
                    return ID.Input;
                }
            }

            // Constructor
            public Input()
            {
                // Empty text makes IsIncomplete true until VariableText is set.
                varText = "";
                varName = "";

                // The shape's Tag holds a ChartTag referring back to this statement.
                shape = new Flowchart.Shape(Flowchart.ShapeType.Rhomboid, "Input");
                shape.Tag = new Stm.ChartTag(this);
                Add(shape);

                subs = new Exp.ExpressionList(1);

                // The status starts as a default Status.Data, because no text has been parsed yet.
                SyntaxStatus = new Exp.Status.Data();
            }


            // Initialize Method
            public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // Empty text is reported as Incomplete ahead of any syntax status.
                if (IsIncomplete)
                    return new Exp.Status.Data(Exp.Status.Code.Incomplete);

                return SyntaxStatus;
            }

            //  Evaluate Method
            public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // The variable and the "input" stream are both looked up on every call. An
                // undeclared name gives VarNotDeclared with the name, and a missing stream gives
                // an Internal error.
                Exp.Variable v = environ.Variable(varName);
                Exp.Stream stream = environ.Stream("input");

                if (v == null)
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.VarNotDeclared,
                        new Exp.Status.Field[] { new Exp.Status.Field("Name", varName) });

                if (stream == null)
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.Internal,
                        new Exp.Status.Field[] { new Exp.Status.Field("Text", "Missing IO environment.") });


                // If step 1 (requesting input)
                if (!stream.IsReady())
                {
                    // request input
                    stream.RequestInput(varName + subscriptText(values), v.Instance.Type);
                    // On the first pass the stream is not ready, so a prompt is requested and Wait
                    // is returned. The interpreter must call Evaluate again, and that later call
                    // reads the answer. values holds the evaluated subscripts, so the prompt for
                    // scores with values [3] reads scores[3].
                    return new Exp.EvaluateResult(Exp.EvaluateAction.Wait);
                }


                // If step 2 (response back)
                string s = stream.Dequeue().Text;
                // An answer that converts to the variable's type is built into an Instance and
                // assigned through Exp.Assign, using values for any subscripts. The result carries
                // the assignment status.
                if (Exp.CanConvert(s, v.Instance.Type))
                {
                    // respond back to variable
                    Exp.Instance result = new Exp.Instance(s, v.Instance.Type);
                    Exp.Status.Data status = Exp.Assign(v, values, result);
                    return new Exp.EvaluateResult(result, status);
                }
                else
                {
                    // need to let the IO know that the variable types don't match
                    // request input
                    stream.RequestInput(varName + subscriptText(values), v.Instance.Type);
                    // An answer that does not convert is thrown away and the same prompt is
                    // requested again. Evaluate keeps returning Wait until a convertible answer
                    // arrives.
                    return new Exp.EvaluateResult(Exp.EvaluateAction.Wait);
                }
            }

            // IsIncomplete Property
            public override bool IsIncomplete
            {
                // Only the empty text counts as incomplete. Text that fails to parse is not
                // incomplete here; it is reported through SyntaxStatus instead.
                get { return (varText == "");  }
            }


            // Prepare Method
            public override void Prepare(Flowchart.Page page)
            {
                // set the caption
                if (IsIncomplete)
                {
                    shape.Caption = page.Captions["Input Incomplete"];
                }
                else
                {
                    // step 1
                    SmartString cap = new SmartString();
                    // The "Input" template has its variable placeholder filled with the raw text.
                    // The caption is then wrapped to the page's width ratio, font and text
                    // direction.
                    cap.Text = page.Captions["Input"];

                    // step 2
                    cap["variable"] = varText;

                    // setp 3
                    shape.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
                }

                // Set the shape property
                shape.Type = page.Shapes["Input"];
                // When the page is not a Program, the `as` cast passes null to GetCorrectStyle.
                shape.Style = GetCorrectStyle(page.Styles["Input"], page as Program);
            }


            // Style Property
            public override Flowchart.Style Style
            {
                get { return shape.Style; }
                set { shape.Style = value; }
            }


            /// <summary>
            /// Each evaluated subscript is wrapped in brackets in order. A null or empty list gives
            /// "", so a plain variable is prompted by its name alone.
            /// </summary>
            private string subscriptText(Exp.Instance values)
            {
                if (values == null)
                    return "";

                if (values.Count == 0)
                    return "";

                int i;
                string txt = "";
                for (i = 0; i < values.Count; i++)
                    txt = txt + "[" + toStringInstance(values[i]) + "]";

                return txt;
            }

            /// <summary>
            /// Booleans and numbers are shown as their ToString text, and strings are wrapped in
            /// double quotes. A subscript "key" therefore shows as ["key"], while any other type
            /// shows as [].
            /// </summary>
            private string toStringInstance(Exp.Instance value)
            {
                switch (value.Type)
                {
                    case Exp.BaseType.Boolean:
                    case Exp.BaseType.Integer:
                    case Exp.BaseType.Real:
                        return value.ToString();

                    case Exp.BaseType.String:
                        return '"' + value.ToString() + '"';

                    default:
                        return "";
                }
            }

            public string VariableName
            {
                get{ return varName; }
            }

            public Exp.ExpressionList VariableSubscript
            {
                get {
                    return subs;
                }
            }

        } // Stm.Input class



        /// <summary>
        /// Statement type Open
        /// </summary>
        public class Open : Statement
        {
            /// <summary>
            /// Mode defaults to Read. It picks the "read" or "write" stream in Evaluate and the
            /// caption template in Prepare.
            /// </summary>
            public Exp.Stream.AccessMode Mode;

            private string expressionText;
            private Flowchart.Shape shape;

            // ToString Override
            public override string ToString()
            {
                return "Open " + Mode.ToString() + " " + expressionText;
            }

            // ExpressionText Property
            public string ExpressionText
            {
                get
                {
                    return expressionText;
                }
                set
                {
                    // The parsed expression becomes subs[0]. Its evaluated value is what Evaluate
                    // receives as values[0].
                    ExpConverter parser = new ExpConverter();

                    // set up the variables
                    expressionText = value.Trim();

                    // parse the expression
                    parser.Parse(expressionText);

                    // update the status
                    SyntaxStatus = parser.Status;

                    // update the subexpression
                    subs[0] = parser.Expression;
                }
            }



            // Expression Property
            public Exp.IExpression Expression
            {
                get { return subs[0]; }
            }

            // ID Property
            public override ID ID
            {
                get { return ID.Open; }
            }


            // Constructor
            public Open()
            {
                // Empty expression text makes IsIncomplete true until ExpressionText is set.
                expressionText = "";
                Mode = Exp.Stream.AccessMode.Read;

                shape = new Flowchart.Shape(Flowchart.ShapeType.Open, "Open");
                shape.Tag = new Stm.ChartTag(this);
                Add(shape);

                subs = new Exp.ExpressionList(1);
            }


            // Initialize Method
            public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // Empty text is reported as Incomplete ahead of any syntax status.
                if (IsIncomplete)
                    return new Exp.Status.Data(Exp.Status.Code.Incomplete);

                return SyntaxStatus;
            }
            /// <summary>
            /// A name is accepted only if it contains none of the listed path, drive and wildcard
            /// characters and does not end with any listed ending. It is lowercased first, so the
            /// check ignores case. For example, "data.txt" passes, "Out.PNG" fails on ".png", and
            /// "a/b.txt" fails on '/'.
            /// </summary>
            private bool isValidFileName(string filename)
            {
                char[] invalidChars = { ':', '\\', '/', '<', '>', '|', '*', '?', '"' };

                filename = filename.ToLower();

                bool isInvalid = false;
                // The loop stops at the first forbidden character found.
                for (int i = 0; !isInvalid && i < invalidChars.Length; i++)
                    if (filename.Contains(invalidChars[i]))
                        isInvalid = true;

                String[] invalidExts =
                {
                    ".fprg",".fclr",".fcht",".fpgt",".exe", ".dll", ".zip", "jar", "iso", ".bmp", ".gif", ".jpg", ".jpeg", ".png",
                    ".mp4", ".wmv", ".mpg", ".mpeg", ".mp3", ".wma", ".wav", ".mid", ".midi", ".doc", ".docx", ".ppt", ".pptx", ".xls",
                    ".xlsx", ".accdb"
                };

                bool hasInvalidExtension = false;
                for (int i = 0; !hasInvalidExtension && i < invalidExts.Length; i++)
                    if (filename.EndsWith(invalidExts[i]))
                        hasInvalidExtension = true;

                return !isInvalid && !hasInvalidExtension;
            }

            //  Evaluate Method
            public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // The base folder comes from the environment variable "$folder". The file name is
                // combined with it further down.
                string folder = environ.Variable("$folder").Instance.ToString();

                Exp.Stream stream;
                // Write uses the "write" stream, and every other mode uses "read".
                if (Mode == Exp.Stream.AccessMode.Write)
                    stream = environ.Stream("write");
                else
                    stream = environ.Stream("read");

                Exp.Instance value = values[0];
                string file = value.ToString();

                // The evaluated expression must be a single non-null String. Anything else gives
                // ShapeTypeMismatch, with the actual type name in the error fields.
                if (value.Type != Exp.BaseType.String || value.IsArray || value.IsNull)
                {
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.ShapeTypeMismatch,
                        new Exp.Status.Field[] {
                                new Exp.Status.Field("Name", Exp.Status.Type.Name, "Open"),
                                new Exp.Status.Field("Field", Exp.Status.Type.Name, "Expression"),
                                new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "String"),
                                new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, value.TypeName()) });
                }
                else if (!isValidFileName(file))
                {
                    // A string that fails isValidFileName gives IllegalValue, with the rejected
                    // text in the error fields.
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.IllegalValue,
                        new Exp.Status.Field[] {
                                new Exp.Status.Field("Name", "Open"),
                                new Exp.Status.Field("Value", values[0].ToString()) });
                }
                
                // The name has passed isValidFileName, so it holds no separators or drive colon
                // when it is combined with the folder.
                string fullPath = Path.Combine(folder, value.ToString());

                stream.Open(fullPath, Mode);

                // The result carries whatever status the stream holds after Open returns.
                return new Exp.EvaluateResult(stream.Status);
            }

            // IsIncomplete Prop
            public override bool IsIncomplete
            {
                // Only the empty text counts as incomplete. Parse failures are carried by
                // SyntaxStatus.
                get { return (expressionText == ""); }
            }


            // Prepare Method
            public override void Prepare(Flowchart.Page page)
            {
                // set the caption
                if (IsIncomplete)
                {
                    shape.Caption = page.Captions["Open Incomplete"];
                }
                else
                {
                    SmartString cap = new SmartString();
                    // The template key depends on Mode, through captionName.
                    cap.Text = page.Captions[captionName()];
                    cap["expression"] = expressionText;

                    shape.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
                }

                // Set the shape property
                shape.Type = page.Shapes["Open"];
                // Open shapes take the page's "Assign" style.
                shape.Style = GetCorrectStyle(page.Styles["Assign"], page as Program);
            }

            private string captionName()
            {
                // Read maps to "Open Read". Write, and any other mode value, map to "Open Write".
                switch (Mode)
                {
                    case Exp.Stream.AccessMode.Read: return "Open Read";
                    case Exp.Stream.AccessMode.Write:
                    default: return "Open Write";
                }
            }

            // Style Property
            public override Flowchart.Style Style
            {
                get { return shape.Style; }
                set { shape.Style = value; }
            }


        } // Stm.Open class



        /// <summary>
        /// Statement type Output
        /// </summary>
        public class Output : Statement
        {
            private Flowchart.Shape shape;

            private string expressionText;
            /// <summary>
            /// Newline defaults to true. It is sent to the output stream as 1 or 0 and chooses
            /// between the "Output" and "Output No Newline" captions.
            /// </summary>
            public bool Newline;

            // ExpressionText Property
            public string ExpressionText
            {
                get
                {
                    return expressionText;
                }
                set
                {
                    // The parsed expression becomes subs[0], and the parse status replaces
                    // SyntaxStatus.
                    ExpConverter parser = new ExpConverter();

                    // set up the variables
                    expressionText = value.Trim();
                   
                    // parse the expression
                    parser.Parse(expressionText);

                    // update the status
                    SyntaxStatus = parser.Status;

                    // update the subexpression
                    subs[0] = parser.Expression;
                }
            }


            // Expression Property
            public Exp.IExpression Expression
            {
                get { return subs[0]; }
            }
            // ID Property
            public override ID ID
            {
                get { return ID.Output; }
            }


            // Constructor
            public Output()
            {
                // Empty expression text makes IsIncomplete true until ExpressionText is set.
                expressionText = "";
                Newline = true;

                shape = new Flowchart.Shape(Flowchart.ShapeType.Rhomboid, "Output");
                shape.Tag = new Stm.ChartTag(this);
                Add(shape);

                subs = new Exp.ExpressionList(1);
            }
           
    
            // Initialize Method
            public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // Empty text is reported as Incomplete ahead of any syntax status.
                if (IsIncomplete)
                    return new Exp.Status.Data(Exp.Status.Code.Incomplete);
                
                return SyntaxStatus;
            }

            //  Evaluate Method
            public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // Output needs the "output" stream. Without it, Evaluate stops with an Internal
                // error before touching values.
                Exp.Stream stream = environ.Stream("output");

                if(stream == null)
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.Internal,
                        new Exp.Status.Field[] { new Exp.Status.Field("Text", "Missing IO environment.") });

                Exp.Instance value = values[0];

                // Check for arrays and nulls
                if (value.IsArray || value.IsNull)
                {
                    // Arrays and nulls cannot be printed and are rejected. Any other single value,
                    // of whatever base type, is written as its ToString text.
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.ShapeTypeMismatch,
                        new Exp.Status.Field[] {
                                            new Exp.Status.Field("Name", Exp.Status.Type.Name, "Output"),
                                            new Exp.Status.Field("Field", Exp.Status.Type.Name, "Expression"),
                                            new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "String, Number"),
                                            new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, value.TypeName()) });
                }

                stream.Enqueue(values[0].ToString(), Newline ? 1 : 0);

                // The printed value is returned as the result.
                return new Exp.EvaluateResult(value);
            }


            // IsIncomplete Prop
            public override bool IsIncomplete
            {
                get { return (expressionText == ""); }
            }


            // captionName Method
            private string captionName()
            {
                // The caption key follows Newline, so the chart shows whether a line break follows
                // the output.
                if(Newline)
                    return "Output";
                else
                    return "Output No Newline";
            }


            // Prepare Method
            public override void Prepare(Flowchart.Page page)
            {
                // set the caption
                if (IsIncomplete)
                {
                    shape.Caption = page.Captions["Output Incomplete"];
                }
                else
                {
                    // step 1
                    SmartString cap = new SmartString();
                    cap.Text = page.Captions[captionName()];

                    // step 2 [ USES WRAPPING ]
                    cap["expression"] = expressionText;

                    // setp 3
                    shape.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
                }

                // Set the shape property
                shape.Type = page.Shapes["Output"];
                shape.Style = GetCorrectStyle(page.Styles["Output"], page as Program);
            }


            // Style Property
            public override Flowchart.Style Style
            {
                get { return shape.Style; }
                set{ shape.Style = value; }
            }
        } // Stm.Output class


        /// <summary>
        /// A statement that holds a call expression typed as plain text. The name and arguments are
        /// read from the parsed Exp.Call kept in subs[0].
        /// </summary>
        public class Call : Statement
        {
            private string callText;
            private Flowchart.Shape shape;


            public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
            {
                if (IsIncomplete)
                    return new Exp.Status.Data(Exp.Status.Code.Incomplete);

                return SyntaxStatus;
            }

            //  Evaluate Method
            public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // Evaluate does no work itself and returns a default EvaluateResult.
                return new Exp.EvaluateResult();
            }



            public override ID ID
            {
                get {
                    return ID.Call;
                }
            }



            // Constructor
            public Call()
            {
                // Empty call text makes IsIncomplete true until CallText is set.
                callText = "";

                shape = new Flowchart.Shape(Flowchart.ShapeType.Call, "Call");
                shape.Tag = new Stm.ChartTag(this);
                Add(shape);

                subs = new Exp.ExpressionList(1);
            }


            /// <summary>
            /// The text is trimmed, and "()" is appended for parsing when there is no opening
            /// parenthesis, so "Greet" is parsed as "Greet()" while "Greet(1)" is parsed unchanged.
            /// Blank text resets the status and returns early. A parse error stores that status and
            /// returns, and so does a parse result that is not an Exp.Call, which stores
            /// Incomplete. In each of these early exits, subs[0] keeps the last accepted call.
            /// </summary>
            public string CallText
            {
                get {
                    return callText;
                }
                set {
                    ExpConverter parser = new ExpConverter();
                    callText = value.Trim();


                    // We need to add "()" in order to get
                    // the parser to recognize this as valid
                    string parseText = callText;
                    if (!parseText.Contains("("))
                        parseText += "()";
                

                    // Catch blank lines
                    if (callText == "")
                    {
                        SyntaxStatus = new Exp.Status.Data();
                        return;
                    }

                    // parse the expression
                    parser.Parse(parseText);

                    // update the status
                    if (parser.Status.IsError)
                    {
                        SyntaxStatus = parser.Status;
                        return;
                    }

                    if (parser.Expression is Exp.Call)
                    {
                        // do a special check incase the user
                        // did not give us something nice like
                        // x = IncrementX (this is a valid call
                        //                 inside a function
                        //                 so we can't let it
                        //                 be initially removed)
                        Exp.Call call = parser.Expression as Exp.Call;
                        call.ValueRequired = false;

                        // Accept last valid callText
                        subs[0] = call;
                        // After a successful parse, callText is replaced by the untrimmed original
                        // value. This is why Prepare trims it again before building the caption.
                        callText = value;
                        SyntaxStatus = new Exp.Status.Data();
                    } else
                    {
                        SyntaxStatus = new Exp.Status.Data(Exp.Status.Code.Incomplete);
                        return;
                    }
                }
            }

            /// <summary>
            /// CallName returns the parsed call's name, or "" when subs[0] holds no Exp.Call.
            /// </summary>
            public string CallName {
                get
                {
                    if (subs[0] is Exp.Call)
                        return (subs[0] as Exp.Call).Name;
                    else
                        return "";
                }
            }

            /// <summary>
            /// Arguments returns a new empty list instead of null when there is no parsed call.
            /// </summary>
            public Exp.ExpressionList Arguments
            {
                get
                {
                    if (subs[0] is Exp.Call)
                        return (subs[0] as Exp.Call).Arguments;
                    else
                        return new Exp.ExpressionList();
                }
            }


            // IsIncomplete Property
            public override bool IsIncomplete
            {
                // Incompleteness is judged on callText alone, so text that failed to parse still
                // counts as complete here.
                get { return (callText == ""); }
            }
            
            // Prepare Method
            public override void Prepare(Flowchart.Page page)
            {
                if (IsIncomplete)
                {
                    shape.Caption = page.Captions["Call Incomplete"];
                }
                else
                {
                    SmartString cap = new SmartString();
                    cap.Text = page.Captions["Call"];
                    // The text is trimmed here because a successful CallText assignment stores it
                    // untrimmed.
                    cap["call"] = callText.Trim();
                    shape.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
                }

                shape.Type = page.Shapes["Call"];
                shape.Style = GetCorrectStyle(page.Styles["Call"], page as Program);
            }

            public override Flowchart.Style Style
            {
                get { return shape.Style; }
                set { shape.Style = value; }
            }


        }

        public class Pen : Statement
        {
            /// <summary>
            /// Maps ten colour names to the numbers 0 to 9, matching names without regard to case.
            /// Unknown names and out-of-range numbers both fall back to black (0). For example,
            /// "Blue" gives 7 and back "blue", while Number 12 gives "black".
            /// </summary>
            public class PaletteColor
            {
                public int Number;

                public PaletteColor(string name)
                {
                    // The name is converted through toColorNumber, so an unrecognised name gives
                    // 0.
                    Number = toColorNumber(name);
                }

                public PaletteColor()
                {
                    Number = 0; // Black
                }

                public override string ToString()
                {
                    return toColorName(Number);
                }

                public string Name
                {
                    get {
                        return toColorName(Number);
                    }
                }

                private string toColorName(int number)
                {
                    switch (number)
                    {
                        case 0: return "black";
                        case 1: return "gray";
                        case 2: return "red";
                        case 3: return "orange";
                        case 4: return "yellow";
                        case 5: return "green";
                        case 6: return "teal";
                        case 7: return "blue";
                        case 8: return "violet";
                        case 9: return "brown";
                        default: return "black";
                    }
                }

                private int toColorNumber(string name)
                {
                    switch (name.ToLowerInvariant())
                    {
                        case "black": return 0;
                        case "gray": return 1;
                        case "red": return 2;
                        case "orange": return 3;
                        case "yellow": return 4;
                        case "green": return 5;
                        case "teal": return 6;
                        case "blue": return 7;
                        case "violet": return 8;
                        case "brown": return 9;
                        default: return 0;
                    }
                }


            }

            /// <summary>
            /// Ink is the colour this statement sends to the turtle stream. It starts as black.
            /// </summary>
            public PaletteColor Ink;

            private Flowchart.Shape shape;

            public override string ToString()
            {
                return "Color";
            }

            // ID Property
            public override ID ID
            {
                get { return ID.PenColor; }
            }


            // Default Color constructor - black
            public Pen()
            {
                // Pen has no text to parse. Its subs list is empty, and Ink is created with the
                // default black.
                shape = new Flowchart.Shape(Flowchart.ShapeType.Crayon, "Color");
                shape.Tag = new Stm.ChartTag(this);
                Add(shape);

                // base
                subs = new Exp.ExpressionList();

                // class
                Ink = new PaletteColor();
            }


            // Initialize Method
            public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
            {
                // No text is parsed, so there is no Incomplete check. Initialize returns whatever
                // SyntaxStatus holds.
                return SyntaxStatus;
            }

            //  Evaluate Method
            public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
            {

                // Pen needs the "turtle" stream. A missing stream gives an Internal error.
                Exp.Stream stream = environ.Stream("turtle");

                if (stream == null)
                    return new Exp.EvaluateResult(
                        Exp.Status.Code.Internal,
                        new Exp.Status.Field[] { new Exp.Status.Field("Text", "Missing IO environment.") });

                // The command "color" is queued with the palette number, for example 7 for blue.
                stream.Enqueue("color", Ink.Number);

                return new Exp.EvaluateResult();
            }

            // IsIncomplete Prop
            public override bool IsIncomplete
            {
                // A Pen always has a colour, so it never counts as incomplete.
                get { return false; }
            }


            // Prepare Method
            public override void Prepare(Flowchart.Page page)
            {       
                // Set the caption
                SmartString cap = new SmartString();
                cap.Text = page.Captions["Pen"];
                // The colour name is itself looked up as a caption key, so the displayed name
                // comes from the page's captions rather than the lowercase palette name.
                cap["Color"] = page.Captions[Ink.Name];
                shape.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
               
                // Set the shape property
                shape.Type = page.Shapes["Pen"];
                // Pen shapes take the page's "Assign" style.
                shape.Style = GetCorrectStyle(page.Styles["Assign"], page as Program);
            }


            // Style Property
            public override Flowchart.Style Style
            {
                get { return shape.Style; }
                set { shape.Style = value; }
            }

        } // Class Pen


        /// <summary>
        /// Summary for OpenSaveResult
        /// </summary>
        public class OpenSaveResult
        {
            /// <summary>
            /// The parameterless constructor gives a successful result with empty error text.
            /// </summary>
            public bool Success;
            public string ErrorText;

            public OpenSaveResult()
            {
                Success = true;
                ErrorText = "";
            }


            public OpenSaveResult(bool success, string errorText)
            {
                Success = success;
                ErrorText = errorText;
            }
        } // Stm.OpenSaveResult Class


        /// <summary>
        /// Undo top object
        /// </summary>
        private class UndoShapshot
        {
            /// <summary>
            /// Holds three strings: OldName, NewName and Clip. IsEqualTo compares them by value,
            /// and UndoStack uses that comparison to drop consecutive duplicates.
            /// </summary>
            public string OldName;
            public string NewName;
            public string Clip;

            public UndoShapshot()
            {
                OldName = "";
                NewName = "";
                Clip = "";
            }

            /// <summary>
            /// All three strings must match exactly, using the string equality operators, for two
            /// snapshots to count as equal.
            /// </summary>
            public bool IsEqualTo(UndoShapshot undo)
            {
                if (undo.OldName != OldName)
                    return false;

                if (undo.NewName != NewName)
                    return false;

                if (Clip != undo.Clip)
                    return false;

                return true;
            }

            /// <summary>
            /// A snapshot is valid only when Clip and OldName are both non-null and non-empty.
            /// NewName is not checked.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (Clip == null || OldName == null)
                        return false;

                    if (Clip == "" || OldName == "")
                        return false;

                    return true;
                }
            }

        } // Stm.UndoShapshot Class


        /// <summary>
        /// Undo Stack
        /// </summary>
        private class UndoStack
        {
            /// <summary>
            /// The end of the list is the top of the stack, and limit caps how many snapshots are
            /// kept (10).
            /// </summary>
            private ArrayList list;
            private int limit;

            public UndoStack()
            {
                list = new ArrayList();
                limit = 10;
            }

            public void Clear()
            {
                list.Clear();
            }

            /// <summary>
            /// A snapshot equal to the current top is not pushed again. After adding, the oldest
            /// entries are cut from the front until Count equals the limit; for example, an 11th
            /// entry removes the item at index 0.
            /// </summary>
            public void Push(UndoShapshot undo)
            {
                if (list.Count == 0)
                    list.Add(undo);
                else
                {
                    if (!Top.IsEqualTo(undo))
                        list.Add(undo);
                }

                if (list.Count > limit)
                {
                    int removeCount = list.Count - limit;
                    list.RemoveRange(0, removeCount);
                }
            }

            /// <summary>
            /// Top returns the newest snapshot without removing it, or null when the stack is
            /// empty.
            /// </summary>
            public UndoShapshot Top
            {
                get
                {
                    if (list.Count >= 1)
                        return list[list.Count - 1] as UndoShapshot;
                    else
                        return null;
                }
            }

            /// <summary>
            /// Pop removes and returns the newest snapshot, or returns null when the stack is
            /// empty.
            /// </summary>
            public UndoShapshot Pop()
            {
                UndoShapshot undo = null;

                if (list.Count >= 1)
                {
                    undo = list[list.Count - 1] as UndoShapshot;
                    list.RemoveAt(list.Count - 1);
                }

                return undo;
            }

            /// <summary>
            /// Index 0 is the oldest snapshot that has been kept.
            /// </summary>
            public UndoShapshot this[int index]
            {
                get { return list[index] as UndoShapshot; }
            }

            public int Count
            {
                get { return list.Count; }
            }
        } // Stm.UndoStack Class


        /// <summary>
        /// FirstPassScanner
        /// </summary>
        private class FirstPassScanner
        {
            /// <summary>
            /// declared holds lowercased names, so the lookups further down ignore case.
            /// </summary>
            private NameList declared;
            private ErrorList errors;

            public FirstPassScanner()
            {
                declared = new NameList();
                errors = new ErrorList();
            }


            // Errors Property
            public ErrorList Errors
            {
                get { return errors; }
            }


            // Scan Method
            public void Scan(Stm.Function func)
            {
                // Both lists are cleared first, so one scanner can be reused across functions.
                // Only the errors from the latest Scan remain.
                declared.Clear();
                errors.Clear();

                // Without a function there is nothing to scan
                if (func == null)
                    return;

                // Handle parameters
                for (int i = 0; i < func.Parameters.Count; i++)
                    declared.Add(func.Parameters[i].Name);

                // Scan all declares
                scanDeclares(func.Body);

                // Scan all variables
                scanBlock(func.Body);
            }




            // Fill declared names
            private void scanDeclares(Block block)
            {
                // Declared names are gathered from the whole body first, including nested loop
                // bodies and both If branches. A name is therefore known to the scan whatever its
                // position relative to its uses.
                for (int i = 0; i < block.Count; i++)
                {
                    int j;
                    Statement statement = block[i];

                    switch (statement.ID)
                    {
                        case ID.Declare:
                            {
                                Stm.Declare stmDec = statement as Stm.Declare;
                                for (j = 0; j < stmDec.Names.Count; j++)
                                    declared.Add(stmDec.Names[j]);
                            }
                            break;

                        case ID.While: scanDeclares((statement as WhileLoop).Body); break;
                        case ID.Do: scanDeclares((statement as DoLoop).Body); break;
                        case ID.For: scanDeclares((statement as ForLoop).Body); break;

                        case ID.If:
                            scanDeclares((statement as IfBranch).TrueBlock);
                            scanDeclares((statement as IfBranch).FalseBlock);
                            break;
                    }
                }
            }

            // Report any unknown variables
            private void scanBlock(Block block)
            {
                // Every statement is checked for emptiness and has its expression tree walked.
                // Assign targets and For loop variables are also checked by name. Nested bodies
                // are scanned recursively, in the same order as scanDeclares.
                for (int i = 0; i < block.Count; i++)
                {
                    Statement statement = block[i];

                    // If empty, add an incomplete error
                    if (statement.IsIncomplete){
                        Error err = new Error();
                        err.Statement = statement;
                        err.Status = new Exp.Status.Data(Exp.Status.Code.Incomplete);
                        errors.Add(err);
                    }

                    // Always check the expression
                    scanExp(statement, statement);

                    switch (statement.ID)
                    {
                        case ID.Declare: break; // Nothing else to check here

                        case ID.Assign:
                            checkIfDeclared((statement as Assign).VariableName, statement);
                            break;

                        case ID.While: scanBlock((statement as WhileLoop).Body); break;
                        case ID.Do: scanBlock((statement as DoLoop).Body); break;

                        case ID.For:
			                {
				                Stm.ForLoop actualFor = (statement as Stm.ForLoop);
					                // The loop variable is checked before the body is scanned, so
					                // its error is listed ahead of any errors from the body.
					                checkIfDeclared(actualFor.Variable, statement);
					                scanBlock(actualFor.Body); 
			                }
			                break;

                        case ID.If:
                            scanBlock((statement as IfBranch).TrueBlock);
                            scanBlock((statement as IfBranch).FalseBlock);
                            break;
                    }
                }
            }

            // Scan expression for a variable
            private void scanExp(Statement statement, Exp.IExpression expr)
            {
                // The walk goes through the subexpressions depth first. Declare nodes are skipped,
                // Get nodes are checked by name, and every other node is recursed into.
                if (expr != null)
                {
                    for (int i = 0; i < expr.SubExpressions.Count; i++)
                    {
                        Exp.IExpression expr2 = expr.SubExpressions[i];

                        if (expr2 is Declare)
                            continue;
                        else if (expr2 is Exp.Get)
                            checkIfDeclared((expr2 as Exp.Get).Name, statement);
                        else
                            scanExp(statement, expr2);
                    }
                }
            }

            // Check for undeclared variable
            private void checkIfDeclared(string name, Statement statement)
            {
                // Each undeclared use adds its own error, so a name used three times without a
                // declaration produces three errors.
                if (!declared.Contains(name))
                {
                    Error err = new Error();
                    err.Status = new Exp.Status.Data(
                        Exp.Status.Code.VarNotDeclared,
                        new Exp.Status.Field[] { new Exp.Status.Field("Name", name) }
                        );
                    err.Statement = statement;
                    errors.Add(err);
                }
            }

            /// <summary>
            /// FirstPassScanner Errors List
            /// </summary>
            public class ErrorList : ArrayList
            {
                /// <summary>
                /// The typed indexer casts with `as`, so an item that is not an Error comes back as
                /// null.
                /// </summary>
                public Error this[int index]
                {
                    get { return base[index] as Error; }
                    set { base[index] = value; }
                }

                // Overloaded members
                public int Add(Error error)
                {
                    return base.Add(error);
                }

            }

            /// <summary>
            /// Each error pairs the statement to highlight with the status describing the problem.
            /// </summary>
            public class Error
            {
                public Statement Statement;
                public Exp.Status.Data Status;
            }

            /// <summary>
            /// NameList, member of FirstPassScanner
            /// </summary>
            private class NameList : ArrayList
            {
                /// <summary>
                /// Names are stored lowercased, and Add returns -1 for a name already present. For
                /// example, "Total" and "total" count as one name.
                /// </summary>
                public string this[int index]
                {
                    get { return base[index] as string; }
                    set { base[index] = value; }
                }

                // Overloaded members
                public int Add(string name)
                {
                    string lowerName = name.ToLower();

                    if (!base.Contains(lowerName))
                        return base.Add(lowerName);

                    return -1;
                }

                public bool Contains(string name)
                {
                    return base.Contains(name.ToLower());
                }
            }
        } // FirstPassScanner class


        /// <summary>
        /// Summary for Program
        /// </summary>
        [ComVisible(false)]
        internal partial class Program : Flowchart.Page
        {
            public string ProgramName;
            public string Authors;
            public string About;
            public string SavedDate;
            public string FileFolder;

            /// <summary>
            /// MaxStackSize defaults to 1000 and StartFunction to "Main".
            /// </summary>
            public int MaxStackSize;
            public string StartFunction;

            public Stm.Function DisplayFunction;
            public Stm.Statement CurrentStatement;
            public Stm.Statement ErrorStatement;

            public bool ShowCurrentStatement;
            public Exp.IMethod CurrentFunction;

            private Exp.Interpeter interpreter;
            private bool programExecutingLoop;
            private bool programEnded;
            private Exp.ScopeEnviron mainScope;

            private Stm.History.List editHistory;
            /// <summary>
            /// editHistory is created in setup with the argument 5.
            /// </summary>
            private Stm.History.Entry created;    // history record for when the program was created
            private string fileName;

            private string localClipboard;

            private Stm.UndoStack undoStack;
            private Stm.UndoStack redoStack;

            /// <summary>
            /// Both are reset at the end of setup, after New has run.
            /// </summary>
            private bool changed;
            private int changeSequence;


            /// <summary>
            /// Program Constructor
            /// </summary>
            public Program() : base()
            {
                // All initialisation is done in setup.
                setup();
            }

            /// <summary>
            /// Setup and intialize the program
            /// </summary>
            private void setup()
            {
                // initialize data members
                mainScope = new Exp.ScopeEnviron();
                // Data members are set first, then the default colours and captions, then the undo
                // and redo stacks. New runs only after all of these exist.
                MaxStackSize = 1000;
                StartFunction = "Main";
                Font = new Font(FontFamily.GenericSansSerif, 9);
                Margin = 2;
                ShowCurrentStatement = true;

                setDefaultColors();

                ProgramName = "";
                Authors = "";
                About = "";
                SavedDate = "";
                fileName = "";
                editHistory = new Stm.History.List(5);

                // start the interpreter
                interpreter = new Exp.Interpeter();


                // set up the captions
                Captions["Assign"] = "{Variable} = {Expression}";
                // Each template's braced names are filled in by the statements' Prepare methods
                // through SmartString indexers. For example, Output supplies "expression", and the
                // text is then wrapped to fit the shape.
                Captions["Call"] = "{Call}";
                Captions["Declare"] = "{Type} {Name}";
                Captions["Declare Array"] = "{Type} Array {Name} [{Size}]";
                Captions["Do"] = "{Expression}";
                Captions["For Inc"] = "{Variable} = {Start} to {End}";
                Captions["For Inc Step"] = "{Variable} = {Start} to {End} step {Step}";
                Captions["For Dec"] = "{Variable} = {Start} to {End} decreasing";
                Captions["For Dec Step"] = "{Variable} = {Start} to {End} decreasing step {Step}";
                Captions["If"] = "{Expression}";
                Captions["Input"] = "Input {Variable}";
                Captions["Output"] = "Output {Expression}";
                Captions["Parameter"] = "{Type} {Name}";
                Captions["Parameter Array"] = "{Type} Array {Name}";
                Captions["Return"] = " Return {Type} {Name}";
                Captions["While"] = "{Expression}";
                Captions["Breakpoint Always"] = "Break";
                Captions["Breakpoint When"] = "{Expression}";

                // The Pen caption is only the colour, whose text Pen.Prepare itself looks up in
                // Captions.
                Captions["Pen"] = "{Color}";


                // initialize the undo and edit stacks
                undoStack = new Stm.UndoStack();
                // Undo and redo each keep up to ten snapshots.
                redoStack = new Stm.UndoStack();
                localClipboard = "";

                // New runs before changed and changeSequence are set. The program therefore always
                // ends setup unmodified, with sequence 1, whatever New does to those fields.
                New();

                changed = false;
                changeSequence = 1;
            }

        }

    } // Stm class
}
