using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Flowgorithm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// Starts the program once, through its own entry point, on a UI thread of its own, with a
    /// settings folder of the test's own and a chart given on the command line; tests run their
    /// steps on that thread.
    /// </summary>
    internal static class App
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "flowchart-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string StartChart = Path.Combine(Folder, "start.fprg");
        // what the editor showed once the start was over (no initialiser: start() sets it)
        public static string StartShown;
        private static readonly object started = start();

        private static object start()
        {
            string config = Path.Combine(Folder, "config");
            Directory.CreateDirectory(Path.Combine(config, "FlowchartEditor"));
            File.WriteAllText(Path.Combine(config, "FlowchartEditor", "settings.ini"), "[Settings]\nLanguage = en\n");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            File.WriteAllText(StartChart, Charts.Chart("Main", "", "", "<output expression=\"&quot;started&quot;\" newline=\"True\"/>"));

            MethodInfo main = typeof(AppStart).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // the UI thread must not read this class's fields: they are set while it starts
            string[] args = { StartChart };
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { args }); }
                catch (Exception ex) { failure = ex; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            for (int i = 0; i < 600 && failure == null; i++)
            {
                EditorForm editor = FormsApp.EditorWindow;
                // the start is over once Editor_Load has opened the chart given at start
                if (editor != null && editor.IsHandleCreated && editor.Visible &&
                    (string)editor.Invoke((Func<string>)(() => FormsApp.FilePathProgram)) == args[0])
                {
                    StartShown = (string)editor.Invoke((Func<string>)(() => Main.Program.DisplayFunction.Name + "|" + Main.Program.Function(0).Body.Count));
                    return editor;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("The editor window did not open", failure);
        }

        public static EditorForm Editor
        {
            get { return (EditorForm)started; }
        }

        /// <summary>
        /// Runs the step on the program's UI thread and hands back its result.
        /// </summary>
        public static T Run<T>(Func<T> step)
        {
            return (T)Editor.Invoke(step);
        }

        public static void Run(Action step)
        {
            Editor.Invoke(step);
        }

        /// <summary>
        /// Starts a step that opens a modal dialog of type TForm, then runs answer on the dialog
        /// (which should close it) and waits for the step to end.
        /// </summary>
        public static void RunModal<TForm>(Action open, Action<TForm> answer) where TForm : Form
        {
            IAsyncResult opening = Editor.BeginInvoke(open);
            TForm dialog = null;
            for (int i = 0; i < 400 && dialog == null; i++)
            {
                Thread.Sleep(50);
                dialog = Run(() =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is TForm && f.Visible) return (TForm)f;
                    return null;
                });
            }
            if (dialog == null) throw new TimeoutException("No " + typeof(TForm).Name + " opened");
            Run(() => answer(dialog));
            Editor.EndInvoke(opening);
        }

        public static string TempFile(string name)
        {
            return Path.Combine(Folder, name);
        }
    }
}
