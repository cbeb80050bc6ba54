using System.IO;
using System.Text;

namespace Flowgorithm
{
    /// <summary>
    /// A table of interface texts read from INI text: [section] and key = text. Every new
    /// translation starts with the embedded English table, and a language file is merged over it,
    /// so a key that a language leaves out still reads in English. The [Main] section names the
    /// language (Code) and its writing direction (Direction = RTL for right-to-left scripts); the
    /// [Captions] section holds the chart captions.
    /// </summary>
    class Translation : SettingsManager
    {
        public Translation()
        {
            LoadResource("en");
        }

        /// <summary>
        /// Merges the embedded file Data/Translations/(code).ini over the table and returns whether
        /// such a file exists.
        /// </summary>
        public bool LoadResource(string code)
        {
            Stream stream = typeof(Translation).Assembly.GetManifestResourceStream("Data/Translations/" + code + ".ini");
            if (stream == null)
                return false;
            LoadINI(new StreamReader(stream, Encoding.UTF8), true);
            return true;
        }

        /// <summary>
        /// A key missing from the language and from English reads as "".
        /// </summary>
        public string Get(string section, string key)
        {
            return Get(section, key, "");
        }

        /// <summary>
        /// The language code, such as "en" or "pt-br".
        /// </summary>
        public string Code
        {
            get { return Get("Main", "Code", "en"); }
            set { this["Main"]["Code"].Text = value; }
        }

        /// <summary>
        /// The language part of the code: "pt" for "pt-br", "en" for "en".
        /// </summary>
        public string CodeFamilyOnly
        {
            get { return Code.Split('-')[0]; }
        }

        /// <summary>
        /// The region part of the code, or the whole code when it has none: "br" for "pt-br", "en"
        /// for "en".
        /// </summary>
        public string CodeDialectOnly
        {
            get
            {
                string[] parts = Code.Split('-');
                return parts[parts.Length - 1];
            }
        }

        public bool IsRightToLeft
        {
            get { return Get("Main", "Direction", "LTR").Trim().ToUpperInvariant() == "RTL"; }
        }
    }
}
