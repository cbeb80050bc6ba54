/*
 * Keeps INI settings in memory as an ordered list of sections, each an ordered list of key/text
 * pairs, loaded from text, UTF-8 bytes or a file and written back out. Loading reads line by line:
 * a header either reuses a same-named section through the creating string indexer or appends a new
 * one, and a key line sets text through the key indexer, which also creates missing keys. Section
 * and key lookups are case-insensitive linear scans that return the first match. The typed Get
 * overloads return their default only when the section or key is absent; a present key with
 * unparsable text yields 0 or black instead.
 */
using System.Collections;
using System.Drawing;
using System.IO;

namespace Flowgorithm
{
    class SettingsManager
    {
        /// <summary>
        /// Holds only Section objects; the indexers cast with as, so any other object would read
        /// back as null.
        /// </summary>
        ArrayList sections;

        public SettingsManager()
        {
            sections = new ArrayList();
        }
        public SettingsManager(byte[] iniText)
        {
            this.sections = new ArrayList();
            // Bytes are decoded as UTF-8, and repeated headers are merged into one section.
            this.LoadINI(new StringReader(System.Text.Encoding.UTF8.GetString(iniText)), true);
        }
        public SettingsManager(string iniText, bool mergeSections)
        {
            sections = new ArrayList();
            LoadINI(new StringReader(iniText), mergeSections);
        }
        public SettingsManager(string iniText)
        {
            sections = new ArrayList();
            LoadINI(new StringReader(iniText), true);
        }
        public SettingsManager(SettingsManager copy)
        {
            sections = new ArrayList();
            // Copy builds new Section and KeyValue objects, so editing a pair in this instance
            // leaves the original's pairs untouched.
            Copy(copy);
        }

        public int Get(string section, string key, int defaultValue)
        {
            // Uses FindIndex rather than the string indexer so that reading a setting never
            // creates an empty section.
            int index = FindIndex(section);
            if (index != -1)
                return this[index].Get(key, defaultValue);
            else
                return defaultValue;
        }
        public Color Get(string section, string key, Color defaultColor)
        {
            int index = FindIndex(section);
            if (index != -1)
                return this[index].Get(key, defaultColor);
            else
                return defaultColor;
        }
        public string Get(string section, string key, string defaultText)
        {
            int index = FindIndex(section);
            if (index != -1)
                return this[index].Get(key, defaultText);
            else
                return defaultText;
        }
        public bool Contains(string sectionName)
        {
            return FindIndex(sectionName) != -1;
        }
        public Section this[int index]
        {
            get { return sections[index] as Section; }
            set { sections[index] = value; }
        }
        public int FindIndex(string sectionName)
        {
            // The loop stops at the first match, so when duplicate sections were loaded without
            // merging, only the earliest is ever found by name.
            int index = -1;
            // Walk until you find the item
            for (int i = 0; i < sections.Count && index == -1; i++)
                if (string.Equals((sections[i] as Section).Name, sectionName, System.StringComparison.OrdinalIgnoreCase))
                    index = i;
            // Return the index of the item, or -1 if none was found
            return index;
        }
        public Section this[string sectionName]
        {
            get
            {
                // Unlike Get, this getter has a side effect: an unknown name appends a new empty
                // section at the end, so Count grows.
                int index = FindIndex(sectionName);
                if (index != -1)
                    return this[index];
                else
                {
                    Section newSection = new Section(sectionName);
                    Add(newSection);
                    return newSection;
                }
            }
        }
        public void Add(Section section)
        { sections.Add(section); }
        public void Clear()
        { sections.Clear(); }
        public int Count
        { get { return sections.Count; } }
        public void Copy(SettingsManager original)
        {
            Clear();
            for (int i = 0; i < original.Count; i++)
                sections.Add(new Section(original[i]));
        }
        public void ParseINI(string iniText, bool mergeSections)
        {
            ParseINI(iniText, mergeSections, false);
        }
        public void ParseINI(string iniText, bool mergeSections, bool saveWhitespace)
        {
            StringReader reader = new StringReader(iniText);
            LoadINI(reader, mergeSections, saveWhitespace);
        }
        public bool LoadINI(string path, bool mergeSections)
        {
            return LoadINI(path, mergeSections, false);
        }
        public bool LoadINI(string path, bool mergeSections, bool saveWhitespace)
        {
            bool success = true;
            try
            {
                // Any exception while opening or reading the file makes this return false instead
                // of throwing.
                StreamReader reader = new StreamReader(path);
                LoadINI(reader, mergeSections, saveWhitespace);
                reader.Close();
            }
            catch
            {
                success = false;
            }
            return success;
        }
        public void LoadINI(TextReader reader, bool mergeSections)
        {
            LoadINI(reader, mergeSections, false);
        }
        public void LoadINI(TextReader reader, bool mergeSections, bool saveWhitespace)
        {
            // Lines before the first header go into this nameless section, which is never added,
            // so keys and comments placed there are dropped.
            Section current = new Section();
            string text;
            for (text = reader.ReadLine(); text != null; text = reader.ReadLine())
            {
                // Trimming lets indented headers, comments and keys be classified the same way; a
                // blank line becomes an empty string here.
                text = text.Trim();
                // Section check
                if (text.StartsWith("["))
                {
                    int sb = text.IndexOf('[');
                    // For "[Colors]" sb is 0 and ']' is at 7, so lenS is 6 and the name is
                    // "Colors"; with no ']' IndexOf gives -1, lenS is -2 and the name becomes
                    // empty. Anything after ']' is ignored.
                    int lenS = text.IndexOf(']', sb) - sb - 1;
                    string sectionName = lenS >= 0 ? text.Substring(sb + 1, lenS) : "";
                    // When merging, the indexer finds or creates the section, so later keys under
                    // a repeated header join the earlier section.
                    if (mergeSections)
                        current = this[sectionName];
                    else
                    {
                        current = new Section(sectionName);
                        Add(current);
                    }
                }
                // Comment Check
                else if (text.StartsWith(";"))
                {
                    // Comments are kept as entries with an empty key so SaveINI writes them back
                    // verbatim.
                    if (saveWhitespace)
                        current.Add("", text.Trim());
                }
                // Key check
                else if (text.Contains("="))
                {
                    // Splits at the first '=', so "Path = a=b" gives key "Path" and value "a=b".
                    int index = text.IndexOf('=');
                    string key = text.Substring(0, index).Trim();
                    string value = text.Substring(index + 1).Trim();
                    // The key indexer finds an existing key, so a repeated key overwrites the
                    // earlier value instead of adding a second entry.
                    current[key].Text = value;
                }
                // Whitespace
                else if (saveWhitespace)
                {
                    current.Add("", text.Trim());
                }
            }
            // Closes the reader it was given, so callers cannot keep reading from it afterwards.
            reader.Close();
        }
        public void SaveINI(string path)
        {
            // Overwrites any existing file and writes UTF-8.
            StreamWriter writer = new StreamWriter(path, false, System.Text.Encoding.UTF8);
            SaveINI(writer);
            writer.Close();
        }
        public void SaveINI(TextWriter writer)
        {
            for (int i = 0; i < Count; i++)
            {
                // Keys are padded to at least ten characters so the equals signs line up; "Font"
                // becomes "Font       = Arial".
                int longest = 10;
                Section section = this[i];
                for (int j = 0; j < section.Count; j++)
                    if (section[j].Key.Length > longest)
                        longest = section[j].Key.Length;
                // Puts a blank line between sections but none before the first.
                if (i >= 1) writer.WriteLine();
                writer.WriteLine("[" + section.Name + "]");
                for (int j = 0; j < section.Count; j++)
                    if (section[j].Key == "")
                        writer.WriteLine(section[j].Text);
                    else
                        writer.WriteLine(section[j].Key.PadRight(longest) + " = " + section[j].Text);
            }
        }
        /// <summary>
        /// Stores every value as text; the Color and Integer properties convert it on each access.
        /// </summary>
        public class KeyValue
        {
            public string Key, Text;
            public KeyValue()
            {
                Key = "";
                Text = "";
            }
            /// <summary>
            /// Colors are stored as six hex digits RRGGBB; alpha is dropped on write and forced to
            /// 255 on read.
            /// </summary>
            public Color Color { get { return toRGB(Text, System.Drawing.Color.Black); } set { Text = toHex(value); } }
            public int Integer { get { return toInt(Text); } set { Text = value.ToString(); } }

            private int toInt(string text)
            {
                int value;
                // Empty or non-numeric text reads as 0, so a present but malformed integer never
                // falls back to the caller's default.
                if (!int.TryParse(text, out value))
                    value = 0;
                return value;
            }
            private Color toRGB(string hex, Color defaultColor)
            {
                try
                {
                    // "FF8000" gives R 255, G 128, B 0; text shorter than six characters or with a
                    // leading '#' throws and returns the default, while characters past the sixth
                    // are ignored.
                    int R = System.Convert.ToInt32(hex.Substring(0, 2), 16);
                    int G = System.Convert.ToInt32(hex.Substring(2, 2), 16);
                    int B = System.Convert.ToInt32(hex.Substring(4, 2), 16);
                    return System.Drawing.Color.FromArgb(255, R, G, B);
                }
                catch
                {
                    return defaultColor;
                }
            }
            private string toHex(Color color)
            {
                // X2 gives two uppercase digits per channel, so (255,128,0) becomes "FF8000",
                // which toRGB reads back unchanged.
                return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
            }
        }
        public class Section
        {
            public string Name;
            private ArrayList items;
            public Section()
            {
                items = new ArrayList();
                Name = "";
            }
            public Section(string name)
            {
                items = new ArrayList();
                Name = name;
            }
            /// <summary>
            /// Copies each pair into a new KeyValue rather than sharing the objects.
            /// </summary>
            public Section(Section copy)
            {
                items = new ArrayList();
                this.Name = copy.Name;
                for (int i = 0; i < copy.Count; i++)
                    Add(copy[i].Key, copy[i].Text);
            }
            /// <summary>
            /// Appends without checking for an existing key, so duplicates are possible and lookups
            /// will see only the first; returns the new entry's index.
            /// </summary>
            public int Add(string key, string value)
            {
                KeyValue pair = new KeyValue();
                pair.Key = key;
                pair.Text = value;
                return items.Add(pair);
            }
            public KeyValue this[int index]
            {
                get { return items[index] as KeyValue; }
                set { items[index] = value; }
            }
            public KeyValue this[string key]
            {
                get
                {
                    // Missing keys are created with empty text and appended, which is how LoadINI
                    // adds new keys through assignment.
                    int index = FindIndex(key);
                    if (index != -1)
                        return this[index];
                    else
                    {
                        KeyValue keyValue = new KeyValue();
                        keyValue.Key = key;
                        items.Add(keyValue);
                        return keyValue;
                    }
                }
            }
            public string Get(string key, string defaultValue)
            {
                // Uses FindIndex so that a read with a default never adds the key.
                int index = FindIndex(key);
                if (index != -1)
                    return this[index].Text;
                else
                    return defaultValue;
            }
            public Color Get(string key, Color defaultColor)
            {
                int index = FindIndex(key);
                if (index != -1)
                    return this[index].Color;
                else
                    return defaultColor;
            }
            public int Get(string key, int defaultValue)
            {
                int index = FindIndex(key);
                if (index != -1)
                    return this[index].Integer;
                else
                    return defaultValue;
            }
            public void RemoveAt(int index)
            { items.RemoveAt(index); }
            public bool Contains(string key)
            {
                return FindIndex(key) != -1;
            }
            public int FindIndex(string key)
            {
                int index = -1;
                // Walk until you find the item
                for (int i = 0; i < items.Count && index == -1; i++)
                    if (string.Equals((items[i] as KeyValue).Key, key, System.StringComparison.OrdinalIgnoreCase))
                        index = i;
                // Return the index of the item, or -1 if none was found
                return index;
            }
            public void Clear()
            { items.Clear(); }
            public int Count { get { return items.Count; } }
        }

    }
}
