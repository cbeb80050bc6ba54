/*
 * Turns Flowgorithm program, statement and expression objects into target-language text by reading
 * every piece of syntax from a ProgramTemplate, looked up by section and key and, for most
 * entries, with a set of CodeFlags describing the case at hand. Statement builders compute flags
 * and field values, fetch a group of template lines, and pass them to makeTemplate, or to
 * makeIncomplete for unfinished items; both expand block markers by recursing through CreateBlock.
 * Expression builders return GenerateExp values carrying text, precedence, type and tag.
 * templatePreparePrecNew and templateIncToPrec wrap a child expression in a cast, prepare or
 * parenthesis template when the parent needs it. The template field is the only state, and nearly
 * every member reads it on each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Flowgorithm
{
    /// <summary>
    /// Handles all of the translation between Flowgorithm and the target language and on the target language side.
    /// Is created with a template that holds all of the data.
    /// </summary>
    class GeneratorTemplate : CodeGenerator
    {
        /// <summary>
        /// The template every override reads from. It is set by the constructor through Template.
        /// Nearly every member dereferences it directly, so it must hold a template before any of
        /// them is called.
        /// </summary>
        private ProgramTemplate template;

        /// <summary>
        /// Nothing read from the template is cached. Assigning a new template changes the output of
        /// every later call, including the pass-through properties below.
        /// </summary>
        public ProgramTemplate Template
        {
            get { return template; }
            set { template = value; }
        }

        //override all of the members by basic passing data from the template.

        public override string Key { get { return template.Key; } }

        /// <summary>
        /// Name, Extension, IsTextRightToLeft and Keywords all forward straight to the matching
        /// ProgramTemplate members with no flags or conversion.
        /// </summary>
        public override string Name { get { return template.Name; } }

        public override string Extension { get { return template.Extension; } }

        public override bool IsTextRightToLeft
        {
            get { return template.IsTextRightToLeft; }
        }

        public override string[] Keywords 
        { 
            get { return template.Keywords; } 
        }

        /// <summary>
        /// Options is the raw text of the "Options" key in the "Language" section, read without
        /// flags, so it cannot vary by case.
        /// </summary>
        public override string Options
        {
            get { return template.Get("Language","Options").Text; }
        }

        /// <summary>
        /// Assigning through the property is the whole setup; once the template is set the
        /// generator can be used.
        /// </summary>
        public GeneratorTemplate(ProgramTemplate template)
        {
            Template = template;
        }

        /// <summary>
        /// The convention word comes from the "Function ID" section and is mapped by getConvention.
        /// Because that mapping lowercases first, "Camel" and "camel" give the same result.
        /// </summary>
        public override NamingConvention FunctionConvention
        {
            get
            {
                string temp = template.Get("Function ID","Convention").Text;
                return getConvention(temp);
            }
        }

        /// <summary>
        /// Same lookup as FunctionConvention, but from the "Variable ID" section, so variables and
        /// functions can follow different conventions.
        /// </summary>
        public override NamingConvention VariableConvention
        {
            get
            {
                string temp = template.Get("Variable ID","Convention").Text;
                return getConvention(temp);
            }
        }

        /// <summary>
        /// Matching is case-insensitive through ASCII.LCase. "none", an empty string and any word
        /// not listed all end in NoChange, so only the four listed words change the case of names.
        /// </summary>
        private NamingConvention getConvention(string name)
        {
            NamingConvention convention;
            switch (ASCII.LCase(name))
            {
                case "camel":
                    convention = NamingConvention.Camel;
                    break;
                case "proper":
                    convention = NamingConvention.Proper;
                    break;
                case "lower":
                    convention = NamingConvention.Lower;
                    break;
                case "upper":
                    convention = NamingConvention.Upper;
                    break;
                case "none":
                    convention = NamingConvention.NoChange;
                    break;
                default:
                    convention = NamingConvention.NoChange;
                    break;
            }
            return convention;
        }

        /// <summary>
        /// Builds a variable identifier in four steps: set type flags from the variable's type, set
        /// the name field, set the text from the "Normal" entry of "Variable ID", then render.
        /// FunctionFormat and the two Conflict methods repeat this shape and differ only in section
        /// and key.
        /// </summary>
        public override string VariableFormat(string original, Exp.BaseType type)
        {
            FieldString s = new FieldString();
            CodeFlags f = new CodeFlags();
            // Type flags let the template choose a different naming pattern per data type, for
            // example a prefix used only for String variables.
            f.SetTypeFlags(type);
            s["name"] = original;
            s.Text = template.Get("Variable ID", "Normal", f).Text;
            return s.ToString();
        }

        public override string FunctionFormat(string original, Exp.BaseType type)
        {
            FieldString s = new FieldString();
            CodeFlags f = new CodeFlags();
            f.SetTypeFlags(type);
            s["name"] = original;
            s.Text = template.Get("Function ID", "Normal", f).Text;
            return s.ToString();
        }

        /// <summary>
        /// Identical to VariableFormat except that it reads the "Conflict" key. The template can
        /// therefore hold a second pattern that is used in place of "Normal" when this method is
        /// called.
        /// </summary>
        public override string VariableConflictFormat(string original, Exp.BaseType type)
        {
            FieldString s = new FieldString();
            CodeFlags f = new CodeFlags();
            f.SetTypeFlags(type);
            s["name"] = original;
            s.Text = template.Get("Variable ID", "Conflict", f).Text;
            return s.ToString();
        }

        /// <summary>
        /// Function counterpart of VariableConflictFormat, reading the "Conflict" key of the
        /// "Function ID" section.
        /// </summary>
        public override string FunctionConflictFormat(string original, Exp.BaseType type)
        {
            FieldString s = new FieldString();
            CodeFlags f = new CodeFlags();
            f.SetTypeFlags(type);
            s["name"] = original;
            s.Text = template.Get("Function ID", "Conflict", f).Text;
            return s.ToString();
        }
        
        /// <summary>
        /// Walks the "Program" Text group line by line and emits each line at its own indent. Three
        /// marker lines are replaced by generated code: the main body, the function headers and the
        /// function bodies. Any other line goes through a FieldString, so the built-in pipe and
        /// space fields are filled. The order of markers in the template fixes the order of
        /// sections in the output, and a marker the template leaves out means that section is not
        /// produced.
        /// </summary>
        public override ColorCode CreateProgram(CodeFlags flags)
        {

            FieldString FS = new FieldString();
            ColorCode code = new ColorCode();
            ProgramTemplate.Group g = template.Get("Program", "Text", flags);
            foreach (ProgramTemplate.Line line in g)
            {
                // Markers are matched against the entire line text with an exact string switch. A
                // line that only contains a marker among other text is treated as ordinary text.
                switch (line.Text)
                {
                    case "-->MAIN":
                        // The indent of the marker line becomes the base indent of everything the
                        // marker produces.
                        code.Add(CreateMain(line.Indent));
                        break;
                    case "-->HEADERS":
                        code.Add(CreateFunctionHeaders(line.Indent));
                        break;
                    case "-->FUNCTIONS":
                        code.Add(CreateFunctions(line.Indent));
                        break;
                    default:
                        FS.Text = line.Text;
                        code.Add(line.Indent, FS.ToString());
                        break;
                }
            }
            return code;
        }

        /// <summary>
        /// Builds the main function from the lowercase "main" section. It handles the BLOCK and
        /// VARIABLES markers as makeFunction does, plus FUNCTIONS, but has no PARAMETERS marker and
        /// fills no name, type or return fields. Variable headers come from flags.Declares rather
        /// than from the function object. Ordinary lines are linked to the function in the
        /// ColorCode.
        /// </summary>
        public override ColorCode CreateMain(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            FieldString FS = new FieldString();

            int blockIndent;
            ProgramTemplate.Group g;
            ProgramTemplate.Line line;
            ColorCode code = new ColorCode();

            string section = "main";
            // The extra block indent is read from the "Function" section even here, so main and
            // the other functions share a single body indent setting. It is passed to CreateBlock
            // as its extra indent argument.
            blockIndent = template.Get("Function", "Block Extra", flags).TextToInt;
            g = template.Get(section, "Text", flags);
            foreach (ProgramTemplate.Line t in g)
            {
                line = t;
                switch (line.Text)
                {
                    case "-->BLOCK":
                        // The body is placed at the caller's indent plus the marker line's own
                        // indent. For example, indent 0 with a marker indented 1 starts the block
                        // at 1 before CreateBlock adds its extra.
                        code.Add(CreateBlock(mapping, flags, indent + line.Indent, function.Body, blockIndent));
                        break;
                    case "-->VARIABLES":
                        code.Add(createVariableHeaders(mapping, flags, indent + line.Indent, flags.Declares, function));
                        break;
                    case "-->FUNCTIONS":    // normally header-only in other case, but in Flowchart order, it can get here.
                        code.Add(CreateFunctions(indent + line.Indent));
                        break;
                    default:
                        FS.Text = line.Text;
                        code.Add(function, indent + line.Indent, FS.ToString());
                        break;
                }
            }
            return code;
        }



        /// <summary>
        /// The full function and the header-only form share makeFunction. Only the section name and
        /// whether emitted lines link back to the function differ.
        /// </summary>
        public override ColorCode CreateFunction(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            return makeFunction(mapping, flags, indent, function, "function", true);
        }

        public override ColorCode CreateFunctionHeader(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            return makeFunction(mapping, flags, indent, function, "function header", false);
        }

        /// <summary>
        /// Fills the parameters, type, name and return fields once before the loop, so every line
        /// of the section can use them. It then expands three markers: BLOCK for the body,
        /// VARIABLES for declarations and PARAMETERS for per-parameter header lines. The mapping
        /// must hold entries for the function's name and its return variable, because both are
        /// looked up every time.
        /// </summary>
        private ColorCode makeFunction(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function, string section, bool linkFunction)
        {
            FieldString formatter = new FieldString();
            ProgramTemplate.Group group;
            ProgramTemplate.Line line;
            int i, blockIndent;
            ColorCode code = new ColorCode();

            blockIndent = template.Get("Function", "Block Extra", flags).TextToInt;
            // The inline parameter list is rendered in full here, separate from the per-line
            // parameter headers that the PARAMETERS marker produces.
            formatter["parameters"] = getParameters(mapping, function.Parameters);
            // A return type outside the four base types gives an empty type field, through
            // getTypeName.
            formatter["type"] = getTypeName(function.ReturnType);
            formatter["name"] = mapping[function.Name].NewName;
            formatter["return"] = mapping[function.ReturnVariable].NewName;
            group = template.Get(section, "Text", flags);
            
            for (i = 0; i < group.Count; ++i)
            {
                line = group[i];
                switch (line.Text)
                {
                    case "-->BLOCK":
                        code.Add(CreateBlock(mapping, flags, indent + line.Indent, function.Body, blockIndent));
                        break;
                    case "-->VARIABLES":
                        code.Add(createVariableHeaders(mapping, flags, indent + line.Indent, flags.Declares, function));
                        break;
                    case "-->PARAMETERS":
                        code.Add(makeParameterHeaders(mapping, flags, indent + line.Indent, function));
                        break;
                    default:
                        formatter.Text = line.Text;
                        // Header lines pass null as the source, so only the full function body
                        // ties its text lines back to the function object.
                        if (linkFunction)
                            code.Add(function, indent + line.Indent, formatter.ToString());
                        else
                            code.Add(null, indent + line.Indent, formatter.ToString());
                        break;
                }
            }
            return code;
        }

        /// <summary>
        /// Maps the four base types to the text of the matching key in the "Types" section. Any
        /// other type, such as None, yields an empty string, so a "type" field filled from it
        /// renders as nothing.
        /// </summary>
        private string getTypeName(Exp.BaseType type)
        {
            string temp;
            switch (type)
            {
                case Exp.BaseType.Boolean:
                    temp = template.Get("Types", "Boolean").Text;
                    break;
                case Exp.BaseType.Integer:
                    temp = template.Get("Types", "Integer").Text;
                    break;
                case Exp.BaseType.Real:
                    temp = template.Get("Types", "Real").Text;
                    break;
                case Exp.BaseType.String:
                    temp = template.Get("Types", "String").Text;
                    break;
                default:
                    temp = "";
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Builds one inline parameter string. The separator is rendered once before the loop and
        /// inserted before every parameter except the first. For parameters a and b with separator
        /// ", " the result is text(a) + ", " + text(b). With no parameters the result is an empty
        /// string.
        /// </summary>
        private string getParameters(NameMapList mapping, Exp.ParameterList parameters)
        {
            FieldString localF = new FieldString();
            FieldString parmF = new FieldString();
            int i;
            string line = "";
            localF.Text = template.Get("Parameter", "Separator").Text;
            string s = localF.ToString();

            for (i = 0; i < parameters.Count; ++i)
            {
                // Each parameter gets fresh flags rather than a copy of the caller's, so
                // statement-level flags never influence parameter text. A single parameter gets
                // both first and last set to true.
                CodeFlags f = new CodeFlags();
                f["first"] = (i == 0);
                f["last"] = (i == parameters.Count-1);
                f["array"] = parameters[i].IsArray;
                // Text is set before the name and type fields; rendering happens at ToString, so
                // the fields are still applied.
                parmF.Text = template.Get("Parameter", "Text", f).Text;
                parmF["name"] = mapping[parameters[i].Name].NewName;
                parmF["type"] = getTypeName(parameters[i].Type);
                if (i != 0)
                    line += s;
                line += parmF.ToString();
            }
            return line;
        }

        /// <summary>
        /// Generates an assignment. The flags describe incompleteness, whether a subscript is
        /// present, whether the expression is a literal, the expression itself, and both the
        /// variable type and the expression type. They select the Needed precedence, the Prepare
        /// section and the Text group. The subscript and the expression are then prepared
        /// separately before the group is expanded.
        /// </summary>
        public override ColorCode CreateAssign(NameMapList mapping, CodeFlags flags, int indent, Stm.Assign item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            // A subscript counts only when the list exists and holds at least one entry. Only the
            // first subscript is used below.
            bool array = !((item.VariableSubscript == null) || (item.VariableSubscript.Count < 1));

            NameMap var;
            GenerateExp eb, ebs;
            ProgramTemplate.Group g;
            int needed;

            var = mapping[item.VariableName];
            eb = GetExp(mapping, item.Expression, item);
            // Without a subscript, a blank GenerateExp is used so the subscript preparation below
            // still has an expression to work on.
            ebs = (array ? GetExp(mapping, item.VariableSubscript[0], item) : new GenerateExp());

            f["incomplete"] = item.IsIncomplete;
            f["array"] = array;
            f["literal-expression"] = eb.IsLiteral;
            f["literal"] = eb.IsLiteral;
            f.SetExprFlags(eb);
            // Sets flags from both types with the suffixes given, so the template can choose
            // different text when, for example, an Integer expression is assigned to a Real
            // variable.
            f.SetTypeFlags(var.Type, "-variable", eb.Type, "-expression", "=");
            needed = template.Get("Assign", "Needed", f).TextToInt;
            template.Get("Assign", "Cast", f).TextToType();
            g = template.Get("Assign", "Text", f);
            ColorCode code;
            // An incomplete assignment fills no real fields. makeIncomplete supplies translated
            // placeholder words and emits the lines as comments.
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                #region Normal Assignment
                // The same Prepare section is applied to both the subscript and the right-hand
                // expression.
                string prepare = template.Get("Assign", "Prepare", f).Text;

                fs["name"] = var.NewName;
                // The subscript is prepared against precedence 0 with Integer as the needed type.
                // With no Prepare section, a subscript whose type is not Integer goes through the
                // "Cast" section. Otherwise it is wrapped only if its precedence is below 0.
                fs["subscript"] = templatePreparePrecNew(ebs, 0, Exp.BaseType.Integer, prepare, item).Text;
                fs["variable"] = GetVariable(mapping, item.VariableName, item.VariableSubscript, item).Text;
                // Example: with Needed 5, no prepare and no cast, an expression "a + b" of
                // precedence 3 is wrapped by the Subexpression template, because 3 < 5.
                fs["expression"] = templatePreparePrecNew(eb, needed, prepare, item).Text;
 
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
                #endregion
            }
            return code;
        }

        /// <summary>
        /// The callee's name is taken from callMapping, while the arguments are generated against
        /// the caller's mapping. The "arguments" flag is true for one or more arguments, so the
        /// template can use different text for a call with none.
        /// </summary>
        public override ColorCode CreateCall(NameMapList mapping, CodeFlags flags, int indent, Stm.Call item, NameMapList callMapping)
        {
            
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            f["incomplete"] = item.IsIncomplete;
            f["arguments"] = (item.Arguments.Count >= 1);
            ProgramTemplate.Group g = template.Get("Call", "Text", f);
            ColorCode code;
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["name"] = callMapping[item.CallName].NewName;
                fs["arguments"] = getArgumentList(mapping, item.CallName, item.Arguments, callMapping, item);
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
         }

        public override ColorCode CreateComment(NameMapList mapping, CodeFlags flags, int indent, Stm.Comment item)
        {
            return makeComment(item, indent, item.Text);
        }

        /// <summary>
        /// Trims the whole text and splits it on '\n'. Each part is trimmed again, which also drops
        /// a trailing '\r', and one configured character is replaced through cleanString. Every
        /// line of the "Comment" Text group is then emitted for each part at the same indent. A
        /// three-line comment with a one-line group therefore gives three output lines.
        /// </summary>
        private ColorCode makeComment(Stm.Statement source, int indent, string text)
        {
            //split into lines
            string[] parts;
            parts = text.Trim().Split('\n');

            ColorCode code = new ColorCode();
            FieldString formatter = new FieldString();
            int i, j;
            string replaceBy;
            char c;

            // An empty "Replace Char 1" gives char 0 through getFirstChar. Only the first
            // character of the entry is ever used.
            c = getFirstChar(template.Get("Comment", "Replace Char 1").Text);
            replaceBy = template.Get("Comment", "Replace By 1").Text;
            ProgramTemplate.Group g = template.Get("Comment", "Text");
            for (i = 0; i < parts.Length; ++i)
            {
                // The text field is set before the group loop, so every line of the group sees the
                // same comment line.
                formatter["text"] = cleanString(parts[i].Trim(), new Replace(c, replaceBy));
                for (j = 0; j < g.Count; ++j)
                {
                    formatter.Text = g[j].Text;
                    code.Add(source, indent, formatter.ToString());
                }
            }
            return code;
        }

        /// <summary>
        /// Declarations in statement bodies and variable headers share makeDeclare. Only the
        /// section and list-section names differ.
        /// </summary>
        public override ColorCode CreateDeclare(NameMapList mapping, CodeFlags flags, int indent, Stm.Declare item)
        {
            return makeDeclare(mapping, flags, indent, item, "Declare", "Declare Name");
        }

        private ColorCode createVariableHeader(NameMapList mapping, CodeFlags flags, int indent, Stm.Declare item)
        {
            return makeDeclare(mapping, flags, indent, item, "Variable Header", "Variable Header Name");
        }

        /// <summary>
        /// Emits variable declarations in one of two modes. In "merged" mode, compared
        /// case-insensitively, the names of every declare are pooled, formatted through "Variable
        /// Header Name", and emitted once through the "Variable Header" Text group. In any other
        /// mode each declare is emitted on its own with first and last flags. Each entry is cast
        /// with 'as' and then dereferenced, so the list must contain only Declare statements.
        /// </summary>
        private ColorCode createVariableHeaders(NameMapList mapping, CodeFlags flags, int indent, Stm.StatementList declares,
            Stm.Function function)
        {
            int i, j;
            CodeFlags f = new CodeFlags(flags);
            Stm.StringList names = new Stm.StringList();
            Stm.Declare declare;
            FieldString formatter = new FieldString();
            ColorCode code = new ColorCode();

            // With no declares, merged mode still emits the header text once with an empty
            // variables field, while the other mode emits nothing.
            if (ASCII.LCase(template.Get("Variable Header", "Name Mode").Text) == "merged")
            {
                //Merge all of the variable names into one list
                for (i = 0; i < declares.Count; ++i)
                {
                    declare = declares[i] as Stm.Declare;
                    for (j = 0; j < declare.Names.Count; ++j)
                        names.Add(declare.Names[j]);
                }
                // Merged mode sets no type flags, so the pooled header cannot vary by declared
                // type.
                formatter["variables"] = getNameList(mapping, flags, "Variable Header Name", names, formatter);
                code.Add(makeTemplate(function, mapping, flags, indent, template.Get("Variable Header", "Text", f), 
                    formatter, null, null));
            }
            else
            {
                for (i = 0; i < declares.Count; ++i)
                {
                    f["first"] = (i == 0);
                    f["last"] = (i == declares.Count - 1);
                    // The same flags object is reused and updated each pass; makeDeclare copies it
                    // before adding its own flags.
                    code.Add(createVariableHeader(mapping, f, indent, (declares[i] as Stm.Declare)));
                }
            }
            return code;
        }

        /// <summary>
        /// Emits the "Parameter Header" group once per parameter. Flags carry first, last, array
        /// and type, and the fields carry the name, type and both index forms. For the third
        /// parameter, 0-index is "2" and 1-index is "3". Each line keeps its own group indent added
        /// to the caller's.
        /// </summary>
        private ColorCode makeParameterHeaders(NameMapList mapping, CodeFlags flags, int indent, Stm.Function function)
        {
            int i, j;
            CodeFlags f = new CodeFlags(flags);
            FieldString formatter = new FieldString();
            ProgramTemplate.Group g;
            Exp.ParameterList parms;
            ColorCode code = new ColorCode();

            parms = function.Parameters;

            for (i = 0; i < parms.Count; ++i)
            {
                f["first"] = (i == 0);
                f["last"] = (i == parms.Count - 1);
                f["array"] = parms[i].IsArray;
                f.SetTypeFlags(parms[i].Type);
                g = template.Get("Parameter Header", "Text", f);

                formatter["name"] = mapping[parms[i].Name].NewName;
                formatter["type"] = getTypeName(parms[i].Type);
                // Both index bases are offered so the template can count from whichever the target
                // language uses.
                formatter["0-index"] = i.ToString();
                formatter["1-index"] = (i + 1).ToString();

                for (j = 0; j < g.Count; ++j)
                {
                    formatter.Text = g[j].Text;
                    code.Add(function, indent + g[j].Indent, formatter.ToString());
                }
            }
            return code;
        }

        /// <summary>
        /// Returns true if the text is just an integer
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool isInteger(string text)
        {
            int n;
            // int.TryParse with the default integer style accepts surrounding whitespace and a
            // leading sign, so " -5 " counts as an integer. "5.0", "n" and values beyond Int32 do
            // not.
            return int.TryParse(text, out n);
        }

        /// <summary>
        /// Shared by statement declarations and variable headers. The size expression is generated
        /// even for non-arrays. Flags add incomplete, array, constant-size and type, and they
        /// select the group. "Name Mode" then decides between one expansion per name and one
        /// expansion with all names joined.
        /// </summary>
        private ColorCode makeDeclare(NameMapList mapping, CodeFlags flags, int indent, Stm.Declare item, string section, string listSection)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();
            ColorCode code = new ColorCode();
            int i;
            ProgramTemplate.Group g;
            GenerateExp eb = GetExp(mapping, item.ArraySize, item);

            f["incomplete"] = item.IsIncomplete;
            f["array"] = item.IsArray;
            // constant-size is true only when the generated size text parses as an integer: "10"
            // yes, "n" or "10 + 1" no.
            f["constant-size"] = isInteger(eb.Text);
            f.SetTypeFlags(item.Type);
            g = template.Get(section, "Text", f);

            if (item.IsIncomplete)
                code.Add(makeIncomplete(item, mapping, flags, indent, g, null, null));
            else
            {

                fs["type"] = getTypeName(item.Type);
                fs["size"] = eb.Text;
                // Name Mode is read with f, so it can differ by type or array status.
                if (ASCII.LCase(template.Get(section, "Name Mode", f).Text) == "singular")
                {
                    //write it out as a singular declare
                    fs["variables"] = "";
                    for (i = 0; i < item.Names.Count; ++i)
                    {
                        fs["name"] = mapping[item.Names[i]].NewName;
                        code.Add(makeTemplate(item, mapping, flags, indent, g, fs, null, null));
                    }
                }
                else
                {
                    //write it out as a collective thing.
                    fs["name"] = "";
                    //append the names into a list.
                    fs["variables"] = getNameList(mapping, f, listSection, item.Names, fs);
                    code.Add(makeTemplate(item, mapping, flags, indent, g, fs, null, null));
                }
            }
            return code;
        }

        /// <summary>
        /// Joins names using the listSection's Text and Separator. The caller's FieldString is
        /// reused, so fields it already holds, such as type or size, reach every name's text. Names
        /// x, y, z give text(x) sep text(y) sep text(z), with first true only for x and last only
        /// for z. A single name gets both.
        /// </summary>
        private string getNameList(NameMapList mapping, CodeFlags flags, string section, Stm.StringList names, FieldString format)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            int i;
            string line = "";
            // The separator is rendered once, without flags, so it cannot differ between
            // positions.
            fs.Text = template.Get(section, "Separator").Text;
            string s = fs.ToString();

            for (i = 0; i < names.Count; ++i)
            {
                f["first"] = (i == 0);
                f["last"] = (i == names.Count - 1);
                format["name"] = mapping[names[i]].NewName;
                // The caller's format has its name and Text overwritten here. Callers then rely on
                // makeTemplate resetting Text for each line.
                format.Text = (template.Get(section, "Text", f).Text);
                if (i != 0)
                    line += s;
                line += format.ToString();
            }
            return line;
        }

        /// <summary>
        /// Gets the list of arguments given the item name, and the list item.
        /// </summary>
        /// <param name="mapping"></param>
        /// <param name="name"></param>
        /// <param name="arguments"></param>
        /// <param name="callMapping"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private string getArgumentList(NameMapList mapping, string name, Exp.ExpressionList arguments, NameMapList callMapping, Exp.IExpression parent)
        {
            FieldString formatter = new FieldString();
            FieldString sep = new FieldString();

            int i, needed;
            Stm.Function function;
            string line = "";

            sep.Text = template.Get("Argument", "Separator").Text;
            string s = sep.ToString();

            formatter["name"] = mapping[name].NewName;
            // When Program.Function gives null, numParams is 0. Every argument then takes the else
            // branch with only its own type flags and an empty Parameter Name.
            function = Program.Function(name);

            //we have to check how many parameters the function has.
            int numParams = (function == null ? 0 : function.Parameters.Count);

            //go through each argument, generating it
            for (i = 0; i < arguments.Count; ++i)
            {
                // Each argument gets fresh flags, so the statement's flags never affect argument
                // text.
                CodeFlags f = new CodeFlags();

                GenerateExp expr = GetExp(mapping, arguments[i], parent);
                f.SetExprFlags(expr);
                f["first"] = (i == 0);
                f["last"] = (i == arguments.Count - 1);
                f["literal"] = expr.IsLiteral;

                string prepare;
                if (i < numParams)
                {
                    // Compares the argument's type with the declared parameter type using the
                    // given suffixes, so the template can choose conversion text. It also records
                    // whether the parameter is an array.
                    f.SetTypeFlags(expr.Type, "", function.Parameters[i].Type, "-parameter", "-");
                    f["array-parameter"] = function.Parameters[i].IsArray;
                    // Parameter Name is looked up in the callee's mapping, because parameter names
                    // belong to the called function.
                    formatter["Parameter Name"] = callMapping[function.Parameters[i].Name].NewName;
                }
                else
                {
                    f.SetTypeFlags(expr.Type);
                    formatter["Parameter Name"] = "";
                }

                // Needed and Prepare are chosen per argument, so one argument can be parenthesised
                // or prepared while its neighbours are left unchanged.
                needed = template.Get("Argument", "Needed", f).TextToInt;
                template.Get("Argument", "Cast", f).TextToType();
                prepare = template.Get("Argument", "Prepare", f).Text;

                formatter["expression"] = templatePreparePrecNew(expr, needed, prepare, parent).Text;
                formatter.Text = template.Get("Argument", "Text", f).Text;

                // The separator goes before every argument except the first; zero arguments give
                // an empty string.
                if (i != 0)
                    line += s;
                line += formatter.ToString();
            }
            return line;
        }

        /// <summary>
        /// Generates a do loop. Both the condition and its DeMorgan negation are generated, so the
        /// template can use whichever its loop form needs. The "block" flag is true when the body
        /// is non-empty. Incomplete loops still expand their body.
        /// </summary>
        public override ColorCode CreateDo(NameMapList mapping, CodeFlags flags, int indent, Stm.DoLoop item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            f["incomplete"] = item.IsIncomplete;
            f["block"] = (item.Body.Count >= 1);
            ProgramTemplate.Group g = template.Get("Do", "Text", f);
            ColorCode code;
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, item.Body, null);
            else
            {
                fs["condition"] = GetExp(mapping, item.Condition, item).Text;
                fs["not condition"] = GetExp(mapping, DeMorgan(mapping, item.Condition), item).Text;

                code = makeTemplate(item, mapping, flags, indent, g, fs, item.Body, null);
            }
            return code;
        }

        /// <summary>
        /// Generates a counting loop. The step expression is generated before the incomplete check
        /// because the "step" flag depends on it. Start and end share one Needed and one Prepare
        /// section, while the step text is inserted unprepared.
        /// </summary>
        public override ColorCode CreateFor(NameMapList mapping, CodeFlags flags, int indent, Stm.ForLoop item)
        {
            string prepare;
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();
            int needed;
            ColorCode code;
            ProgramTemplate.Group g;
            GenerateExp eVar, eStart, eEnd;
            GenerateExp eStep = GetExp(mapping, item.StepExpression, item);
            f["incomplete"] = item.IsIncomplete;
            f["inc"] = (item.Direction == Stm.LoopDirection.Increasing);
            // The step flag is false only when the step text is exactly "1". Any other text, such
            // as "2" or "-1", sets it.
            f["step"] = (eStep.Text != "1");
            f["block"] = (item.Body.Count >= 1);
            g = template.Get("For", "Text", f);
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, item.Body, null);
            else
            {
                prepare = template.Get("For", "Prepare", f).Text;
                needed = template.Get("For", "Needed", f).TextToInt;
                // The loop variable goes through GetVariable with no subscripts, so "variable"
                // gets the template's access form, while "name" is the bare mapped name.
                eVar = GetVariable(mapping, item.Variable, null, item);
                eStart = GetExp(mapping, item.StartExpression, item);
                eEnd = GetExp(mapping, item.EndExpression, item);

                fs["name"] = mapping[item.Variable].NewName;
                fs["variable"] = eVar.Text;
                fs["start"] = templatePreparePrecNew(eStart, needed, prepare, item).Text;
                fs["end"] = templatePreparePrecNew(eEnd, needed, prepare, item).Text;
                fs["step"] = eStep.Text;

                code = makeTemplate(item, mapping, flags, indent, g, fs, item.Body, null);
            }
            return code;
        }

        /// <summary>
        /// Generates an if. The "else" flag is true when the false block has statements.
        /// makeTemplate expands TRUEBLOCK and FALSEBLOCK markers into the branches. Incomplete
        /// items still generate both branches as code.
        /// </summary>
        public override ColorCode CreateIf(NameMapList mapping, CodeFlags flags, int indent, Stm.IfBranch item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();
            ColorCode code = new ColorCode();

            f["incomplete"] = item.IsIncomplete;
            f["block"] = (item.TrueBlock.Count >= 1);
            f["else"] = (item.FalseBlock.Count >= 1);
            ProgramTemplate.Group g = template.Get("If", "Text", f);
            if (item.IsIncomplete)
                code.Add(makeIncomplete(item, mapping, flags, indent, g, item.TrueBlock, item.FalseBlock));
            else
            {
                fs["condition"] = GetExp(mapping, item.Condition, item).Text;
                fs["not condition"] = GetExp(mapping, DeMorgan(mapping, item.Condition), item).Text;

                code.Add(makeTemplate(item, mapping, flags, indent, g, fs, item.TrueBlock, item.FalseBlock));
            }
            return code;
        }

        /// <summary>
        /// Generates an input statement. The subscript is the raw first subscript expression with
        /// no precedence handling. "variable" carries the full access form from GetVariable. Type
        /// flags come from the mapped variable's type, not from any expression.
        /// </summary>
        public override ColorCode CreateInput(NameMapList mapping, CodeFlags flags, int indent, Stm.Input item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            bool array = !((item.VariableSubscript == null) || (item.VariableSubscript.Count < 1));
            string subscript;
            subscript = (array ? GetExp(mapping, item.VariableSubscript[0], item).Text : "");

            f["incomplete"] = item.IsIncomplete;
            f["array"] = array;
            f.SetTypeFlags(mapping[item.VariableName].Type);
            ProgramTemplate.Group g = template.Get("Input", "Text", f);
            ColorCode code;
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["name"] = mapping[item.VariableName].NewName;
                fs["subscript"] = subscript;
                fs["variable"] = GetVariable(mapping, item.VariableName, item.VariableSubscript, item).Text;
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Generates output in two forms at once. "expression" is the whole expression, prepared
        /// against Needed. "list" is the concatenation split into parts by getGenerateExpList.
        /// "multiple" is true for two or more parts. Output "x = " &amp; x &amp; "!" therefore
        /// gives three parts.
        /// </summary>
        public override ColorCode CreateOutput(NameMapList mapping, CodeFlags flags, int indent, Stm.Output item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();
            GenerateExp ge;
            GenerateExpList gel;
            int needed;
            ProgramTemplate.Group g;
            ColorCode code;

            // Needed is read without flags, so it applies to every output statement alike.
            needed = template.Get("Output", "Needed").TextToInt;

            ge = GetExp(mapping, item.Expression, item);
            // GetExp runs again on each concatenated part here, in addition to the
            // whole-expression pass above.
            gel = getGenerateExpList(mapping, item.Expression, item);

            f["incomplete"] = item.IsIncomplete;
            f["newline"] = item.Newline;
            f["multiple"] = (gel.Count >= 2);
            f.SetExprFlags(ge);
            g = template.Get("Output", "Text", f);
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                string prepare = template.Get("Output", "Prepare", f).Text;

                fs["expression"] = templatePreparePrecNew(ge, needed, prepare, item).Text;
                fs["list"] = getOutputList(gel, f);
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Renders each part through the "Output List" Text group chosen by that part's type flags.
        /// The separator is also chosen by the current part's flags and placed before it. The first
        /// part gets no separator. Parts go in as raw text, without precedence adjustment.
        /// </summary>
        private string getOutputList(GenerateExpList list, CodeFlags flags)
        {
            string all = "";
            int i;
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            FieldString plus = new FieldString();
            CodeFlags f = new CodeFlags(flags);

            for (i = 0; i < list.Count; ++i)
            {
                f.SetTypeFlags(list[i].Type);
                g = template.Get("Output List", "Text", f);
                plus.Text = template.Get("Output List", "Separator", f).Text;

                fs["Expression"] = list[i].Text;
                // The group's combined text is used, so a multi-line group becomes one string per
                // part.
                fs.Text = g.Text;
                if (i > 0)
                    all += plus.ToString();
                all += fs.ToString();
            }
            return all;
        }

        /// <summary>
        /// Generated the same way as the do loop: a block flag, both the condition and its DeMorgan
        /// negation, and the body expanded even when the loop is incomplete.
        /// </summary>
        public override ColorCode CreateWhile(NameMapList mapping, CodeFlags flags, int indent, Stm.WhileLoop item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            f["incomplete"] = item.IsIncomplete;
            f["block"] = (item.Body.Count >= 1);
            ProgramTemplate.Group g = template.Get("While", "Text", f);
            ColorCode code;
            if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, item.Body, null);
            else
            {
                fs["condition"] = GetExp(mapping, item.Condition, item).Text;
                fs["not condition"] = GetExp(mapping, DeMorgan(mapping, item.Condition), item).Text;

                code = makeTemplate(item, mapping, flags, indent, g, fs, item.Body, null);
            }
            return code;
        }

        /// <summary>
        /// Sets left or right flags from the rotation. An empty Text group means the template has
        /// no form for this statement, so the statement's own ToString text is emitted as a
        /// comment. Otherwise the expression field is filled from the item's expression text passed
        /// through clean.
        /// </summary>
        public override ColorCode CreateTurn(NameMapList mapping, CodeFlags flags, int indent, Stm.Turn item)
        {
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            CodeFlags flag = new CodeFlags(flags);
            flag["left"] = item.Rotate == Stm.Turn.Direction.Left;
            flag["right"] = item.Rotate == Stm.Turn.Direction.Right;
            
            g = template.Get("Turn", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["Expression"] = clean(item.ExpressionText);

                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Same shape as CreateTurn, with up and down flags taken from the pen mode.
        /// </summary>
        public override ColorCode CreateForward(NameMapList mapping, CodeFlags flags, int indent, Stm.Forward item)
        {
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            CodeFlags flag = new CodeFlags(flags);
            flag["up"] = item.Pen == Stm.Forward.PenMode.Up;
            flag["down"] = item.Pen == Stm.Forward.PenMode.Down;

            g = template.Get("Forward", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["Expression"] = clean(item.ExpressionText);

                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// There is no incomplete branch and no fields are filled. A non-empty group is expanded as
        /// written.
        /// </summary>
        public override ColorCode CreateHome(NameMapList mapping, CodeFlags flags, int indent, Stm.Home item)
        {
            CodeFlags flag = new CodeFlags(flags);
            FieldString fs = new FieldString();

            ProgramTemplate.Group g = template.Get("Home", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else
            {
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Same comment fallback as the other statements; the complete form fills no fields.
        /// </summary>
        public override ColorCode CreateClear(NameMapList mapping, CodeFlags flags, int indent, Stm.Clear item)
        {
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            CodeFlags flag = new CodeFlags(flags);

            g = template.Get("Clear", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// The flag name is the ink's Name, so a colour named Red sets the flag "Red" and the
        /// template can hold per-colour text. The same name, passed through clean, fills the Color
        /// field.
        /// </summary>
        public override ColorCode CreatePen(NameMapList mapping, CodeFlags flags, int indent, Stm.Pen item)
        {
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            CodeFlags flag = new CodeFlags(flags);
            flag[item.Ink.Name] = true;

            g = template.Get("Pen", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["Color"] = clean(item.Ink.Name);
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Sets read or write flags from the access mode. The file expression is prepared with the
        /// "Open" section's own Prepare and Needed, both read with those flags.
        /// </summary>
        public override ColorCode CreateOpen(NameMapList mapping, CodeFlags flags, int indent, Stm.Open item)
        {
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            CodeFlags flag = new CodeFlags(flags);
            flag["read"] = item.Mode == Exp.Stream.AccessMode.Read;
            flag["write"] = item.Mode == Exp.Stream.AccessMode.Write;

            g = template.Get("Open", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                string prepare;
                int needed;

                prepare = template.Get("Open", "Prepare", flag).Text;
                needed = template.Get("Open", "Needed", flag).TextToInt;

                GenerateExp ge;
                ge = GetExp(mapping, item.Expression, item);
                fs["Expression"] = templatePreparePrecNew(ge, needed, prepare, item).Text;

                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Sets read and write flags but fills no fields and has no incomplete branch.
        /// </summary>
        public override ColorCode CreateClose(NameMapList mapping, CodeFlags flags, int indent, Stm.Close item)
        {
            ProgramTemplate.Group g;
            FieldString fs = new FieldString();
            CodeFlags flag = new CodeFlags(flags);
            flag["read"] = item.Mode == Exp.Stream.AccessMode.Read;
            flag["write"] = item.Mode == Exp.Stream.AccessMode.Write;

            g = template.Get("Close", "Text", flag);

            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else
            {

                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Mirrors CreateInput: a raw subscript, type flags from the mapped variable, and
        /// GetVariable for the full access form. An empty group falls back to a comment.
        /// </summary>
        public override ColorCode CreateRead(NameMapList mapping, CodeFlags flags, int indent, Stm.Read item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();

            bool array = !((item.VariableSubscript == null) || (item.VariableSubscript.Count < 1));
            string subscript;
            subscript = (array ? GetExp(mapping, item.VariableSubscript[0], item).Text : "");

            f["array"] = array;
            f.SetTypeFlags(mapping[item.VariableName].Type);
            ProgramTemplate.Group g = template.Get("Read", "Text", f);
            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["name"] = mapping[item.VariableName].NewName;
                fs["subscript"] = subscript;
                fs["variable"] = GetVariable(mapping, item.VariableName, item.VariableSubscript, item).Text;
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        /// <summary>
        /// Only the caller's flags are used. The expression is inserted as generated, without any
        /// Needed or Prepare handling.
        /// </summary>
        public override ColorCode CreateWrite(NameMapList mapping, CodeFlags flags, int indent, Stm.Write item)
        {
            CodeFlags f = new CodeFlags(flags);
            FieldString fs = new FieldString();
            ProgramTemplate.Group g;

            g = template.Get("Write", "Text", f);
            ColorCode code;
            if (g.Count == 0)
                code = makeComment(item, indent, item.ToString());
            else if (item.IsIncomplete)
                code = makeIncomplete(item, mapping, flags, indent, g, null, null);
            else
            {
                fs["Expression"] = (GetExp(mapping, item.Expression, item).Text);
                code = makeTemplate(item, mapping, flags, indent, g, fs, null, null);
            }
            return code;
        }

        public override bool CaseSensitive
        {
            // The case-sensitivity setting is parsed as a boolean from the "Language" section on
            // every read.
            get { return template.Get("Language", "Case Sensitive").TextToBoolean; }
        }

        

        /// <summary>
        /// Makes a template from the elements given.  Will convert the block1 and block2 (if not null) into the "-->BLOCK" items found
        /// in the format [template].  Regular string stuff like " " is in the [format]
        /// </summary>
        /// <param name="format"></param>
        /// <param name="block1"></param>
        /// <param name="block2"></param>
        /// <returns></returns>
        private ColorCode makeTemplate(Stm.Statement source, NameMapList mapping, CodeFlags flags, int indent, 
                                                ProgramTemplate.Group group, FieldString format, Stm.Block block1, Stm.Block block2)
        {
            ProgramTemplate.Line line;
            ColorCode code = new ColorCode();

            // Fields set by the caller apply to every line of the group, because only Text is
            // replaced per line. The caller's FieldString is modified as a result.
            for (int i = 0; i < group.Count; ++i)
            {
                line = group[i];
                switch (line.Text)
                {
                    // BLOCK and TRUEBLOCK are handled alike, so loop templates and if templates
                    // can share one marker for the first block.
                    case "-->BLOCK":
                    case "-->TRUEBLOCK":
                        if (block1 != null)
                            code.Add(CreateBlock(mapping, flags, indent + line.Indent, block1));
                        break;
                    case "-->FALSEBLOCK":
                        
                        if (block1 != null)
                            code.Add(CreateBlock(mapping, flags, indent + line.Indent, block2));
                        break;
                    default:
                        format.Text = line.Text;
                        code.Add(source, indent + line.Indent, format.ToString());
                        break;
                }
            }
            return code;
        }

        private string getTranslationName(string key)
        {
            string rs = "";
            // translation comes from the base class; when it is null, or the key is missing or
            // blank, " ... " is used.
            if (translation != null)
            {
                rs = translation.Get("Name", key, "");
            }
            if (rs.Trim() == "")
                rs = " ... ";
            return rs;
        }

        /// <summary>
        /// Fills every placeholder field a statement template might use with a translated label,
        /// such as "conditional" for condition and "name" for variable and variables. Each
        /// non-marker line is then emitted through makeComment, so the unfinished statement appears
        /// as comment text. Its nested blocks are still generated as real code at the marker's
        /// indent.
        /// </summary>
        private ColorCode makeIncomplete(Stm.Statement source, NameMapList mapping, CodeFlags flags, int indent, ProgramTemplate.Group group,
            Stm.Block block1, Stm.Block block2)
        {
            ProgramTemplate.Line line;
            int i;
            FieldString format = new FieldString();
            ColorCode code = new ColorCode();

            format["condition"] = getTranslationName("conditional");
            format["expression"] = getTranslationName("expression");
            // arguments reuses the "expression" label and variables reuses "name"; there are no
            // separate keys for them.
            format["arguments"] = getTranslationName("expression");
            format["variable"] = getTranslationName("name");
            format["variables"] = getTranslationName("name");
            format["name"] = getTranslationName("name");
            format["start"] = getTranslationName("start");
            format["end"] = getTranslationName("end");
            format["step"] = getTranslationName("step");
            format["type"] = getTranslationName("type");

            for (i = 0; i < group.Count; i++)
            {
                line = group[i];
                switch (line.Text)
                {
                    case "-->BLOCK":
                    case "-->TRUEBLOCK":
                        if (block1 != null)
                            code.Add(CreateBlock(mapping, flags, indent + line.Indent, block1));
                        break;
                    case "-->FALSEBLOCK":

                        if (block1 != null)
                            code.Add(CreateBlock(mapping, flags, indent + line.Indent, block2));
                        break;
                    default:
                        format.Text = line.Text;
                        code.Add(makeComment(source, indent + line.Indent, format.ToString()));
                        break;
                }
            }
            return code;
        }

        /// <summary>
        /// Generates up to the first two arguments; a missing one stays a blank GenerateExp. It
        /// then maps the built-in function to a section name and a default result type. The
        /// two-argument templateExp is always used, so a one-argument function sees a blank second
        /// argument and Pi sees two. An ID not listed throws.
        /// </summary>
        public override GenerateExp GetFunction(NameMapList mapping, Exp.Func func)
        {
            GenerateExp e1, e2;
            string id;
            Exp.BaseType type;
            Exp.ExpressionList el;
            el = func.Arguments;
            e1 = new GenerateExp();
            e2 = new GenerateExp();

            // Arguments are generated with func as parent, so their parent flag reads "unknown"
            // through getCategoryName.
            if (el.Count >= 1)
                e1 = GetExp(mapping, el[0], func);
            if (el.Count >= 2)
                e2 = GetExp(mapping, el[1], func);

            switch (func.ID)
            {
                case Exp.ID.Abs:
                    id = "Abs";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.ArcCos:
                    id = "ArcCos";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.ArcSin:
                    id = "ArcSin";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.ArcTan:
                    id = "ArcTan";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.Char:
                    id = "Char";
                    type = Exp.BaseType.String;
                    break;
                case Exp.ID.Cos:
                    id = "Cos";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.EOF:
                    id = "EOF";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.ID.Int:
                    id = "Int";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.Len:
                    id = "Len";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.LF:
                    id = "LF";
                    type = Exp.BaseType.String;
                    break;
                case Exp.ID.Log:
                    id = "Log";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.Log10:
                    id = "Log10";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.Pi:
                    id = "Pi";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.Random:
                    id = "Random";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.Sgn:
                    id = "Sgn";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.Sin:
                    id = "Sin";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.Size:
                    id = "Size";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.Sqrt:
                    id = "Sqrt";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.Tan:
                    id = "Tan";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.ToChar:
                    id = "ToChar";
                    type = Exp.BaseType.String;
                    break;
                case Exp.ID.ToCode:
                    id = "ToCode";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.ToInteger:
                    id = "ToInteger";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.ID.ToFixed:
                    id = "ToFixed";
                    type = Exp.BaseType.String;
                    break;
                case Exp.ID.ToReal:
                    id = "ToReal";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.ID.ToString:
                    id = "ToString";
                    type = Exp.BaseType.String;
                    break;
                default:
                    throw new Exception(func.ID.ToString() + " was not handled");
            }
            // The default type applies only when the section's Type entry does not convert. Since
            // e1 and e2 are never null here, the template is always consulted.
            return templateExp(id, type, e1, e2, func);
        }

        /// <summary>
        /// Builds a call used inside an expression. The "arguments" flag and type flags come from
        /// the caller's mapping entry for the callee. Text, Tag and Precedence come from "Function
        /// call". The return type comes from the program's function, or None when none is found.
        /// </summary>
        public override GenerateExp GetCall(NameMapList mapping, Exp.Call call, NameMapList callMapping)
        {
            FieldString fs = new FieldString();
            int prec;
            CodeFlags f = new CodeFlags();
            Stm.Function function = Program.Function(call.Name);
            f["arguments"] = (call.Arguments.Count >= 1);
            f.SetTypeFlags(mapping[call.Name].Type);
            fs.Text = template.Get("Function call", "Text", f).Text;
            fs["name"] = callMapping[call.Name].NewName;
            fs["arguments"] = getArgumentList(mapping, call.Name, call.Arguments, callMapping, call);
            Exp.BaseType returnType;
            string tag = template.Get("Function call", "Tag", f).Text;
            prec = template.Get("Function call", "Precedence", f).TextToInt;
            returnType = (function == null ? Exp.BaseType.None : function.ReturnType);

            return new GenerateExp( fs.ToString(),
                                    prec, 
                                    returnType, 
                                    tag);
        }

        /// <summary>
        /// Groups operators into "math", "concatenate" and "boolean" for the parent flags; anything
        /// else is "unknown". A parent Add therefore sets "parent-math".
        /// </summary>
        private string getOperIDCategoryName(Exp.OperID id)
        {
            string rs;

            switch (id)
            {
                case Exp.OperID.Add:
                case Exp.OperID.Subtract:
                case Exp.OperID.Multiply:
                case Exp.OperID.Divide:
                case Exp.OperID.Mod:
                case Exp.OperID.Power:
                    rs = "math";
                    break;
                case Exp.OperID.Concatenate:
                    rs = "concatenate";
                    break;
                case Exp.OperID.Negative:
                    rs = "math";
                    break;
                case Exp.OperID.And:
                case Exp.OperID.Or:
                    rs = "boolean";
                    break;
                case Exp.OperID.Not:
                    rs = "boolean";
                    break;
                case Exp.OperID.Equal:
                case Exp.OperID.NotEqual:
                case Exp.OperID.LessThan:
                case Exp.OperID.LessEqualThan:
                case Exp.OperID.GreaterThan:
                case Exp.OperID.GreaterEqualThan:
                    rs = "boolean";
                    break;
                default:
                    rs = "unknown";
                    break;
            }
            return rs;
        }

        /// <summary>
        /// Statements map to "statement" and operators map by ID. Any other expression, including
        /// null and function calls, stays "unknown". Exceptions from the lookups are caught and
        /// also leave "unknown".
        /// </summary>
        private string getCategoryName(Exp.IExpression exp)
        {
            string rs = "unknown";
            try
            {
                if (exp as Stm.Statement != null)
                    rs = "statement";
                else if (exp as Exp.BinaryOperator != null)
                    rs = getOperIDCategoryName((exp as Exp.BinaryOperator).ID);
                else if (exp as Exp.UnaryOperator != null)
                    rs = getOperIDCategoryName((exp as Exp.UnaryOperator).ID);
            }
            catch { }
            return rs;
        }

        /// <summary>
        /// Expands a two-operand template. Flags come from both operands, with suffixes -1 and -2,
        /// plus the parent category. They select Text, Precedence, Type, both Prepare and Cast
        /// entries, and Tag. Each operand is prepared against its own Needed value. If either
        /// argument is null the result has empty text, precedence 0 and type None.
        /// </summary>
        private GenerateExp templateExp(string section, Exp.BaseType typeDefault, GenerateExp arg1, GenerateExp arg2, Exp.IExpression parent)
        {
            FieldString fs = new FieldString();
            int needed1, needed2;
            int prec = 0;
            string prepare;
            Exp.BaseType cast1, cast2;
            GenerateExp ge1, ge2;
            CodeFlags f = new CodeFlags();
            Exp.BaseType type = Exp.BaseType.None;
            string tag = "";

            if ((arg1 != null) && (arg2 != null))
            {
                f.SetExprFlags(arg1, "-1", arg2, "-2", "-");
                f["parent-" + getCategoryName(parent)] = true;

                fs.Text = template.Get(section, "Text", f).Text;

                prec = template.Get(section, "Precedence", f).TextToInt;
                type = template.Get(section, "Type", f).TextToType(typeDefault);

                // Needed 1 and Needed 2 are read without flags, so they are fixed per section.
                needed1 = template.Get(section, "Needed 1").TextToInt;
                prepare = template.Get(section, "Prepare 1", f).Text;
                cast1 = template.Get(section, "Cast 1", f).TextToType(Exp.BaseType.None);

                ge1 = templatePreparePrecNew(arg1, needed1, cast1, prepare, parent);
                fs["1"] = ge1.Text;

                needed2 = template.Get(section, "Needed 2").TextToInt;
                prepare = template.Get(section, "Prepare 2", f).Text;
                cast2 = template.Get(section, "Cast 2", f).TextToType(Exp.BaseType.None);
                // Example: Add with Precedence 4, Needed 1 of 4 and Needed 2 of 5. A right operand
                // "b - c" of precedence 4 is wrapped, since 4 < 5, giving a + (b - c), while a
                // left operand of precedence 4 is not.
                ge2 = templatePreparePrecNew(arg2, needed2, cast2, prepare, parent);
                fs["2"] = ge2.Text;

                tag = template.Get(section, "Tag", f).Text;
            }
            return new GenerateExp(fs.ToString(), prec, type, tag);
        }

        /// <summary>
        /// One-operand version used by unary operators. It reads the same entries as the
        /// two-operand form, with only the "1" keys and the -1 flag suffix.
        /// </summary>
        private GenerateExp templateExp(string section, Exp.BaseType typeDefault, GenerateExp arg1, Exp.IExpression parent)
        {
            FieldString fs = new FieldString();
            int needed1;
            int prec = 0;
            string prepare;
            Exp.BaseType cast1;
            GenerateExp ge1;
            CodeFlags f = new CodeFlags();
            Exp.BaseType type = Exp.BaseType.None;
            string tag = "";
            
            if (arg1 != null)
            {
                f.SetExprFlags(arg1, "-1");
                f["parent-" + getCategoryName(parent)] = true;

                fs.Text = template.Get(section, "Text", f).Text;

                prec = template.Get(section, "Precedence", f).TextToInt;
                type = template.Get(section, "Type", f).TextToType(typeDefault);

                needed1 = template.Get(section, "Needed 1").TextToInt;
                prepare = template.Get(section, "Prepare 1", f).Text;
                cast1 = template.Get(section, "Cast 1", f).TextToType(Exp.BaseType.None);
                ge1 = templatePreparePrecNew(arg1, needed1, cast1, prepare, parent);
                fs["1"] = ge1.Text;

                tag = template.Get(section, "Tag", f).Text;
            }
            return new GenerateExp(fs.ToString(), prec, type, tag);
        }

        /// <summary>
        /// Convenience overload with no required type, so only a Prepare section or parentheses can
        /// apply.
        /// </summary>
        private GenerateExp templatePreparePrecNew(GenerateExp expr, int neededPrec, string prepareSection, Exp.IExpression parent)
        {
            return templatePreparePrecNew(expr, neededPrec, Exp.BaseType.None, prepareSection, parent);
        }

        /// <summary>
        /// Picks one treatment for an expression. A named Prepare section is used first. If there
        /// is none, the "Cast" section is used when a required type is given and differs from the
        /// expression's type. Otherwise the expression is only parenthesised against neededPrec.
        /// When a section is used, the inner expression is parenthesised against that section's own
        /// Needed value instead, and the result takes the section's precedence and the required
        /// type.
        /// </summary>
        private GenerateExp templatePreparePrecNew(GenerateExp expr, int neededPrec, Exp.BaseType neededType, string prepareSection, Exp.IExpression parent)
        {
            CodeFlags f = new CodeFlags();
            FieldString fs = new FieldString();

            GenerateExp gen;
            Exp.BaseType type;
            int prec, needed;
            string text = "";
            string section = "";
            
            f.SetExprFlags(expr);
            // Flags record both the current and the required type, so one Cast section can hold
            // text per conversion, for example Integer to Real.
            f.SetTypeFlags(expr.Type, "-current", neededType, "-cast", "-to-");

            if ((prepareSection == "") && (neededType != Exp.BaseType.None) && (neededType != expr.Type))
                section = "Cast";
            else if (prepareSection != "")
                section = prepareSection;

            if (section != "")
            {
                text = template.Get(section, "Text", f).Text;

                // With a Prepare section and no required type, the result's type becomes None.
                type = neededType;
                prec = template.Get(section, "Precedence", f).TextToInt;
                needed = template.Get(section, "Needed", f).TextToInt;

                gen = templateIncToPrec(expr, needed, parent);

                fs.Text = text;
                fs["Expression"] = gen.Text;

                gen = new GenerateExp(fs.ToString(), prec, type);
            }
            else
            {
                // With no section the expression is parenthesised against the caller's
                // neededPrec, so "(a + b) * c" keeps its parentheses.
                gen = templateIncToPrec(expr, neededPrec, parent);
            }
            return gen;
        }


        /// <summary>
        /// Wraps the expression in the "Subexpression" template only when its precedence is
        /// strictly below the needed value. Precedence 3 against needed 3 stays unchanged; against
        /// needed 4 it is wrapped. The wrapped result keeps the type, takes the Subexpression
        /// precedence, and is built from text, precedence and type only.
        /// </summary>
        private GenerateExp templateIncToPrec(GenerateExp expr, int neededPrec, Exp.IExpression parent)
        {
            GenerateExp ge;
            if (expr.Precedence < neededPrec)
            {
                FieldString fs = new FieldString();
                CodeFlags flags = new CodeFlags();
                flags.SetTypeFlags(expr.Type);
                int prec = template.Get("Subexpression", "Precedence", flags).TextToInt;

                fs.Text = template.Get("Subexpression", "Text", flags).Text;
                fs["Expression"] = expr.Text;

                ge = new GenerateExp(fs.ToString(), prec, expr.Type);
            }
            else
            {
                ge = expr;
            }
            return ge;
        }

        /// <summary>
        /// Both operands are generated with this operator as their parent, so their parent flags
        /// describe it. The result's own parent flag uses the outer parent. Arithmetic defaults to
        /// Real and Mod to Integer, but the section's Type entry, chosen with operand flags, can
        /// override this.
        /// </summary>
        public override GenerateExp GetBinary(NameMapList mapping, Exp.BinaryOperator binary, Exp.IExpression parent)
        {
            string id;
            GenerateExp e1 = GetExp(mapping, binary.Left, binary);
            GenerateExp e2 = GetExp(mapping, binary.Right, binary);
            Exp.BaseType type;

            switch (binary.ID)
            {
                case Exp.OperID.Or:
                    id = "Or";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.And:
                    id = "And";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.Equal:
                    id = "Equals";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.NotEqual:
                    id = "Not Equals";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.LessThan:
                    id = "Less Than";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.LessEqualThan:
                    id = "Less Equal Than";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.GreaterThan:
                    id = "Greater Than";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.GreaterEqualThan:
                    id = "Greater Equal Than";
                    type = Exp.BaseType.Boolean;
                    break;
                case Exp.OperID.Concatenate:
                    id = "Concatenate";
                    type = Exp.BaseType.String;
                    break;
                case Exp.OperID.Add:
                    id = "Add";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.OperID.Subtract:
                    id = "Subtract";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.OperID.Multiply:
                    id = "Multiply";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.OperID.Divide:
                    id = "Divide";
                    type = Exp.BaseType.Real;
                    break;
                case Exp.OperID.Mod:
                    id = "Modulus";
                    type = Exp.BaseType.Integer;
                    break;
                case Exp.OperID.Power:
                    id = "Power";
                    type = Exp.BaseType.Real;
                    break;
                default:
                    throw new Exception(binary.GetType().Name + " was not handled");
            }
            return templateExp(id, type, e1, e2, parent);
        }

        /// <summary>
        /// Negate keeps the operand's type, so a negated Integer stays Integer by default. Not
        /// always defaults to Boolean.
        /// </summary>
        public override GenerateExp GetUnary(NameMapList mapping, Exp.UnaryOperator op, Exp.IExpression parent)
        {
            string id;
            GenerateExp e = GetExp(mapping, op.Operand, op);
            Exp.BaseType type;

            switch (op.ID)
            {
                case Exp.OperID.Negative:
                    id = "Negate";
                    type = e.Type;
                    break;
                case Exp.OperID.Not:
                    id = "Not";
                    type = Exp.BaseType.Boolean;
                    break;
                default:
                    throw new Exception(op.GetType().Name + " was not handled");
            }
            return templateExp(id, type, e, parent);
        }

        /// <summary>
        /// Formats a variable access. Flags give its type, its source through "from-" plus the
        /// SourceName, whether a subscript is given, and whether the variable is an array. Only the
        /// first subscript is used. It is parenthesised against the "Variable Access" Needed value
        /// but never cast or prepared. The result is marked as coming from a variable.
        /// </summary>
        public override GenerateExp GetVariable(NameMapList mapping, string name, Exp.ExpressionList subscripts, Exp.IExpression parent)
        {
            FieldString fs = new FieldString();
            CodeFlags flags = new CodeFlags();
            NameMap info;
            string subscript = "";
            int needed, prec;
            int numSubscripts = (subscripts == null ? 0 : subscripts.Count);

            info = mapping[name];
            flags.SetTypeFlags(info.Type);
            // An array passed without a subscript still sets "array" with "subscript" false, so
            // the template can give whole-array text.
            flags["from-" + info.SourceName] = true;
            flags["subscript"] = (numSubscripts >= 1);
            flags["array"] = info.IsArray;

            if (numSubscripts >= 1)
            {
                needed = template.Get("Variable Access", "Needed", flags).TextToInt;

                GenerateExp e = GetExp(mapping, subscripts[0], parent);
                subscript = templateIncToPrec(e, needed, parent).Text;
            }

            prec = template.Get("Variable Access", "Precedence", flags).TextToInt;

            fs.Text = template.Get("Variable Access", "Text", flags).Text;
            fs["Name"] = info.NewName;
            fs["Subscript"] = subscript;
            fs["0-index"] = info.Index0;
            fs["1-index"] = info.Index1;

            return new GenerateExp(fs.ToString(), prec, info.Type) { Source = GenerateExpSource.Variable };
        }

        

        /// <summary>
        /// Formats a literal by type. Strings have two configured characters replaced. Booleans use
        /// the literal's ToString text as the key. Reals are split into integral and fractional
        /// parts, and integers fill integral. Any other type leaves the section name empty and the
        /// text blank.
        /// </summary>
        public override GenerateExp GetInstance(NameMapList mapping, Exp.Instance instance, Exp.IExpression parent)
        {
            char c1, c2;
            string str;
            string secName = "";
            string r1, r2;
            RealElements elem; 
            FieldString formatter = new FieldString();
            CodeFlags flags = new CodeFlags();
            flags["parent-" + getCategoryName(parent)] = true;

            switch (instance.Type)
            {
                case Exp.BaseType.String:
                    //find the special characters
                    secName = "String Literal";
                    c1 = getFirstChar(template.Get(secName, "Replace Char 1").Text);
                    c2 = getFirstChar(template.Get(secName, "Replace Char 2").Text);
                    r1 = template.Get(secName, "Replace By 1").Text;
                    r2 = template.Get(secName, "Replace By 2").Text;
                    str = cleanString(instance.ToString(), new Replace(c1,r1), new Replace(c2,r2));
                    formatter["Characters"] = str;
                    formatter.Text = template.Get("String Literal", "Text", flags).Text;
                    break;
                case Exp.BaseType.Boolean:
                    secName = "Boolean Literal";
                    // The key is whatever the literal's ToString returns, so the template needs a
                    // key under that exact text for each boolean value.
                    formatter.Text = template.Get(secName, instance.ToString(), flags).Text;
                    break;
                case Exp.BaseType.Real:
                    secName = "Real Literal";
                    elem = new RealElements(instance.ToString());
                    formatter["integral"] = elem.Integral;
                    formatter["fractional"] = elem.Fractional;
                    formatter.Text = template.Get(secName, "Text", flags).Text;
                    break;
                case Exp.BaseType.Integer:
                    secName = "Integer Literal";
                    formatter["integral"] = instance.ToString();
                    formatter.Text = template.Get(secName, "Text", flags).Text;
                    break;
            }
            int prec = template.Get(secName, "Precedence", flags).TextToInt;
            // A missing or zero precedence becomes 100, so templateIncToPrec leaves a literal bare
            // unless some Needed value exceeds 100.
            if (prec == 0)
                prec = 100;
            return new GenerateExp(formatter.ToString(), prec, instance.Type);
        }
        private char getFirstChar(string text)
        {
            // An empty string gives char 0, and only the first character is taken: "ab" gives 'a'.
            if (text != "")
                return text[0];
            else 
                return (char)0;
        }
        /// <summary>
        /// Flattens a tree of Concatenate nodes into its leaves from left to right, so ("a" &amp;
        /// b) &amp; "c" gives [a, b, c]. Each leaf is generated with its nearest Concatenate as
        /// parent, or with the given parent when the expression is not a concatenation. The left
        /// list is extended in place and returned.
        /// </summary>
        private GenerateExpList getGenerateExpList(NameMapList mapping, Exp.IExpression expression, Exp.IExpression parent)
        {
            GenerateExpList gel;
            Exp.Concatenate conc = expression as Exp.Concatenate;
            if (conc != null)
            {
                GenerateExpList g1 = getGenerateExpList(mapping, conc.Left, conc);
                GenerateExpList g2 = getGenerateExpList(mapping, conc.Right, conc);
                gel = g1;
                gel.AddRange(g2);
            }
            else
            {
                gel = new GenerateExpList();
                gel.Add(GetExp(mapping, expression, parent));
            }
            return gel;
        }

        /// <summary>
        /// A class to help build our lines.  It automatically adds support for " " and "|" as fields.
        /// </summary>
        private class FieldString : Stm.SmartString
        {
            /// <summary>
            /// Every instance starts with pipe and space fields, so any template text rendered
            /// through it, separators included, can use them.
            /// </summary>
            public FieldString() : base(false)
            {
                UseFields = true;
                this["pipe"] = "|";
                this["space"] = " ";
            }
        }


        //We can't use ClassRealElements because the Evaluator uses it and doesn't recognize our defaults.
        private class RealElements
        {
            public char Sign;
            public string Integral;
            public string Fractional;

            /// <summary>
            /// Example: "-3.25" gives Sign '-', Integral "3" and Fractional "25". "7" gives
            /// Integral "7" and keeps Fractional "0". Blank text becomes "0". ".5" gives an empty
            /// Integral and Fractional "5", because the split is at index 0.
            /// </summary>
            public RealElements(string text)
            {
                Sign = '+';
                Integral = "0";
                Fractional = "0";

                if (text.Trim() == "")
                    text = "0";

                if (text.StartsWith("-"))
                {
                    Sign = '-';
                    text = text.Substring(1);
                }

                // Only the first '.' splits the text; anything after it, including a second dot,
                // stays in Fractional.
                int i = text.IndexOf('.');
                if (i != -1)
                {
                    Integral = text.Substring(0, i);
                    Fractional = text.Substring(i + 1);
                }
                else
                {
                    Integral = text;
                }
            }
        }

        /// <summary>
        /// Unknown is -1, so the remaining members take 0, 1 and 2 in order.
        /// </summary>
        private enum ParentType { Unknown = -1, Expression, Statement, Argument }

        /// <summary>
        /// Used for helping to add parentheses in the right places
        /// </summary>
        private class SubExpParent
        {
            /// <summary>
            /// Type and Parent together describe the parent; the default constructor sets None and
            /// Unknown.
            /// </summary>
            public Exp.BaseType Type;
            public ParentType Parent;

            public SubExpParent()
            {
                Type = Exp.BaseType.None;
                Parent = ParentType.Unknown;
            }

            public SubExpParent(Exp.BaseType type, ParentType parent)
            {
                Type = type;
                Parent = parent;
            }

            /// <summary>
            /// True only for the two numeric types; Boolean, String and None are false.
            /// </summary>
            public bool isMath
            {
                get
                {
                    return (Type == Exp.BaseType.Real) ||
                           (Type == Exp.BaseType.Integer);
                }
            }

            /// <summary>
            /// Integer, Real and String count as one category, so Integer against String is true.
            /// Boolean matches only Boolean and None only None. Any other type returns false.
            /// </summary>
            public bool isSameCategory(Exp.BaseType other)
            {
                switch (Type)
                {
                    case Exp.BaseType.Integer:
                    case Exp.BaseType.Real:
                    case Exp.BaseType.String:
                        return (other == Exp.BaseType.Integer) ||
                               (other == Exp.BaseType.Real) ||
                               (other == Exp.BaseType.String);
                    case Exp.BaseType.Boolean:
                        return (other == Exp.BaseType.Boolean);
                    case Exp.BaseType.None:
                        return (other == Exp.BaseType.None);
                }
                return false;
            }
        }
    }
}
