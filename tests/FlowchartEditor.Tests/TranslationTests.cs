/*
 * Checks each language code offered by the change-language dialog: its embedded INI file must
 * exist, state its own code and give a non-blank text for every English key. The language is then
 * chosen through the dialog's private choose method, and the editor's menus, the chart's shape
 * captions and the text direction are compared with the file. Problems from all languages go into
 * one list, so a single run reports every failing language. English is restored in a finally
 * block, and the menus are then checked against the English texts captured at the start.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// Every language the change-language dialog offers, chosen as its flag buttons choose it.
    /// </summary>
    public class TranslationTests
    {
        // The codes of ChangeTranslation's flag buttons.
        private static readonly string[] codes =
        {
            "en", "en-gb", "ar", "cn", "tw", "cs", "de", "es", "es-mx", "fa", "fr", "gl", "hu", "id", "it", "ja", "ko", "mn", "ms",
            "nl", "pl", "pt", "pt-br", "ro", "ru", "sl", "th", "tr", "uk", "hr", "te", "sv", "ca", "he", "af", "ta", "lv"
        };

        /// <summary>
        /// Codes expected to set right-to-left text; every other code is expected to be left to
        /// right.
        /// </summary>
        private static readonly string[] rightToLeft = { "ar", "fa", "he" };

        [Fact]
        public void EveryOfferedLanguageIsCompleteAndTranslatesTheWindowsAndTheChart()
        {
            // The pen statement gives the chart a shape whose caption should contain the file's
            // Captions "gray" text.
            Assert.True(App.Run(() => App.Editor.OpenPath(Charts.Write("languages.fprg", Charts.Chart("Main", "", "",
                "<declare name=\"x\" type=\"Integer\" array=\"False\" size=\"\"/>\n<output expression=\"x\" newline=\"True\"/>\n" +
                "<pen color=\"gray\"/>")))));
            SettingsManager english = file("en");
            // English menu and chart texts captured before any switch, used to detect a language
            // that changed nothing.
            string englishMenus = App.Run(() => menuTexts(menu().Items));
            string englishShapes = App.Run(() => shapeCaptions(Main.Program.Chart));
            List<string> failures = new List<string>();
            try
            {
                foreach (string code in codes)
                {
                    // The file itself, not the table merged over English.
                    SettingsManager own = file(code);
                    if (own == null)
                    {
                        failures.Add(code + ": no translation file");
                        continue;
                    }
                    if (own.Get("Main", "Code", "") != code)
                        failures.Add(code + ": [Main] Code is " + own.Get("Main", "Code", ""));
                    // English's sections and keys drive the check, so extra keys in a language
                    // file go unreported; an empty text counts as blank only when the English text
                    // is not empty too.
                    for (int s = 0; s < english.Count; s++)
                        for (int k = 0; k < english[s].Count; k++)
                        {
                            string key = english[s][k].Key, text = own.Get(english[s].Name, key, null);
                            if (text == null)
                                failures.Add(code + ": [" + english[s].Name + "] " + key + " is missing");
                            else if (text.Trim() == "" && english[s][k].Text != "")
                                failures.Add(code + ": [" + english[s].Name + "] " + key + " is blank");
                        }

                    // Invokes the dialog's private choose with the code, the same step a flag
                    // button takes.
                    App.RunModal<ChangeTranslation>(FormsApp.ChangeTranslation, d =>
                        typeof(ChangeTranslation).GetMethod("choose", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { code }));

                    // The checks read controls, so they run on the editor's thread and return
                    // their findings to be merged.
                    failures.AddRange(App.Run(() =>
                    {
                        List<string> wrong = new List<string>();
                        if (Main.Translation.Code != code)
                            wrong.Add(code + ": the dialog chose " + Main.Translation.Code);
                        // The editor's menus and the chart's captions read the file's texts.
                        if (menu().Items[0].Text != own.Get("Menu", "File", null))
                            wrong.Add(code + ": the File menu reads " + menu().Items[0].Text);
                        // Every key in the file's Captions section must equal the text the program
                        // now uses for it.
                        SettingsManager.Section captions = own[own.FindIndex("Captions")];
                        for (int i = 0; i < captions.Count; i++)
                            if (Main.Program.Captions[captions[i].Key] != captions[i].Text)
                                wrong.Add(code + ": the chart's caption " + captions[i].Key + " is " + Main.Program.Captions[captions[i].Key]);
                        string shapes = shapeCaptions(Main.Program.Chart);
                        // The "?" fallback makes a file without a gray caption fail, since the
                        // shape texts would have to contain "?".
                        if (!shapes.Contains(own.Get("Captions", "gray", "?")))
                            wrong.Add(code + ": the Pen shape reads " + shapes);
                        // English is skipped because its texts are the baseline themselves.
                        if (code != "en" && menuTexts(menu().Items) == englishMenus)
                            wrong.Add(code + ": the menus still read in English");
                        if (code != "en" && shapes == englishShapes)
                            wrong.Add(code + ": the chart still reads in English");
                        // The writing direction of the language reaches the chart.
                        bool rtl = System.Array.IndexOf(rightToLeft, code) >= 0;
                        // Both the editor's flag and the program's TextDirection must follow the
                        // code's place in rightToLeft.
                        if (Main.IsTextRightToLeft != rtl || Main.Program.TextDirection != (rtl ? Stm.TextDirection.RightToLeft : Stm.TextDirection.LeftToRight))
                            wrong.Add(code + ": the direction is " + Main.Program.TextDirection);
                        return wrong;
                    }));
                }
            }
            finally
            {
                App.Run(() =>
                {
                    Main.Translation = Main.FindTranslation("en");
                    FormsApp.UpdateShapeImages();
                    GUI.ApplySettings();
                    // Refresh redraws the chart so its captions read in English again.
                    GUI.Refresh(true);
                });
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
            // Confirms that switching back to English restores the exact menu texts captured at
            // the start.
            Assert.Equal(englishMenus, App.Run(() => menuTexts(menu().Items)));
        }

        #region Helpers

        /// <summary>
        /// The shipped file of a language as it is embedded, or null when there is none.
        /// </summary>
        private static SettingsManager file(string code)
        {
            // The resource name is built from the code, as in "Data/Translations/de.ini"; an
            // absent resource gives a null stream and so a null result, which the test reports.
            using (Stream stream = typeof(Main).Assembly.GetManifestResourceStream("Data/Translations/" + code + ".ini"))
                return stream == null ? null : new SettingsManager(new StreamReader(stream, Encoding.UTF8).ReadToEnd());
        }

        private static MenuStrip menu()
        {
            return (MenuStrip)App.Editor.Controls.Find("menuMain", true)[0];
        }

        private static string menuTexts(ToolStripItemCollection items)
        {
            StringBuilder texts = new StringBuilder();
            foreach (ToolStripItem item in items)
            {
                // Each item's text is followed by '|' and then, depth first, by its submenu's
                // texts, so any change anywhere in the menu tree changes the string.
                texts.Append(item.Text).Append('|');
                if (item is ToolStripMenuItem)
                    texts.Append(menuTexts(((ToolStripMenuItem)item).DropDownItems));
            }
            return texts.ToString();
        }

        private static string shapeCaptions(Flowchart.ChartItem item)
        {
            // Only Shape items add a caption; other chart items just pass the walk on to their
            // non-null children.
            string texts = item is Flowchart.Shape ? ((Flowchart.Shape)item).Caption + "|" : "";
            for (int i = 0; i < item.Count; i++)
                if (item[i] != null)
                    texts += shapeCaptions(item[i]);
            return texts;
        }

        #endregion
    }
}
