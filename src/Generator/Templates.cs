using System.IO;
using System.Text;

namespace Flowgorithm
{
    /// <summary>
    /// The program templates that ship with the program: data files Data/Templates/&lt;key&gt;.fpgt
    /// embedded in the assembly.
    /// </summary>
    internal static class Templates
    {
        /// <summary>
        /// The language shown for a key that has no template of its own.
        /// </summary>
        private const string DefaultKey = "python";

        /// <summary>
        /// The template of a language key such as "java" or "c#" (keys ignore case). A key with no
        /// shipped template gets the default language's template under that language's own key,
        /// so the window names the language it really shows, and that key is what gets saved.
        /// Never null: if even the default is missing, an empty template with the key is returned.
        /// </summary>
        public static ProgramTemplate GetTemplate(string key)
        {
            string name = (key == null ? "" : key.Trim().ToLowerInvariant());
            ProgramTemplate template = load(name);
            if (template == null)
                template = load(DefaultKey);
            if (template == null)
            {
                template = new ProgramTemplate();
                template.Key = name;
            }
            return template;
        }

        private static ProgramTemplate load(string key)
        {
            Stream stream = typeof(Templates).Assembly.GetManifestResourceStream("Data/Templates/" + fileName(key));
            if (stream == null)
                return null;

            ProgramTemplate template = new ProgramTemplate();
            template.Key = key;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                template.Load(reader);
            }
            return template;
        }

        /// <summary>
        /// The data file of a key. '#' and '+' are spelt out so every key gives a plain file name:
        /// "c#" is csharp.fpgt, "c++" is cplusplus.fpgt, "java" is java.fpgt.
        /// </summary>
        private static string fileName(string key)
        {
            return key.Replace("#", "sharp").Replace("+", "plus") + ".fpgt";
        }
    }
}
