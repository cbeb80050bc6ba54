using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// The colour scheme download and the update check, against the stand-in web server
    /// (stubs/webserver.py) on a loopback port, set as the web proxy the way http_proxy sets it.
    /// </summary>
    public class WebStandInTests
    {
        [Fact]
        public void DownloadedSchemeIsListedLoadedAndThenTakenFromTheCache()
        {
            // The expected colours are read from the same file the server hands out, so the test
            // does not copy them.
            string sunrise = Path.Combine(StandIn.Folder, "schemes", "Sunrise.fclr");
            // The proxy and the apply-to-all flag are global, so they are saved here and restored
            // in the finally block.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            bool applyToAll = App.Run(() => FormsApp.ApplySchemeToWindows);
            // An empty version leaves out the --version argument, so the server gives its own
            // default version.
            StandIn server = new StandIn("");
            try
            {
                App.Run(() =>
                {
                    // A new scheme list and an empty cache make the dialog fetch both the
                    // catalogue and the schemes from this server rather than from an earlier run.
                    Main.DownloadSchemeList = new SettingsManager();
                    Main.DownloadSchemeCache.Clear();
                });
                // BeginInvoke opens the modal dialog on the UI thread without blocking this
                // thread, which must keep clicking inside it; EndInvoke below waits for it to
                // close.
                IAsyncResult opening = App.Editor.BeginInvoke((Action)App.Editor.ChooseColorScheme);
                SelectScheme dialog = null;
                // OK comes on once the catalogue has been fetched.
                waitUntil(() => (dialog = shown<SelectScheme>()) != null && find<Button>(dialog, "btnOK").Enabled);

                App.Run(() =>
                {
                    // Captions are joined with "|" in the order the list holds them.
                    Assert.Equal("Classic|Dark|Print|Light", captions(dialog, "lstCategory"));
                    click(dialog, "lstCategory", "Dark");
                    Assert.Equal("Deep Sea", captions(dialog, "lstColorScheme"));
                    click(dialog, "lstCategory", "Light");
                    Assert.Equal("Mint|Sunrise", captions(dialog, "lstColorScheme"));
                    click(dialog, "lstColorScheme", "Sunrise");
                    assertColours(sunrise, dialog.ColorScheme);
                    click(dialog, "lstColorScheme", "Mint");
                    Assert.Equal("Mint", dialog.ColorScheme.Name);
                });

                // With the server gone, the scheme chosen before still comes, from the cache.
                server.Dispose();
                App.Run(() =>
                {
                    click(dialog, "lstColorScheme", "Sunrise");
                    assertColours(sunrise, dialog.ColorScheme);
                    find<Button>(dialog, "btnOK").PerformClick();
                });
                App.Editor.EndInvoke(opening);
                App.Run(() => Assert.Equal("Sunrise", Main.ColorScheme.Name));
            }
            finally
            {
                // Dispose may already have run above; the null check in Dispose makes this second
                // call do nothing.
                server.Dispose();
                // After the server stops, the proxy still points at its dead port, so it has to be
                // put back.
                WebRequest.DefaultWebProxy = proxy;
                App.Run(() =>
                {
                    // a failed step leaves the dialog open
                    shown<SelectScheme>()?.Close();
                    FormsApp.ApplySchemeToWindows = applyToAll;
                    // Sets the first built-in scheme again and reapplies the settings, so later
                    // tests see the usual colours.
                    FormsApp.SetupMainProgramScheme(new ColorScheme(Main.ColorSchemes[0]));
                    GUI.ApplySettings();
                });
            }
        }

        [Fact]
        public void UpdateCheckSaysCurrentOnlyForTheSameVersion()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                string version = App.Run(() => FormsApp.VersionFull);
                // When the server reports the running version, the message offers only OK.
                using (new StandIn(version))
                    Assert.Equal("OK This is the newest version.", updateMessage());
                using (new StandIn("9.9"))
                    Assert.Equal("OKCancel Version 9.9 is available. Open the download page?", updateMessage());

                // The proxy is still the stopped server's: the failure is an internal error.
                string error = null;
                App.RunModal<ErrorDialog>(() => handler("menuHelpCheckUpdates_Click"), d =>
                {
                    error = find<Label>(d, "lblAbout").Text;
                    find<Button>(d, "btnOK").PerformClick();
                });
                // The error dialog's label must equal the translated internal-error title.
                Assert.Equal(App.Run(() => Main.Translation.Get("Error Title", "Internal")), error);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        #region Helpers

        /// <summary>
        /// The stand-in server on a free loopback port, made the web proxy while it runs.
        /// </summary>
        private class StandIn : IDisposable
        {
            /// <summary>
            /// Found once, when the type is first used, by searching upward from the test binaries.
            /// </summary>
            public static readonly string Folder = findStubs();
            private Process process;

            public StandIn(string version)
            {
                // The script path is quoted so a folder with spaces still works; port 0 lets the
                // server choose a free port.
                ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(Folder, "webserver.py") + "\" --port 0" +
                    (version != "" ? " --version " + version : ""));
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                process = Process.Start(start);
                // Blocks until the server writes its first line, which must be the port number;
                // any other text makes int.Parse throw.
                int port = int.Parse(process.StandardOutput.ReadLine());
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            }

            public void Dispose()
            {
                if (process == null)
                    return;
                // WaitForExit makes sure the process has ended before Dispose returns.
                process.Kill();
                process.WaitForExit();
                process.Dispose();
                process = null;
            }

            private static string findStubs()
            {
                // Walks from the base directory up to the root and stops at the first folder that
                // holds stubs/webserver.py.
                for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "stubs", "webserver.py")))
                        return Path.Combine(dir.FullName, "stubs");
                throw new FileNotFoundException("stubs/webserver.py");
            }
        }

        /// <summary>
        /// The buttons and text of the message that Help, Check for Updates shows; it is closed
        /// with Cancel when it offers one, so no web page opens.
        /// </summary>
        private static string updateMessage()
        {
            string message = null;
            App.RunModal<MessageWindow>(() => handler("menuHelpCheckUpdates_Click"), m =>
            {
                // Buttons prints its enum name, such as "OK" or "OKCancel", before the text.
                message = m.Buttons + " " + m.Message;
                find<Button>(m, m.Buttons == MessageWindow.ButtonMode.OKCancel ? "btnCancel" : "btnOK").PerformClick();
            });
            return message;
        }

        /// <summary>
        /// The scheme has the colours of each section of the file ("Loop" only seeds the loops that
        /// a file leaves out).
        /// </summary>
        private static void assertColours(string file, ColorScheme scheme)
        {
            SettingsManager ini = new SettingsManager(File.ReadAllText(file), true);
            // "Main" and "Loop" are left out; every other section is compared as one string that
            // starts with its name, so a failure shows which section differs.
            for (int i = 0; i < ini.Count; i++)
                if (ini[i].Name != "Main" && ini[i].Name != "Loop")
                {
                    Flowchart.Style style = scheme[ini[i].Name];
                    // A key that is missing counts as black text, a white fill and a black border.
                    Assert.Equal(ini[i].Name + colour(ini[i].Get("Text", Color.Black)) + colour(ini[i].Get("Fill", Color.White)) + colour(ini[i].Get("Border", Color.Black)),
                        ini[i].Name + colour(style.TextColor) + colour(style.FillColor) + colour(style.BorderColor));
                }
        }

        private static string colour(Color color)
        {
            // The mask drops alpha and keeps six hex digits; Color.White, ARGB FFFFFFFF, becomes "
            // FFFFFF".
            return string.Format(" {0:X6}", color.ToArgb() & 0xFFFFFF);
        }

        private static string captions(Form form, string list)
        {
            string text = "";
            // Only CustomOption children count as items; other child controls of the list are
            // skipped.
            foreach (Control item in find<Control>(form, list).Controls)
                if (item is CustomOption)
                    text += (text != "" ? "|" : "") + item.Text;
            return text;
        }

        /// <summary>
        /// Clicks the list's item with that caption, as the mouse does.
        /// </summary>
        private static void click(Form form, string list, string caption)
        {
            foreach (Control item in find<Control>(form, list).Controls)
                if (item is CustomOption && item.Text == caption)
                {
                    // Calls the protected OnClick through reflection, so the item's Click handlers
                    // run as they would for a mouse click.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
                    return;
                }
            throw new InvalidOperationException(list + " has no " + caption);
        }

        private static void waitUntil(Func<bool> done)
        {
            // 400 tries, 50 ms apart, give about 20 seconds. The condition runs on the UI thread,
            // and the sleep runs on this thread.
            for (int i = 0; i < 400; i++)
            {
                if (App.Run(done))
                    return;
                Thread.Sleep(50);
            }
            throw new TimeoutException();
        }

        private static T find<T>(Form form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            // The search covers nested controls, and the name must match exactly one.
            Assert.True(found.Length == 1, form.Name + " has no " + name);
            return (T)found[0];
        }

        private static T shown<T>() where T : Form
        {
            // Returns the first visible open form of type T, or null when there is none.
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible) return (T)f;
            return null;
        }

        private static void handler(string name)
        {
            // Calls the editor's private click handler with a null sender, as the menu would run
            // it.
            typeof(EditorForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Editor, new object[] { null, EventArgs.Empty });
        }

        #endregion
    }
}
