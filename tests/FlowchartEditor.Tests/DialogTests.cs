/*
 * Drives the editor's real dialogs on its UI thread. Each dialog is found while modal by
 * App.RunModal, which a test thread runs, and is then filled through control names searched for
 * recursively and closed by pressing a named button. Afterwards the chart model is read back on
 * the UI thread. A dialog that another dialog or GUI.Edit opens is answered by a second task that
 * waits for it while the first step is still blocked. Menu and mouse events are simulated by
 * calling the editor window's private handlers through reflection, and pointOf scans the chart for
 * a pixel that hits a given statement.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The shape and function dialogs as the editor opens them: GUI.Edit on a shape, the
    /// add-function command, the function manager, the attributes dialog and the two popups.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// One Integer parameter named n, used by the functions that two tests add to their charts.
        /// </summary>
        private const string ParameterN = "<parameter name=\"n\" type=\"Integer\" array=\"False\"/>";

        [Fact]
        public void EveryShapeDialogWritesItsFieldsBackOnOK()
        {
            // Each text starts out unparsable (or empty), so a clean status afterwards shows the
            // shape parsed the dialog's text again.
            open("shapes.fprg", Charts.Chart("Main", "", "",
                "<declare name=\"x\" type=\"Integer\" array=\"False\" size=\"\"/>\n" +
                "<if expression=\"x &gt;\"><then/><else/></if>\n<while expression=\"x &gt;\"/>\n" +
                "<comment text=\"old\"/>\n<open expression=\"1 +\" mode=\"read\"/>\n<write expression=\"1 +\"/>\n" +
                "<input variable=\"\"/>\n<read variable=\"\"/>\n<close mode=\"read\"/>\n" +
                "<for variable=\"\" start=\"1 +\" end=\"\" direction=\"inc\" step=\"1\"/>\n" +
                "<forward expression=\"1 +\" pen=\"down\"/>\n<turn expression=\"1 +\" rotate=\"right\"/>\n<pen color=\"black\"/>"));

            // Indexes follow the chart: 0 is the declare, which is not edited, then if, while,
            // comment and so on up to the pen at 12. Each call asserts GUI.Edit's answer, true
            // when OK changed the shape.
            Assert.True(edit<EditIf>(() => shape(1), d => set(d, "txtConditional", "x > 1")));
            Assert.True(edit<EditWhile>(() => shape(2), d => set(d, "txtConditional", "x < 5")));
            Assert.True(edit<EditComment>(() => shape(3), d => set(d, "txtComment", "new")));
            Assert.True(edit<EditOpen>(() => shape(4), d => { set(d, "txtExpression", "\"out.txt\""); check(d, "optWrite"); }));
            Assert.True(edit<EditWrite>(() => shape(5), d => set(d, "txtExpression", "x * 2")));
            Assert.True(edit<EditInput>(() => shape(6), d => set(d, "txtVariable", "x")));
            Assert.True(edit<EditRead>(() => shape(7), d => set(d, "txtVariable", "x")));
            Assert.True(edit<EditClose>(() => shape(8), d => check(d, "optWrite")));
            Assert.True(edit<EditFor>(() => shape(9), d =>
            {
                set(d, "txtVariable", "x"); set(d, "txtStart", "10"); set(d, "txtEnd", "1"); set(d, "txtStep", "2");
                // Start 10, end 1 and step 2, counting down.
                check(d, "optDecreasing");
            }));
            Assert.True(edit<EditForward>(() => shape(10), d => { set(d, "txtExpression", "x + 3"); check(d, "optPenUp"); }));
            Assert.True(edit<EditTurn>(() => shape(11), d => { set(d, "txtExpression", "90"); check(d, "optLeft"); }));
            Assert.True(edit<EditPen>(() => shape(12), d => check(d, "optBlue")));

            App.Run(() =>
            {
                Assert.Equal("x > 1", ((Stm.IfBranch)shape(1)).ExpressionText);
                Assert.Equal("x < 5", ((Stm.WhileLoop)shape(2)).ExpressionText);
                Assert.Equal("new", ((Stm.Comment)shape(3)).Text);
                Stm.Open opening = (Stm.Open)shape(4);
                Assert.Equal("\"out.txt\"|Write", opening.ExpressionText + "|" + opening.Mode);
                Assert.Equal("x * 2", ((Stm.Write)shape(5)).ExpressionText);
                Assert.Equal("x", ((Stm.Input)shape(6)).VariableText);
                Assert.Equal("x", ((Stm.Read)shape(7)).VariableText);
                Assert.Equal(Exp.Stream.AccessMode.Write, ((Stm.Close)shape(8)).Mode);
                Stm.ForLoop loop = (Stm.ForLoop)shape(9);
                Assert.Equal("x|10|1|2|Decreasing", loop.Variable + "|" + loop.StartExpressionText + "|" + loop.EndExpressionText + "|" +
                    loop.StepExpressionText + "|" + loop.Direction);
                Stm.Forward forward = (Stm.Forward)shape(10);
                Assert.Equal("x + 3|Up", forward.ExpressionText + "|" + forward.Pen);
                Stm.Turn turn = (Stm.Turn)shape(11);
                Assert.Equal("90|Left", turn.ExpressionText + "|" + turn.Rotate);
                // optBlue is expected to give ink number 7.
                Assert.Equal(7, ((Stm.Pen)shape(12)).Ink.Number);
                // Shape 0 is skipped; it is the declare that was not edited.
                for (int i = 1; i <= 12; i++)
                    Assert.False(shape(i).SyntaxStatus.IsError, shape(i).ID + " still has the old syntax error");
                Assert.True(Main.Program.Changed);
            });

            // Cancel writes nothing back and reports no change.
            Assert.False(edit<EditComment>(() => shape(3), d => set(d, "txtComment", "dropped"), "btnCancel"));
            Assert.Equal("new", App.Run(() => ((Stm.Comment)shape(3)).Text));
        }

        [Fact]
        public async Task BadExpressionIsReportedAsSyntaxError()
        {
            open("bad.fprg", Charts.Chart("Main", "", "", "<while expression=\"True\"/>"));

            // The error dialog opens after the edit dialog closes, inside the same GUI.Edit.
            Task editing = Task.Run(() => answer<EditWhile>(() => { }, d => set(d, "txtConditional", "1 +")));
            string shown = null;
            App.RunModal<ErrorDialog>(() => GUI.Edit(shape(0)), e =>
            {
                // The labels are read before OK closes the dialog; the footer must show the same
                // text afterwards.
                shown = find<Control>(e, "lblAbout").Text + " : " + find<Control>(e, "lblCause").Text;
                ok(e);
            });
            await editing;

            // The unparsable text is kept and the shape is marked as a syntax error.
            Assert.Equal("1 +", App.Run(() => ((Stm.WhileLoop)shape(0)).ExpressionText));
            Assert.True(App.Run(() => shape(0).SyntaxStatus.IsError));
            Assert.Equal(shown, App.Run(() => GUI.Editor.Footer));
            Assert.StartsWith("Syntax Error : ", shown);
        }

        [Fact]
        public async Task AddedFunctionIsCalledFromMainAndReturnsItsValue()
        {
            open("add.fprg", Charts.Chart("Main", "", "", "<output expression=\"Twice(21)\" newline=\"True\"/>"));

            // The parameter dialog opens from inside the function dialog.
            Task parameter = Task.Run(() => answer<EditParameter>(() => { }, p => { set(p, "txtName", "n"); check(p, "optInteger"); }));
            answer<EditFunction>(() => handler("menuProgramAdd_Click"), f =>
            {
                set(f, "txtName", "Twice");
                find<Button>(f, "btnAddParameter").PerformClick();
                check(f, "optInteger");
                set(f, "txtReturnVariable", "n");
            });
            await parameter;

            string console = App.Run(() =>
            {
                Assert.Equal("Twice", Main.Program.DisplayFunction.Name);
                Stm.Function twice = Main.Program.Function("Twice");
                Assert.Equal("n|Integer|Integer|n", twice.Parameters[0].Name + "|" + twice.Parameters[0].Type + "|" +
                    twice.ReturnType + "|" + twice.ReturnVariable);
                // The body is added straight to the model: with Twice(21) and n * 2 the run prints
                // 42.
                twice.Body.Add(new Stm.Assign { VariableText = "n", ExpressionText = "n * 2" });
                GUI.Run();
                return GUI.Console.ToText();
            });
            Assert.Contains("42", console);
        }

        [Fact]
        public void RenamedFunctionComesBackUnderItsOldNameOnUndo()
        {
            open("rename.fprg", Charts.Chart("Main", "", "", "", Charts.Function("Half", "Integer", "n", ParameterN, "")));
            // Half is shown so that its start shape is drawn and pointOf can find it.
            App.Run(() => Main.Program.Show("Half"));

            // A double-click on the function's start shape opens its dialog.
            answer<EditFunction>(() =>
            {
                System.Drawing.Point at = pointOf(Main.Program.Function("Half"));
                // The mouse handler receives x, y and the button as its own arguments instead of
                // the (sender, EventArgs) pair.
                handler("handleMouseDoubleClick", at.X, at.Y, MouseButtons.Left);
            }, f => set(f, "txtName", "Third"));
            Assert.Equal("Main Third", App.Run(() => functionNames()));

            // Undo brings back the old name and also shows Half again.
            App.Run(() => GUI.Undo());
            Assert.Equal("Main Half", App.Run(() => functionNames()));
            Assert.Equal("Half", App.Run(() => Main.Program.DisplayFunction.Name));
        }

        [Fact]
        public void ManagerAttributesAndPopupsDoTheirCommands()
        {
            open("manage.fprg", Charts.Chart("Main", "", "", "<comment text=\"keep\"/>", Charts.Function("Half", "Integer", "n", ParameterN, "")));

            // The attributes dialog has a public entry on the editor, so no handler is called for
            // it.
            App.RunModal<EditProgramAttributes>(() => App.Editor.EditProgramAttributes(), d =>
            {
                set(d, "txtName", "Renamed");
                set(d, "txtAuthors", "Someone");
                set(d, "txtDescription", "What it does");
                ok(d);
            });
            Assert.Equal("Renamed|Someone|What it does|True",
                App.Run(() => Main.Program.ProgramName + "|" + Main.Program.Authors + "|" + Main.Program.About + "|" + Main.Program.Changed));

            // Copy and paste give Half2; deleting Half leaves the copy.
            App.RunModal<FunctionManager>(() => handler("menuProgramManager_Click"), m =>
            {
                ListBox list = find<ListBox>(m, "lstFunctions");
                // Index 0 is copied and pasted, which gives Half2. The selection is then cleared
                // and Half is picked by name so that only Half is deleted.
                list.SelectedIndex = 0;
                find<Button>(m, "btnCopy").PerformClick();
                find<Button>(m, "btnPaste").PerformClick();
                list.ClearSelected();
                list.SelectedIndex = list.Items.IndexOf("Half");
                find<Button>(m, "btnDelete").PerformClick();
                find<Button>(m, "btnClose").PerformClick();
            });
            Assert.Equal("Main Half2", App.Run(() => functionNames()));

            // A right click on the selected comment offers Delete; one elsewhere offers Undo and Redo.
            App.Run(() =>
            {
                // Mouse down on the comment selects it; a right-button mouse up then opens the
                // MenuSelected popup.
                System.Drawing.Point at = pointOf(shape(0));
                handler("handleMouseDown", at.X, at.Y);
                handler("handleMouseUp", at.X, at.Y, MouseButtons.Right);
                popup<MenuSelected>("btnDelete");
                Assert.Equal(0, Main.Program.Function("Main").Body.Count);

                // Pixel (1,1) is used as a spot away from the comment, where the right click opens
                // MenuUndo instead.
                handler("handleMouseDown", 1, 1);
                handler("handleMouseUp", 1, 1, MouseButtons.Right);
                popup<MenuUndo>("btnUndo");
                Assert.Equal("keep", ((Stm.Comment)shape(0)).Text);

                handler("handleMouseDown", 1, 1);
                handler("handleMouseUp", 1, 1, MouseButtons.Right);
                popup<MenuUndo>("btnRedo");
                Assert.Equal(0, Main.Program.Function("Main").Body.Count);
            });
        }

        #region Helpers

        private static void open(string name, string chart)
        {
            string path = Charts.Write(name, chart);
            // OpenPath's answer is asserted, so a chart that fails to open stops the test here.
            Assert.True(App.Run(() => App.Editor.OpenPath(path)));
        }

        /// <summary>
        /// Statement i of Main's body (read on the UI thread).
        /// </summary>
        private static Stm.Statement shape(int i)
        {
            // Reads the model, so it must run on the UI thread, inside App.Run or a dialog step.
            return Main.Program.Function("Main").Body[i];
        }

        /// <summary>
        /// Opens the shape's dialog as a double-click does, fills it and presses the button (OK);
        /// GUI.Edit's answer.
        /// </summary>
        private static bool edit<T>(Func<Stm.Statement> target, Action<T> fill, string button = "btnOK") where T : Form
        {
            bool changed = false;
            // changed is set on the UI thread and read only after answer returns, by which point
            // RunModal has ended the open step.
            answer<T>(() => changed = GUI.Edit(target()), fill, button);
            return changed;
        }

        /// <summary>
        /// Runs open, fills the dialog of type T that it shows and presses the button. A dialog
        /// left open afterwards (an unexpected error report) is closed and fails the test instead
        /// of blocking the run.
        /// </summary>
        private static void answer<T>(Action open, Action<T> fill, string button = "btnOK") where T : Form
        {
            // RunModal runs on a task so that the wait below can time out instead of hanging the
            // test run.
            Task editing = Task.Run(() => App.RunModal<T>(open, d =>
            {
                fill(d);
                find<Button>(d, button).PerformClick();
            }));
            // After 20 seconds every modal form still open is closed and named in the failure,
            // which ends the blocked step.
            if (!editing.Wait(20000))
            {
                string left = App.Run(() =>
                {
                    string names = "";
                    // The open forms are copied first, because closing a form changes
                    // Application.OpenForms while it is being walked.
                    foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                        if (f.Modal) { names += f.Name + " "; f.Close(); }
                    return names;
                });
                Assert.Fail(typeof(T).Name + " left open: " + left);
            }
            // Raises any exception from the task itself, such as RunModal's timeout or an
            // assertion inside fill, rather than one wrapped in AggregateException.
            editing.GetAwaiter().GetResult();
        }

        private static T find<T>(Form form, string name) where T : Control
        {
            // The search goes through nested containers; exactly one control with the name must
            // exist.
            Control[] found = form.Controls.Find(name, true);
            Assert.True(found.Length == 1, form.Name + " has no " + name);
            return (T)found[0];
        }

        private static void set(Form form, string name, string text)
        {
            find<Control>(form, name).Text = text;
        }

        private static void check(Form form, string name)
        {
            // The option buttons here are CustomOption controls; only Checked is set.
            find<CustomOption>(form, name).Checked = true;
        }

        private static void ok(Form form)
        {
            find<Button>(form, "btnOK").PerformClick();
        }

        /// <summary>
        /// Calls a private handler of the editor window, as its menu or mouse events would.
        /// </summary>
        private static void handler(string name, params object[] args)
        {
            // With no arguments the handler gets the menu event signature: a null sender and
            // EventArgs.Empty.
            if (args.Length == 0)
                args = new object[] { null, EventArgs.Empty };
            typeof(EditorForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Editor, args);
        }

        private static void popup<T>(string button) where T : Form
        {
            T shown = null;
            // If more than one visible form of type T is open, the last one in OpenForms is used.
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible) shown = (T)f;
            Assert.True(shown != null, "No " + typeof(T).Name + " shown");
            find<Button>(shown, button).PerformClick();
        }

        /// <summary>
        /// A pixel of the editor's chart where a click finds the statement.
        /// </summary>
        private static System.Drawing.Point pointOf(Stm.Statement target)
        {
            // Scans the chart window every 4 pixels, row by row, and returns the first point whose
            // click info names the statement; if none does, it throws.
            System.Drawing.Rectangle window = Main.Program.Window;
            for (int y = 0; y < window.Height; y += 4)
                for (int x = 0; x < window.Width; x += 4)
                    if (Main.Program.GetClickInfo(x, y).Statement == target)
                        return new System.Drawing.Point(x, y);
            throw new InvalidOperationException(target.ID + " is not in view");
        }

        private static string functionNames()
        {
            // Names are joined with single spaces in function order, such as "Main Half2".
            string names = "";
            for (int i = 0; i < Main.Program.FunctionCount; i++)
                names += (i > 0 ? " " : "") + Main.Program.Function(i).Name;
            return names;
        }

        #endregion
    }
}
