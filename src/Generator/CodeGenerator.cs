using System;
using System.Collections;

namespace Flowgorithm
{
    /// <summary>
    /// Base of the code generators. Generate walks the program: it maps every chart name to a name
    /// that is legal in the target language, gives each function its flags and its list of
    /// declarations, and hands every statement and expression to the subclass, which writes the
    /// text. The generated lines are read back through Count and the indexer.
    /// </summary>
    internal abstract class CodeGenerator
    {
        #region Nested Types

        /// <summary>
        /// One character replacement for cleanString; character 0 means "no replacement".
        /// </summary>
        public class Replace
        {
            public char C;
            public string By;

            public Replace(char c, string by)
            {
                C = c;
                By = (by == null ? "" : by);
            }
        }

        #endregion

        #region Declarations

        /// <summary>
        /// The program being generated, and the translation whose words fill placeholders.
        /// </summary>
        protected Stm.Program Program;
        protected Translation translation;

        private ColorCode code;
        private CodeFlags generateFlags;
        private bool padCode;
        private NameMapList functionMapping;    // function names, the parent of every function's mapping
        private Hashtable mappings;             // lower-case function name -> NameMapList
        private Hashtable declares;             // lower-case function name -> Stm.StatementList

        #endregion

        public CodeGenerator()
        {
            code = new ColorCode();
            generateFlags = new CodeFlags();
            functionMapping = new NameMapList();
            mappings = new Hashtable();
            declares = new Hashtable();
        }

        #region Language Description

        public abstract string Key { get; }
        public abstract string Name { get; }
        public abstract string Extension { get; }
        public abstract bool IsTextRightToLeft { get; }
        public abstract string[] Keywords { get; }
        public abstract string Options { get; }
        public abstract bool CaseSensitive { get; }
        public abstract NamingConvention FunctionConvention { get; }
        public abstract NamingConvention VariableConvention { get; }

        public abstract string VariableFormat(string original, Exp.BaseType type);
        public abstract string FunctionFormat(string original, Exp.BaseType type);
        public abstract string VariableConflictFormat(string original, Exp.BaseType type);
        public abstract string FunctionConflictFormat(string original, Exp.BaseType type);

        #endregion

        #region Statement and Expression Writers

        public abstract ColorCode CreateProgram(CodeFlags flags);
        public abstract ColorCode CreateMain(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function);
        public abstract ColorCode CreateFunction(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function);
        public abstract ColorCode CreateFunctionHeader(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function);

        public abstract ColorCode CreateAssign(NameMapList mapping, CodeFlags flags, int indent, Stm.Assign item);
        public abstract ColorCode CreateCall(NameMapList mapping, CodeFlags flags, int indent, Stm.Call item, NameMapList callMapping);
        public abstract ColorCode CreateComment(NameMapList mapping, CodeFlags flags, int indent, Stm.Comment item);
        public abstract ColorCode CreateDeclare(NameMapList mapping, CodeFlags flags, int indent, Stm.Declare item);
        public abstract ColorCode CreateDo(NameMapList mapping, CodeFlags flags, int indent, Stm.DoLoop item);
        public abstract ColorCode CreateFor(NameMapList mapping, CodeFlags flags, int indent, Stm.ForLoop item);
        public abstract ColorCode CreateIf(NameMapList mapping, CodeFlags flags, int indent, Stm.IfBranch item);
        public abstract ColorCode CreateInput(NameMapList mapping, CodeFlags flags, int indent, Stm.Input item);
        public abstract ColorCode CreateOutput(NameMapList mapping, CodeFlags flags, int indent, Stm.Output item);
        public abstract ColorCode CreateWhile(NameMapList mapping, CodeFlags flags, int indent, Stm.WhileLoop item);
        public abstract ColorCode CreateTurn(NameMapList mapping, CodeFlags flags, int indent, Stm.Turn item);
        public abstract ColorCode CreateForward(NameMapList mapping, CodeFlags flags, int indent, Stm.Forward item);
        public abstract ColorCode CreateHome(NameMapList mapping, CodeFlags flags, int indent, Stm.Home item);
        public abstract ColorCode CreateClear(NameMapList mapping, CodeFlags flags, int indent, Stm.Clear item);
        public abstract ColorCode CreatePen(NameMapList mapping, CodeFlags flags, int indent, Stm.Pen item);
        public abstract ColorCode CreateOpen(NameMapList mapping, CodeFlags flags, int indent, Stm.Open item);
        public abstract ColorCode CreateClose(NameMapList mapping, CodeFlags flags, int indent, Stm.Close item);
        public abstract ColorCode CreateRead(NameMapList mapping, CodeFlags flags, int indent, Stm.Read item);
        public abstract ColorCode CreateWrite(NameMapList mapping, CodeFlags flags, int indent, Stm.Write item);

        public abstract GenerateExp GetFunction(NameMapList mapping, Exp.Func func);
        public abstract GenerateExp GetCall(NameMapList mapping, Exp.Call call, NameMapList callMapping);
        public abstract GenerateExp GetBinary(NameMapList mapping, Exp.BinaryOperator binary, Exp.IExpression parent);
        public abstract GenerateExp GetUnary(NameMapList mapping, Exp.UnaryOperator op, Exp.IExpression parent);
        public abstract GenerateExp GetVariable(NameMapList mapping, string name, Exp.ExpressionList subscripts, Exp.IExpression parent);
        public abstract GenerateExp GetInstance(NameMapList mapping, Exp.Instance instance, Exp.IExpression parent);

        #endregion

        #region Generated Lines

        /// <summary>
        /// Writes the whole program. flags are comma-separated generation flags (such as
        /// "aligned"). padCode separates functions with a blank line and sets the flag "pad".
        /// Earlier lines are discarded.
        /// </summary>
        public void Generate(Stm.Program program, Translation translation, string flags, bool padCode)
        {
            this.Program = program;
            this.translation = translation;
            this.padCode = padCode;

            code = new ColorCode();
            generateFlags = new CodeFlags();
            generateFlags.Add(flags);
            generateFlags["pad"] = padCode;

            buildMappings();
            code.Add(CreateProgram(generateFlags));
        }

        public int Count
        {
            get { return code.Count; }
        }

        public ColorLine this[int index]
        {
            get { return code[index]; }
        }

        /// <summary>
        /// Appends a line with no source statement.
        /// </summary>
        public void Add(int indent, string text)
        {
            code.Add(indent, text);
        }

        #endregion

        #region Program Level

        /// <summary>
        /// The main function, with its mapping and flags.
        /// </summary>
        protected ColorCode CreateMain(int indent)
        {
            Stm.Function main = findMain();
            if (main == null)
                return new ColorCode();
            return CreateMain(getMapping(main.Name), getFunctionFlags(main), indent, main);
        }

        /// <summary>
        /// The header (declaration) of every function other than main, in program order.
        /// </summary>
        protected ColorCode CreateFunctionHeaders(int indent)
        {
            ColorCode result = new ColorCode();
            foreach (Stm.Function function in otherFunctions())
                result.Add(CreateFunctionHeader(getMapping(function.Name), getFunctionFlags(function), indent, function));
            return result;
        }

        /// <summary>
        /// Every function other than main, in program order; with padding, each one is preceded
        /// by a blank line (at indent 0, so saved code has no trailing spaces).
        /// </summary>
        protected ColorCode CreateFunctions(int indent)
        {
            ColorCode result = new ColorCode();
            foreach (Stm.Function function in otherFunctions())
            {
                if (padCode)
                    result.Add(0, "");
                result.Add(CreateFunction(getMapping(function.Name), getFunctionFlags(function), indent, function));
            }
            return result;
        }

        /// <summary>
        /// A function body: the block indented by the language's extra block indent.
        /// </summary>
        protected ColorCode CreateBlock(NameMapList mapping, CodeFlags flags, int indent, Stm.Block block, int blockIndent)
        {
            return CreateBlock(mapping, flags, indent + blockIndent, block);
        }

        /// <summary>
        /// Every statement of the block at the given indent. A null block gives no lines.
        /// Breakpoints produce no code.
        /// </summary>
        protected ColorCode CreateBlock(NameMapList mapping, CodeFlags flags, int indent, Stm.Block block)
        {
            ColorCode result = new ColorCode();
            if (block == null)
                return result;

            for (int i = 0; i < block.Count; i++)
            {
                ColorCode lines = createStatement(mapping, flags, indent, block[i]);
                if (lines != null)
                    result.Add(lines);
            }
            return result;
        }

        private ColorCode createStatement(NameMapList mapping, CodeFlags flags, int indent, Stm.Statement item)
        {
            if (item is Stm.Assign)
                return CreateAssign(mapping, flags, indent, item as Stm.Assign);
            if (item is Stm.Call)
                return CreateCall(mapping, flags, indent, item as Stm.Call, getMapping((item as Stm.Call).CallName));
            if (item is Stm.Comment)
                return CreateComment(mapping, flags, indent, item as Stm.Comment);
            if (item is Stm.Declare)
                return CreateDeclare(mapping, flags, indent, item as Stm.Declare);
            if (item is Stm.DoLoop)
                return CreateDo(mapping, flags, indent, item as Stm.DoLoop);
            if (item is Stm.ForLoop)
                return CreateFor(mapping, flags, indent, item as Stm.ForLoop);
            if (item is Stm.IfBranch)
                return CreateIf(mapping, flags, indent, item as Stm.IfBranch);
            if (item is Stm.Input)
                return CreateInput(mapping, flags, indent, item as Stm.Input);
            if (item is Stm.Output)
                return CreateOutput(mapping, flags, indent, item as Stm.Output);
            if (item is Stm.WhileLoop)
                return CreateWhile(mapping, flags, indent, item as Stm.WhileLoop);
            if (item is Stm.Turn)
                return CreateTurn(mapping, flags, indent, item as Stm.Turn);
            if (item is Stm.Forward)
                return CreateForward(mapping, flags, indent, item as Stm.Forward);
            if (item is Stm.Home)
                return CreateHome(mapping, flags, indent, item as Stm.Home);
            if (item is Stm.Clear)
                return CreateClear(mapping, flags, indent, item as Stm.Clear);
            if (item is Stm.Pen)
                return CreatePen(mapping, flags, indent, item as Stm.Pen);
            if (item is Stm.Open)
                return CreateOpen(mapping, flags, indent, item as Stm.Open);
            if (item is Stm.Close)
                return CreateClose(mapping, flags, indent, item as Stm.Close);
            if (item is Stm.Read)
                return CreateRead(mapping, flags, indent, item as Stm.Read);
            if (item is Stm.Write)
                return CreateWrite(mapping, flags, indent, item as Stm.Write);
            return null;
        }

        private Stm.Function findMain()
        {
            for (int i = 0; i < Program.FunctionCount; i++)
            {
                if (Program.Function(i).IsMain)
                    return Program.Function(i);
            }
            return (Program.HasFunction("Main") ? Program.Function("Main") : null);
        }

        private ArrayList otherFunctions()
        {
            ArrayList list = new ArrayList();
            Stm.Function main = findMain();
            for (int i = 0; i < Program.FunctionCount; i++)
            {
                if (Program.Function(i) != main)
                    list.Add(Program.Function(i));
            }
            return list;
        }

        /// <summary>
        /// A function's flags, under the generation flags: "main", "return" (it returns a value),
        /// "parameters" (it has any), "body" (its body has statements); Declares holds every
        /// Declare in the function, nested blocks included, in chart order.
        /// </summary>
        private CodeFlags getFunctionFlags(Stm.Function function)
        {
            CodeFlags flags = new CodeFlags(generateFlags);
            flags["main"] = function.IsMain;
            flags["return"] = (function.ReturnType != Exp.BaseType.None);
            flags["parameters"] = (function.Parameters.Count >= 1);
            flags["body"] = (function.Body.Count >= 1);
            Stm.StatementList list = declares[nameKey(function.Name)] as Stm.StatementList;
            if (list != null)
                flags.Declares = list;
            return flags;
        }

        #endregion

        #region Name Mapping

        /// <summary>
        /// The mapping of a function: its parameters and declared variables, over the function
        /// names. A name that is not a function gets the function-name list, where unknown names
        /// are added unchanged.
        /// </summary>
        private NameMapList getMapping(string functionName)
        {
            NameMapList mapping = mappings[nameKey(functionName)] as NameMapList;
            return (mapping == null ? functionMapping : mapping);
        }

        private string nameKey(string name)
        {
            return (name == null ? "" : name.Trim().ToLowerInvariant());
        }

        /// <summary>
        /// Function names are mapped first, so that a variable which would clash with a function
        /// is the one renamed. Within a function, parameters come before declared variables.
        /// </summary>
        private void buildMappings()
        {
            int i, j, k;

            functionMapping = new NameMapList();
            mappings = new Hashtable();
            declares = new Hashtable();

            for (i = 0; i < Program.FunctionCount; i++)
            {
                Stm.Function function = Program.Function(i);
                if (!functionMapping.Contains(function.Name))
                    functionMapping.Add(function.Name, new NameMap(function.ReturnType, false,
                        makeName(function.Name, function.ReturnType, true, functionMapping), NameSource.Function));
            }

            for (i = 0; i < Program.FunctionCount; i++)
            {
                Stm.Function function = Program.Function(i);
                NameMapList mapping = new NameMapList(functionMapping);
                Stm.StatementList list = new Stm.StatementList();

                for (j = 0; j < function.Parameters.Count; j++)
                {
                    Exp.Parameter parameter = function.Parameters[j];
                    if (!mapping.Contains(parameter.Name))
                        mapping.Add(parameter.Name, new NameMap(parameter.Type, parameter.IsArray,
                            makeName(parameter.Name, parameter.Type, false, mapping), NameSource.Parameter,
                            j.ToString(), (j + 1).ToString()));
                }

                collectDeclares(function.Body, list);
                for (j = 0; j < list.Count; j++)
                {
                    Stm.Declare declare = list[j] as Stm.Declare;
                    for (k = 0; k < declare.Names.Count; k++)
                    {
                        string name = declare.Names[k].Trim();
                        if (name != "" && !mapping.Contains(name))
                            mapping.Add(name, new NameMap(declare.Type, declare.IsArray,
                                makeName(name, declare.Type, false, mapping), NameSource.Declare));
                    }
                }

                mappings[nameKey(function.Name)] = mapping;
                declares[nameKey(function.Name)] = list;
            }
        }

        private void collectDeclares(Stm.Block block, Stm.StatementList list)
        {
            if (block == null)
                return;
            for (int i = 0; i < block.Count; i++)
            {
                Stm.Statement item = block[i];
                if (item is Stm.Declare)
                    list.Add(item);
                else if (item is Stm.IfBranch)
                {
                    collectDeclares((item as Stm.IfBranch).TrueBlock, list);
                    collectDeclares((item as Stm.IfBranch).FalseBlock, list);
                }
                else if (item is Stm.WhileLoop)
                    collectDeclares((item as Stm.WhileLoop).Body, list);
                else if (item is Stm.DoLoop)
                    collectDeclares((item as Stm.DoLoop).Body, list);
                else if (item is Stm.ForLoop)
                    collectDeclares((item as Stm.ForLoop).Body, list);
            }
        }

        /// <summary>
        /// The target name of a chart name: converted by the naming convention, then placed in
        /// the Normal format. If that is a keyword or a name already taken in scope, the Conflict
        /// format is used instead, and a number is added while it still clashes.
        /// </summary>
        private string makeName(string original, Exp.BaseType type, bool isFunction, NameMapList scope)
        {
            string converted = convertName(original.Trim(), isFunction ? FunctionConvention : VariableConvention);
            string name = (isFunction ? FunctionFormat(converted, type) : VariableFormat(converted, type));
            if (name == "")
                name = converted;

            if (isTaken(name, scope))
            {
                string conflict = (isFunction ? FunctionConflictFormat(converted, type) : VariableConflictFormat(converted, type));
                if (conflict == "")
                    conflict = name;
                string candidate = conflict;
                for (int n = 2; isTaken(candidate, scope); n++)
                    candidate = conflict + n;
                name = candidate;
            }
            return name;
        }

        private bool isTaken(string name, NameMapList scope)
        {
            StringComparison comparison = (CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            foreach (string keyword in Keywords)
            {
                if (string.Equals(keyword, name, comparison))
                    return true;
            }
            for (NameMapList list = scope; list != null; list = list.Parent)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (string.Equals(list[i].NewName, name, comparison))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Words are the parts between underscores: Camel gives "total_sum" as "totalSum" and
        /// "Total" as "total"; Proper gives "TotalSum". A name that would become empty is kept.
        /// </summary>
        private string convertName(string name, NamingConvention convention)
        {
            string result;
            switch (convention)
            {
                case NamingConvention.Camel:
                case NamingConvention.Proper:
                    result = "";
                    foreach (string word in name.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (result == "" && convention == NamingConvention.Camel)
                            result += char.ToLowerInvariant(word[0]) + word.Substring(1);
                        else
                            result += char.ToUpperInvariant(word[0]) + word.Substring(1);
                    }
                    break;
                case NamingConvention.Lower:
                    result = name.ToLowerInvariant();
                    break;
                case NamingConvention.Upper:
                    result = name.ToUpperInvariant();
                    break;
                default:
                    result = name;
                    break;
            }
            return (result == "" ? name : result);
        }

        #endregion

        #region Expressions

        /// <summary>
        /// Writes an expression through the subclass's writer for its kind. A literal is marked
        /// as such; a list (an array size) gives its one item, or its items joined with ", "; no
        /// expression gives an empty one.
        /// </summary>
        protected GenerateExp GetExp(NameMapList mapping, Exp.IExpression expr, Exp.IExpression parent)
        {
            GenerateExp result;

            if (expr == null)
                result = new GenerateExp();
            else if (expr is Exp.Instance)
            {
                result = GetInstance(mapping, expr as Exp.Instance, parent);
                result.Source = GenerateExpSource.Literal;
            }
            else if (expr is Exp.Get)
                result = GetVariable(mapping, (expr as Exp.Get).Name, (expr as Exp.Get).Subscript, parent);
            else if (expr is Exp.Call)
                result = GetCall(mapping, expr as Exp.Call, getMapping((expr as Exp.Call).Name));
            else if (expr is Exp.Func)
                result = GetFunction(mapping, expr as Exp.Func);
            else if (expr is Exp.BinaryOperator)
                result = GetBinary(mapping, expr as Exp.BinaryOperator, parent);
            else if (expr is Exp.UnaryOperator)
                result = GetUnary(mapping, expr as Exp.UnaryOperator, parent);
            else if (expr is Exp.ExpressionList)
            {
                Exp.ExpressionList list = expr as Exp.ExpressionList;
                if (list.Count == 1)
                    result = GetExp(mapping, list[0], parent);
                else
                {
                    result = new GenerateExp();
                    for (int i = 0; i < list.Count; i++)
                        result.Text += (i == 0 ? "" : ", ") + GetExp(mapping, list[i], parent).Text;
                }
            }
            else
                result = new GenerateExp();

            return result;
        }

        /// <summary>
        /// The negation of a condition, pushed inwards: not a gives a, a and b gives (not a) or
        /// (not b), a &lt; b gives a &gt;= b, true gives false; anything else is wrapped in Not.
        /// </summary>
        protected Exp.IExpression DeMorgan(NameMapList mapping, Exp.IExpression expr)
        {
            if (expr == null)
                return null;

            if (expr is Exp.UnaryOperator && (expr as Exp.UnaryOperator).ID == Exp.OperID.Not)
                return (expr as Exp.UnaryOperator).Operand;

            if (expr is Exp.Instance && (expr as Exp.Instance).Type == Exp.BaseType.Boolean)
                return new Exp.Instance(!(expr as Exp.Instance).ToBoolean());

            if (expr is Exp.BinaryOperator)
            {
                Exp.BinaryOperator binary = expr as Exp.BinaryOperator;
                switch (binary.ID)
                {
                    case Exp.OperID.And:
                        return new Exp.Or(DeMorgan(mapping, binary.Left), DeMorgan(mapping, binary.Right));
                    case Exp.OperID.Or:
                        return new Exp.And(DeMorgan(mapping, binary.Left), DeMorgan(mapping, binary.Right));
                    case Exp.OperID.Equal:
                        return new Exp.NotEqual(binary.Left, binary.Right);
                    case Exp.OperID.NotEqual:
                        return new Exp.Equal(binary.Left, binary.Right);
                    case Exp.OperID.LessThan:
                        return new Exp.GreaterEqualThan(binary.Left, binary.Right);
                    case Exp.OperID.LessEqualThan:
                        return new Exp.GreaterThan(binary.Left, binary.Right);
                    case Exp.OperID.GreaterThan:
                        return new Exp.LessEqualThan(binary.Left, binary.Right);
                    case Exp.OperID.GreaterEqualThan:
                        return new Exp.LessThan(binary.Left, binary.Right);
                }
            }
            return new Exp.Not(expr);
        }

        /// <summary>
        /// Text from the chart made fit for one line: line breaks and tabs become spaces, and the
        /// ends are trimmed.
        /// </summary>
        protected string clean(string text)
        {
            if (text == null)
                return "";
            return text.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ').Trim();
        }

        /// <summary>
        /// Replaces characters in one pass, so a replacement is never replaced again: with \ to \\
        /// and " to \", the text a"b\ gives a\"b\\.
        /// </summary>
        protected string cleanString(string text, params Replace[] replacements)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (char ch in text)
            {
                string by = null;
                foreach (Replace replace in replacements)
                {
                    if (replace.C != (char)0 && replace.C == ch)
                    {
                        by = replace.By;
                        break;
                    }
                }
                if (by == null)
                    result.Append(ch);
                else
                    result.Append(by);
            }
            return result.ToString();
        }

        #endregion
    }
}
