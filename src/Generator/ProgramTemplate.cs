using System;
using System.Collections;
using System.IO;

namespace Flowgorithm
{
    /// <summary>
    /// A program template (.fpgt): sections of keyed entries that tell GeneratorTemplate how to
    /// write each part of a program in one language. An entry may hold only when its flags hold,
    /// and may carry several lines, each with its own indent. Data/Templates/FORMAT.txt describes
    /// the file syntax.
    /// </summary>
    internal class ProgramTemplate
    {
        #region Nested Types

        /// <summary>
        /// One line of an entry: its text (fields not yet filled) and its indent level, which the
        /// generator adds to the indent of the place where the entry is used.
        /// </summary>
        public class Line
        {
            public string Text;
            public int Indent;

            public Line(string text, int indent)
            {
                Text = text;
                Indent = indent;
            }
        }

        /// <summary>
        /// The lines of one entry. An entry that is missing, or whose flags do not hold, gives an
        /// empty group (Count 0), whose single-value readings are "", 0, false and the default
        /// type.
        /// </summary>
        public class Group : IEnumerable
        {
            private ArrayList lines;

            public Group()
            {
                lines = new ArrayList();
            }

            public void Add(Line line)
            {
                lines.Add(line);
            }

            public int Count
            {
                get { return lines.Count; }
            }

            public Line this[int index]
            {
                get { return lines[index] as Line; }
            }

            public IEnumerator GetEnumerator()
            {
                return lines.GetEnumerator();
            }

            /// <summary>
            /// The entry read as one value. Several lines are joined with "\n", which the code
            /// lines drop again (ColorLine.Text).
            /// </summary>
            public string Text
            {
                get
                {
                    string text = "";
                    for (int i = 0; i < lines.Count; i++)
                    {
                        if (i != 0)
                            text += "\n";
                        text += this[i].Text;
                    }
                    return text;
                }
            }

            /// <summary>
            /// A whole number such as a precedence; anything else, or no entry, reads as 0.
            /// </summary>
            public int TextToInt
            {
                get
                {
                    int value;
                    if (!int.TryParse(Text.Trim(), out value))
                        value = 0;
                    return value;
                }
            }

            /// <summary>
            /// "true", "yes", "on" and "1" (any case) are true; anything else is false.
            /// </summary>
            public bool TextToBoolean
            {
                get
                {
                    switch (Text.Trim().ToLowerInvariant())
                    {
                        case "true":
                        case "yes":
                        case "on":
                        case "1":
                            return true;
                        default:
                            return false;
                    }
                }
            }

            public Exp.BaseType TextToType()
            {
                return TextToType(Exp.BaseType.None);
            }

            /// <summary>
            /// A type name (Integer, Real, String, Boolean or None, any case); any other text, or
            /// no entry, gives defaultType.
            /// </summary>
            public Exp.BaseType TextToType(Exp.BaseType defaultType)
            {
                switch (Text.Trim().ToLowerInvariant())
                {
                    case "integer":
                        return Exp.BaseType.Integer;
                    case "real":
                        return Exp.BaseType.Real;
                    case "string":
                        return Exp.BaseType.String;
                    case "boolean":
                        return Exp.BaseType.Boolean;
                    case "none":
                        return Exp.BaseType.None;
                    default:
                        return defaultType;
                }
            }
        }

        /// <summary>
        /// One "Key [flags] = text" entry with its continuation lines.
        /// </summary>
        private class Entry
        {
            public string Key;
            public string Flags;
            public Group Lines;

            public Entry(string key, string flags)
            {
                Key = key;
                Flags = flags;
                Lines = new Group();
            }
        }

        private class Section
        {
            public string Name;
            public ArrayList Entries;

            public Section(string name)
            {
                Name = name;
                Entries = new ArrayList();
            }
        }

        #endregion

        private const string LanguageSection = "Language";
        private const int SpacesPerIndent = 4;

        private string key;
        private ArrayList sections;

        public ProgramTemplate()
        {
            key = "";
            sections = new ArrayList();
        }

        #region Public Properties

        /// <summary>
        /// The generator key: the built-in template's key, or "custom" for a template opened from
        /// a file.
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// The language name given by the template; the key when it gives none.
        /// </summary>
        public string Name
        {
            get
            {
                string name = Get(LanguageSection, "Name").Text.Trim();
                return (name == "" ? key : name);
            }
        }

        /// <summary>
        /// The file extension for saved source code, without a dot; "txt" when none is given.
        /// </summary>
        public string Extension
        {
            get
            {
                string extension = Get(LanguageSection, "Extension").Text.Trim().TrimStart('.');
                return (extension == "" ? "txt" : extension);
            }
        }

        public bool IsTextRightToLeft
        {
            get { return Get(LanguageSection, "Right To Left").TextToBoolean; }
        }

        /// <summary>
        /// The language's reserved words, which generated names must not take. The entry lists
        /// them separated by commas or spaces, over as many lines as needed.
        /// </summary>
        public string[] Keywords
        {
            get
            {
                return Get(LanguageSection, "Keywords").Text.Split(new char[] { ',', ' ', '\t', '\n' },
                    StringSplitOptions.RemoveEmptyEntries);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The first entry of the key in the section whose flags hold for no flag set, that is
        /// an entry with no flags or with negated ones only.
        /// </summary>
        public Group Get(string section, string key)
        {
            return Get(section, key, new CodeFlags());
        }

        /// <summary>
        /// The first entry of the key in the section, in file order, whose flags all hold.
        /// Section and key names ignore case. No such entry gives an empty group, never null.
        /// </summary>
        public Group Get(string section, string key, CodeFlags flags)
        {
            Section found = findSection(section);
            if (found != null)
            {
                foreach (Entry entry in found.Entries)
                {
                    if (string.Equals(entry.Key, key.Trim(), StringComparison.OrdinalIgnoreCase) &&
                        (entry.Flags == "" || flags.HasFlags(entry.Flags)))
                        return entry.Lines;
                }
            }
            return new Group();
        }

        /// <summary>
        /// Reads a template in the .fpgt syntax. Entries are added to what is already loaded, and
        /// sections of the same name are merged. A line that fits none of the forms stops the
        /// load with a FormatException naming the line.
        /// </summary>
        public void Load(TextReader reader)
        {
            Section current = null;
            Entry last = null;
            string text;
            int number = 0;

            for (text = reader.ReadLine(); text != null; text = reader.ReadLine())
            {
                number++;
                string trimmed = text.Trim();

                if (trimmed.StartsWith("|"))
                {
                    // A continuation line: another line of the entry above it
                    if (last == null)
                        throw new FormatException(lineError(number, "a '|' line must follow an entry"));
                    last.Lines.Add(readLine(trimmed.Substring(1)));
                }
                else if (trimmed == "" || trimmed.StartsWith(";"))
                {
                    // Blank lines and comments are skipped; they do not end an entry.
                }
                else if (trimmed.StartsWith("["))
                {
                    int close = trimmed.IndexOf(']');
                    if (close == -1)
                        throw new FormatException(lineError(number, "the section name has no ']'"));
                    string name = trimmed.Substring(1, close - 1).Trim();
                    current = findSection(name);
                    if (current == null)
                    {
                        current = new Section(name);
                        sections.Add(current);
                    }
                    last = null;
                }
                else
                {
                    if (current == null)
                        throw new FormatException(lineError(number, "an entry must follow a [section] line"));
                    last = readEntry(trimmed, number);
                    current.Entries.Add(last);
                }
            }
        }

        #endregion

        #region Private Methods

        private Section findSection(string name)
        {
            foreach (Section section in sections)
            {
                if (string.Equals(section.Name, name.Trim(), StringComparison.OrdinalIgnoreCase))
                    return section;
            }
            return null;
        }

        /// <summary>
        /// "Key = text" or "Key [flags] = text". The flags are read up to the ']' so that a flag
        /// name may hold '=' (such as "integer=real"). The text after '=' is the entry's first
        /// line, at indent 0; empty text adds no line.
        /// </summary>
        private Entry readEntry(string text, int number)
        {
            int equals = text.IndexOf('=');
            int open = text.IndexOf('[');
            string key, flags = "";

            if (open != -1 && (equals == -1 || open < equals))
            {
                int close = text.IndexOf(']', open);
                if (close == -1)
                    throw new FormatException(lineError(number, "the flags have no ']'"));
                key = text.Substring(0, open).Trim();
                flags = text.Substring(open + 1, close - open - 1).Trim();
                equals = text.IndexOf('=', close);
                if (equals == -1 || text.Substring(close + 1, equals - close - 1).Trim() != "")
                    throw new FormatException(lineError(number, "'=' must follow the flags"));
            }
            else
            {
                if (equals == -1)
                    throw new FormatException(lineError(number, "an entry needs '='"));
                key = text.Substring(0, equals).Trim();
            }
            if (key == "")
                throw new FormatException(lineError(number, "the entry has no key"));

            Entry entry = new Entry(key, flags);
            string value = text.Substring(equals + 1).Trim();
            if (value != "")
                entry.Lines.Add(new Line(value, 0));
            return entry;
        }

        /// <summary>
        /// The text after a line's '|': each 4 leading spaces (or a tab) are one indent level,
        /// and the rest, without trailing spaces, is the line.
        /// </summary>
        private Line readLine(string text)
        {
            int spaces = 0;
            int i;
            for (i = 0; i < text.Length && (text[i] == ' ' || text[i] == '\t'); i++)
                spaces += (text[i] == '\t' ? SpacesPerIndent : 1);
            return new Line(text.Substring(i).TrimEnd(), spaces / SpacesPerIndent);
        }

        private string lineError(int number, string message)
        {
            return "Line " + number + ": " + message;
        }

        #endregion
    }
}
