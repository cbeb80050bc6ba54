/*
 * Holds a set of named flowchart styles plus name, author, about and date text, and
 * ColorSchemeList keeps such schemes keyed by their Code. Loading reads INI text through
 * SettingsManager, empties the scheme with wipe, turns each section into a style, and then derives
 * any missing standard styles from the ones that were read. Saving goes the other way: each style
 * becomes a section, and a Loop section is added that copies the While colours. Clear, unlike
 * wipe, refills the scheme with SetDefaults, so a cleared scheme is never empty.
 */
using System;
using System.Drawing;
using System.Text;

namespace Flowgorithm
{
    class ColorScheme : Flowchart.Page.StyleList
    {
        /// <summary>
        /// Key used by ColorSchemeList.Add, and never written by SaveINI.
        /// </summary>
        public string Code;

        public bool BuiltIn;

        public string Name;

        public string About;

        public string Author;

        public string Date;

        public ColorScheme(string code, byte[] iniText)
        {
            LoadINI(new System.IO.StringReader(UTF8Encoding.UTF8.GetString(iniText)));
            // Code and BuiltIn are set after LoadINI because copyFrom overwrites Code with the
            // INI's Main/Code value; swapping the order would let the file's Code win.
            this.BuiltIn = false;
            this.Code = code;
        }

        public ColorScheme(bool builtIn, string code, byte[] iniText)
        {
            LoadINI(new System.IO.StringReader(UTF8Encoding.UTF8.GetString(iniText)));
            this.BuiltIn = builtIn;
            this.Code = code;
        }

        public ColorScheme(string iniText)
        {
            LoadINI(new System.IO.StringReader(iniText));
            this.BuiltIn = false;
            // Any Code read from the text is discarded, so schemes built from bare text have an
            // empty key.
            this.Code = "";
        }

        public ColorScheme()
        {
            // Calls the overridden Clear, so a new empty-argument scheme starts with the full
            // default style set rather than no styles.
            this.Clear();
            this.Code = "";
        }

        public ColorScheme(string code, ColorScheme original)
        {
            // Copies metadata and styles but not Code or BuiltIn; each style is added as a new
            // Style object built from the original's.
            Copy(original);
            this.Code = code;
        }

        public ColorScheme(ColorScheme original)
        {
            Copy(original);
            this.Code = "";
        }

        public void Copy(ColorScheme original)
        {
            this.Name = original.Name;
            this.Author = original.Author;
            this.About = original.About;
            this.Date = original.Date;

            for (int i=0; i< original.Count; i++)
            {
                Add(original.NameAt(i), new Flowchart.Style(original[i]));
            }
        }

        /// <summary>
        /// This is an overload taking ColorScheme, not an override of object.Equals. Only this
        /// scheme's style names are checked against compare, so extra styles in compare and all
        /// metadata are ignored. The loop stops at the first mismatch.
        /// </summary>
        public bool Equals(ColorScheme compare)
        {
            bool different = false;

            for (int i=0; i<Count && !different; i++)
            {
                Flowchart.Style original = this[i];
                Flowchart.Style style = compare[NameAt(i)];
                if (!original.Equals(style)) different = true;
            }

            return !different;
        }

        public bool LoadINI(string path)
        {
            SettingsManager ini = new SettingsManager();
            bool success = true;
            // On a failed load the scheme is left untouched and false is returned; only a
            // successful load wipes and refills it.
            if (ini.LoadINI(path,true))
            {
                wipe();
                copyFrom(ini);
            } else
            {
                success = false;
            }
            return success;
        }

        public void LoadINI(System.IO.TextReader reader)
        {
            SettingsManager ini = new SettingsManager();
            // Whatever the reader yields is used, and the scheme is wiped and refilled either way.
            ini.LoadINI(reader, true);
            wipe();
            copyFrom(ini);
        }

        private void copyFrom(SettingsManager ini)
        {
            int i;

            // Fallback template for While, For and Do when the file has no Loop section.
            Flowchart.Style loop = new Flowchart.Style("000000", "FFFFFF", "000000");

            Code = ini.Get("Main", "Code", "");
            Name = ini.Get("Main", "Name", "");
            Author = ini.Get("Main", "Author", "");
            About = ini.Get("Main", "About", "");
            Date = ini.Get("Main", "Date", "");

            // Files without a Version key count as version 0, which triggers the pre-4.0
            // Breakpoint adjustment at the end.
            double version = Main.ToDouble(ini.Get("Main","Version","0"), 0.0);

            for (i = 0; i < ini.Count; i++)
            {
                SettingsManager.Section section = ini[i];
                // Section names are matched case-insensitively, so "LOOP" or "Main" in any case
                // are handled here.
                switch (section.Name.ToLower()) 
                {
                    case "main":
                        break;
                    case "loop":
                        // A Loop section is not stored as a style of its own; it only becomes the
                        // template that addIfMissing uses for While, For and Do. For example, a
                        // file with Loop but no For section gives For the Loop colours.
                        loop = new Flowchart.Style(
                            ini[i].Get("Text", Color.Black),
                            ini[i].Get("Fill", Color.White),
                            ini[i].Get("Border", Color.Black));
                        break;
                    default:

                        // Every other section becomes a style, with missing keys defaulting to
                        // black text, white fill and black border.
                        this[ini[i].Name] = new Flowchart.Style(
                            ini[i].Get("Text", Color.Black),
                            ini[i].Get("Fill", Color.White),
                            ini[i].Get("Border", Color.Black));
                        break;
                }                
            }
            
            Flowchart.Style page = this["Page"];
            Flowchart.Style header = this["Header"];
            Flowchart.Style output = this["Output"];
            Flowchart.Style input = this["Input"];

            // The Integer, Real, String and Boolean gap-fillers use the page border colour instead
            // of the darker borders SetDefaults uses.
            string pb = page.BorderCode;

            addIfMissing("While", loop);
            addIfMissing("For", loop);
            addIfMissing("Do", loop);
            addIfMissing("Integer", new Flowchart.Style("FFFFFF", "4060C0", pb));
            addIfMissing("Real", new Flowchart.Style("FFFFFF", "804080", pb));
            addIfMissing("String", new Flowchart.Style("FFFFFF", "A04040", pb));
            addIfMissing("Boolean", new Flowchart.Style("FFFFFF", "408080", pb));
            addIfMissing("Value", new Flowchart.Style(page));

            // The order matters: Value is added before it is read back on the next lookup, and
            // Control and Field are derived from Header and Value.
            addIfMissing("Subscript", new Flowchart.Style(header.TextColor, header.FillColor, page.BorderColor));

            Flowchart.Style value = this["value"];

            addIfMissing("Control", header);
            addIfMissing("Field", new Flowchart.Style(value.TextColor, value.FillColor, page.BorderColor));

            addIfMissing("Active", new Flowchart.Style("000000", "C0E0FF", "60A0E0"));

            // Older files store the breakpoint's text colour differently, so it is set to the
            // border colour. SaveINI always writes Version 4.0, which means a saved scheme is not
            // adjusted again on reload.
            if (version < 4.0)
            {
                this["Breakpoint"].TextColor = this["Breakpoint"].BorderColor;

            }
        }

        public void SaveINI(string path)
        {
            SettingsManager ini = new SettingsManager();
            copyTo(ini);
            ini.SaveINI(path);
        }

        private void copyTo(SettingsManager ini)
        {
            ini["Main"]["Name"].Text = this.Name;
            ini["Main"]["Author"].Text = this.Author;
            ini["Main"]["About"].Text = this.About;
            // Date is always replaced with the save time, and Code is not written.
            ini["Main"]["Date"].Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ini["Main"]["Version"].Text = "4.0";
            int i;

            SettingsManager.Section section;

            for (i = 0; i < Count; i++)
            {
                section = new SettingsManager.Section(this.NameAt(i));
                // Value and Subscript sections get no Border key, and Line gets no Text key, so
                // reading them back fills the missing colour with black.
                switch (section.Name.ToLower())
                {
                    case "value":
                    case "subscript":
                        section["Fill"].Color = this[i].FillColor;
                        section["Text"].Color = this[i].TextColor;

                        break;
                    case "line":
                        section["Fill"].Color = this[i].FillColor;
                        section["Border"].Color = this[i].BorderColor;
                        break;
                    default:

                        section["Fill"].Color = this[i].FillColor;
                        section["Border"].Color = this[i].BorderColor;
                        section["Text"].Color = this[i].TextColor;
                        break;
                }
                ini.Add(section);
            }

            // Loop is built from the While section just written. On reload it only affects For or
            // Do if their own sections are missing.
            section = new SettingsManager.Section("Loop");
            section["Fill"].Text = ini["While"]["Fill"].Text;
            section["Border"].Text = ini["While"]["Border"].Text;
            section["Text"].Text = ini["While"]["Text"].Text;
            ini.Add(section);
        }

        public void SetDefaults()
        {
            Flowchart.Style defaultStyle = new Flowchart.Style(System.Drawing.Color.Black, System.Drawing.Color.White, System.Drawing.Color.Black);
            this["Line"] = new Flowchart.Style(Color.Black, Color.Orange, Color.Black);
            this["Terminator"] = new Flowchart.Style(defaultStyle);
            this["Page"] = new Flowchart.Style(defaultStyle);
            this["Breakpoint"] = new Flowchart.Style(defaultStyle);
            this["Comment"] = new Flowchart.Style(defaultStyle);
            this["Input"] = new Flowchart.Style(defaultStyle);
            this["Output"] = new Flowchart.Style(defaultStyle);
            this["Declare"] = new Flowchart.Style(defaultStyle);
            this["Assign"] = new Flowchart.Style(defaultStyle);
            this["Call"] = new Flowchart.Style(defaultStyle);
            this["If"] = new Flowchart.Style(defaultStyle);
            this["While"] = new Flowchart.Style(defaultStyle);
            this["For"] = new Flowchart.Style(defaultStyle);
            this["Do"] = new Flowchart.Style(defaultStyle);
            // Incomplete, Error, Selected and Executing get these plain styles first and are then
            // replaced by the coloured ones below; the later assignment wins.
            this["Incomplete"] = new Flowchart.Style(defaultStyle);
            this["Error"] = new Flowchart.Style(defaultStyle);
            this["Selected"] = new Flowchart.Style(defaultStyle);
            this["Executing"] = new Flowchart.Style(defaultStyle);
            this["Window"] = new Flowchart.Style(defaultStyle);
            this["Header"] = new Flowchart.Style(defaultStyle);
            this["Hover"] = new Flowchart.Style(defaultStyle);

            this["Integer"] = new Flowchart.Style("FFFFFF", "4060C0", "002060");
            this["Real"] = new Flowchart.Style("FFFFFF", "804080", "402040");
            this["String"] = new Flowchart.Style("FFFFFF", "A04040","600000");
            this["Boolean"] = new Flowchart.Style("FFFFFF", "408080", "004040");
            this["Value"] = new Flowchart.Style("000000", "FFFFFF", "000000");
            this["Subscript"] = new Flowchart.Style("000000", "E0E0E0", "000000");
            
            this["Incomplete"] = new Flowchart.Style("000000", "E0E0E0", "505050");
            this["Error"] = new Flowchart.Style("FFFFFF", "C04040", "602020");
            this["Selected"] = new Flowchart.Style("FFFFFF", "2080D0", "104070");
            this["Executing"] = new Flowchart.Style("FFFFFF", "00A080", "005040");
            this["Control"] = new Flowchart.Style("000000", "F4F2F0", "A4A2A0");
            this["Active"] = new Flowchart.Style("000000", "C0E0FF", "60A0E0");
            this["Field"] = new Flowchart.Style("000000", "FFFFFF", "808080");
        }

        public override void Clear()
        {
            this.wipe();
            SetDefaults();
        }

        /// <summary>
        /// Empties styles and metadata without restoring defaults. The loaders rely on this so only
        /// the file's styles plus derived gaps remain. BuiltIn is not reset.
        /// </summary>
        public void wipe()
        {
            base.Clear();
            Code = "";
            Name = "";
            About = "";
            Author = "";
            Date = "";
        }

        private void addIfMissing(string name, Flowchart.Style style)
        {
            // Each call adds a new Style object, so While, For and Do do not share the loop
            // template instance.
            if (!Contains(name)) Add(name, new Flowchart.Style(style));
        }

    }

    class ColorSchemeList : Flowchart.NamedList
    {
        /// <summary>
        /// Gives the first scheme in place of a name that is not found.
        /// </summary>
        public override object NotFound(string name)
        {
            return base[0];
        }

        public int Add(ColorScheme scheme)
        {
            // Schemes are keyed by Code, so two schemes with the same Code compete for one name.
            return Add(scheme.Code, scheme);
        }

        public void RemoveFromTopIfOver(int limit)
        {
            // Removes from the front, keeping the last limit entries. For example, with Count 12
            // and limit 10, entries 0 and 1 are removed.
            if (Count > limit) RemoveRange(0, Count - limit);
        }

        public new ColorScheme this[int index]
        {
            // The "as" cast yields null for an entry that is not a ColorScheme.
            get { return base[index] as ColorScheme; }
            set { base[index] = value; }
        }

        public new ColorScheme this[string name]
        {
            get { return base[name] as ColorScheme; }
            set { base[name] = value; }
        }
    }
}
