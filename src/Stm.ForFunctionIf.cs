using System;
using System.Drawing;
namespace Flowgorithm;

internal static partial class Stm
{
    public partial class Comment : Statement
    {
        public override ID ID
        {
            get { return Stm.ID.Comment; }
        }

        public override bool IsIncomplete
        {
            get { return false; }
        }

        /// <summary>
        /// The caption is the trimmed comment text, or the page's "Comment Incomplete" caption when
        /// that text is empty or only whitespace; the shape uses the comment style and a dotted
        /// connector drawn in the line style.
        /// </summary>
        public override void Prepare(Flowchart.Page page)
        {
            Stm.SmartString cap = new Stm.SmartString(false);
            Flowchart.Style commentStyle;
            string trimmed;

            trimmed = Text.Trim();
            commentStyle = page.Styles["comment"];

            // Shape caption
            cap.Text = (trimmed == "" ? page.Captions["Comment Incomplete"] : trimmed );
            
            cap.UseFields = false;
            // Wraps against MaxCommentWidthRatio, whereas the other statements in this file wrap
            // against MaxTextWidthRatio, so comments have their own width limit.
            shape.Caption = cap.ToWrapped(page.MaxCommentWidthRatio, page.Font, page.TextDirection);

            // Shape type
            shape.Type = page.Shapes["Comment"];

            // Style
            shape.Style = GetCorrectStyle(commentStyle, page as Program);
            side.Style = page.Styles["Line"];
            side.LineStyle = Flowchart.LineStyle.Dotted;
        }

        /// <summary>
        /// Puts the shape 6 units from the left and draws a short horizontal connector from x=1 to
        /// x=6 at the shape's vertical middle. The anchors then point at that connector: for a
        /// shape 31 high, anchorY is 15 by integer division, giving AnchorOffsetTop 15 and
        /// AnchorOffsetBottom 16.
        /// </summary>
        public override void Arrange(Flowchart.Page page)
        {
            int anchorY;

            anchorY = shape.Height / 2;
            shape.Left = 6;
            shape.Top = 0;
            // The connector is cleared first because Arrange can run more than once; without this,
            // points would pile up on every layout pass.
            side.Clear();
            side.AddPoint(1, anchorY);
            side.AddPoint(6, anchorY);
            side.Visible = true;

            AnchorOffsetTop = anchorY;
            AnchorOffsetBottom = shape.Height - anchorY;
            // The horizontal anchor is the left end of the dotted connector, not the shape itself,
            // so the comment hangs off to the right of the flow column.
            AnchorOffsetX = 1;
        }
        public override Flowchart.Style Style
        {
            get { return shape.Style; }
            set { shape.Style = value; }
        }
        /// <summary>
        /// Always false, so callers that ask ShowArrowTo about this statement get no arrowhead on a
        /// line into it.
        /// </summary>
        public override bool ShowArrowTo()
        {
            return false;
        }
    }

    public class ForLoop : Statement
    {
        /// <summary>
        /// Raw text as entered. Only the variable name is trimmed; start, end and step text are
        /// stored as given.
        /// </summary>
        string variableName;
        string startExpText;
        string endExpText;
        string stepExpText;
        LoopDirection direction;

        public Block Body;

        /// <summary>
        /// One parse or identifier status per field; setGlobalStatus folds them into SyntaxStatus.
        /// </summary>
        Exp.Status.Data variableStatus;
        Exp.Status.Data startExpStatus;
        Exp.Status.Data endExpStatus;
        Exp.Status.Data stepExpStatus;

        Flowchart.Shape head;
        Flowchart.Shape trueLabel;
        Flowchart.Shape falseLabel;
        Flowchart.Line topLine;
        Flowchart.Line loopLine;

        public LoopDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public string Variable { get { return variableName; } 
            // The name is trimmed, checked as an identifier, and SyntaxStatus is recomputed. A
            // null value throws at Trim.
            set { variableName = value.Trim(); variableStatus = CheckIdentifier(variableName); setGlobalStatus(); } }
        public string StartExpressionText { get { return startExpText; }
            // Each expression setter parses its text into a fixed slot of subs: start in 0, end in
            // 1, step in 2. Evaluate reads values[0..2] in that same order.
            set { Stm.ExpConverter conv = new Stm.ExpConverter(); startExpText = value; conv.Parse(startExpText);
                startExpStatus = conv.Status; this.subs[0] = conv.Expression; setGlobalStatus();} }
        public string EndExpressionText { get { return endExpText; }
            set { Stm.ExpConverter conv = new Stm.ExpConverter(); endExpText = value; conv.Parse(endExpText);
                endExpStatus = conv.Status; this.subs[1] = conv.Expression; setGlobalStatus(); } }
        public string StepExpressionText { get { return stepExpText; }
            set { Stm.ExpConverter conv = new Stm.ExpConverter(); stepExpText = value; conv.Parse(stepExpText);
                stepExpStatus = conv.Status; this.subs[2] = conv.Expression; setGlobalStatus();} }
        public Exp.IExpression StartExpression { get { return subs[0]; } }
        public Exp.IExpression EndExpression { get { return subs[1]; } }
        public Exp.IExpression StepExpression { get { return subs[2]; } }

        /// <summary>
        /// Reports the first failing status, checked in the order variable, start, end, step.
        /// SyntaxStatus is Ok only when all four are Ok, so a later error stays hidden until the
        /// earlier ones clear.
        /// </summary>
        void setGlobalStatus()
        {
            if (variableStatus.Code != Exp.Status.Code.Ok)
            {
                SyntaxStatus = variableStatus;
                return;
            }
            if (startExpStatus.Code != Exp.Status.Code.Ok)
            {
                SyntaxStatus = startExpStatus;
                return;
            }
            if (endExpStatus.Code != Exp.Status.Code.Ok)
            {
                SyntaxStatus = endExpStatus;
                return;
            }
            if (stepExpStatus.Code != Exp.Status.Code.Ok)
            {
                SyntaxStatus = stepExpStatus;
                return;
            }
            SyntaxStatus = new Exp.Status.Data(Exp.Status.Code.Ok);
        }

        public override Rectangle WindowArea
        {
            get { return head.Window; }
        }
        /// <summary>
        /// An incomplete loop reports Incomplete before any syntax error, so empty fields outrank
        /// parse problems.
        /// </summary>
        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            if (IsIncomplete)
                return new Exp.Status.Data(Exp.Status.Code.Incomplete);
            return SyntaxStatus;
        }
        /// <summary>
        /// Runs once per pass of the loop. On pass 0 the control value is the start value; on later
        /// passes it is the variable's current value plus step, or minus step when Decreasing. The
        /// body runs while the new value is still within end. Example: start 1, end 3, step 1,
        /// Increasing gives 1, 2 and 3 with the body run each time, then 4, which ends the loop.
        /// Decreasing with start 5, end 1, step 2 gives 5, 3, 1, then -1 ends it.
        /// </summary>
        public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
        {
            try
            {
                // The loop never declares its control variable; the variable must already exist in
                // the enclosing scope, or VarNotDeclared is returned.
                if (!environ.HasVariable(this.variableName))
                    return new Exp.EvaluateResult(Exp.Status.Code.VarNotDeclared,
                           new Exp.Status.Field("Name", variableName));
                else if (!values[0].IsNumber)
                    return new Exp.EvaluateResult(Exp.Status.Code.ShapeTypeMismatch,
                        new Exp.Status.Field("Name", Exp.Status.Type.Name, "For"),
                        new Exp.Status.Field("Field", Exp.Status.Type.Name, "Start"),
                        new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Number"),
                        new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, values[0].TypeName()));
                else if (!values[1].IsNumber)
                    return new Exp.EvaluateResult(Exp.Status.Code.ShapeTypeMismatch,
                        new Exp.Status.Field("Name", Exp.Status.Type.Name, "For"),
                        new Exp.Status.Field("Field", Exp.Status.Type.Name, "End"),
                        new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Number"),
                        new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, values[1].TypeName()));
                else if (!values[2].IsNumber)
                    return new Exp.EvaluateResult(Exp.Status.Code.ShapeTypeMismatch,
                        new Exp.Status.Field("Name", Exp.Status.Type.Name, "For"),
                        new Exp.Status.Field("Field", Exp.Status.Type.Name, "Step"),
                        new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Number"),
                        new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, values[2].TypeName()));
                else
                {
                    // Type checks on start, end and step are done; from here every operand is
                    // numeric.
                    Exp.Status.Data s;
                    double end, step, ctrl, ctrlNew;

                    end = values[1].ToReal();
                    step = values[2].ToReal();

                    // The start value is read only on pass 0. After that, the variable itself
                    // carries the loop state, so a body that assigns to it changes the next value.
                    if (evaluateCount == 0)
                        ctrlNew = values[0].ToReal();
                    else
                    {
                        ctrl = environ.Variable(this.variableName).Instance.ToReal();
                        if (Direction == LoopDirection.Decreasing)
                            ctrlNew = ctrl - step;
                        else
                            ctrlNew = ctrl + step;
                    }

                    // Despite its name, this flag is true when the body should run again: new
                    // value <= end when Increasing, >= end when Decreasing.
                    bool exitCond;

                    if (Direction == LoopDirection.Decreasing)
                        exitCond = ctrlNew >= end;
                    else
                        exitCond = ctrlNew <= end;

                    // The new value is assigned before step is validated. On a zero or negative
                    // step the variable already holds ctrlNew when the error is returned.
                    s = Exp.Assign(environ.Variable(variableName), new Exp.Instance(ctrlNew));
                    // Step is checked on every pass, and the reported Count is 1-based. A negative
                    // step is always rejected, so counting down needs Direction Decreasing with a
                    // positive step.
                    if (s.Code != Exp.Status.Code.Ok)
                        return new Exp.EvaluateResult(s);
                    else if (step == 0.0)
                        return new Exp.EvaluateResult(Exp.Status.Code.StepIsZero, new Exp.Status.Field("Count", evaluateCount + 1));
                    else if (step < 0.0)
                        return new Exp.EvaluateResult(Exp.Status.Code.StepIsNegative, new Exp.Status.Field("Count", evaluateCount + 1));
                    else if (exitCond)
                        return new Exp.EvaluateResult(this.Body, new Exp.ScopeEnviron(environ));
                    else
                        return new Exp.EvaluateResult(values[0]);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown during evaluation is turned into an Internal status that
                // carries the exception message, so the caller receives a result instead of the
                // exception.
                return new Exp.EvaluateResult(Exp.Status.Code.Internal, new Exp.Status.Field("Text", ex.Message));
            }
        }
        /// <summary>
        /// Always confirms success; all checking happens in Evaluate.
        /// </summary>
        public override Exp.ConfirmResult Confirm(Exp.ScopeEnviron environ, Exp.Instance values, Exp.Instance evaluatedValue)
        {
            return new Exp.ConfirmResult(true);
        }
        public override ID ID
        {
            get { return ID.For; }
        }

        public ForLoop()
        {
            // Three expression slots, for start, end and step.
            this.subs = new Exp.ExpressionList(3);
            Variable = "";
            startExpText = "";
            endExpText = "";
            // The default step text is "1". Setting StepExpressionText below parses it, so subs[2]
            // holds a parsed step from the start.
            stepExpText = "1";
            direction = LoopDirection.Increasing;
            Body = new Block();

            variableStatus = new Exp.Status.Data();
            startExpStatus = new Exp.Status.Data();
            endExpStatus = new Exp.Status.Data();
            stepExpStatus = new Exp.Status.Data();
            StepExpressionText = stepExpText;

            // The head carries a tag pointing back to this loop, and the two labels are the Next
            // and Done branch markers placed by Arrange.
            head = new Flowchart.Shape(Flowchart.ShapeType.Hexagon, "For Loop");
            head.Tag = new ChartTag(this);

            trueLabel = new Flowchart.Shape(Flowchart.ShapeType.Label, "Next");
            falseLabel = new Flowchart.Shape(Flowchart.ShapeType.Label, "Done");

            topLine = new Flowchart.Line(true, new ChartTag(Body, 0));
            loopLine = new Flowchart.Line(true, new ChartTag(Body, -1));

            Add(Body);
            Add(head);
            Add(trueLabel);
            Add(falseLabel);
            Add(topLine);
            Add(loopLine);
        }

        /// <summary>
        /// Chooses one of four caption keys. A step is shown only when the trimmed step text
        /// differs from the literal "1", so "2" with Decreasing gives "For Dec Step", while "1.0"
        /// also counts as a step. Any direction other than Decreasing uses the Inc keys.
        /// </summary>
        string captionName()
        {
            bool hasStep = stepExpText.Trim() != "1";

            switch (direction)
            {
                case LoopDirection.Decreasing:
                    return (hasStep ? "For Dec Step" : "For Dec");

                default:
                    return (hasStep ? "For Inc Step" : "For Inc");
            }
        }

        public override bool IsIncomplete
        {
            // Any empty field makes the loop incomplete. Start, end and step are not trimmed on
            // entry, so whitespace-only text is not counted as empty here.
            get { return variableName == "" || startExpText == "" || endExpText == "" || stepExpText == ""; }
        }

        /// <summary>
        /// A complete loop fills the caption template's variable, start, end and step fields with
        /// the raw texts; an incomplete one shows only the "For Incomplete" caption.
        /// </summary>
        public override void Prepare(Flowchart.Page page)
        {
            if (IsIncomplete)
                head.Caption = page.Captions["For Incomplete"];
            else
            {
                Stm.SmartString cap = new Stm.SmartString();

                cap.Text = page.Captions[captionName()];
                cap["variable"] = variableName;
                cap["start"] = startExpText;
                cap["end"] = endExpText;
                cap["step"] = stepExpText;

                head.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            }

            trueLabel.Style = page.Styles["Page"];
            trueLabel.Caption = page.Captions["Next Label"];
            falseLabel.Style = page.Styles["Page"];
            falseLabel.Caption = page.Captions["Done Label"];

            head.Type = page.Shapes["For"];
            head.Style = GetCorrectStyle(page.Styles["For"], page as Program);

            topLine.Style = page.Styles["Line"];
            loopLine.Style = page.Styles["Line"];
        }

        /// <summary>
        /// Lays out the head, the Next label to its right, the body to the right and below, and the
        /// Done label to the lower left. The loop-back line returns up a column at loopLeft + 2 to
        /// the head's bottom.
        /// </summary>
        public override void Arrange(Flowchart.Page page)
        {
            int anchorX;
            int loopLeft;
            int total;

            // loopLeft must be wide enough both for the head's own anchor offset and for the Done
            // label, which sits left of it with 1 unit of gap.
            loopLeft = Max(head.AnchorOffsetX, falseLabel.Width + 1);

            // Head anchor is to the left edge + falseLabel width.
            head.Top = Max(0, trueLabel.Height - head.Height / 2 + 1 );
            head.Left = loopLeft - head.AnchorOffsetLeft;

            // Label "Next" anchored to the right of head.
            trueLabel.Left = head.Right + 1;
            trueLabel.Bottom = head.Middle - 1;

            // Indent block (add 2px for padding)
            anchorX = Max(2 + page.SpacingLoopHorizontal, head.AnchorOffsetRight + trueLabel.Width + 1 - Body.AnchorOffsetX);

            Body.Top = head.Bottom + 2;
            Body.Left = head.AnchorX + anchorX;

            // Label "Done" anchor to right of column.
            falseLabel.Right = loopLeft - 1;
            falseLabel.Top = head.Bottom + 1;

            // Lines
            topLine.Clear();
            loopLine.Clear();
            // With an empty body, one arrowed line draws the whole circuit: out of the head's
            // right, across to the body column, down past the body, back left, and up into the
            // head. The separate loop line is hidden.
            if (Body.Count == 0)            // Zero statements
            {
                topLine.Arrow = true;
                topLine.AddPoint(head.Right, head.Middle);
                topLine.AddPoint(Body.AnchorX, head.Middle);
                topLine.AddPoint(Body.AnchorX, Body.Bottom + page.SpacingVertical);
                topLine.AddPoint(loopLeft + 2, Body.Bottom + page.SpacingVertical);
                topLine.AddPoint(loopLeft + 2, head.Bottom);
                loopLine.Visible = false;
            }
            else
            {
                // With statements in the body, the line into the body stops at its top anchor and
                // takes its arrow from Body.ShowArrowTo. The loop line then runs from the body's
                // bottom anchor back around to the head.
                topLine.Arrow = Body.ShowArrowTo();
                topLine.AddPoint(head.Right, head.Middle);
                topLine.AddPoint(Body.AnchorX, head.Middle);
                topLine.AddPoint(Body.AnchorX, Body.AnchorTop);
                loopLine.AddPoint(Body.AnchorX, Body.AnchorBottom);
                loopLine.AddPoint(Body.AnchorX, Body.Bottom + page.SpacingVertical);
                loopLine.AddPoint(loopLeft + 2, Body.Bottom + page.SpacingVertical);
                loopLine.AddPoint(loopLeft + 2, head.Bottom);
                loopLine.Visible = true;
            }

            // The overall bottom is the lowest of the body plus spacing, the Done label and both
            // lines, so nothing drawn sticks out below the reported extent.
            total = Max(Body.Bottom + page.SpacingVertical, falseLabel.Bottom, topLine.Bottom, loopLine.Bottom);

            AnchorOffsetX = loopLeft;
            AnchorOffsetTop = head.Top;
            AnchorOffsetBottom = total - head.Bottom;
        }

        public override Flowchart.Style Style
        {
            get { return head.Style; }
            set { head.Style = value; }
        }
        /// <summary>
        /// Removal by ID only searches the body; the loop itself is never removed this way.
        /// </summary>
        public override Stm.StatementList RemoveByID(Stm.ID id)
        {
            return Body.RemoveByID(id);
        }

        /// <summary>
        /// Only the head is hit-tested, with the point shifted into the head's local coordinates.
        /// </summary>
        public override bool SelectionPoint(int X, int Y)
        {
            return head.SelectionPoint(X - head.Left, Y - head.Top);
        }
    }

    public class Function : Statement, Exp.IMethod, IComparable
    {
        /// <summary>
        /// Name of the local variable whose value is returned; it is only used when ReturnType is
        /// not None.
        /// </summary>
        public string ReturnVariable;

        string name;
        public bool IsMain;
        public Block Body;
        Exp.ParameterList parameters;
        Exp.BaseType returnType;

        Flowchart.Line topLine;
        Flowchart.Line bottomLine;

        Flowchart.Shape head;
        Flowchart.Shape foot;

        public override bool SelectionPoint(int X, int Y)
        {
            return head.SelectionPoint(X - head.Left, Y - head.Top) ||
                    foot.SelectionPoint(X - foot.Left, Y - foot.Top);
        }
        /// <summary>
        /// Functions cannot be selected by a click; SelectionPoint still tests both the head and
        /// the foot.
        /// </summary>
        public override bool CanClickSelect
        {
            get { return false; }
        }
        public Function(string Name)
        {
            // Assigned directly here, so unlike the Name setter the constructor does not trim.
            name = Name;
            Body = new Block();
            parameters = new Exp.ParameterList();
            IsMain = false;
            returnType = Exp.BaseType.None;
            ReturnVariable = "";

            topLine = new Flowchart.Line(true, new ChartTag(Body, 0));
            bottomLine = new Flowchart.Line(true, new ChartTag(Body, -1));

            head = new Flowchart.Shape(Flowchart.ShapeType.Stadium, "Begin");
            head.Tag = new ChartTag(this);

            foot = new Flowchart.Shape(Flowchart.ShapeType.Stadium, "End");
            foot.Tag = new ChartTag(this);

            Add(topLine);
            Add(bottomLine);
            Add(head);
            Add(foot);
            Add(Body);
        }

        public override Rectangle WindowArea
        {
            get { return foot.Window; }
        }
        public override ID ID
        {
            get { return ID.Function; }
        }
        public string Name
        {
            get { return name; }
            // Trimmed on assignment; a null value throws.
            set { name = value.Trim(); }
        }
        public Exp.ParameterList Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
        public Exp.BaseType ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }
        public override Exp.ExpressionList SubExpressions
        {
            get { return Body.SubExpressions; }
        }

        /// <summary>
        /// Binds call arguments from environ.External to fresh local variables, one per parameter
        /// and in order. The locals list is cleared first, so LocalVariables[i] is the variable
        /// just added for parameter i. It stops at the first error. With zero parameters and zero
        /// arguments, the default status is returned.
        /// </summary>
        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            int i;
            Exp.Status.Data status = new Exp.Status.Data();
            bool quit;

            if (environ.External.Count != Parameters.Count)
                status = new Exp.Status.Data(Exp.Status.Code.ArgCountMismatch,
                                         new Exp.Status.Field("Name", Name),
                                         new Exp.Status.Field("Required", Parameters.Count),
                                         new Exp.Status.Field("Count", environ.External.Count));
            else
            {
                environ.LocalVariables.Clear();

                for (i = 0, quit = false; i < Parameters.Count && !quit; i++)
                {
                    // Array-ness must match exactly. Argument numbers in the message are 1-based.
                    if (parameters[i].IsArray != environ.External[i].IsArray)
                    {
                        status = new Exp.Status.Data(Exp.Status.Code.ArgTypeMismatch,
                                    new Exp.Status.Field("Name", name),
                                    new Exp.Status.Field("Number", i + 1),
                                    new Exp.Status.Field("Required Type", Exp.Status.Type.Name, parameters[i].TypeName()),
                                    new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, environ.External[i].TypeName()));
                        quit = true;
                    }
                    else if (parameters[i].IsArray && environ.External[i].IsArray && parameters[i].Type != environ.External[i].Type)
                    {
                        status = new Exp.Status.Data(Exp.Status.Code.ArgTypeMismatch,
                                    new Exp.Status.Field("Name", name),
                                    new Exp.Status.Field("Number", i + 1),
                                    new Exp.Status.Field("Required Type", Exp.Status.Type.Name, parameters[i].TypeName()),
                                    new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, environ.External[i].TypeName()));
                        quit = true;
                    }
                    else
                    {
                        if (!parameters[i].IsArray)
                        {
                            // Create a new variable based on the parameter. However, do not copy the FlagInitialized flag.
                            // This is to ensure that it does not create an exception in the .Assign method.
                            environ.LocalVariables.Add(new Exp.Variable(
                                    Parameters[i].Name, Parameters[i].Type, Exp.VariableCategory.Parameter));
                            // Assign it the value
                            status = Exp.Assign(environ.LocalVariables[i], environ.External[i]);
                            quit = status.IsError;
                        }
                        else // it is an array, just add the variable reference which is already in the list.
                            environ.LocalVariables.Add(new Exp.Variable(Parameters[i].Name, environ.External[i], Exp.VariableCategory.Parameter));
                    }
                }
            }

            return status;
        }
        /// <summary>
        /// Looks up the return variable first, then checks in order. A function with no return type
        /// yields a None instance and ignores the variable. Otherwise the return variable must be
        /// named, declared and hold a value.
        /// </summary>
        public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
        {
            Exp.Variable var;

            var = environ.Variable(ReturnVariable);
            
            if ( returnType == Exp.BaseType.None)
                return new Exp.EvaluateResult(new Exp.Instance(Exp.BaseType.None));

            else if (ReturnVariable.Trim() == "")
                return new Exp.EvaluateResult(Exp.Status.Code.FuncMissingReturnVar, new Exp.Status.Field("Name", name));
            else if (var == null)
                return new Exp.EvaluateResult(Exp.Status.Code.VarNotDeclared, new Exp.Status.Field("Name", ReturnVariable));
            else if(var.Instance.IsNull)
                return new Exp.EvaluateResult(Exp.Status.Code.VarNotInitialized, new Exp.Status.Field("Name", ReturnVariable));
            else
            {
                // The value is passed through a hidden variable of the declared return type, so
                // Assign applies the same type rules as any assignment and its error is returned
                // as is.
                Exp.Variable ret = new Exp.Variable("Return Value", returnType, Exp.VariableCategory.Hidden);
                Exp.Status.Data stat = Exp.Assign(ret, var.Instance);
                if (stat.IsError)
                    return new Exp.EvaluateResult(stat);

                return new Exp.EvaluateResult(ret.Instance);
            }
        }

        public override Exp.ConfirmResult Confirm(Exp.ScopeEnviron environ, Exp.Instance values, Exp.Instance evaluatedValue)
        {
            return new Exp.ConfirmResult();
        }

        /// <summary>
        /// Sorts the main function first, then the rest by name using string.CompareTo. The
        /// argument must be a Function, or B is null and the member access throws.
        /// </summary>
        int IComparable.CompareTo(object b)
        {
            Function B = b as Function;

            if (this.IsMain != B.IsMain)
            {
                if (!this.IsMain)
                    return 1;
                else
                    return -1;
            }

            return name.CompareTo(B.Name);
        }

        /// <summary>
        /// Reads the style from the foot but sets it on both shapes.
        /// </summary>
        public override Flowchart.Style Style
        {
            get { return foot.Style; }
            set { head.Style = value; foot.Style = value; }
        }

        /// <summary>
        /// Builds the parameter list text, each entry from the "parameter" or "parameter array"
        /// template with type and name filled in. Entries are joined with ", ", so two parameters
        /// give "A, B"; no parameters give an empty string.
        /// </summary>
        string captionText(Flowchart.Page page)
        {
            Stm.SmartString p = new Stm.SmartString();
            string s = "";

            for (int i = 0; i < parameters.Count; ++i)
            {
                if (i != 0)
                    s += ", ";
                p.Text = ( parameters[i].IsArray ?  page.Captions["parameter array"] : page.Captions["parameter"]);
                p["type"] = page.Captions[parameters[i].Type.ToString()];
                p["name"] = parameters[i].Name;

                s += p.ToString(page.TextDirection);
            }
            return s;
        }
        public override void Prepare(Flowchart.Page page)
        {
            Stm.SmartString cap = new Stm.SmartString();
            Stm.SmartString reCap = new Stm.SmartString();

            // Uses the "function params" template only when there is at least one parameter. The
            // main function shows the "main" caption in place of its name.
            cap.Text = ( Parameters.Count >= 1 ? page.Captions["function params"] : page.Captions["function"]);
            cap["name"] = (IsMain ? page.Captions["main"] : name);
            cap["parameters"] = captionText(page);

            if (returnType == Exp.BaseType.None)
                reCap.Text = page.Captions["return none"];
            else
            {
                reCap.Text = page.Captions["return value"];
                reCap["type"] = page.Captions[returnType.ToString()];
                reCap["variable"] = ReturnVariable;
            }

            // The head wraps at twice the normal text width ratio; the foot caption is not
            // wrapped.
            head.Caption = cap.ToWrapped(page.MaxTextWidthRatio * 2, page.Font, page.TextDirection);
            foot.Caption = reCap.ToString(page.TextDirection);

            head.Style = page.Styles["Terminator"];
            head.Type = page.Shapes["Start"];

            foot.Style = GetCorrectStyle(page.Styles["Terminator"], page as Program);
            foot.Type = page.Shapes["End"];

            topLine.Style = page.Styles["Line"];
            bottomLine.Style = page.Styles["Line"];
        }
        public override bool IsIncomplete
        {
            // Incomplete only when a return type is set but no return variable is named.
            get { return returnType != Exp.BaseType.None && ReturnVariable.Trim() == ""; }
        }
        public override void Arrange(Flowchart.Page page)
        {
            int ax;

            // All three parts share the widest anchor offset, so head, body and foot line up on
            // one vertical axis at ax.
            ax = Max(head.AnchorOffsetX, Body.AnchorOffsetX, foot.AnchorOffsetX);

            head.Top = 0;
            head.Left = ax - head.AnchorOffsetX;

            Body.Top = head.Bottom + page.SpacingVertical;
            Body.Left = ax - Body.AnchorOffsetX;

            foot.Top = Body.Bottom + page.SpacingVertical;
            foot.Left = ax - foot.AnchorOffsetX;

            topLine.Clear();
            bottomLine.Clear();

            // An empty body gets a single arrowed line from head to foot, and the bottom line is
            // hidden.
            if (Body.Count == 0)
            {
                topLine.Arrow = true;
                topLine.AddPoint(head.AnchorX, head.AnchorBottom);
                topLine.AddPoint(head.AnchorX, foot.AnchorTop);
                bottomLine.Visible = false;
            }
            else
            {
                topLine.Arrow = Body.ShowArrowTo();
                topLine.AddPoint(head.AnchorX, head.AnchorBottom);
                topLine.AddPoint(head.AnchorX, Body.AnchorTop);
                bottomLine.AddPoint(head.AnchorX, Body.AnchorBottom);
                bottomLine.AddPoint(head.AnchorX, foot.AnchorTop);
                bottomLine.Visible = true;
            }

            AnchorOffsetX = ax;
        }
        /// <summary>
        /// Returns true when at least one breakpoint was removed from the body.
        /// </summary>
        public bool RemoveBreakpoints()
        {
            return Body.RemoveByID(ID.Breakpoint).Count >= 1;
        }
    }

    public class Home : Statement
    {

        /// <summary>
        /// The single shape that draws this statement; Prepare and Style act on it.
        /// </summary>
        Flowchart.Shape shape;

        public override string ToString()
        {
            return "Home";
        }

        public override ID ID
        {
            get { return ID.Home; }
        }

        public Home()
        {            
            shape = new Flowchart.Shape(Flowchart.ShapeType.ArrowDuel, "Home");
            shape.Tag = new Stm.ChartTag(this);
            Add(shape);

            // Home has no expressions, so its expression list is empty.
            this.subs = new Exp.ExpressionList();
        }

        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            return SyntaxStatus;
        }
        /// <summary>
        /// Queues a "home" command with value 0.0 on the "turtle" stream. If the environment has no
        /// such stream, an Internal error is returned and nothing is queued.
        /// </summary>
        public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
        {
            Exp.Stream output;

            output = environ.Stream("turtle");
            if (output == null)
                return new Exp.EvaluateResult(Exp.Status.Code.Internal, new Exp.Status.Field("Text", "Missing IO environment."));

            output.Enqueue("home", 0.0);

            return new Exp.EvaluateResult();
        }

        public override bool IsIncomplete
        {
            get { return false; }
        }

        public override void Prepare(Flowchart.Page page)
        {
            Stm.SmartString cap = new Stm.SmartString();

            cap.Text = page.Captions["Home"];
            shape.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            shape.Type = page.Shapes["Home"];
            // Drawn with the Assign style.
            shape.Style = GetCorrectStyle(page.Styles["Assign"], page as Program);
        }

        public override Flowchart.Style Style
        {
            get { return shape.Style; }
            set { shape.Style = value; }
        }
    }

    public partial class IfBranch : Statement
    {
        string expressionText;
        public Block TrueBlock;
        public Block FalseBlock;

        Flowchart.Shape head;
        Flowchart.Shape connector;
        Flowchart.Shape trueLabel;
        Flowchart.Shape falseLabel;
        Flowchart.Line trueTop;
        Flowchart.Line trueBottom;
        Flowchart.Line falseTop;
        Flowchart.Line falseBottom;

        /// <summary>
        /// Trimmed, parsed, and written straight to SyntaxStatus and the condition slot. Unlike
        /// ForLoop there is only one status, so the latest parse result always wins.
        /// </summary>
        public string ExpressionText
        {
            get { return expressionText; }
            set
            {
                Stm.ExpConverter conv = new Stm.ExpConverter();
                expressionText = value.Trim();
                conv.Parse(expressionText);
                this.SyntaxStatus = conv.Status;
                this.subs[0] = conv.Expression;
            }
        }
        public Exp.IExpression Condition { get { return subs[0]; } }

        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            if (IsIncomplete)
                return new Exp.Status.Data(Exp.Status.Code.Incomplete);
            return SyntaxStatus;
        }
        /// <summary>
        /// The condition must be Boolean. The chosen block is not run here; it is deferred with a
        /// new scope nested in the current one, so variables declared inside a branch belong to
        /// that child scope.
        /// </summary>
        public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
        {
            if (values[0].IsBoolean)
            {
                if (values[0].ToBoolean())
                {
                    Exp.EvaluateResult r = new Exp.EvaluateResult();
                    r.DeferExpression = TrueBlock;
                    r.DeferEnviron = new Exp.ScopeEnviron(environ);
                    r.Action = Exp.EvaluateAction.Defer;
                    return r;
                }
                else
                {
                    Exp.EvaluateResult r = new Exp.EvaluateResult();
                    r.DeferExpression = FalseBlock;
                    r.DeferEnviron = new Exp.ScopeEnviron(environ);
                    r.Action = Exp.EvaluateAction.Defer;
                    return r;
                }
            }
            else
            {
                return new Exp.EvaluateResult(Exp.Status.Code.ShapeTypeMismatch,
                    new Exp.Status.Field("Name", Exp.Status.Type.Name, "If"),
                    new Exp.Status.Field("Field", Exp.Status.Type.Name, "Conditional"),
                    new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Boolean"),
                    new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, values[0].TypeName()) );
            }
        }

        public override ID ID
        {
            get { return ID.If; }
        }
        public override Rectangle WindowArea
        {
            get { return head.Window; }
        }

        public IfBranch() : base()
        {
            this.subs = new Exp.ExpressionList(1);
            // The condition slot stays null until ExpressionText is set. Until then, IsIncomplete
            // is true, and Initialize returns Incomplete before any evaluation.
            this.subs[0] = null;
            expressionText = "";
            TrueBlock = new Block();
            FalseBlock = new Block();

            head = new Flowchart.Shape(Flowchart.ShapeType.Diamond, "If Statement");
            head.Tag = new ChartTag(this);

            connector = new Flowchart.Shape(Flowchart.ShapeType.Connector);

            trueLabel = new Flowchart.Shape(Flowchart.ShapeType.Label);
            falseLabel = new Flowchart.Shape(Flowchart.ShapeType.Label);

            trueTop = new Flowchart.Line(true, new ChartTag(TrueBlock, 0));
            trueBottom = new Flowchart.Line(true, new ChartTag(TrueBlock, -1));
            falseTop = new Flowchart.Line(true, new ChartTag(FalseBlock, 0));
            falseBottom = new Flowchart.Line(true, new ChartTag(FalseBlock, -1));

            Add(head);
            Add(TrueBlock);
            Add(FalseBlock);
            Add(connector);
            Add(trueLabel);
            Add(falseLabel);
            Add(trueTop);
            Add(trueBottom);
            Add(falseTop);
            Add(falseBottom);
        }

        public override bool IsIncomplete
        {
            get { return expressionText == ""; }
        }

        public override void Prepare(Flowchart.Page page)
        {
            if (IsIncomplete)
                head.Caption = page.Captions["If Incomplete"];
            else
            {
                Stm.SmartString cap = new Stm.SmartString();

                cap.Text = page.Captions["If"];
                cap["expression"] = expressionText;
                head.Caption = cap.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            }

            head.Type = page.Shapes["If"];
            head.Style = GetCorrectStyle(page.Styles["If"], page as Program);
            // The connector copies the head's style, so both parts of the branch always look the
            // same.
            connector.Style = head.Style;

            trueLabel.Style = page.Styles["Page"];
            trueLabel.Caption = page.Captions["True Label"];

            falseLabel.Style = page.Styles["Page"];
            falseLabel.Caption = page.Captions["False Label"];

            trueTop.Style = page.Styles["Line"];
            falseTop.Style = page.Styles["Line"];
            trueBottom.Style = page.Styles["Line"];
            falseBottom.Style = page.Styles["Line"];
        }
    }
}
