using System;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// The program's start: the editor window exists before anything touches GUI, whose windows
    /// capture FormsApp.EditorWindow and Main.Program; the settings it loads set GUI options.
    /// </summary>
    static class AppStart
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormsApp.EditorWindow = new EditorForm(args.Length > 0 ? args[0] : "");
            FormsApp.LoadSettings();
            GUI.Startup = false;
            Application.Run(FormsApp.EditorWindow);
        }
    }
}
