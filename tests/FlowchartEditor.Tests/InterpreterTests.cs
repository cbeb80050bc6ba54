/*
 * Runs charts through Stm.Program and checks the console text, error codes and saved files they
 * produce. Charts are built as XML text by the declare, assign and output helpers and by Charts,
 * written to a file and opened. run then steps ExecuteStatement up to 10000 times, drains Output
 * after each step, and answers each WaitInput with the next given string. outcome places one
 * statement after a fixed set of declarations and reduces the run to console text, or to the error
 * code with its named fields, for the theories to compare. Other tests cover save and reopen with
 * history attributes, undo and redo of an insert, and file statements.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// Charts run through Stm.Program the way Library.runProgram drives it: Open, then
    /// ExecuteStatement until the end, input given on WaitInput and the console drained each step.
    /// </summary>
    public class InterpreterTests
    {
        /// <summary>
        /// Collects one run: the program, the last ExecuteResult, and the console pieces in the
        /// order they were output.
        /// </summary>
        private class Run
        {
            public Stm.Program Program;
            public Stm.Program.ExecuteResult Result;
            public List<string> Console = new List<string>();
        }

        // set up as Library's static constructor sets up its program
        private static Stm.Program newProgram()
        {
            Stm.Program prog = new Stm.Program();
            prog.SetShapes(new ChartStyle("default", Flowgorithm.Properties.Resources.Chart_Default).GenerateShapeList());
            prog.SetStyles(new ColorScheme(true, "Pastel", Flowgorithm.Properties.Resources.Scheme_Pastel));
            return prog;
        }

        private static Run run(string path, params string[] input)
        {
            Stm.Program prog = newProgram();
            Assert.True(prog.Open(path).Success);
            return run(prog, input);
        }

        /// <summary>
        /// Reuses prog as given, so a second call runs an already opened program again; c tracks
        /// how many input strings have been used.
        /// </summary>
        private static Run run(Stm.Program prog, params string[] input)
        {
            Run r = new Run { Program = prog };
            int c = 0;
            for (int steps = 0; steps < 10000; steps++)
            {
                r.Result = r.Program.ExecuteStatement();
                while (!r.Program.Output.IsEmpty)
                {
                    Exp.Stream.Item item = r.Program.Output.Dequeue();
                    // Only items whose Value is 0 or 1 reach the console. A 1 appends "\n" and a 0
                    // does not, so output("n", false) of 4 yields "4"; any other item is dropped.
                    if (item.Value == 0.0 || item.Value == 1.0)
                        r.Console.Add(item.Text + (item.Value == 1.0 ? "\n" : ""));
                }
                if (r.Result.Response == Stm.Program.ExecuteResponse.WaitInput)
                {
                    // Asking for more input than was given fails this assertion instead of
                    // throwing an index exception.
                    Assert.True(c < input.Length, "more input asked for than given");
                    r.Program.Input.Enqueue(input[c++]);
                }
                else if (r.Result.Response == Stm.Program.ExecuteResponse.Completed || r.Result.Response == Stm.Program.ExecuteResponse.Error)
                    return r;
            }
            // A chart that loops past 10000 steps fails the test instead of hanging it.
            throw new System.TimeoutException("the run did not end");
        }

        private static Run runBody(string name, string body, string functions = "", params string[] input)
        {
            // The functions text follows Main in the chart, and input goes on to run unchanged.
            return run(Charts.Write(name + ".fprg", Charts.Chart("Main", "", "", body, functions)), input);
        }

        private static string declare(string names, string type, string size = "")
        {
            // The array attribute is bool.ToString of whether a size was given: declare("arr",
            // "Integer", "3") writes array="True" size="3", and declare("i", "Integer") writes
            // array="False" size="".
            return "<declare name=\"" + names + "\" type=\"" + type + "\" array=\"" + (size != "") + "\" size=\"" + size + "\"/>";
        }

        private static string assign(string variable, string expression)
        {
            return "<assign variable=\"" + variable + "\" expression=\"" + esc(expression) + "\"/>";
        }

        private static string output(string expression, bool newline = true)
        {
            // newline is written through bool.ToString, giving "True" or "False" as the file
            // expects.
            return "<output expression=\"" + esc(expression) + "\" newline=\"" + newline + "\"/>";
        }

        private static string esc(string text)
        {
            // & is replaced first, so the entities added by later replacements stay intact: "<"
            // becomes "&lt;", not "&amp;lt;".
            return text.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// Sums values[count - 1] down to values[0] with a decreasing for loop and returns total.
        /// </summary>
        private static readonly string totalFunction = Charts.Function("Total", "Integer", "total",
            "<parameter name=\"values\" type=\"Integer\" array=\"True\"/><parameter name=\"count\" type=\"Integer\" array=\"False\"/>",
            declare("total, k", "Integer") + assign("total", "0") +
            "<for variable=\"k\" start=\"count - 1\" end=\"0\" direction=\"dec\" step=\"1\">" + assign("total", "total + values[k]") + "</for>");

        /// <summary>
        /// Traced with a=3, b=4: arr = {4, 7, 10}; "b is larger"; r = 0.75; the while loop lifts n
        /// through 2 to 4; the do loop outputs 4, 3, 2, 1 without newlines; the sum is 21. With
        /// a=5, b=1: arr = {1, 6, 11}, r = 5, n reaches 6, and the sum is 18.
        /// </summary>
        private static readonly string mainBody =
            declare("a, b", "Integer") + "<input variable=\"a\"/><input variable=\"b\"/>" +
            declare("arr", "Integer", "3") + declare("i", "Integer") +
            "<for variable=\"i\" start=\"0\" end=\"2\" direction=\"inc\" step=\"1\">" + assign("arr[i]", "a * i + b") + "</for>" +
            "<if expression=\"a &gt; b\"><then>" + output("\"a is larger\"") + "</then><else>" + output("\"b is larger\"") + "</else></if>" +
            declare("r", "Real") + assign("r", "a / b") + output("r") +
            declare("n", "Integer") + assign("n", "0") +
            "<while expression=\"n &lt; a\">" + assign("n", "n + 2") + "</while>" +
            "<do expression=\"n &gt; 0\">" + output("n", false) + assign("n", "n - 1") + "</do>" +
            output("\"Sum: \" & Total(arr, 3)");

        [Fact]
        public void ChartWithInputRunsToTheEndAndOutputsInOrder()
        {
            App.Run(() =>
            {
                Run r = runBody("job", mainBody, totalFunction, "3", "4");
                Assert.Equal(Stm.Program.ExecuteResponse.Completed, r.Result.Response);
                Assert.Equal(new[] { "b is larger\n", "0.75\n", "4", "3", "2", "1", "Sum: 21\n" }, r.Console);

                // the Library runs its program again on each Run: nothing carries over
                r = run(r.Program, "5", "1");
                Assert.Equal(Stm.Program.ExecuteResponse.Completed, r.Result.Response);
                Assert.Equal(new[] { "a is larger\n", "5\n", "6", "5", "4", "3", "2", "1", "Sum: 18\n" }, r.Console);
            });
        }

        [Fact]
        public void DivisionByZeroStopsTheRunAtItsStatement()
        {
            App.Run(() =>
            {
                Run r = runBody("divide", declare("a", "Integer") + output("\"before\"") + assign("a", "1 / (2 - 2)") + output("\"after\""));
                Assert.Equal(Stm.Program.ExecuteResponse.Error, r.Result.Response);
                Assert.Equal(Exp.Status.Code.DivideByZero, r.Result.Status.Code);
                // DivideByZero carries no named fields, and "after" never reaches the console.
                Assert.Equal(0, r.Result.Status.Count);
                Assert.Equal(new[] { "before\n" }, r.Console);
                Assert.Equal(Stm.ID.Assign, r.Program.ErrorStatement.ID);
            });
        }

        [Fact]
        public void UndeclaredVariableIsCaughtBeforeTheRun()
        {
            App.Run(() =>
            {
                // Nothing reaches the console, not even "before", so the undeclared x is reported
                // before the first statement runs.
                Run r = runBody("undeclared", output("\"before\"") + declare("y", "Integer") + assign("y", "x + 1"));
                Assert.Equal(Stm.Program.ExecuteResponse.Error, r.Result.Response);
                Assert.Equal(Exp.Status.Code.VarNotDeclared, r.Result.Status.Code);
                Assert.Equal("Name=x", r.Result.Status[0].Name + "=" + r.Result.Status[0].Value);
                Assert.Empty(r.Console);
                Assert.Equal(Stm.ID.Assign, r.Program.ErrorStatement.ID);
            });
        }

        [Fact]
        public void FileWrittenByTheChartIsReadBack()
        {
            App.Run(() =>
            {
                // A fresh name per run keeps this file apart from any earlier run's file.
                string file = "lines-" + System.Guid.NewGuid().ToString("N") + ".txt";
                Run r = runBody("files", declare("line", "String") +
                    "<open expression=\"&quot;" + file + "&quot;\" mode=\"write\"/>" +
                    "<write expression=\"&quot;first line&quot;\"/><write expression=\"2 * 21\"/><close mode=\"write\"/>" +
                    "<open expression=\"&quot;" + file + "&quot;\" mode=\"read\"/>" +
                    "<while expression=\"not eof()\"><read variable=\"line\"/>" + output("\"> \" & line") + "</while><close mode=\"read\"/>");
                Assert.Equal(Stm.Program.ExecuteResponse.Completed, r.Result.Response);
                // The chart's file lands where App.TempFile points; the Integer written as 2 * 21
                // reads back as the line "42".
                Assert.Equal(new[] { "first line", "42" }, File.ReadAllLines(App.TempFile(file)));
                Assert.Equal(new[] { "> first line\n", "> 42\n" }, r.Console);
            });
        }

        // A history entry as History.Entry writes it: base64 of "fields;checksum".
        private static string historyEntry(string fields)
        {
            long sum = 0;
            foreach (char ch in fields) sum += ch;
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(fields + ";" + sum));
        }

        private static List<string> attributes(string path)
        {
            List<string> list = new List<string>();
            // Collects name=value for each attribute element in file order, skipping the one named
            // "saved".
            foreach (Match m in Regex.Matches(File.ReadAllText(path), "<attribute name=\"(\\w+)\" value=\"([^\"]*)\""))
                if (m.Groups[1].Value != "saved")
                    list.Add(m.Groups[1].Value + "=" + m.Groups[2].Value);
            return list;
        }

        [Fact]
        public void SaveThenOpenGivesTheSameChart()
        {
            App.Run(() =>
            {
                string created = historyEntry("ann;desk1;2020-01-02;10:00:00 AM");
                string edited = historyEntry("bob;desk2;2021-03-04;11:00:00 AM;3");
                // Replace swaps the empty about attribute written by Charts.Chart for about,
                // created and edited. If that exact text were missing, nothing would change and
                // the later asserts would fail.
                string chart = Charts.Chart("Main", "", "", mainBody, totalFunction).Replace("<attribute name=\"about\" value=\"\"/>",
                    "<attribute name=\"about\" value=\"Sums\"/><attribute name=\"created\" value=\"" + created + "\"/><attribute name=\"edited\" value=\"" + edited + "\"/>");
                Stm.Program first = newProgram();
                Assert.True(first.Open(Charts.Write("saved.fprg", chart)).Success);
                Assert.True(first.Save(App.TempFile("saved-1.fprg")).Success);

                Stm.Program second = newProgram();
                Assert.True(second.Open(App.TempFile("saved-1.fprg")).Success);
                // The reopened chart must match function by function in its generated XML.
                Assert.Equal(first.FunctionCount, second.FunctionCount);
                for (int i = 0; i < first.FunctionCount; i++)
                    Assert.Equal(first.GetFunctionXML(i), second.GetFunctionXML(i));
                Assert.Equal("Test|Tests|Sums", second.ProgramName + "|" + second.Authors + "|" + second.About);

                // a file that does not parse leaves an edited chart as it was, still to be saved
                second.MarkChanged();
                // An unclosed root element does not parse, so Open reports failure.
                Assert.False(second.Open(Charts.Write("broken.fprg", "<flowgorithm>")).Success);
                Assert.True(second.Changed);
                Assert.Equal(first.GetFunctionXML(0), second.GetFunctionXML(0));

                // saving again keeps the foreign entries as they were and counts this user's saves
                Assert.True(second.Save(App.TempFile("saved-2.fprg")).Success);
                List<string> once = attributes(App.TempFile("saved-1.fprg")), twice = attributes(App.TempFile("saved-2.fprg"));
                // The first save keeps the five given attributes in order and adds a sixth entry,
                // this user's edit.
                Assert.Equal(new[] { "name=Test", "authors=Tests", "about=Sums", "created=" + created, "edited=" + edited }, once.GetRange(0, 5));
                Assert.Equal(6, once.Count);
                Assert.Equal(once.GetRange(0, 5), twice.GetRange(0, 5));
                // The second save adds no new entry; it rewrites the sixth. Decoded, that entry
                // starts with this user and machine, and its fifth field reads 2.
                Assert.Equal(6, twice.Count);
                string mine = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(twice[5].Substring("edited=".Length)));
                Assert.StartsWith(System.Environment.UserName + ";" + System.Environment.MachineName + ";", mine);
                Assert.Equal("2", mine.Split(';')[4]);
            });
        }

        [Fact]
        public void UndoAfterAnInsertGivesTheChartBack()
        {
            App.Run(() =>
            {
                Stm.Program prog = newProgram();
                Assert.True(prog.Open(Charts.Write("undo.fprg", Charts.Chart("Main", "", "", mainBody, totalFunction))).Success);
                // Main's XML before the insert is the snapshot that Undo must restore exactly.
                string before = prog.GetFunctionXML("Main");
                Stm.Output added = new Stm.Output();
                added.ExpressionText = "\"added\"";
                Stm.StatementList list = new Stm.StatementList();
                list.Add(added);

                // The new output goes into Main's body at index 2, making it the third item.
                prog.Insert(prog.Function("Main").Body, 2, list);
                Assert.NotEqual(before, prog.GetFunctionXML("Main"));
                prog.Undo();
                Assert.Equal(before, prog.GetFunctionXML("Main"));
                Assert.Same(prog.Function("Main"), prog.DisplayFunction);
                prog.Redo();
                // After Redo the inserted output is back, checked only by its text in Main's XML.
                Assert.Contains("added", prog.GetFunctionXML("Main"));
            });
        }

        // The rules below run one statement after a common start: i = 2, r = 2.5, s = "ab",
        // arr = {10, 20, 30}. "v := e" assigns e to v and outputs v, "if e" tests e, anything
        // else is output; the outcome is the console text or the error with its fields.
        private static string outcome(string statement)
        {
            string body = declare("i", "Integer") + declare("r", "Real") + declare("s", "String") + declare("arr", "Integer", "3") +
                assign("i", "2") + assign("r", "2.5") + assign("s", "\"ab\"") + assign("arr[0]", "10") + assign("arr[1]", "20") + assign("arr[2]", "30");
            // The separator is " := " with spaces. assignAt must be above 0, so the left side is
            // not empty; the "if " prefix is tested first.
            int assignAt = statement.IndexOf(" := ");
            if (statement.StartsWith("if "))
                body += "<if expression=\"" + esc(statement.Substring(3)) + "\"><then>" + output("\"yes\"") + "</then><else/></if>";
            else if (assignAt > 0)
                body += assign(statement.Substring(0, assignAt), statement.Substring(assignAt + 4)) + output(statement.Substring(0, assignAt));
            else
                body += output(statement);
            Run r = runBody("rule", body);
            if (r.Result.Response == Stm.Program.ExecuteResponse.Completed)
                return string.Join("", r.Console).TrimEnd('\n');
            List<string> fields = new List<string>();
            for (int f = 0; f < r.Result.Status.Count; f++)
                fields.Add(r.Result.Status[f].Name + "=" + r.Result.Status[f].Value);
            // An error becomes Code(Name=Value, ...), for example "Overflow(Operator=Add)", or
            // "ModulusByZero()" when there are no fields.
            return r.Result.Status.Code + "(" + string.Join(", ", fields) + ")";
        }

        /// <summary>
        /// Each expected string is in outcome's format; "r := i" outputs 2 because r takes the
        /// Integer i.
        /// </summary>
        [Theory]
        [InlineData("1 + \"a\"", "MathTypeMismatch(Operator=Add, Left Type=Integer, Right Type=String)")]
        [InlineData("s = 1", "EqualityTypeMistmatch(Operator=Equal, Left Type=String, Right Type=Integer)")]
        [InlineData("i < true", "CompareTypeMismatch(Operator=LessThan, Left Type=Integer, Right Type=Boolean)")]
        [InlineData("true and i", "BooleanTypeMismatch(Operator=And, Left Type=Boolean, Right Type=Integer)")]
        [InlineData("not i", "NotTypeMismatch(Operator=Not, Type=Integer)")]
        [InlineData("-s", "NegateTypeMismatch(Operator=Negative, Type=String)")]
        [InlineData("i := r", "AssignTypeMismatch(Name=i, Required Type=Integer, Actual Type=Real)")]
        [InlineData("if i", "ShapeTypeMismatch(Name=If, Field=Conditional, Required Type=Boolean, Actual Type=Integer)")]
        [InlineData("r := i", "2")]
        [InlineData("i := r * 2", "5")]
        public void TypeMismatches(string statement, string expected)
        {
            App.Run(() =>
            {
                Assert.Equal(expected, outcome(statement));
            });
        }

        /// <summary>
        /// 10 % 4 is 2, so "-7 mod 3 + 10 % 4" = 1 needs -7 mod 3 = -1, keeping the dividend's
        /// sign. "7 mod (i - 2)" divides by 0 because i is 2.
        /// </summary>
        [Theory]
        [InlineData("2 + 3 * 4 - 1", "13")]
        [InlineData("7 / 2", "3.5")]
        [InlineData("6 / 3", "2")]
        [InlineData("-7 mod 3 + 10 % 4", "1")]
        [InlineData("2 ^ 10", "1024")]
        [InlineData("- -7 * 2", "14")]
        [InlineData("0.1 + 0.2", "0.3")]
        [InlineData("7 mod (i - 2)", "ModulusByZero()")]
        [InlineData("9223372036854775807 + 1", "Overflow(Operator=Add)")]
        public void IntegerAndRealArithmetic(string statement, string expected)
        {
            App.Run(() =>
            {
                Assert.Equal(expected, outcome(statement));
            });
        }

        /// <summary>
        /// "1 + 2 &amp; 3" gives "33": the addition is done before the concatenation.
        /// </summary>
        [Theory]
        [InlineData("s & i & r & true", "ab22.5true")]
        [InlineData("1 + 2 & 3", "33")]
        [InlineData("s & arr", "MathTypeMismatch(Operator=Concatenate, Left Type=String, Right Type=Integer Array)")]
        public void StringConcatenation(string statement, string expected)
        {
            App.Run(() =>
            {
                Assert.Equal(expected, outcome(statement));
            });
        }

        /// <summary>
        /// len(s) 2 + size(arr) 3 = 5. char("hello", 1) is "e", so indexes start at 0, and index 2
        /// is past "ab". In the sum 4 + 5 - 1 + int(-2.7) = 6, int(-2.7) is -2.
        /// </summary>
        [Theory]
        [InlineData("len(s) + size(arr)", "5")]
        [InlineData("char(\"hello\", 1) & tochar(tocode(\"A\") + 1)", "eB")]
        [InlineData("tofixed(3.14159, 2)", "3.14")]
        [InlineData("tointeger(\"42\") + toreal(\"0.5\")", "42.5")]
        [InlineData("tostring(12) & \"!\"", "12!")]
        [InlineData("sqrt(16) + abs(-5) + sgn(-2.5) + int(-2.7)", "6")]
        [InlineData("char(s, 2)", "IllegalValue(Name=Char, Value=2)")]
        [InlineData("tointeger(\"x\")", "IllegalValue(Name=ToInteger, Value=x)")]
        [InlineData("sqrt(-1)", "IllegalValue(Name=Sqrt, Value=-1)")]
        [InlineData("len(i)", "ArgTypeMismatch(Name=Len, Number=1, Required Type=String, Actual Type=Integer)")]
        [InlineData("len(s, s)", "ArgCountMismatch(Name=Len, Required=1, Count=2)")]
        public void BuiltInFunctions(string statement, string expected)
        {
            App.Run(() =>
            {
                Assert.Equal(expected, outcome(statement));
            });
        }

        /// <summary>
        /// With i = 2, arr[i] + arr[0] = 30 + 10 = 40, while arr[i + 1] asks for index 3 of a
        /// size-3 array.
        /// </summary>
        [Theory]
        [InlineData("arr[i] + arr[0]", "40")]
        [InlineData("arr[i + 1]", "BadSubscript(Name=arr, Index=3, Size=3)")]
        [InlineData("arr[-1] := 5", "BadSubscript(Name=arr, Index=-1, Size=3)")]
        [InlineData("arr[r]", "SubscriptTypeMismatch(Name=arr, Required Type=Integer, Actual Type=Real)")]
        [InlineData("i[0]", "NotAnArray(Name=i)")]
        [InlineData("arr := 1", "MissingSubscripts(Name=arr)")]
        public void SubscriptsOutOfRange(string statement, string expected)
        {
            App.Run(() =>
            {
                Assert.Equal(expected, outcome(statement));
            });
        }
    }
}
