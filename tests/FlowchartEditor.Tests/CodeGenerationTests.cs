/*
 * Checks the code that the source view and Library.GenerateCode produce from chart files written
 * for each test. Every step runs on the program's UI thread through App.Run, and the Replace calls
 * strip carriage returns so that only the text is compared. The tests cover a shipped Python
 * generator, the pseudocode key, a template file the test writes itself (with its line styles, a
 * load error and replacement by another file), and every key against every shape and operator. The
 * last test runs the generated Python with python3 and compares its output with the program's own
 * run of the chart. The text helper turns Library code into indented lines, and collect gathers a
 * chart's statements.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The code generation layer as the source-code window and Library.GenerateCode use it:
    /// shipped templates, the pseudocode generator, templates read from a file.
    /// </summary>
    public class CodeGenerationTests
    {
        // declare, input, if/else, while, for, a function with a parameter and a return value, output
        private static readonly string sample = Charts.Chart("Main", "", "",
            "<declare name=\"n, total\" type=\"Integer\"/>\n" +
            "<declare name=\"i\" type=\"Integer\"/>\n" +
            "<input variable=\"n\"/>\n" +
            "<if expression=\"n &gt; 10\"><then><output expression=\"&quot;big&quot;\"/></then>" +
            "<else><output expression=\"&quot;small&quot;\"/></else></if>\n" +
            "<assign variable=\"total\" expression=\"0\"/>\n" +
            "<while expression=\"total &lt; n\"><assign variable=\"total\" expression=\"total + 3\"/></while>\n" +
            "<for variable=\"i\" start=\"1\" end=\"3\" direction=\"inc\" step=\"1\"><output expression=\"i\" newline=\"False\"/></for>\n" +
            "<assign variable=\"total\" expression=\"Twice(total)\"/>\n" +
            "<output expression=\"&quot;Total: &quot; &amp; total / 4\"/>\n<output expression=\"total / 2\"/>\n" +
            "<output expression=\"(1 - total) mod 4\"/>",
            Charts.Function("Twice", "Integer", "r", "<parameter name=\"x\" type=\"Integer\" array=\"False\"/>",
                "<declare name=\"r\" type=\"Integer\"/>\n<assign variable=\"r\" expression=\"x * 2\"/>"));

        /// <summary>
        /// With input 7 the while loop ends at total 9, Twice makes it 18, and (1 - 18) mod 4
        /// becomes int(math.fmod(-17, 4)) = -1, keeping the sign of the dividend. The for loop's
        /// end is written as 3 + 1 because range excludes its end.
        /// </summary>
        private const string samplePython =
            "import math\nimport random\n\ndef main():\n    n = 0\n    total = 0\n    i = 0\n    n = int(input())\n" +
            "    if n > 10:\n        print(\"big\")\n    else:\n        print(\"small\")\n    total = 0\n" +
            "    while total < n:\n        total = total + 3\n    for i in range(1, 3 + 1):\n        print(i, end=\"\")\n" +
            "    total = Twice(total)\n    print(\"Total: \" + format(total / 4, \".15g\"))\n    print(format(total / 2, \".15g\"))\n" +
            "    print(int(math.fmod(1 - total, 4)))\n\ndef Twice(x):\n    r = 0\n    r = x * 2\n    return r\n\nmain()\n";

        [Fact]
        public void ChartIsWrittenInAShippedLanguageByTheSourceViewAndByLibrary()
        {
            // The same file feeds both the editor's source view and Library, and both must give
            // exactly samplePython.
            string path = Charts.Write("codegen-sample.fprg", sample);
            string[] result = App.Run(() =>
            {
                App.Editor.OpenPath(path);
                GUI.SourceCode.SetGeneratorWithKey("python");
                Library.Open(path);
                // text() rebuilds Library's lines with four spaces per indent, so they can be
                // compared with the view's text.
                return new[] { GUI.SourceCode.ToText().Replace("\r", ""), text(Library.GenerateCode("python")) };
            });

            Assert.Equal(samplePython, result[0]);
            Assert.Equal(samplePython, result[1]);
        }

        [Fact]
        public void AutoKeyWritesThePseudocode()
        {
            string path = Charts.Write("codegen-sample.fprg", sample);
            string code = App.Run(() =>
            {
                App.Editor.OpenPath(path);
                // The expected text is the pseudocode form: Set, Declare, End If and the like,
                // with parameters written as "Integer x".
                GUI.SourceCode.SetGeneratorWithKey("AUTO");
                return GUI.SourceCode.ToText().Replace("\r", "");
            });

            Assert.Equal("Function Main()\n    Declare Integer n, total\n    Declare Integer i\n    Input n\n" +
                "    If n > 10 Then\n        Output \"big\"\n    Else\n        Output \"small\"\n    End If\n    Set total = 0\n" +
                "    While total < n\n        Set total = total + 3\n    End While\n    For i = 1 to 3\n        Output i without newline\n" +
                "    End For\n    Set total = Twice(total)\n    Output \"Total: \" & total / 4\n    Output total / 2\n" +
                "    Output (1 - total) mod 4\nEnd Function\n\n" +
                "Function Integer Twice(Integer x)\n    Declare Integer r\n    Set r = x * 2\n    Return r\nEnd Function\n", code);
        }

        [Fact]
        public void TemplateFileGivesCodeInItsFormAndPicksFlaggedEntriesOnlyWhenTheyHold()
        {
            string chart = Charts.Write("codegen-tiny.fprg", Charts.Chart("Main", "", "",
                "<assign variable=\"v\" expression=\"Twice(3)\"/>\n<output expression=\"v * 2\"/>\n" +
                "<output expression=\"v\" newline=\"False\"/>",
                Charts.Function("Twice", "Integer", "r", "<parameter name=\"x\" type=\"Integer\" array=\"False\"/>",
                    "<assign variable=\"r\" expression=\"x * 2\"/>")));
            // The first output has no newline attribute and comes out as SAYLN, while the one with
            // newline="False" comes out as SAY. Main is written through [main] as "MAIN:", and
            // Twice through the [return, ~main] entry of [function]. The expected text below shows
            // these choices.
            string tiny = Charts.Write("tiny.fpgt", "; the test's own language\n[Language]\nName = Tiny\n[Program]\nText =\n| BEGIN\n" +
                "|     -->MAIN\n|     -->FUNCTIONS\n| END\n[main]\nText =\n| MAIN:\n|     -->BLOCK\n[function]\n" +
                "Text [return, ~main] =\n| FUNC {name}({parameters}) GIVES {return}\n|     -->BLOCK\n[Parameter]\nText = {type} {name}\n" +
                "[Types]\nInteger = int\n[Output]\nText [aligned] = ALIGNED {expression}\nText [newline] = SAYLN {expression}\n" +
                "Text = SAY {expression}\n[Assign]\nText = LET {variable} BE {expression}\n[Variable Access]\nText = {Name}\n" +
                "[Integer Literal]\nText = #{integral}\n[Multiply]\nText = {1} TIMES {2}\n[Function Call]\nText = {name}[{arguments}]\n" +
                "[Argument]\nText = {expression}\n");
            string other = Charts.Write("other.fpgt", "[Program]\nText = OTHER\n");
            string broken = Charts.Write("broken.fpgt", "[Program]\nText = BROKEN\nText SAY\n");
            string message = null;

            string[] code = App.Run(() =>
            {
                App.Editor.OpenPath(chart);
                // Python is chosen first, so a Key of "custom" afterwards shows the file's
                // generator replaced the shipped one.
                GUI.SourceCode.SetGeneratorWithKey("python");
                GUI.SourceCode.SetGeneratorFromFile(tiny);
                string hanging = GUI.SourceCode.ToText();
                // Under the aligned style both outputs take the [aligned] entry over the newline
                // entries. The style is set back to hanging so later steps can compare with
                // code[0].
                GUI.SourceCode.LineStyle = GUI.SourceCodeUI.LineStyleType.Aligned;
                string aligned = GUI.SourceCode.ToText();
                GUI.SourceCode.LineStyle = GUI.SourceCodeUI.LineStyleType.Hanging;
                return new[] { hanging.Replace("\r", ""), aligned.Replace("\r", ""), GUI.SourceCode.Generator.Key };
            });
            // Main's statements sit two levels deep under BEGIN and MAIN:, and a blank line
            // separates main from the functions.
            Assert.Equal("BEGIN\n    MAIN:\n        LET v BE Twice[#3]\n        SAYLN v TIMES #2\n        SAY v\n\n" +
                "    FUNC Twice(int x) GIVES r\n        LET r BE x TIMES #2\nEND\n", code[0]);
            Assert.Contains("        ALIGNED v TIMES #2\n        ALIGNED v\n", code[1]);
            Assert.Equal("custom", code[2]);

            // a file that does not load is reported with its line and leaves the code as it was
            App.RunModal<MessageWindow>(() => GUI.SourceCode.SetGeneratorFromFile(broken), w => { message = w.Message; w.Close(); });
            Assert.Contains("Line 3", message);
            // After the failed load the view still gives the Tiny output.
            Assert.Equal(code[0], App.Run(() => GUI.SourceCode.ToText().Replace("\r", "")));

            // a second template file replaces the first
            Assert.Equal("OTHER\n", App.Run(() =>
            {
                // Loading the one-line template replaces Tiny entirely, so the whole text is just
                // OTHER.
                GUI.SourceCode.SetGeneratorFromFile(other);
                return GUI.SourceCode.ToText().Replace("\r", "");
            }));
        }

        // every kind of statement and operator; each operator holds literals of its own
        private static readonly string everything = Charts.Chart("Main", "", "",
            "<comment text=\"note: c1\"/>\n" +
            "<declare name=\"a, b\" type=\"Integer\"/>\n<declare name=\"r\" type=\"Real\"/>\n" +
            "<declare name=\"s\" type=\"String\"/>\n<declare name=\"f\" type=\"Boolean\"/>\n" +
            "<declare name=\"arr\" type=\"Integer\" size=\"5\"/>\n" +
            "<input variable=\"a\"/>\n<input variable=\"arr[1]\"/>\n<assign variable=\"arr[2]\" expression=\"a\"/>\n" +
            "<assign variable=\"r\" expression=\"(101 + 102 - 103) * 104 / 105 ^ 106 + -r + 1.5\"/>\n" +
            "<assign variable=\"b\" expression=\"107 mod 108\"/>\n" +
            "<assign variable=\"f\" expression=\"109 &lt; a and 110 &lt;= a or not (111 &gt; a) and 112 &gt;= a\"/>\n" +
            "<assign variable=\"f\" expression=\"113 = a or 114 != a or true\"/>\n" +
            "<assign variable=\"s\" expression=\"&quot;t&quot; &amp; 115\"/>\n" +
            "<if expression=\"f\"><then><output expression=\"s\"/></then>" +
            "<else><output expression=\"arr[2]\" newline=\"False\"/></else></if>\n" +
            "<while expression=\"a &lt; 116\"><assign variable=\"a\" expression=\"a + 1\"/></while>\n" +
            "<do expression=\"a &gt; 117\"><assign variable=\"a\" expression=\"a - 1\"/></do>\n" +
            "<for variable=\"b\" start=\"118\" end=\"119\" direction=\"inc\" step=\"1\"><output expression=\"b\"/></for>\n" +
            "<for variable=\"b\" start=\"121\" end=\"120\" direction=\"dec\" step=\"2\"><output expression=\"b\"/></for>\n" +
            "<call expression=\"Proc(122)\"/>\n<assign variable=\"r\" expression=\"Half(r)\"/>\n" +
            "<turn expression=\"123\" rotate=\"left\"/>\n<forward expression=\"124\" pen=\"down\"/>\n<home/>\n<clear/>\n<pen color=\"red\"/>\n" +
            "<open expression=\"&quot;data125.txt&quot;\" mode=\"read\"/>\n<read variable=\"s\"/>\n<close mode=\"read\"/>\n" +
            "<open expression=\"&quot;data126.txt&quot;\" mode=\"write\"/>\n<write expression=\"s\"/>\n<close mode=\"write\"/>",
            Charts.Function("Proc", "", "", "<parameter name=\"p\" type=\"Integer\" array=\"False\"/>",
                "<output expression=\"p\"/>") +
            Charts.Function("Half", "Real", "h", "<parameter name=\"x\" type=\"Real\" array=\"False\"/>",
                "<declare name=\"h\" type=\"Real\"/>\n<assign variable=\"h\" expression=\"x / 2\"/>"));

        /// <summary>
        /// Every key must select a generator whose Key equals it; "auto" is the pseudocode
        /// generator.
        /// </summary>
        private static readonly string[] keys = { "c#", "c++", "java", "javascript", "lua", "pascal", "perl", "php", "powershell",
            "python", "qbasic", "ruby", "scala", "smalltalk", "swift", "typescript", "vba", "vb", "gaddis", "ibo", "matlab",
            "fortran", "nim", "bash", "applescript", "transact-sql", "ada", "kotlin", "excel", "autohotkey", "groovy", "netrexx", "auto" };

        [Fact]
        public void EveryKeyWritesEveryShapeAndOperator()
        {
            string path = Charts.Write("codegen-everything.fprg", everything);
            // Matches leftovers of template fields: a ?word? marker or one of the listed {field}
            // placeholders, in any letter case.
            Regex unfilled = new Regex(@"\?[A-Za-z][\w -]*\?|\{(name|type|parameters|return|expression|variables?|subscript|condition|" +
                @"not condition|start|end|step|text|arguments|list|size|characters|integral|fractional|[01]-index|parameter name|color)\}",
                RegexOptions.IgnoreCase);
            // Faults are gathered across all keys and asserted once, so a single run lists every
            // failing key.
            List<string> faults = new List<string>();

            App.Run(() =>
            {
                App.Editor.OpenPath(path);
                Library.Open(path);
                // Statements of all functions go in, nested bodies included, so each shape can be
                // checked for its lines.
                List<Stm.Statement> shapes = new List<Stm.Statement>();
                for (int i = 0; i < Main.Program.FunctionCount; i++)
                    collect(Main.Program.Function(i).Body, shapes);

                foreach (string key in keys)
                {
                    GUI.SourceCode.SetGeneratorWithKey(key);
                    CodeGenerator view = GUI.SourceCode.Generator;
                    // A key that does not select its own generator is recorded and skipped, since
                    // its output would not be its own.
                    if (view.Key != key)
                    {
                        faults.Add(key + ": no template of its own");
                        continue;
                    }
                    // each shape gives lines, none of them empty
                    HashSet<object> written = new HashSet<object>();
                    for (int i = 0; i < view.Count; i++)
                    {
                        // Only lines made for a collected statement must have text; lines from
                        // other sources may be blank. written records every source, so any shape
                        // missing from it produced no line at all.
                        if (shapes.Contains(view[i].Source as Stm.Statement) && view[i].Text.Trim() == "")
                            faults.Add(key + ": empty line " + (i + 1) + " for " + view[i].Source);
                        written.Add(view[i].Source);
                    }
                    foreach (Stm.Statement shape in shapes)
                        if (!written.Contains(shape))
                            faults.Add(key + ": no line for " + shape);

                    // the code that a caller gets fills every field and writes every operator
                    string code = text(Library.GenerateCode(key));
                    foreach (Match m in unfilled.Matches(code))
                        faults.Add(key + ": unfilled " + m.Value);
                    // Each of 101 to 124 occurs once in the chart, each inside a single operator
                    // or shape, so a missing number shows exactly which one was dropped. c1 is the
                    // comment, 1.5 the real literal, and data125 and data126 the file names.
                    List<string> tokens = new List<string> { "c1", "1.5", "data125", "data126" };
                    for (int t = 101; t <= 124; t++)
                        tokens.Add(t.ToString());
                    foreach (string token in tokens)
                        if (!code.Contains(token))
                            faults.Add(key + ": " + token + " is missing");
                }
            });
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        [Fact]
        public void PythonCodeRunsAndPrintsWhatTheChartPrints()
        {
            string path = Charts.Write("codegen-sample.fprg", sample);
            string[] result = App.Run(() =>
            {
                // Only Library is used here; the editor's open chart plays no part.
                Library.Open(path);
                Library.Input = "7";
                Library.RunResult run = Library.Run(30);
                StringBuilder console = new StringBuilder();
                for (int i = 0; i < Library.ConsoleCount; i++)
                    console.Append(Library.ConsoleGet(i).Text + (Library.ConsoleGet(i).Newline ? "\n" : ""));
                return new[] { run.Code.ToString(), console.ToString(), text(Library.GenerateCode("python")) };
            });
            Assert.Equal("Ok", result[0]);
            // Input 7: 7 is not over 10 so "small"; total goes 3, 6, 9; Twice gives 18; 18/4 =
            // 4.5, 18/2 = 9 and (1 - 18) mod 4 = -1.
            Assert.Equal("small\n123Total: 4.5\n9\n-1\n", result[1]);

            string program = App.TempFile("sample.py");
            File.WriteAllText(program, result[2]);
            // python3 has to be found on the path; the quotes keep a folder name with spaces in
            // one argument.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + program + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process python = Process.Start(start))
            {
                python.StandardInput.WriteLine("7");
                // Closing standard input after the 7 ends the input the script reads, so it cannot
                // wait for more.
                python.StandardInput.Close();
                string printed = python.StandardOutput.ReadToEnd();
                string errors = python.StandardError.ReadToEnd();
                python.WaitForExit();
                // A non-zero exit code fails the test with Python's error text as the message.
                Assert.True(python.ExitCode == 0, errors);
                Assert.Equal(result[1], printed.Replace("\r", ""));
            }
        }

        /// <summary>
        /// The lines as saved code: four spaces an indent level.
        /// </summary>
        private static string text(Library.Code code)
        {
            StringBuilder all = new StringBuilder();
            for (int i = 0; i < code.Count; i++)
                all.Append(new string(' ', code[i].Indent * 4) + code[i].Text + "\n");
            return all.ToString();
        }

        private static void collect(Stm.Block block, List<Stm.Statement> shapes)
        {
            // Depth first, with each statement added before its nested blocks: an if adds its true
            // block and then its false block, and the loops add their bodies. Other statements
            // have no blocks to visit.
            for (int i = 0; i < block.Count; i++)
            {
                Stm.Statement shape = block[i];
                shapes.Add(shape);
                if (shape is Stm.IfBranch)
                {
                    collect((shape as Stm.IfBranch).TrueBlock, shapes);
                    collect((shape as Stm.IfBranch).FalseBlock, shapes);
                }
                else if (shape is Stm.WhileLoop)
                    collect((shape as Stm.WhileLoop).Body, shapes);
                else if (shape is Stm.DoLoop)
                    collect((shape as Stm.DoLoop).Body, shapes);
                else if (shape is Stm.ForLoop)
                    collect((shape as Stm.ForLoop).Body, shapes);
            }
        }
    }
}
