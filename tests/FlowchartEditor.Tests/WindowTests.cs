/*
 * Opens the editor's console, layout, export, chart style and about windows through its private
 * menu and key handlers, found by reflection. Each window is then driven through its private
 * controls. Most tests first write a small chart that reads two integers and prints their sum,
 * then open it as File > Open does. Shared states, such as the window layout or the chart style,
 * are put back at the end of the test that changed them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The console, layout, export, chart style and about windows, each opened the way the
    /// editor's menu or keys open it and driven through its own controls.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Declares Integers a and b, reads both, and prints a + b on its own line; with inputs 3
        /// and 4 the console shows 3, 4 and 7.
        /// </summary>
        private const string sumBody =
            "<declare name=\"a, b\" type=\"Integer\" array=\"False\" size=\"\"/><input variable=\"a\"/><input variable=\"b\"/>" +
            "<output expression=\"a + b\" newline=\"True\"/>";

        // opens a chart of this test's own as File > Open does
        private static string openSum(string name)
        {
            // Writes the chart file under this test's name. Halt stops any run left over from
            // before, and then OpenPath must report success.
            string path = Charts.Write(name + ".fprg", Charts.Chart("Main", "", "", sumBody));
            Assert.True(App.Run(() => { GUI.Halt(); return App.Editor.OpenPath(path); }));
            return path;
        }

        private static T field<T>(object form, string name)
        {
            // Reads a private instance field by name; if there is no such field, GetField gives
            // null and the call throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void click(Form form, string button)
        {
            field<Button>(form, button).PerformClick();
        }

        // a private handler of the editor, as its menu or key calls it
        private static void handler(string name, EventArgs e = null)
        {
            // Unlike the helper in the web tests, this passes the editor as the sender, and
            // EventArgs.Empty when no arguments are given.
            typeof(EditorForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(App.Editor, new object[] { App.Editor, e ?? EventArgs.Empty });
        }

        private static void submit(ConsoleForm console, string text)
        {
            // The text is set first, then Submit is pressed, as a user types and clicks.
            field<CustomTextBox>(console, "txtInput").Text = text;
            click(console, "btnSubmit");
        }

        [Fact]
        public void ConsoleTakesTypedInputAndShowsTheRunsOutput()
        {
            openSum("sum");
            Assert.True(App.Run(() =>
            {
                // Hiding the console first makes the menu item open it; it is hidden again so that
                // the run below must reopen it.
                GUI.Console.Hide();
                handler("menuWindowShowConsole_Click");
                bool opened = GUI.Console.IsOpen && GUI.Console.ViewScreen is ConsoleForm;
                GUI.Console.Hide();
                return opened;
            }));

            // the input request opens the console again
            App.Run(() => GUI.Run());
            ConsoleForm console = App.Run(() => (ConsoleForm)GUI.Console.ViewScreen);
            // The prompt names the first variable, and the run waits for input.
            Assert.Equal("a|True", App.Run(() => field<Label>(console, "lblPrompt").Text + "|" + GUI.WaitForInput));

            // text that is no Integer gets the error dialog and the request stays open
            App.RunModal<ErrorDialog>(() => submit(console, "three"), d => click(d, "btnOK"));
            // A rejected entry leaves the console text empty, and a stays the variable asked for.
            Assert.Equal("a|True|", App.Run(() => GUI.Console.RequiredName + "|" + GUI.WaitForInput + "|" + GUI.Console.ToText()));

            App.Run(() => submit(console, "3"));
            Assert.Equal("b|True", App.Run(() => GUI.Console.RequiredName + "|" + GUI.WaitForInput));
            App.Run(() => submit(console, "4"));

            // After the second value the program ends, so it neither waits nor runs.
            Assert.Equal("False|False", App.Run(() => GUI.WaitForInput + "|" + GUI.IsRunning));
            string text = App.Run(() => GUI.Console.ToText());
            // Each input is echoed on its own line, then the sum; empty entries from CR/LF pairs
            // are dropped.
            Assert.Equal(new[] { "3", "4", "7" }, text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void LayoutChosenPlacesTheSideWindows()
        {
            openSum("layout");
            // Starting from Chart Only closes every side window, so the flags below begin as all
            // False.
            App.Run(() => GUI.LayoutWindows(GUI.Layout.ChartOnly));
            // Order of the flags: console, variable watch, source code, turtle.
            Func<string> open = () => "" + GUI.Console.IsOpen + GUI.VariableWatch.IsOpen + GUI.SourceCode.IsOpen + GUI.Turtle.IsOpen;

            // Ctrl+L, then the variables-and-console arrangement
            App.RunModal<LayoutChooser>(() => handler("Editor_KeyDown", new KeyEventArgs(Keys.Control | Keys.L)),
                c => click(c, "btnVariablesConsole"));
            Assert.Equal("TrueTrueFalseFalse", App.Run(open));
            Rectangle area = App.Run(() => GUI.GetDesktopArea(App.Editor));
            // The bottom-right quarter of the desktop area; for an area of 0,0,1920,1040 it is
            // 960,520,960,520, with integer halves.
            Rectangle rightBottom = new Rectangle(area.Left + area.Width / 2, area.Top + area.Height / 2, area.Width / 2, area.Height / 2);
            Assert.Equal(rightBottom, App.Run(() => ((Form)GUI.Console.ViewScreen).Bounds));
            // The watch window sits above the console; the one pixel allows for rounding.
            Assert.True(App.Run(() => ((Form)GUI.VariableWatch.ViewScreen).Bounds.Bottom <= rightBottom.Top + 1));

            // Cancel leaves the windows as they are; Chart Only closes the side windows
            App.RunModal<LayoutChooser>(() => handler("menuWindowLayout_Click"), c => click(c, "btnCancel"));
            Assert.Equal("TrueTrueFalseFalse", App.Run(open));
            App.RunModal<LayoutChooser>(() => handler("menuWindowLayout_Click"), c => click(c, "btnChartOnly"));
            Assert.Equal("FalseFalseFalseFalse", App.Run(open));

            // the Turtle window, made anew, opens where the layout puts it
            App.RunModal<LayoutChooser>(() => handler("menuWindowLayout_Click"), c => click(c, "btnTurtle"));
            // The turtle window takes the whole right half, from top to bottom.
            Assert.Equal(new Rectangle(rightBottom.Left, area.Top, rightBottom.Width, area.Height), App.Run(() => ((Form)GUI.Turtle.ViewScreen).Bounds));
            // Closes the side windows again so later tests start from Chart Only.
            App.Run(() => GUI.LayoutWindows(GUI.Layout.ChartOnly));
        }

        [Fact]
        public void ExportWritesTheChartAsPictureAndVectorFiles()
        {
            string chart = openSum("export");
            string png = Path.ChangeExtension(chart, ".png");
            string bmp = Path.ChangeExtension(chart, ".bmp");
            string svg = Path.ChangeExtension(chart, ".svg");

            // the program's name is proposed beside it; the extension picks the file type
            string proposedPng = null, proposedSvg = null;
            // The first dialog is accepted with the name it proposes, which writes the PNG that is
            // checked below.
            App.RunModal<ExportBitmap>(() => handler("menuToolsExportFile_Click"), d =>
            {
                proposedPng = field<CustomTextBox>(d, "txtFile").Text;
                click(d, "btnOK");
            });
            App.RunModal<ExportBitmap>(() => handler("menuToolsExportFile_Click"), d =>
            {
                field<CustomTextBox>(d, "txtFile").Text = bmp;
                click(d, "btnOK");
            });
            App.RunModal<ExportVector>(() => handler("menuToolsExportVector_Click"), d =>
            {
                proposedSvg = field<CustomTextBox>(d, "txtFile").Text;
                click(d, "btnOK");
            });
            Assert.Equal(png + "|" + svg, proposedPng + "|" + proposedSvg);

            // The size of the chart's own bitmap is the size that both exports must have.
            Size size = App.Run(() => { using (Bitmap b = Main.Program.Create()) return b.Size; });
            using (Bitmap image = new Bitmap(png))
            {
                Assert.Equal(size, image.Size);
                Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
            }
            // A BMP file starts with the bytes "BM".
            Assert.Equal("BM", new string(File.ReadAllBytes(bmp).Take(2).Select(b => (char)b).ToArray()));

            XElement root = XElement.Load(svg);
            // The SVG states its width and height in the same pixel numbers as the bitmap.
            Assert.Equal(size.Width + "|" + size.Height, (string)root.Attribute("width") + "|" + (string)root.Attribute("height"));
            // Text elements are looked up in the root's namespace, since the SVG elements are
            // namespaced.
            string[] texts = root.Descendants(root.Name.Namespace + "text").Select(t => t.Value).ToArray();
            Assert.Contains(texts, t => t.Contains("a + b"));
            Assert.Contains(texts, t => t.Contains("Main"));
        }

        [Fact]
        public void ChartStyleChosenChangesTheShapes()
        {
            openSum("style");
            ChartStyle before = App.Run(() => Main.ChartStyle);
            Func<SelectChartStyle, string, CustomOption> option = (d, name) =>
                field<CustomOptionList>(d, "lstChartStyle").Controls.OfType<CustomOption>().First(o => o.Text == name);
            Action<CustomOption> pick = o => typeof(CustomOption).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(o, new object[] { EventArgs.Empty });
            try
            {
                // With the starting style, the Input shape is a rhomboid; SDL must change that.
                Assert.Equal(Flowchart.ShapeType.Rhomboid, App.Run(() => Main.Program.Shapes["Input"]));
                string[] listed = null;
                App.RunModal<SelectChartStyle>(() => handler("menuAppearanceChartStyle_Click"), d =>
                {
                    listed = field<CustomOptionList>(d, "lstChartStyle").Controls.OfType<CustomOption>().Select(o => o.Text).ToArray();
                    pick(option(d, "SDL"));
                    click(d, "btnOK");
                });
                // The list holds the styles in this order.
                Assert.Equal(new[] { "Default", "Descriptive", "Devices", "SDL" }, listed);
                Assert.Equal("SDL|SDLReceive|SDLSend", App.Run(() => Main.ChartStyle.Name + "|" + Main.Program.Shapes["Input"] + "|" + Main.Program.Shapes["Output"]));

                // Cancel keeps the style in use
                App.RunModal<SelectChartStyle>(() => handler("menuAppearanceChartStyle_Click"), d =>
                {
                    pick(option(d, "Default"));
                    click(d, "btnCancel");
                });
                Assert.Equal(Flowchart.ShapeType.SDLReceive, App.Run(() => Main.Program.Shapes["Input"]));
            }
            finally
            {
                // Sets back the style used before with the current colour scheme, then reapplies
                // the settings and redraws, so later tests see the usual shapes.
                App.Run(() => { FormsApp.SetupMainProgramStyle(before, Main.ColorScheme); GUI.ApplySettings(); GUI.Refresh(true); });
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            string version = null;
            App.RunModal<AboutWindow>(() => handler("menuHelpAbout_Click"), d =>
            {
                version = field<Label>(d, "lblVersion").Text;
                click(d, "btnOK");
            });
            // The label must end with a space followed by the full version string.
            Assert.EndsWith(" " + App.Run(() => FormsApp.VersionFull), version);
        }
    }
}
