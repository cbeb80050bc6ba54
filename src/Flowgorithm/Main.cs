using System;
using System.Globalization;
using System.IO;

namespace Flowgorithm
{
    /// <summary>
    /// Application state that every window shares: the one program being edited, the current
    /// translation, colour scheme and chart style, the built-in and downloaded colour schemes, and
    /// small conversions. Setting the translation, scheme or style also applies it to the program.
    /// </summary>
    static class Main
    {
        private static Translation translation;
        private static ColorScheme colorScheme;
        private static ChartStyle chartStyle;

        /// <summary>
        /// Created once and never replaced: the console, code and variable views keep this
        /// reference. New and Open work on it in place.
        /// </summary>
        public static Stm.Program Program { get; } = new Stm.Program();

        /// <summary>
        /// The built-in colour schemes: every embedded Data/Schemes/(code).fclr, in name order.
        /// </summary>
        public static ColorSchemeList ColorSchemes { get; } = loadColorSchemes();

        /// <summary>
        /// The downloaded catalogue of colour schemes; empty until it has been fetched.
        /// </summary>
        public static SettingsManager DownloadSchemeList = new SettingsManager();

        /// <summary>
        /// The language family the catalogue was fetched under.
        /// </summary>
        public static string DownloadSchemeCode = "";

        /// <summary>
        /// Colour schemes downloaded in this session, keyed by code.
        /// </summary>
        public static ColorSchemeList DownloadSchemeCache { get; } = new ColorSchemeList();

        static Main()
        {
            Translation = FindTranslation("en");
            ColorScheme = new ColorScheme(ColorSchemes[0].Code, ColorSchemes[0]);
            ChartStyle = new ChartStyle("default", Properties.Resources.Chart_Default);
        }

        #region Current translation, scheme and style

        /// <summary>
        /// Also fills the program's chart captions from the [Captions] section and sets its text
        /// direction.
        /// </summary>
        public static Translation Translation
        {
            get { return translation; }
            set
            {
                translation = value;
                int index = value.FindIndex("Captions");
                if (index != -1)
                    for (int i = 0; i < value[index].Count; i++)
                        Program.Captions[value[index][i].Key] = value[index][i].Text;
                Program.TextDirection = TextDirection;
            }
        }

        public static ColorScheme ColorScheme
        {
            get { return colorScheme; }
            set
            {
                colorScheme = value;
                Program.SetStyles(value);
                Program.BackColor = value["Page"].FillColor;
            }
        }

        public static ChartStyle ChartStyle
        {
            get { return chartStyle; }
            set
            {
                chartStyle = value;
                Program.SetShapes(value.GenerateShapeList());
            }
        }

        /// <summary>
        /// Finds the embedded translation for a language code. An unknown code gives English.
        /// </summary>
        public static Translation FindTranslation(string code)
        {
            Translation result = new Translation();
            if (result.LoadResource(code))
                result.Code = code;
            return result;
        }

        public static bool IsTextRightToLeft
        {
            get { return Translation.IsRightToLeft; }
        }

        public static Stm.TextDirection TextDirection
        {
            get { return IsTextRightToLeft ? Stm.TextDirection.RightToLeft : Stm.TextDirection.LeftToRight; }
        }

        public static string TranslateTypeToName(Exp.BaseType type)
        {
            return Translation.Get("Name", type.ToString());
        }

        private static ColorSchemeList loadColorSchemes()
        {
            ColorSchemeList list = new ColorSchemeList();
            string[] names = typeof(Main).Assembly.GetManifestResourceNames();
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            foreach (string name in names)
            {
                if (name.StartsWith("Data/Schemes/") && name.EndsWith(".fclr"))
                {
                    using (Stream stream = typeof(Main).Assembly.GetManifestResourceStream(name))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        ColorScheme scheme = new ColorScheme(reader.ReadToEnd());
                        scheme.Code = Path.GetFileNameWithoutExtension(name);
                        scheme.BuiltIn = true;
                        list.Add(scheme);
                    }
                }
            }
            return list;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Text that is not a whole number gives the default.
        /// </summary>
        public static int ToInt(string text, int defaultValue)
        {
            int value;
            if (int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            return defaultValue;
        }

        /// <summary>
        /// Always reads a point as the decimal separator, whatever the machine's culture, so "4.0"
        /// is four everywhere.
        /// </summary>
        public static double ToDouble(string text, double defaultValue)
        {
            double value;
            if (double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return defaultValue;
        }

        /// <summary>
        /// The first checked option wins, in the order String, Integer, Real; anything else is
        /// Boolean.
        /// </summary>
        public static Exp.BaseType ToType(bool isString, bool isInteger, bool isReal, bool isBoolean)
        {
            if (isString)
                return Exp.BaseType.String;
            if (isInteger)
                return Exp.BaseType.Integer;
            if (isReal)
                return Exp.BaseType.Real;
            return Exp.BaseType.Boolean;
        }

        /// <summary>
        /// The extension in lower case without the dot: "fprg" for "C:\a\Prog.FPRG", "" for a
        /// path without one.
        /// </summary>
        public static string GetFileExtension(string path)
        {
            int dot = path.LastIndexOf('.');
            if (dot < 0 || dot < path.LastIndexOfAny(new char[] { '/', '\\' }))
                return "";
            return path.Substring(dot + 1).ToLowerInvariant();
        }

        #endregion

        /// <summary>
        /// The text of a status for the user: Title from [Error Title] and Cause from [Error Cause]
        /// of the translation, both keyed by the status code name. The status fields fill the
        /// cause's {Field} placeholders; fields marked as names are translated through [Name].
        /// </summary>
        public class StatusDescription
        {
            public string Title;
            public string Cause;

            public StatusDescription(Exp.Status.Data status)
            {
                string code = status.Code.ToString();
                Stm.SmartString cause = new Stm.SmartString(Translation.Get("Error Cause", code, ""));
                for (int i = 0; i < status.Count; i++)
                {
                    Exp.Status.Field field = status[i];
                    cause.Add(field.Name, field.Type == Exp.Status.Type.Name ? Translation.Get("Name", field.Value, field.Value) : field.Value);
                }
                Title = Translation.Get("Error Title", code, code);
                Cause = cause.ToString(TextDirection);
            }
        }
    }
}
