/*
 * Turns a chart's program into pseudocode in the words of the current translation. CreateProgram
 * writes the main function and then the others through makeFunction, which lays out a header, the
 * body through CreateBlock, and a closing line. Each statement override builds its text with
 * phrase: it looks up a key in the Pseudocode section, fills that phrase's {field} placeholders,
 * and wraps the result in a ColorCode line tied to the statement, so the output can be traced back
 * to the chart. Expressions are built up from their parts through GetExp into GenerateExp values
 * that carry text, a precedence and a result type. The parent operator uses the precedence to
 * choose parentheses. Any unfinished part of the chart is written as "...".
 */
using System;

namespace Flowgorithm
{
    /// <summary>
    /// Writes the chart as pseudocode in the words of the current translation. Every phrase is a
    /// key of the translation's [Pseudocode] section with {field} placeholders, so a translation can
    /// order the words as its language needs; a key the translation lacks falls back to English.
    /// Names are kept as written in the chart, type and colour names are the chart's captions, and
    /// expressions use the chart's operators.
    /// </summary>
    internal class GeneratorAuto : CodeGenerator
    {
        private const string Section = "Pseudocode";
        /// <summary>
        /// Written in place of anything the chart has not filled in: an incomplete statement, a
        /// null or blank expression, or an empty variable name.
        /// </summary>
        private const string Missing = "...";

        // Precedences, as the chart's expression parser binds (higher binds tighter)
        private const int PrecOr = 1;
        private const int PrecAnd = 2;
        private const int PrecCompare = 3;
        private const int PrecConcatenate = 4;
        private const int PrecAdd = 5;
        private const int PrecMultiply = 6;
        private const int PrecPower = 7;
        /// <summary>
        /// Unary binds tighter than power, and power binds tighter than multiply. These levels are
        /// passed to ParanLeft, ParanRight and ParanUnary, which decide where parentheses go.
        /// </summary>
        private const int PrecUnary = 8;
        /// <summary>
        /// Far above every operator level, so literals, variables, calls and built-in functions are
        /// never wrapped when they are used as operands.
        /// </summary>
        private const int PrecAtom = 100;

        public GeneratorAuto(Translation translation)
        {
            // Kept for get(); a null translation makes every lookup return its English default.
            this.translation = translation;
        }

        #region Language Description

        public override string Key
        {
            get { return "auto"; }
        }

        public override string Name
        {
            // The display name comes from the "Source Code Viewer" section, not the Pseudocode
            // section, and falls back to "Auto".
            get { return get("Source Code Viewer", "Auto", "Auto"); }
        }

        public override string Extension
        {
            get { return "txt"; }
        }

        /// <summary>
        /// Pseudocode reads in the direction of the translation it is written in.
        /// </summary>
        public override bool IsTextRightToLeft
        {
            get { return Main.IsTextRightToLeft; }
        }

        public override string[] Keywords
        {
            // An empty list, so no chart name is treated as reserved here.
            get { return new string[0]; }
        }

        public override string Options
        {
            get { return ""; }
        }

        public override bool CaseSensitive
        {
            get { return false; }
        }

        public override NamingConvention FunctionConvention
        {
            // Together with the four format methods below, which return the name as given, this
            // leaves chart names unchanged in the output.
            get { return NamingConvention.NoChange; }
        }

        public override NamingConvention VariableConvention
        {
            get { return NamingConvention.NoChange; }
        }

        public override string VariableFormat(string original, Exp.BaseType type)
        {
            return original;
        }

        public override string FunctionFormat(string original, Exp.BaseType type)
        {
            return original;
        }

        public override string VariableConflictFormat(string original, Exp.BaseType type)
        {
            return original;
        }

        public override string FunctionConflictFormat(string original, Exp.BaseType type)
        {
            return original;
        }

        #endregion

        #region Program and Functions

        public override ColorCode CreateProgram(CodeFlags flags)
        {
            // The flags are not used. The main function comes first and the other functions
            // follow, all at indent 0.
            ColorCode code = new ColorCode();
            code.Add(CreateMain(0));
            code.Add(CreateFunctions(0));
            return code;
        }

        public override ColorCode CreateMain(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            // Main and the other functions share the same layout; makeFunction only tells them
            // apart by IsMain.
            return makeFunction(mapping, flags, indent, function);
        }

        public override ColorCode CreateFunction(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            return makeFunction(mapping, flags, indent, function);
        }

        /// <summary>
        /// Pseudocode has no separate declarations of functions.
        /// </summary>
        public override ColorCode CreateFunctionHeader(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            // An empty ColorCode, so a header request adds nothing to the output.
            return new ColorCode();
        }

        private ColorCode makeFunction(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            ColorCode code = new ColorCode();
            string parameters = "";
            // A function whose ReturnType is None takes the "Function" phrase and gets no Return
            // line.
            bool returns = (function.ReturnType != Exp.BaseType.None);

            for (int i = 0; i < function.Parameters.Count; i++)
            {
                Exp.Parameter parameter = function.Parameters[i];
                if (i != 0)
                    parameters += ", ";
                // Each parameter becomes its own phrase, and the phrases are joined with ", ". For
                // example, a plain Integer parameter a and a Real array b give the "Parameter"
                // phrase for a, then ", ", then the "Parameter Array" phrase for b.
                parameters += phrase(parameter.IsArray ? "Parameter Array" : "Parameter",
                    "name", mapping[parameter.Name].NewName, "type", typeName(parameter.Type));
            }

            // Main is named as the chart names it
            string name = mapping[function.Name].NewName;
            // Main's mapped name is replaced by the chart's "main" caption, unless that caption is
            // blank.
            if (function.IsMain)
                name = caption("main", name);

            // The type field is filled even for functions that return nothing; typeName then gives
            // "", and the "Function" phrase need not use it.
            code.Add(function, indent, phrase(returns ? "Function Return" : "Function",
                "name", name, "parameters", parameters, "type", typeName(function.ReturnType)));
            code.Add(CreateBlock(mapping, flags, indent + 1, function.Body));
            // The Return line comes after the body, at body indent, and names the function's
            // return variable.
            if (returns)
                code.Add(function, indent + 1, phrase("Return", "name", mapping[function.ReturnVariable].NewName));
            code.Add(function, indent, phrase("End Function"));
            return code;
        }

        #endregion

        #region Statements

        public override ColorCode CreateAssign(NameMapList mapping, CodeFlags flags, int indent, Stm.Assign item)
        {
            return line(item, indent, phrase("Assign",
                "variable", variable(mapping, item, item.VariableName, item.VariableSubscript),
                "expression", expression(mapping, item, item.Expression)));
        }

        public override ColorCode CreateCall(NameMapList mapping, CodeFlags flags, int indent, Stm.Call item, NameMapList callMapping)
        {
            // An incomplete call writes "..." for both the name and the arguments, and never looks
            // up callMapping.
            string arguments = Missing;
            if (!item.IsIncomplete)
            {
                arguments = "";
                for (int i = 0; i < item.Arguments.Count; i++)
                    arguments += (i == 0 ? "" : ", ") + GetExp(mapping, item.Arguments[i], item).Text;
            }
            return line(item, indent, phrase("Call",
                "name", item.IsIncomplete ? Missing : callMapping[item.CallName].NewName,
                "arguments", arguments));
        }

        /// <summary>
        /// One comment line for each line of the comment's text.
        /// </summary>
        public override ColorCode CreateComment(NameMapList mapping, CodeFlags flags, int indent, Stm.Comment item)
        {
            ColorCode code = new ColorCode();
            // Trimming the whole text and then each part drops surrounding blank lines and any
            // '\r' left by CRLF endings. Blank lines inside the text still give empty comment
            // lines.
            foreach (string part in item.Text.Trim().Split('\n'))
                code.Add(item, indent, phrase("Comment", "text", part.Trim()));
            return code;
        }

        public override ColorCode CreateDeclare(NameMapList mapping, CodeFlags flags, int indent, Stm.Declare item)
        {
            string names = "";
            for (int i = 0; i < item.Names.Count; i++)
                names += (i == 0 ? "" : ", ") + mapping[item.Names[i]].NewName;
            // The name list becomes "..." when the statement is incomplete or the joined names are
            // blank, for example when there are no names.
            if (item.IsIncomplete || names.Trim() == "")
                names = Missing;

            // The size field is filled for every declaration; with no ArraySize it is "...", and
            // the plain "Declare" phrase need not use it.
            return line(item, indent, phrase(item.IsArray ? "Declare Array" : "Declare",
                "type", typeName(item.Type),
                "name", names,
                "size", expression(mapping, item, item.ArraySize)));
        }

        public override ColorCode CreateDo(NameMapList mapping, CodeFlags flags, int indent, Stm.DoLoop item)
        {
            ColorCode code = new ColorCode();
            code.Add(item, indent, phrase("Do"));
            code.Add(CreateBlock(mapping, flags, indent + 1, item.Body));
            // The condition line comes after the body, so the pseudocode shows the body running
            // before the first test.
            code.Add(item, indent, phrase("Loop While", "condition", expression(mapping, item, item.Condition)));
            return code;
        }

        public override ColorCode CreateFor(NameMapList mapping, CodeFlags flags, int indent, Stm.ForLoop item)
        {
            ColorCode code = new ColorCode();
            // The step is worked out first because the phrase key depends on its text.
            string step = expression(mapping, item, item.StepExpression);
            bool increasing = (item.Direction == Stm.LoopDirection.Increasing);
            // The key compares text, not values: step 1 gives "For Inc", step 2 gives "For Inc
            // Step", and "1.0" or an incomplete loop's "..." also take the Step form.
            string key = (increasing ? "For Inc" : "For Dec") + (step != "1" ? " Step" : "");

            code.Add(item, indent, phrase(key,
                "variable", item.IsIncomplete ? Missing : mapping[item.Variable].NewName,
                "start", expression(mapping, item, item.StartExpression),
                "end", expression(mapping, item, item.EndExpression),
                "step", step));
            code.Add(CreateBlock(mapping, flags, indent + 1, item.Body));
            code.Add(item, indent, phrase("End For"));
            return code;
        }

        /// <summary>
        /// The Else part is written only when the false branch has statements.
        /// </summary>
        public override ColorCode CreateIf(NameMapList mapping, CodeFlags flags, int indent, Stm.IfBranch item)
        {
            ColorCode code = new ColorCode();
            code.Add(item, indent, phrase("If", "condition", expression(mapping, item, item.Condition)));
            code.Add(CreateBlock(mapping, flags, indent + 1, item.TrueBlock));
            // The Else part is written only when the false branch holds at least one statement.
            if (item.FalseBlock.Count >= 1)
            {
                code.Add(item, indent, phrase("Else"));
                code.Add(CreateBlock(mapping, flags, indent + 1, item.FalseBlock));
            }
            code.Add(item, indent, phrase("End If"));
            return code;
        }

        public override ColorCode CreateInput(NameMapList mapping, CodeFlags flags, int indent, Stm.Input item)
        {
            return line(item, indent, phrase("Input",
                "variable", variable(mapping, item, item.VariableName, item.VariableSubscript)));
        }

        public override ColorCode CreateOutput(NameMapList mapping, CodeFlags flags, int indent, Stm.Output item)
        {
            // The Newline flag decides the key; both phrases receive the same expression field.
            return line(item, indent, phrase(item.Newline ? "Output" : "Output No Newline",
                "expression", expression(mapping, item, item.Expression)));
        }

        public override ColorCode CreateWhile(NameMapList mapping, CodeFlags flags, int indent, Stm.WhileLoop item)
        {
            ColorCode code = new ColorCode();
            code.Add(item, indent, phrase("While", "condition", expression(mapping, item, item.Condition)));
            code.Add(CreateBlock(mapping, flags, indent + 1, item.Body));
            code.Add(item, indent, phrase("End While"));
            return code;
        }

        public override ColorCode CreateTurn(NameMapList mapping, CodeFlags flags, int indent, Stm.Turn item)
        {
            // Any direction other than Left is written as "Turn Right".
            return line(item, indent, phrase(item.Rotate == Stm.Turn.Direction.Left ? "Turn Left" : "Turn Right",
                "expression", expression(mapping, item, item.Expression)));
        }

        public override ColorCode CreateForward(NameMapList mapping, CodeFlags flags, int indent, Stm.Forward item)
        {
            // Any pen mode other than Up is written as "Forward Pen Down".
            return line(item, indent, phrase(item.Pen == Stm.Forward.PenMode.Up ? "Forward Pen Up" : "Forward Pen Down",
                "expression", expression(mapping, item, item.Expression)));
        }

        public override ColorCode CreateHome(NameMapList mapping, CodeFlags flags, int indent, Stm.Home item)
        {
            return line(item, indent, phrase("Home"));
        }

        public override ColorCode CreateClear(NameMapList mapping, CodeFlags flags, int indent, Stm.Clear item)
        {
            return line(item, indent, phrase("Clear"));
        }

        /// <summary>
        /// The colour is named as the chart names it.
        /// </summary>
        public override ColorCode CreatePen(NameMapList mapping, CodeFlags flags, int indent, Stm.Pen item)
        {
            // The ink's name is used as the caption key and also as the fallback, and the result
            // is then passed through clean.
            return line(item, indent, phrase("Pen", "color", clean(caption(item.Ink.Name, item.Ink.Name))));
        }

        public override ColorCode CreateOpen(NameMapList mapping, CodeFlags flags, int indent, Stm.Open item)
        {
            // Read gives "Open Read"; every other access mode gives "Open Write".
            return line(item, indent, phrase(item.Mode == Exp.Stream.AccessMode.Read ? "Open Read" : "Open Write",
                "expression", expression(mapping, item, item.Expression)));
        }

        public override ColorCode CreateClose(NameMapList mapping, CodeFlags flags, int indent, Stm.Close item)
        {
            return line(item, indent, phrase("Close"));
        }

        public override ColorCode CreateRead(NameMapList mapping, CodeFlags flags, int indent, Stm.Read item)
        {
            return line(item, indent, phrase("Read",
                "variable", variable(mapping, item, item.VariableName, item.VariableSubscript)));
        }

        public override ColorCode CreateWrite(NameMapList mapping, CodeFlags flags, int indent, Stm.Write item)
        {
            return line(item, indent, phrase("Write", "expression", expression(mapping, item, item.Expression)));
        }

        #endregion

        #region Expressions

        public override GenerateExp GetFunction(NameMapList mapping, Exp.Func func)
        {
            string arguments = "";
            for (int i = 0; i < func.Arguments.Count; i++)
                arguments += (i == 0 ? "" : ", ") + GetExp(mapping, func.Arguments[i], func).Text;

            // Pi and LF are constants in the chart's syntax, written without parentheses
            string text = func.ID.ToString();
            if (func.ID != Exp.ID.Pi && func.ID != Exp.ID.LF)
                text += "(" + arguments + ")";
            // Always atom precedence. The result type comes from functionType, not from the
            // arguments.
            return new GenerateExp(text, PrecAtom, functionType(func.ID));
        }

        public override GenerateExp GetCall(NameMapList mapping, Exp.Call call, NameMapList callMapping)
        {
            string arguments = "";
            for (int i = 0; i < call.Arguments.Count; i++)
                arguments += (i == 0 ? "" : ", ") + GetExp(mapping, call.Arguments[i], call).Text;

            // A call to a name the program does not define gets type None, so arithmetic on it is
            // typed Real in GetBinary.
            Stm.Function function = (Program.HasFunction(call.Name) ? Program.Function(call.Name) : null);
            return new GenerateExp(callMapping[call.Name].NewName + "(" + arguments + ")", PrecAtom,
                function == null ? Exp.BaseType.None : function.ReturnType);
        }

        /// <summary>
        /// Operators of one level group to the left, as the chart's parser reads them: a left
        /// operand of the same level stays bare, a right one is put in parentheses.
        /// </summary>
        public override GenerateExp GetBinary(NameMapList mapping, Exp.BinaryOperator binary, Exp.IExpression parent)
        {
            GenerateExp left = GetExp(mapping, binary.Left, binary);
            GenerateExp right = GetExp(mapping, binary.Right, binary);
            string op;
            int prec;
            Exp.BaseType type;
            // Both operands must be Integer for Add, Subtract and Multiply to stay Integer: 2 + 3
            // is Integer, while 2 + 3.5 is Real.
            bool integers = (left.Type == Exp.BaseType.Integer && right.Type == Exp.BaseType.Integer);

            switch (binary.ID)
            {
                case Exp.OperID.Or:
                    // Or, And, Mod and Not are translated words; the symbol operators are fixed
                    // whatever the language.
                    op = word("Or", "or"); prec = PrecOr; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.And:
                    op = word("And", "and"); prec = PrecAnd; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.Equal:
                    op = "=="; prec = PrecCompare; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.NotEqual:
                    op = "!="; prec = PrecCompare; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.LessThan:
                    op = "<"; prec = PrecCompare; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.LessEqualThan:
                    op = "<="; prec = PrecCompare; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.GreaterThan:
                    op = ">"; prec = PrecCompare; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.GreaterEqualThan:
                    op = ">="; prec = PrecCompare; type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.Concatenate:
                    op = "&"; prec = PrecConcatenate; type = Exp.BaseType.String;
                    break;
                case Exp.OperID.Add:
                    op = "+"; prec = PrecAdd; type = (integers ? Exp.BaseType.Integer : Exp.BaseType.Real);
                    break;
                case Exp.OperID.Subtract:
                    op = "-"; prec = PrecAdd; type = (integers ? Exp.BaseType.Integer : Exp.BaseType.Real);
                    break;
                case Exp.OperID.Multiply:
                    op = "*"; prec = PrecMultiply; type = (integers ? Exp.BaseType.Integer : Exp.BaseType.Real);
                    break;
                case Exp.OperID.Divide:
                    // Divide is always Real, even for 7 / 2. Mod is always Integer, and Power is
                    // always Real.
                    op = "/"; prec = PrecMultiply; type = Exp.BaseType.Real;
                    break;
                case Exp.OperID.Mod:
                    op = word("Mod", "mod"); prec = PrecMultiply; type = Exp.BaseType.Integer;
                    break;
                case Exp.OperID.Power:
                    op = "^"; prec = PrecPower; type = Exp.BaseType.Real;
                    break;
                default:
                    // The message names the node's class, not the operator ID that was not
                    // matched.
                    throw new Exception(binary.GetType().Name + " was not handled");
            }
            // Following the grouping rule above, a chain parsed as (a - b) - c prints "a - b - c",
            // while a - (b - c) keeps its parentheses.
            return new GenerateExp(left.ParanLeft(prec) + " " + op + " " + right.ParanRight(prec), prec, type);
        }

        public override GenerateExp GetUnary(NameMapList mapping, Exp.UnaryOperator op, Exp.IExpression parent)
        {
            GenerateExp operand = GetExp(mapping, op.Operand, op);
            switch (op.ID)
            {
                case Exp.OperID.Negative:
                    // Negation keeps the operand's type; Not always gives Boolean.
                    return new GenerateExp("-" + operand.ParanUnary(PrecUnary), PrecUnary, operand.Type);
                case Exp.OperID.Not:
                    return new GenerateExp(word("Not", "not") + " " + operand.ParanUnary(PrecUnary), PrecUnary, Exp.BaseType.Boolean);
                default:
                    throw new Exception(op.GetType().Name + " was not handled");
            }
        }

        public override GenerateExp GetVariable(NameMapList mapping, string name, Exp.ExpressionList subscripts, Exp.IExpression parent)
        {
            NameMap info = mapping[name];
            string text = info.NewName;
            // Only the first subscript is written; any further ones are dropped.
            if (subscripts != null && subscripts.Count >= 1)
                text += "[" + GetExp(mapping, subscripts[0], parent).Text + "]";
            // Marked as a plain variable access, so templates see the "variable" flag.
            return new GenerateExp(text, PrecAtom, info.Type) { Source = GenerateExpSource.Variable };
        }

        /// <summary>
        /// Strings are quoted with " unless they hold one, then with '; there are no escapes.
        /// </summary>
        public override GenerateExp GetInstance(NameMapList mapping, Exp.Instance instance, Exp.IExpression parent)
        {
            string text;
            switch (instance.Type)
            {
                case Exp.BaseType.String:
                    // A string containing " is quoted with ', so He said "hi" becomes 'He said
                    // "hi"'. A string that holds both quote kinds is still quoted with ' and left
                    // as it is.
                    string quote = (instance.ToString().Contains("\"") ? "'" : "\"");
                    text = quote + instance.ToString() + quote;
                    break;
                case Exp.BaseType.Boolean:
                    // True and false come from the translation, with lower-case English as the
                    // fallback.
                    text = (instance.ToBoolean() ? word("True", "true") : word("False", "false"));
                    break;
                default:
                    // Integer and Real literals are written just as Instance.ToString gives them.
                    text = instance.ToString();
                    break;
            }
            return new GenerateExp(text, PrecAtom, instance.Type);
        }

        #endregion

        #region Private Methods

        private ColorCode line(Stm.Statement item, int indent, string text)
        {
            // One line for the statement at the given indent, so it can be traced back to the
            // chart.
            return new ColorCode(item, indent, text);
        }

        /// <summary>
        /// An expression of a statement; "..." while the statement is incomplete or the
        /// expression is missing.
        /// </summary>
        private string expression(NameMapList mapping, Stm.Statement item, Exp.IExpression expr)
        {
            // The incomplete check comes first, so no part of an unfinished statement is passed to
            // GetExp.
            if (item.IsIncomplete || expr == null)
                return Missing;
            string text = GetExp(mapping, expr, item).Text;
            // An expression whose text is blank also shows as "...".
            return (text.Trim() == "" ? Missing : text);
        }

        private string variable(NameMapList mapping, Stm.Statement item, string name, Exp.ExpressionList subscripts)
        {
            // A null or blank variable name gives "..." before any mapping lookup.
            if (item.IsIncomplete || name == null || name.Trim() == "")
                return Missing;
            return GetVariable(mapping, name, subscripts, item).Text;
        }

        /// <summary>
        /// Type names as the chart's shapes show them.
        /// </summary>
        private string typeName(Exp.BaseType type)
        {
            // None gives "", so a function with no return type leaves the type field empty.
            return (type == Exp.BaseType.None ? "" : caption(type.ToString(), type.ToString()));
        }

        /// <summary>
        /// A caption of the chart (filled from the translation), or defaultText where it is blank.
        /// </summary>
        private string caption(string name, string defaultText)
        {
            // A null or blank caption falls back to defaultText; for example, typeName passes
            // "Integer" as both the key and the fallback.
            string text = Program.Captions[name];
            return (text == null || text.Trim() == "" ? defaultText : text);
        }

        private Exp.BaseType functionType(Exp.ID id)
        {
            // Every ID not listed here, Pi included, is typed Real.
            switch (id)
            {
                case Exp.ID.Char:
                case Exp.ID.LF:
                case Exp.ID.ToChar:
                case Exp.ID.ToFixed:
                case Exp.ID.ToString:
                    return Exp.BaseType.String;
                case Exp.ID.Int:
                case Exp.ID.Len:
                case Exp.ID.Random:
                case Exp.ID.Sgn:
                case Exp.ID.Size:
                case Exp.ID.ToCode:
                case Exp.ID.ToInteger:
                    return Exp.BaseType.Integer;
                case Exp.ID.EOF:
                    return Exp.BaseType.Boolean;
                default:
                    return Exp.BaseType.Real;
            }
        }

        /// <summary>
        /// A phrase of the [Pseudocode] section with its fields filled, written in the direction of
        /// the translation. fields are pairs of a field name and its value.
        /// </summary>
        private string phrase(string key, params string[] fields)
        {
            // A key the translation lacks falls back to the key itself as the phrase. UseFields
            // lets the {name}-style placeholders be filled.
            Stm.SmartString text = new Stm.SmartString(word(key, key), false);
            text.UseFields = true;
            // Fields are read as name and value pairs; an odd final element has no value and is
            // skipped.
            for (int i = 0; i + 1 < fields.Length; i += 2)
                text[fields[i]] = fields[i + 1];
            // The finished phrase is laid out in the translation's reading direction.
            return text.ToString(IsTextRightToLeft ? Stm.TextDirection.RightToLeft : Stm.TextDirection.LeftToRight);
        }

        private string word(string key, string defaultText)
        {
            // Every phrase and operator word is looked up in the Pseudocode section.
            return get(Section, key, defaultText);
        }

        /// <summary>
        /// A translation's text (every translation lies over the English one), or defaultText.
        /// </summary>
        private string get(string section, string key, string defaultText)
        {
            if (translation == null)
                return defaultText;
            string text = translation.Get(section, key, defaultText);
            // Translated text that is blank falls back to the default, so an empty value in a
            // translation cannot blank out a phrase.
            return (text.Trim() == "" ? defaultText : text);
        }

        #endregion
    }
}
