/*
 * Drives a Windows Forms flowchart editor through its private handlers and fields, reached by
 * reflection, and checks the results: chart edits and undo, file save and open, running, stepping,
 * breakpoints, the watch, turtle and source-code windows, and the Library calls used by an example
 * program. Most tests first write a chart with Charts and load it through open(), which halts any
 * earlier run before calling the editor's OpenPath. Editor and program state is read and changed
 * inside App.Run delegates. Modal dialogs are answered either by App.RunModal or by
 * answerFileDialog. answerFileDialog starts the handler with BeginInvoke and then polls from the
 * test thread for the dialog to appear.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The editor's jobs through its own handlers and windows, and the Library calls that the
    /// example in examples/LibraryExample makes.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Prints "Hello" and then 6 * 7, so a full run leaves "Hello\n42\n" on the console.
        /// </summary>
        private const string Greeting = "<output expression=\"&quot;Hello&quot;\" newline=\"True\"/>\n<output expression=\"6 * 7\" newline=\"True\"/>";
        /// <summary>
        /// Sets count to 42 and then stops at an unconditional breakpoint, so the variable is still
        /// live while the run is paused.
        /// </summary>
        private const string Watch = "<declare name=\"count\" type=\"Integer\" array=\"False\" size=\"\"/>\n<assign variable=\"count\" expression=\"6 * 7\"/>\n<breakpoint expression=\"\" always=\"True\"/>";
        /// <summary>
        /// Prints "a?" with no newline, reads a and b, and prints them as "a,b". A negative b then
        /// keeps the while loop running forever, which the halt test relies on.
        /// </summary>
        private const string TwoInputs = "<declare name=\"a\" type=\"Integer\" array=\"False\" size=\"\"/>\n<declare name=\"b\" type=\"Integer\" array=\"False\" size=\"\"/>\n" +
            "<output expression=\"&quot;a?&quot;\" newline=\"False\"/>\n<input variable=\"a\"/>\n<input variable=\"b\"/>\n<output expression=\"a &amp; &quot;,&quot; &amp; b\" newline=\"True\"/>\n" +
            "<while expression=\"b &lt; 0\">\n<assign variable=\"b\" expression=\"-1\"/>\n</while>";

        [Fact]
        public void ChartGivenAtStartIsShownInTheEditor()
        {
            Assert.Equal("Main|1", App.StartShown);
        }

        [Fact]
        public void AnOutputAddedAtAConnectorIsUndone()
        {
            // Watch has three shapes (Declare, Assign, Breakpoint). Connector index 1 places the
            // new shape after the first of them.
            open("add.fprg", Charts.Chart("Main", "", "", Watch));
            string shapes = App.Run(() =>
            {
                Stm.Block body = Main.Program.Function("Main").Body;
                System.Drawing.Point at = connector(body);
                // Releasing the mouse over a connector opens the MenuAdd form. The loop below
                // finds that form and presses its Output button.
                handler("picFlowchart_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                foreach (Form form in Application.OpenForms)
                    if (form is MenuAdd && form.Visible) call(form, "btnOutput_Click");
                // The ids are captured before undo, so the result string holds both states: the
                // Output second after adding, and gone again after undo.
                string added = ids(body);
                handler("menuEditUndo_Click");
                return added + "|" + ids(Main.Program.Function("Main").Body);
            });
            Assert.Equal("Declare,Output,Assign,Breakpoint|Declare,Assign,Breakpoint", shapes);
        }

        [Fact]
        public void SaveAsThenOpenGivesTheSameChart()
        {
            open("saved.fprg", Charts.Chart("Main", "", "", "<call expression=\"Twice(2)\"/>",
                Charts.Function("Twice", "Integer", "r", "<parameter name=\"n\" type=\"Integer\" array=\"False\"/>", "<assign variable=\"r\" expression=\"n * 2\"/>")));
            // The XML of both functions is taken before saving, so the reopened file can be
            // compared function by function.
            string before = App.Run(() => Main.Program.GetFunctionXML("Main") + Main.Program.GetFunctionXML("Twice"));
            string path = App.TempFile("saved-as.fprg");
            // Deleting first means any file found afterwards comes from this save-as alone.
            File.Delete(path);
            answerFileDialog(() => handler("menuFileSaveAs_Click"), path);
            // Clearing the program ensures that what is compared below was loaded from the saved
            // file and not left in memory.
            App.Run(() => Main.Program.New());
            answerFileDialog(() => handler("menuFileOpen_Click"), path);

            Assert.Equal(before, App.Run(() => Main.Program.GetFunctionXML("Main") + Main.Program.GetFunctionXML("Twice")));
            Assert.Equal(path, App.Run(() => FormsApp.FilePathProgram));
            // Only drop-down items with a Tag count, so the list reads "Main;Twice;".
            Assert.Equal("Main;Twice;", App.Run(() => dropDown()));
        }

        [Fact]
        public void FileNewAnsweredOkGivesAnUnchangedChart()
        {
            open("new.fprg", Charts.Chart("Main", "", "", Greeting));
            // Marking the program changed makes File New ask first, and the message window is
            // answered with OK.
            App.Run(() => Main.Program.MarkChanged());
            App.RunModal<MessageWindow>(() => handler("menuFileNew_Click"), w => ((Button)field(w, "btnOK")).PerformClick());
            // "(Untitled) - " is 10 + 3 = 13 characters, which is why the caption is cut to 13.
            Assert.Equal("False|0|(Untitled) - ", App.Run(() => Main.Program.Changed + "|" + Main.Program.Function("Main").Body.Count + "|" + App.Editor.Text.Substring(0, 13)));
        }

        [Fact]
        public void RunShowsTheOutputInTheConsole()
        {
            open("run.fprg", Charts.Chart("Main", "", "", Greeting));
            App.Run(() => handler("btnRun_Click"));
            // Carriage returns are removed so the text compares the same whatever line ending the
            // console uses.
            Assert.Equal("Hello\n42\n", App.Run(() => GUI.Console.ToText()).Replace("\r", ""));
        }

        [Fact]
        public void SteppingTwiceMakesTheSecondShapeCurrent()
        {
            open("step.fprg", Charts.Chart("Main", "", "", Greeting));
            // Two steps make the second shape of Main current (Body[1]), and the run stays paused
            // there.
            App.Run(() => { handler("btnStep_Click"); handler("btnStep_Click"); });
            Assert.True(App.Run(() => Main.Program.CurrentStatement == Main.Program.Function("Main").Body[1]));
            Assert.Equal(ExecuteState.Paused, App.Run(() => GUI.CurrentState));
            // Halting ends the paused run before the next test opens its chart.
            App.Run(() => handler("btnHalt_Click"));
        }

        [Fact]
        public void ABreakpointPausesTheRun()
        {
            // The breakpoint sits between the two outputs, so the first Run stops after printing
            // only "1".
            open("break.fprg", Charts.Chart("Main", "", "", "<output expression=\"1\" newline=\"True\"/>\n<breakpoint expression=\"\" always=\"True\"/>\n<output expression=\"2\" newline=\"True\"/>"));
            App.Run(() => handler("btnRun_Click"));
            Assert.Equal(ExecuteState.Paused, App.Run(() => GUI.CurrentState));
            Assert.Equal("1\n", App.Run(() => GUI.Console.ToText()).Replace("\r", ""));
            // A second Run resumes from the pause. The console keeps the earlier "1" and adds "2".
            App.Run(() => handler("btnRun_Click"));
            Assert.Equal("1\n2\n", App.Run(() => GUI.Console.ToText()).Replace("\r", ""));
        }

        [Fact]
        public void TheVariableWatchShowsADeclaredVariable()
        {
            open("watch.fprg", Charts.Chart("Main", "", "", Watch));
            string cells = App.Run(() =>
            {
                // The watch is opened before the run. The run stops at the breakpoint with count =
                // 6 * 7 = 42, and Refresh lays the cells out before they are read.
                handler("menuWindowVariableWatch_Click");
                handler("btnRun_Click");
                GUI.VariableWatch.Refresh();
                return watchCells();
            });
            // The run is still paused at the breakpoint, so it is halted after the cells are read.
            App.Run(() => handler("btnHalt_Click"));
            Assert.Contains("count=42;", cells);
        }

        [Fact]
        public void TheTurtleWindowsSvgAndLogoHoldTheDrawnPath()
        {
            open("turtle.fprg", Charts.Chart("Main", "", "", "<forward expression=\"100\" pen=\"down\"/>\n<turn expression=\"90\" rotate=\"right\"/>\n<forward expression=\"50\" pen=\"down\"/>\n" +
                "<turn expression=\"45\" rotate=\"left\"/>"));
            // The first forward of 100 goes to y = -100. After a right turn of 90, the forward of
            // 50 moves x to 50. The final left turn of 45 draws nothing, so the SVG path ends at
            // 50 -100 while the Logo text still lists the turn.
            string svg = App.Run(() => { handler("btnRun_Click"); return GUI.Turtle.ToSVG(); });
            Assert.Contains("d = \"M 0 0 L 0 -100 L 50 -100\"/>", svg);
            Assert.Equal("fd 100 rt 90 fd 50 lt 45", App.Run(() => GUI.Turtle.ToLogo()).Trim());

            // 13 commands overflow a buffer of 10, so the pen colour is shifted out of it
            open("colour.fprg", Charts.Chart("Main", "", "", "<declare name=\"i\" type=\"Integer\" array=\"False\" size=\"\"/>\n<pen color=\"red\"/>\n" +
                "<for variable=\"i\" start=\"1\" end=\"6\" direction=\"inc\" step=\"1\">\n<forward expression=\"1\" pen=\"down\"/>\n<turn expression=\"90\" rotate=\"left\"/>\n</for>"));
            // The buffer is put back to 1000 inside the same call, so later runs are not limited
            // to 10 commands.
            svg = App.Run(() => { GUI.Turtle.SetBufferSize(10); handler("btnRun_Click"); string drawn = GUI.Turtle.ToSVG(); GUI.Turtle.SetBufferSize(1000); return drawn; });
            Assert.Contains("stroke = \"#E02030\"", svg);
            Assert.DoesNotContain("stroke = \"#101010\"", svg);
        }

        [Fact]
        public void TheSourceCodeWindowShowsTheChartInTheDefaultLanguage()
        {
            open("code.fprg", Charts.Chart("Main", "", "", Greeting));
            string code = App.Run(() =>
            {
                // The window is hidden first so the menu handler opens it from a known closed
                // state.
                GUI.SourceCode.Hide();
                // "auto" is the language setting under test; the expected text is the chart in the
                // editor's default pseudocode.
                FormsApp.SourceCodeLanguage = "auto";
                handler("menuWindowCodeViewer_Click");
                return GUI.SourceCode.ToText();
            });
            Assert.Equal("Function Main()\n    Output \"Hello\"\n    Output 6 * 7\nEnd Function\n", code.Replace("\r", ""));
        }

        [Fact]
        public void TheCodeWindowHighlightsAndScrollsToTheShapeSteppedTo()
        {
            // Sixty outputs after the call make the code longer than the view, so reaching Far's
            // lines needs scrolling.
            string outputs = string.Concat(Enumerable.Repeat("<output expression=\"1\" newline=\"True\"/>\n", 60));
            open("follow.fprg", Charts.Chart("Main", "", "", "<call expression=\"Far()\"/>\n" + outputs,
                Charts.Function("Far", "", "", "", "<output expression=\"2\" newline=\"True\"/>\n<output expression=\"3\" newline=\"True\"/>")));
            string seen = App.Run(() =>
            {
                GUI.SourceCode.Hide();
                handler("menuWindowCodeViewer_Click");
                Stm.Statement last = Main.Program.Function("Far").Body[1];
                // Stepping stops once Far's second shape is current, with at most 20 steps so a
                // chart that never gets there cannot loop forever.
                for (int i = 0; i < 20 && Main.Program.CurrentStatement != last; i++) handler("btnStep_Click");
                // The image is copied into a Bitmap so its pixels can be read with GetPixel.
                Bitmap code = new Bitmap(((PictureBox)field(GUI.SourceCode.ViewScreen, "picCode")).Image);
                int executing = Main.Program.Styles["Executing"].FillColor.ToArgb(), found = 0;
                // Sampling every second pixel in each direction checks a quarter of the pixels,
                // which is enough to meet a highlighted line band.
                for (int y = 0; y < code.Height; y += 2)
                    for (int x = 0; x < code.Width; x += 2)
                        if (code.GetPixel(x, y).ToArgb() == executing) found++;
                handler("btnHalt_Click");
                // After the halt no statement is current. A StartLine above 0 shows the view
                // scrolled, and found > 0 shows the Executing fill colour was drawn.
                return (Main.Program.CurrentStatement == null) + "|" + (GUI.SourceCode.StartLine > 0) + "|" + (found > 0);
            });
            Assert.Equal("True|True|True", seen);
        }

        [Fact]
        public void TheCodeWindowNumbersItsLinesFromOne()
        {
            open("numbers.fprg", Charts.Chart("Main", "", "", Greeting));
            int[] ink = App.Run(() =>
            {
                GUI.SourceCode.Hide();
                handler("menuWindowCodeViewer_Click");
                // Line numbers are switched on after the window opens, and the image read
                // afterwards includes the number bar.
                GUI.SourceCode.ShowLineNumbers = true;
                return numberInk(new Bitmap(((PictureBox)field(GUI.SourceCode.ViewScreen, "picCode")).Image));
            });
            // "1" is drawn with less ink than "2"; "0" with more than "1"
            Assert.True(ink[0] < ink[1], string.Join(",", ink));
        }

        [Fact]
        public void TheLibraryExamplesCallsGiveTheConsoleTheCodeAndTheSvg()
        {
            // Charts.Write returns the path of the written file, and Library.Open loads it.
            string chart = Charts.Write("library.fprg", Charts.Chart("Main", "", "", TwoInputs));
            string svg = App.TempFile("library.svg");
            File.Delete(svg);
            string result = App.Run(() =>
            {
                Assert.True(Library.Open(chart));
                // "3, 4" gives a = 3 and b = 4. The console helper joins entries with commas, so
                // "a?" plus "3,4\n" reads "a?,3,4\n".
                Library.Input = "3, 4";
                string run = Library.Run().Code + "|" + console();
                Library.Code code = Library.GenerateCode("python");
                // Each generated line is written as its indent level followed by its text, so "1b
                // = int(input())" is one level deep.
                for (int i = 0; i < code.Count; i++) run += "|" + code[i].Indent + code[i].Text;
                Library.ExportSVG("Main", svg, true);
                return run;
            });
            Assert.StartsWith("Ok|a?,3,4\n|", result);
            Assert.Contains("|1b = int(input())|", result);
            Assert.Contains("|1while b < 0:|2b = -1|", result);
            string picture = File.ReadAllText(svg);
            // the shapes' captions, at the export's 32 pt (42.67 px) font
            Assert.Contains("font-size=\"42.67\" fill=\"#000000\" xml:space=\"preserve\">Main</text>", picture);
            Assert.Contains(">Input a</text>", picture);
            Assert.Contains(">End</text>", picture);
        }

        [Fact]
        public void ALibraryRunCutShortEndsThereAndTheNextRunStartsAfresh()
        {
            string chart = Charts.Write("halt.fprg", Charts.Chart("Main", "", "", TwoInputs));
            Assert.True(App.Run(() => Library.Open(chart)));
            Func<string, string> run = input => App.Run(() => { Library.Input = input; return Library.Run(10).Code + "|" + console(); });

            // "3" supplies a but nothing for b, so the run stops with OutOfInputValues after
            // printing only "a?".
            Assert.Equal("OutOfInputValues|a?", run("3"));
            // The next run reads both of its new values and does not carry anything over from the
            // run that stopped short.
            Assert.Equal("Ok|a?,5,6\n", run("5, 6"));

            // b = -1 makes the while loop never end, so this run is started with BeginInvoke and
            // left running on the editor's thread.
            App.Run(() => Library.Input = "3, -1");
            IAsyncResult looping = App.Editor.BeginInvoke((Func<Library.RunResult>)(() => Library.Run(10)));
            // The test thread polls for up to 200 × 20 ms (4 s) until the second console entry,
            // "3,-1", shows the loop has been reached.
            for (int i = 0; i < 200 && Library.ConsoleGet(1).Text != "3,-1"; i++) Thread.Sleep(20);
            Library.Halt();
            // EndInvoke returns the interrupted run's result, which must be Halted.
            Assert.Equal(Library.ErrorCode.Halted, ((Library.RunResult)App.Editor.EndInvoke(looping)).Code);
            Assert.Equal("Ok|a?,7,8\n", run("7, 8"));
        }

        [Fact]
        public void ALibraryFunctionComesBackAsItWasGivenAndDrawn()
        {
            // The while condition is false, so its Output never runs. The shapes are Output,
            // Breakpoint, While and Write, which puts the write shape at index 3.
            string chart = Charts.Write("roundtrip.fprg", Charts.Chart("Main", "", "", "<output expression=\"1\" newline=\"True\"/>\n" +
                "<breakpoint expression=\"\" always=\"True\"/>\n<while expression=\"false\">\n<output expression=\"&quot;looped&quot;\" newline=\"True\"/>\n</while>\n<write expression=\"1\"/>"));
            string svg = App.TempFile("roundtrip.svg");
            string[] result = App.Run(() =>
            {
                Assert.True(Library.Open(chart));
                string before = Library.FunctionGetXML("Main");
                Library.Function main = Library.FunctionGet("Main");
                // Setting the same function back must give XML identical to before, including the
                // breakpoint, the never-run loop and the write shape.
                Library.FunctionSet(main);
                Library.ExportSVG("Main", svg, false);
                return new[] { before, Library.FunctionGetXML("Main"), main.Block[3].ID };
            });
            Assert.Equal(result[0], result[1]);
            Assert.Equal("write", result[2]);
            // The SVG draws the loop body's caption even though the loop never ran.
            Assert.Contains(">Output &quot;looped&quot;</text>", File.ReadAllText(svg));
        }

        [Fact]
        public void ALibraryFunctionSetBackKeepsItsParametersAndClearShapes()
        {
            // Square(3) is 3 * 3 = 9. The clear shape in the function must survive the get-and-set
            // round trip.
            string chart = Charts.Write("square.fprg", Charts.Chart("Main", "", "", "<output expression=\"Square(3)\" newline=\"True\"/>",
                Charts.Function("Square", "Integer", "r", "<parameter name=\"n\" type=\"Integer\" array=\"False\"/>", "<declare name=\"r\" type=\"Integer\" array=\"False\" size=\"\"/>\n<clear/>\n<assign variable=\"r\" expression=\"n * n\"/>")));
            string[] result = App.Run(() =>
            {
                Assert.True(Library.Open(chart));
                string before = Library.FunctionGetXML("Square");
                Library.FunctionSet(Library.FunctionGet("Square"));
                return new[] { before, Library.FunctionGetXML("Square"), Library.Run().Code + "|" + console() };
            });
            Assert.Equal(result[0], result[1]);
            Assert.Equal("Ok|9\n", result[2]);
        }

        [Fact]
        public void F12InTheWatchAndTurtleWindowsOpensTheSourceCode()
        {
            bool[] opened = App.Run(() =>
            {
                // Both windows are displayed first so their view screens exist before F12 is sent
                // to their key handlers.
                GUI.Display(GUI.WindowID.VariableWatch);
                GUI.Display(GUI.WindowID.Turtle);
                return new[] { f12(GUI.VariableWatch.ViewScreen, "VariableWatcher_KeyDown"), f12(GUI.Turtle.ViewScreen, "TurtleGraphicsForm_KeyDown") };
            });
            Assert.Equal(new[] { true, true }, opened);
        }

        [Fact]
        public void TheScaleKeysStepFromTheScaleInUse()
        {
            int[] scales = App.Run(() =>
            {
                // Starting at 150, the enlarge key combination must give 175, stepping from the
                // scale in use.
                FormsApp.AppScale = 150;
                handler("Editor_KeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Oemplus));
                int stepped = FormsApp.AppScale;
                // The private scaleTo is called with 0, and the expected scale afterwards is 100.
                typeof(EditorForm).GetMethod("scaleTo", Private).Invoke(App.Editor, new object[] { 0 });
                return new[] { stepped, FormsApp.AppScale };
            });
            Assert.Equal(new[] { 175, 100 }, scales);
        }

        #region Helpers

        /// <summary>
        /// Handlers, fields and scaleTo are private instance members, so reflection needs these
        /// flags to find them.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Opens a chart of the test's own as the File menu does once a file is chosen.
        /// </summary>
        private static void open(string name, string xml)
        {
            string path = Charts.Write(name, xml);
            App.Run(() =>
            {
                // Any run left by an earlier test is halted before the new chart replaces the
                // program.
                GUI.Halt();
                Assert.True(App.Editor.OpenPath(path));
            });
        }

        private static void handler(string name, EventArgs args = null)
        {
            call(App.Editor, name, args);
        }

        private static void call(object target, string name, EventArgs args = null)
        {
            // Handlers are called with a null sender. When no arguments are given, EventArgs.Empty
            // stands in.
            target.GetType().GetMethod(name, Private).Invoke(target, new object[] { null, args ?? EventArgs.Empty });
        }

        private static object field(object target, string name)
        {
            // Public is added to the flags so designer-made controls are found whichever access
            // they were declared with.
            return target.GetType().GetField(name, Private | BindingFlags.Public).GetValue(target);
        }

        private static string console()
        {
            // Entries are joined with commas, and an entry that ended its line adds "\n", so an
            // input prompt and the next output sit in one string.
            string text = "";
            for (int i = 0; i < Library.ConsoleCount; i++)
                text += (i == 0 ? "" : ",") + Library.ConsoleGet(i).Text + (Library.ConsoleGet(i).Newline ? "\n" : "");
            return text;
        }

        private static bool f12(GUI.IViewScreen window, string keyDown)
        {
            GUI.SourceCode.Hide();
            call(window, keyDown, new KeyEventArgs(Keys.F12));
            return GUI.SourceCode.IsOpen;
        }

        private static string ids(Stm.Block block)
        {
            // The shapes' ids are joined with commas, in block order, so the order of shapes is
            // checked along with their kinds.
            string[] list = new string[block.Count];
            for (int i = 0; i < block.Count; i++) list[i] = block[i].ID.ToString();
            return string.Join(",", list);
        }

        /// <summary>
        /// A window pixel of the chart view where a click lands on a connector of the block.
        /// </summary>
        private static System.Drawing.Point connector(Stm.Block block)
        {
            // The chart view is scanned every second pixel for the first point whose click info is
            // this block at connector index 1. If none is found, the method throws.
            Control view = (Control)field(App.Editor, "picFlowchart");
            for (int y = 0; y < view.Height; y += 2)
                for (int x = 0; x < view.Width; x += 2)
                {
                    Stm.Program.ClickInfo info = Main.Program.GetClickInfo(x, y);
                    if (info.Statement == block && info.Index == 1) return new System.Drawing.Point(x, y);
                }
            throw new InvalidOperationException("no connector found");
        }

        /// <summary>
        /// The pixels of each number in the code view's line-number bar that are not the bar's
        /// colour, first row first.
        /// </summary>
        private static int[] numberInk(Bitmap code)
        {
            // The top-left pixel gives the bar colour. The bar's width is the run of that colour
            // along the top row.
            Color bar = code.GetPixel(0, 0);
            int width = 0;
            while (code.GetPixel(width, 0) == bar) width++;
            System.Collections.Generic.List<int> rows = new System.Collections.Generic.List<int>();
            bool inRow = false;
            for (int y = 0; y < code.Height; y++)
            {
                int count = 0;
                for (int x = 0; x < width; x++)
                    if (code.GetPixel(x, y) != bar) count++;
                // Consecutive inked rows belong to one number. A new entry starts only when ink
                // follows a blank row, so rows 3 to 9 inked add up into one count.
                if (count > 0 && !inRow) rows.Add(0);
                if (count > 0) rows[rows.Count - 1] += count;
                inRow = count > 0;
            }
            return rows.ToArray();
        }

        private static string dropDown()
        {
            string names = "";
            // The Tag holds the function name, and items without one are skipped.
            foreach (ToolStripItem item in ((ToolStripDropDownItem)field(App.Editor, "btnCurrentFunction")).DropDownItems)
                if (item.Tag != null) names += item.Tag + ";";
            return names;
        }

        /// <summary>
        /// The cells the watch window lays out, a variable's name followed by "=" and its value.
        /// </summary>
        private static string watchCells()
        {
            string cells = "";
            // The watch's private view holds the rendered columns, and each column holds its
            // cells. A cell whose Contents is VariableName is followed by "=", and any other cell
            // by ";".
            foreach (object column in (System.Collections.ArrayList)field(field(field(GUI.VariableWatch, "view"), "rendered"), "list"))
                foreach (object cell in (System.Collections.ArrayList)field(column, "list"))
                    cells += field(cell, "Text") + (field(cell, "Contents").ToString() == "VariableName" ? "=" : ";");
            return cells;
        }

        /// <summary>
        /// Starts a step that opens a file dialog, types the path into it and presses its Open or
        /// Save button (Mono's dialog form holds the FileDialog as its owner).
        /// </summary>
        private static void answerFileDialog(Action open, string path)
        {
            // The dialog is modal and would block the editor's thread, so the handler is started
            // with BeginInvoke while this thread searches for the dialog.
            IAsyncResult opening = App.Editor.BeginInvoke(open);
            Form dialog = null;
            // Polling runs for up to 200 × 50 ms (10 s). The dialog is found by its form type name
            // and must be visible.
            for (int i = 0; i < 200 && dialog == null; i++)
            {
                Thread.Sleep(50);
                dialog = App.Run(() =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "DialogForm" && f.Visible) return f;
                    return null;
                });
            }
            if (dialog == null) throw new TimeoutException("No file dialog opened");
            App.Run(() =>
            {
                // The dialog form's owner is the FileDialog, whose private name box and Open/Save
                // button are set and pressed here.
                object owner = field(dialog, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(owner)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(owner)).PerformClick();
            });
            // EndInvoke waits until the handler that opened the dialog has finished, so the save
            // or open is complete before the test goes on.
            App.Editor.EndInvoke(opening);
        }

        #endregion
    }
}
