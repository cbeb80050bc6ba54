/*
 * Drives the running editor through App.Run and App.RunModal, opening each dialog as its caller
 * would and closing it with its own buttons. Each test that changes shared program state, such as
 * the colour scheme, chart style, translation or scheme-changed flag, puts it back in a finally
 * block, so later tests start from the defaults. Private EditorForm methods are reached through
 * reflection by name, and controls are looked up by name across the whole control tree. Where one
 * modal window opens from inside another, a RunModal waiting for the inner window is started on
 * another task first and awaited afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The application shell: the shipped colour scheme and chart style as the program applies,
    /// saves and opens them, the windows' texts from the translation, and every window opening.
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void PastelSchemeColoursTheProgramAndComesBackFromItsFile()
        {
            // Parsed straight from the resource, with no ColorScheme involved, so it gives the
            // expected colours independently of the scheme being tested.
            SettingsManager pastel = new SettingsManager(Flowgorithm.Properties.Resources.Scheme_Pastel);
            string path = App.TempFile("pastel.fclr");
            App.Run(() =>
            {
                // The finally block puts back the first built-in scheme even when an assert fails;
                // without it, later tests would run under Pastel.
                try
                {
                    ColorScheme scheme = new ColorScheme(true, "Pastel", Flowgorithm.Properties.Resources.Scheme_Pastel);
                    FormsApp.SetupMainProgramScheme(scheme);
                    // Every section except Main must name a key of Program.Styles; missing Text or
                    // Border read as black and a missing Fill as white.
                    for (int i = 0; i < pastel.Count; i++)
                        if (pastel[i].Name != "Main")
                            Assert.Equal(colours(pastel[i].Get("Text", Color.Black), pastel[i].Get("Fill", Color.White), pastel[i].Get("Border", Color.Black)),
                                colours(Main.Program.Styles[pastel[i].Name]));
                    Assert.Equal(Color.White.ToArgb(), Main.Program.BackColor.ToArgb());

                    // Saved and opened as the editor opens a .fclr file. The file keeps no border
                    // for Value and Subscript and no text colour for Line.
                    scheme.SaveINI(path);
                    // Passes the path as the single argument of the private applyColorScheme, the
                    // way the editor handles an opened .fclr file.
                    call("applyColorScheme", path);
                    Assert.Equal(path, FormsApp.FilePathColorScheme);
                    Assert.Equal("Pastel", Main.ColorScheme.Name);
                    Assert.Equal(scheme.Count, Main.ColorScheme.Count);
                    for (int i = 0; i < scheme.Count; i++)
                    {
                        string name = scheme.NameAt(i);
                        Flowchart.Style saved = scheme[i], loaded = Main.ColorScheme[name];
                        Assert.True(Main.ColorScheme.Contains(name), name);
                        // The section name prefixes both strings, so a failing comparison names
                        // the section it came from.
                        Assert.Equal(name + colours(name == "Line" ? Color.Black : saved.TextColor, saved.FillColor,
                            name == "Value" || name == "Subscript" ? Color.Black : saved.BorderColor), name + colours(loaded));
                    }

                    // A scheme older than 4.0 takes its breakpoint text colour from the border; the
                    // version reads the same whatever the machine's culture.
                    string breakpoint = "[Breakpoint]\nText = 000000\nFill = FFFFFF\nBorder = C00000\n";
                    // German writes decimals with a comma, so "3.5" is parsed here under a culture
                    // whose own format would not read it.
                    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try
                    {
                        // The mask drops the alpha byte. Under 3.5 the text colour is expected to
                        // equal the border C00000, while 4.0 keeps the file's 000000.
                        Assert.Equal(0xC00000, new ColorScheme("[Main]\nVersion = 3.5\n" + breakpoint)["Breakpoint"].TextColor.ToArgb() & 0xFFFFFF);
                        Assert.Equal(0, new ColorScheme("[Main]\nVersion = 4.0\n" + breakpoint)["Breakpoint"].TextColor.ToArgb() & 0xFFFFFF);
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = culture;
                    }
                }
                finally
                {
                    FormsApp.FilePathColorScheme = "";
                    // Clearing the path and applying a copy of the first built-in scheme leaves
                    // the program as the other tests expect it.
                    FormsApp.SetupMainProgramScheme(new ColorScheme(Main.ColorSchemes[0]));
                }
            });
        }

        [Fact]
        public void DefaultChartStyleShapesTheProgramAndComesBackFromItsFile()
        {
            string path = App.TempFile("default.fcht");
            App.Run(() =>
            {
                try
                {
                    ChartStyle style = new ChartStyle("default", Flowgorithm.Properties.Resources.Chart_Default);
                    FormsApp.SetupMainProgramStyle(style, Main.ColorScheme);
                    // All eight kinds go into one joined string so a failure shows every shape at
                    // once, not just the first wrong one.
                    Assert.Equal("Stadium Rhomboid Call Diamond Hexagon StopSign Forward StoredData",
                        string.Join(" ", Array.ConvertAll(new[] { "Start", "Input", "Call", "If", "For", "Breakpoint", "Forward", "Read" },
                            kind => Main.Program.Shapes[kind].ToString())));

                    // Every shape a style file can name comes back as the same shape.
                    foreach (Flowchart.ShapeType type in Enum.GetValues(typeof(Flowchart.ShapeType)))
                        if (type != Flowchart.ShapeType.Unset && type != Flowchart.ShapeType.Label && type != Flowchart.ShapeType.Connector)
                            style["Kind " + type] = new ChartShapeConfig(type);
                    style.SaveINI(path);
                    // Loads the saved file through the private applyChartStyle, which is expected
                    // to replace Main.ChartStyle.
                    call("applyChartStyle", path);
                    ChartStyle loaded = Main.ChartStyle;
                    Assert.Equal(style.Count, loaded.Count);
                    for (int i = 0; i < style.Count; i++)
                        Assert.Equal(style.NameAt(i) + " " + style[i].Type + " " + style[i].Caption,
                            style.NameAt(i) + " " + loaded[style.NameAt(i)].Type + " " + loaded[style.NameAt(i)].Caption);
                    // If still draws as a Diamond because the reload keeps the default file's If
                    // section alongside the added kinds.
                    Assert.Equal(Flowchart.ShapeType.Diamond, Main.Program.Shapes["If"]);

                    // A shape name it does not know draws a rectangle; kinds the file leaves out
                    // get their defaults.
                    ChartStyle partial = new ChartStyle("[IF]\nShape = Blob\nCaption = Verbose\n[while]\nShape = HEXAGON\n");
                    // [IF] matches If without regard to case; the unknown shape Blob falls back to
                    // Rectangle, and Caption = Verbose makes the shape descriptive.
                    Assert.Equal(Flowchart.ShapeType.Rectangle, partial["If"].Type);
                    Assert.True(partial["If"].IsDescriptive);
                    Assert.Equal(Flowchart.ShapeType.Hexagon, partial["While"].Type);
                    // Breakpoint and Start are not in this file, so their defaults are expected:
                    // StopSign and Rectangle.
                    Assert.Equal(Flowchart.ShapeType.StopSign, partial["Breakpoint"].Type);
                    Assert.Equal(Flowchart.ShapeType.Rectangle, partial["Start"].Type);
                }
                finally
                {
                    // Reapplies the shipped default style with the current scheme so later tests
                    // see the usual shapes.
                    FormsApp.SetupMainProgramStyle(new ChartStyle("default", Flowgorithm.Properties.Resources.Chart_Default), Main.ColorScheme);
                }
            });
        }

        [Fact]
        public void WindowsShowTheTextsOfTheTranslationLoadedInPlaceOfEnglish()
        {
            // Statement 0 of Main is the assignment that assignTexts opens.
            open("translate.fprg", Charts.Chart("Main", "", "", "<assign variable=\"x\" expression=\"1\"/>"));
            // A partial translation with its own code xx, right-to-left direction and only a few
            // keys, so the test can tell translated texts from English fallbacks.
            string path = Charts.Write("test.ini", "[Main]\nCode = xx\nDirection = RTL\n[Edit Assignment]\nTitle = Zuweisung\n" +
                "Variable Label = Ziel\n[Name]\nCancel = Abbrechen\n[Menu]\nFile = Datei\n[Captions]\nAssign = {Variable} := {Expression}\n");
            try
            {
                // Before loading, every text is English and the dialog's RightToLeft reads No.
                Assert.Equal("Assign Properties|Variable|Expression|OK|Cancel|No", assignTexts());
                Assert.Equal("File", App.Run(() => find<MenuStrip>(App.Editor, "menuMain").Items[0].Text));

                // What the hidden Browse button of the language dialog does with an INI file.
                App.RunModal<ChangeTranslation>(FormsApp.ChangeTranslation, d =>
                {
                    // Loads the file into the dialog's own Translation; the asserts that follow
                    // expect closing with OK to put it into effect.
                    d.Translation = new Translation();
                    d.Translation.LoadINI(path, true);
                    d.DialogResult = DialogResult.OK;
                    d.Close();
                });

                // Keys the file leaves out still read in English.
                Assert.Equal("Zuweisung|Ziel|Expression|OK|Abbrechen|Yes", assignTexts());
                Assert.Equal("Datei", App.Run(() => find<MenuStrip>(App.Editor, "menuMain").Items[0].Text));
                Assert.Equal("{Variable} := {Expression}", App.Run(() => Main.Program.Captions["Assign"]));
            }
            finally
            {
                App.Run(() =>
                {
                    // Switches back to English and rebuilds the shape images and settings that the
                    // translation changed.
                    Main.Translation = Main.FindTranslation("en");
                    FormsApp.UpdateShapeImages();
                    GUI.ApplySettings();
                });
            }
        }

        [Fact]
        public async Task EveryWindowOpensAsItsCallerOpensIt()
        {
            // Main's body holds, in order, a declare, an assign, a call, a do, an output and a
            // breakpoint, so shape(0) to shape(5) open one dialog each; Half takes one Integer
            // parameter for the function dialog.
            open("windows.fprg", Charts.Chart("Main", "", "",
                "<declare name=\"x\" type=\"Integer\" array=\"False\" size=\"\"/>\n<assign variable=\"x\" expression=\"1\"/>\n" +
                "<call expression=\"Half(2)\"/>\n<do expression=\"x &lt; 0\"/>\n<output expression=\"x\" newline=\"True\"/>\n" +
                "<breakpoint expression=\"\" always=\"True\"/>",
                Charts.Function("Half", "Integer", "n", "<parameter name=\"n\" type=\"Integer\" array=\"False\"/>", "")));

            App.RunModal<EditDeclare>(() => GUI.Edit(shape(0)), cancel);
            App.RunModal<EditAssign>(() => GUI.Edit(shape(1)), cancel);
            App.RunModal<EditCall>(() => GUI.Edit(shape(2)), cancel);
            App.RunModal<EditDo>(() => GUI.Edit(shape(3)), cancel);
            App.RunModal<EditOutput>(() => GUI.Edit(shape(4)), cancel);
            App.RunModal<EditBreakpoint>(() => GUI.Edit(shape(5)), cancel);
            // The parameter dialog opens from inside the function dialog.
            Task parameter = Task.Run(() => App.RunModal<EditParameter>(() => { }, cancel));
            App.RunModal<EditFunction>(() => GUI.Edit(Main.Program.Function("Half")), f =>
            {
                find<Button>(f, "btnAddParameter").PerformClick();
                cancel(f);
            });
            await parameter;

            // Each of these opens the way the menu does and is closed with Cancel.
            App.RunModal<ChangeTranslation>(FormsApp.ChangeTranslation, cancel);
            App.RunModal<ChartStyleEditor>(() => handler("menuToolsChartStyleEditor_Click"), cancel);
            App.RunModal<ColorEditor>(() => handler("menuToolsColorSchemeEditor_Click"), cancel);
            // Cancel is off while the scheme catalogue is being fetched.
            App.RunModal<SelectScheme>(App.Editor.ChooseColorScheme, d =>
            {
                // DoEvents keeps the message loop turning so the fetch can finish and re-enable
                // Cancel; without it the loop would wait forever.
                while (!find<Button>(d, "btnCancel").Enabled)
                    Application.DoEvents();
                cancel(d);
            });

            App.Run(() =>
            {
                // Opens the add menu at 200, 200 for position 0 of Main's body, then closes it.
                FormsApp.ShowMenuAdd(200, 200, Main.Program.Function("Main").Body, 0);
                shown<MenuAdd>().Close();

                GUI.ShowWindow(GUI.WindowID.SourceCode, true, false);
                SourceCodeForm code = shown<SourceCodeForm>();
                // Invokes the private dropdown handler with a null sender to bring up the
                // generator menu, which is hidden, not closed.
                typeof(SourceCodeForm).GetMethod("btnDropdown_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(code, new object[] { null, EventArgs.Empty });
                shown<MenuChooseGenerator>().Hide();
                code.Close();

                // Each tool window is shown, found among the visible open forms and closed.
                GUI.ShowWindow(GUI.WindowID.Turtle, true, false);
                shown<TurtleGraphicsForm>().Close();
                GUI.ShowWindow(GUI.WindowID.VariableWatch, true, false);
                shown<VariableWatchForm>().Close();
            });
        }

        [Fact]
        public async Task CancelAnsweredStayKeepsTheSchemeAndStyleEditorsOpenWithTheirEdits()
        {
            try
            {
                // "True|Edited" means the editor was still visible after the first Cancel and kept
                // the edited name.
                Assert.Equal("True|Edited", await stayThenLeave<ColorEditor>("menuToolsColorSchemeEditor_Click"));
                Assert.Equal("True|Edited", await stayThenLeave<ChartStyleEditor>("menuToolsChartStyleEditor_Click"));
            }
            finally
            {
                // The edits in stayThenLeave mark the scheme as changed; resetting the flag keeps
                // later tests from seeing a pending change.
                FormsApp.ColorSchemeFileChanged = false;
            }
        }

        #region Helpers

        private static string colours(Color text, Color fill, Color border)
        {
            // Masks off alpha and prints each colour as six hex digits after a space, so
            // Color.Red, white and black give " FF0000 FFFFFF 000000" and compare as one string.
            return string.Format(" {0:X6} {1:X6} {2:X6}", text.ToArgb() & 0xFFFFFF, fill.ToArgb() & 0xFFFFFF, border.ToArgb() & 0xFFFFFF);
        }

        private static string colours(Flowchart.Style style)
        {
            return colours(style.TextColor, style.FillColor, style.BorderColor);
        }

        /// <summary>
        /// The texts of the Assign dialog as GUI.Edit opens it, then Cancel.
        /// </summary>
        private static string assignTexts()
        {
            // Filled inside the callback; it stays null if the dialog never shows.
            string texts = null;
            App.RunModal<EditAssign>(() => GUI.Edit(shape(0)), d =>
            {
                texts = d.Text + "|" + find<Label>(d, "lblVariable").Text + "|" + find<Label>(d, "lblExpression").Text + "|" +
                    find<Button>(d, "btnOK").Text + "|" + find<Button>(d, "btnCancel").Text + "|" + d.RightToLeft;
                cancel(d);
            });
            return texts;
        }

        /// <summary>
        /// Edits the editor's name, presses Cancel and stays; then presses Cancel again and leaves.
        /// Gives whether the editor stayed open, and its name then.
        /// </summary>
        private static async Task<string> stayThenLeave<T>(string menu) where T : Form
        {
            string state = null;
            // Started first because the first Cancel raises a message window modally inside the
            // editor's callback; this waiter answers it with Cancel, so the editor stays.
            Task stay = Task.Run(() => App.RunModal<MessageWindow>(() => { }, w => find<Button>(w, "btnCancel").PerformClick()));
            // Starts completed so awaiting it is harmless when the editor closed at once and no
            // second message window is expected.
            Task leave = Task.CompletedTask;
            App.RunModal<T>(() => handler(menu), d =>
            {
                find<CustomTextBox>(d, "txtName").Text = "Edited";
                cancel(d);
                // Recorded after the first Cancel: whether the editor is still visible and whether
                // the edited name survived.
                state = d.Visible + "|" + find<CustomTextBox>(d, "txtName").Text;
                if (!d.Visible) return;
                // The waiter for the second message window must run before the second Cancel;
                // answering it with OK lets the editor close.
                leave = Task.Run(() => App.RunModal<MessageWindow>(() => { }, w => find<Button>(w, "btnOK").PerformClick()));
                cancel(d);
            });
            await stay;
            await leave;
            return state;
        }

        private static void open(string name, string chart)
        {
            string path = Charts.Write(name, chart);
            // OpenPath returns whether the chart opened; a false result fails here, before any
            // dialog is opened.
            Assert.True(App.Run(() => App.Editor.OpenPath(path)));
        }

        private static Stm.Statement shape(int i)
        {
            return Main.Program.Function("Main").Body[i];
        }

        private static T find<T>(Form form, string name) where T : Control
        {
            // Searches child controls too, and requires exactly one match so a duplicate or
            // missing name fails with the form's name.
            Control[] found = form.Controls.Find(name, true);
            Assert.True(found.Length == 1, form.Name + " has no " + name);
            return (T)found[0];
        }

        private static void cancel(Form form)
        {
            find<Button>(form, "btnCancel").PerformClick();
        }

        private static T shown<T>() where T : Form
        {
            // Returns the first visible open form of type T, so a hidden instance of the same type
            // is passed over.
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible) return (T)f;
            throw new InvalidOperationException("No " + typeof(T).Name + " shown");
        }

        /// <summary>
        /// Calls a private method of the editor window, as its menu or start-up would.
        /// </summary>
        private static void handler(string name)
        {
            call(name, null, EventArgs.Empty);
        }

        private static void call(string name, params object[] args)
        {
            // GetMethod returns null for an unknown name, so a misspelt handler name fails at
            // Invoke.
            typeof(EditorForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Editor, args);
        }

        #endregion
    }
}
