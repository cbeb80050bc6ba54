using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Flowgorithm
{
    /// <summary>
    /// The windowed application around the program: the main window, the look of every window
    /// (scale, fonts, colours, icons and shape images), messages and file prompts, the popup
    /// menus and dialogs the editor opens, recent files, start folders and the settings file.
    /// </summary>
    static class FormsApp
    {
        #region Application state

        /// <summary>
        /// The main window. It must be set before GUI is first used, because GUI's editor wrapper
        /// takes it when GUI starts.
        /// </summary>
        public static EditorForm EditorWindow;

        public static readonly string VersionFull = "4.2";

        public static string FilePathProgram = "";
        public static string FilePathColorScheme = "";
        public static bool ColorSchemeFileChanged = false;
        /// <summary>
        /// When set, window bodies, headers, toolbars and fields take their colours from the
        /// colour scheme's Window, Header, Control, Field, Hover and Active entries.
        /// </summary>
        public static bool ApplySchemeToWindows = false;

        public static string StartFolderProgram = "";
        public static string StartFolderColorScheme = "";
        public static string StartFolderPicture = "";
        public static string StartFolderSourceCode = "";
        public static string StartFolderExport = "";

        /// <summary>
        /// Recent files, newest first; empty slots are "".
        /// </summary>
        public static string[] MRU = new string[] { "", "", "", "", "" };

        /// <summary>
        /// True when no settings were found at start, so the language is asked for once.
        /// </summary>
        public static bool MustPromptLanguage = false;
        /// <summary>
        /// Whether the add-shape menu shows every shape or the compact set.
        /// </summary>
        public static bool ShowFullMenu = true;
        public static readonly bool SourceCodeAllowViewer = true;
        /// <summary>
        /// Key of the source code viewer's language; "auto" needs no template.
        /// </summary>
        public static string SourceCodeLanguage = "auto";
        public static bool SourceCodeLineNumbers = false;

        private static int appScale = 100;

        /// <summary>
        /// Window scale in percent (100 to 300). Fonts from FontGUI and FontMonospace and the shape
        /// images follow it.
        /// </summary>
        public static int AppScale
        {
            get { return appScale; }
            set
            {
                appScale = value;
                UpdateShapeImages();
            }
        }

        #endregion

        #region Settings

        private static string settingsPath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "FlowchartEditor"), "settings.ini");
            }
        }

        /// <summary>
        /// Reads the settings file saved by SaveSettings and applies it: translation, colour scheme
        /// and chart style, recent files, folders, scale, window options. Missing values keep
        /// their defaults; a missing file also sets MustPromptLanguage. It sets GUI.UseAutoLayout
        /// and GUI.ShowToolbars, so EditorWindow must be set first.
        /// </summary>
        public static void LoadSettings()
        {
            SettingsManager ini = new SettingsManager();
            MustPromptLanguage = !ini.LoadINI(settingsPath, true);

            for (int i = 0; i < MRU.Length; i++)
                MRU[i] = ini.Get("Settings", "Recent File " + (i + 1), "");
            StartFolderProgram = ini.Get("Settings", "Folder Program", StartFolderProgram);
            StartFolderColorScheme = ini.Get("Settings", "Folder Color Scheme", StartFolderColorScheme);
            StartFolderPicture = ini.Get("Settings", "Folder Picture", StartFolderPicture);
            StartFolderSourceCode = ini.Get("Settings", "Folder Source Code", StartFolderSourceCode);
            StartFolderExport = ini.Get("Settings", "Folder Export", StartFolderExport);
            FilePathColorScheme = ini.Get("Settings", "Color Scheme File", FilePathColorScheme);
            ApplySchemeToWindows = getBool(ini, "Apply Scheme To Windows", ApplySchemeToWindows);
            ShowFullMenu = getBool(ini, "Full Add Menu", ShowFullMenu);
            SourceCodeLanguage = ini.Get("Settings", "Source Code Language", SourceCodeLanguage);
            SourceCodeLineNumbers = getBool(ini, "Source Code Line Numbers", SourceCodeLineNumbers);
            appScale = ini.Get("Settings", "Scale", appScale);

            Main.Translation = Main.FindTranslation(ini.Get("Settings", "Language", Main.Translation.Code));
            ColorScheme scheme = Main.ColorScheme;
            ChartStyle chart = Main.ChartStyle;
            SettingsManager part = extractSections(ini, "Scheme ");
            if (part.Count > 0)
            {
                scheme = new ColorScheme(iniText(part));
                scheme.Code = part.Get("Main", "Code", "");
            }
            part = extractSections(ini, "Chart ");
            if (part.Count > 0)
                chart = new ChartStyle(iniText(part));
            SetupMainProgramStyle(chart, scheme);

            GUI.UseAutoLayout = getBool(ini, "Auto Layout", GUI.UseAutoLayout);
            GUI.ShowToolbars = getBool(ini, "Show Toolbars", GUI.ShowToolbars);
        }

        /// <summary>
        /// Writes one INI file in the user's application-data folder. The colour scheme and the
        /// chart style are stored whole, as their file sections prefixed with "Scheme " and
        /// "Chart ".
        /// </summary>
        public static void SaveSettings()
        {
            SettingsManager ini = new SettingsManager();
            SettingsManager.Section settings = ini["Settings"];
            settings["Language"].Text = Main.Translation.Code;
            settings["Scale"].Integer = AppScale;
            settings["Show Toolbars"].Text = GUI.ShowToolbars.ToString();
            settings["Auto Layout"].Text = GUI.UseAutoLayout.ToString();
            settings["Apply Scheme To Windows"].Text = ApplySchemeToWindows.ToString();
            settings["Full Add Menu"].Text = ShowFullMenu.ToString();
            settings["Source Code Language"].Text = SourceCodeLanguage;
            settings["Source Code Line Numbers"].Text = SourceCodeLineNumbers.ToString();
            for (int i = 0; i < MRU.Length; i++)
                settings["Recent File " + (i + 1)].Text = MRU[i];
            settings["Folder Program"].Text = StartFolderProgram;
            settings["Folder Color Scheme"].Text = StartFolderColorScheme;
            settings["Folder Picture"].Text = StartFolderPicture;
            settings["Folder Source Code"].Text = StartFolderSourceCode;
            settings["Folder Export"].Text = StartFolderExport;
            settings["Color Scheme File"].Text = FilePathColorScheme;

            ColorScheme scheme = Main.ColorScheme;
            SettingsManager.Section main = ini["Scheme Main"];
            main["Code"].Text = scheme.Code;
            main["Name"].Text = scheme.Name;
            main["Author"].Text = scheme.Author;
            main["About"].Text = scheme.About;
            main["Version"].Text = "4.0";
            for (int i = 0; i < scheme.Count; i++)
            {
                SettingsManager.Section section = ini["Scheme " + scheme.NameAt(i)];
                section["Text"].Color = scheme[i].TextColor;
                section["Fill"].Color = scheme[i].FillColor;
                section["Border"].Color = scheme[i].BorderColor;
            }

            ChartStyle chart = Main.ChartStyle;
            main = ini["Chart Main"];
            main["Code"].Text = chart.Code;
            main["Name"].Text = chart.Name;
            main["Author"].Text = chart.Author;
            main["About"].Text = chart.About;
            for (int i = 0; i < chart.Count; i++)
            {
                SettingsManager.Section section = ini["Chart " + chart.NameAt(i)];
                section["Shape"].Text = chart[i].Name;
                section["Caption"].Text = chart[i].Caption;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(settingsPath));
            ini.SaveINI(settingsPath);
        }

        private static bool getBool(SettingsManager ini, string key, bool defaultValue)
        {
            string text = ini.Get("Settings", key, defaultValue.ToString());
            return string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The sections whose names start with the prefix, renamed without it.
        /// </summary>
        private static SettingsManager extractSections(SettingsManager ini, string prefix)
        {
            SettingsManager result = new SettingsManager();
            for (int i = 0; i < ini.Count; i++)
            {
                if (ini[i].Name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    SettingsManager.Section section = new SettingsManager.Section(ini[i]);
                    section.Name = section.Name.Substring(prefix.Length);
                    result.Add(section);
                }
            }
            return result;
        }

        private static string iniText(SettingsManager ini)
        {
            StringWriter writer = new StringWriter();
            ini.SaveINI(writer);
            return writer.ToString();
        }

        #endregion

        #region Translation, colour scheme and chart style

        /// <summary>
        /// Asks for a language and, on OK, applies it to the program and every window.
        /// </summary>
        public static void ChangeTranslation()
        {
            ChangeTranslation dialog = new ChangeTranslation();
            if (dialog.ShowDialog(EditorWindow) == DialogResult.OK && dialog.Translation != null)
            {
                Main.Translation = dialog.Translation;
                UpdateShapeImages();
                GUI.ApplySettings();
                GUI.Refresh(true);
            }
        }

        public static void SetupMainProgramScheme(ColorScheme scheme)
        {
            SetupMainProgramStyle(Main.ChartStyle, scheme);
        }

        /// <summary>
        /// Makes the style and scheme the current ones, applies them to the program and rebuilds
        /// the shape images.
        /// </summary>
        public static void SetupMainProgramStyle(ChartStyle style, ColorScheme scheme)
        {
            Main.ChartStyle = style;
            Main.ColorScheme = scheme;
            UpdateShapeImages();
        }

        #endregion

        #region Files and folders

        public class PromptFileResult
        {
            public bool OK;
            public string FileName = "";
            /// <summary>
            /// The chosen filter, counting from 1.
            /// </summary>
            public int FilterIndex;
        }

        public static PromptFileResult PromptFileOpen(Form owner, string title, string filter, string defaultExt, string startFolder)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                return promptFile(dialog, owner, title, filter, defaultExt, startFolder);
            }
        }

        public static PromptFileResult PromptFileSave(Form owner, string title, string filter, string defaultExt, string defaultFileName, string startFolder)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = defaultFileName;
                return promptFile(dialog, owner, title, filter, defaultExt, startFolder);
            }
        }

        private static PromptFileResult promptFile(FileDialog dialog, Form owner, string title, string filter, string defaultExt, string startFolder)
        {
            PromptFileResult result = new PromptFileResult();
            dialog.Title = title;
            dialog.Filter = filter;
            dialog.DefaultExt = defaultExt;
            dialog.AddExtension = true;
            if (startFolder != "")
                dialog.InitialDirectory = startFolder;
            result.OK = dialog.ShowDialog(owner) == DialogResult.OK;
            if (result.OK)
            {
                result.FileName = dialog.FileName;
                result.FilterIndex = dialog.FilterIndex;
            }
            return result;
        }

        /// <summary>
        /// The name without folder and extension; works on URLs too. "" gives "".
        /// </summary>
        public static string GetBaseFileName(string path)
        {
            string name = path.Substring(path.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
            int dot = name.LastIndexOf('.');
            return dot > 0 ? name.Substring(0, dot) : name;
        }

        /// <summary>
        /// The folder part of a path, without the final separator.
        /// </summary>
        public static string GetFolder(string path)
        {
            int separator = path.LastIndexOfAny(new char[] { '/', '\\' });
            return separator >= 0 ? path.Substring(0, separator) : "";
        }

        /// <summary>
        /// Makes the path the newest recent file; an older entry for it moves up.
        /// </summary>
        public static void MRUAdd(string path)
        {
            MRURemove(path);
            Array.Copy(MRU, 0, MRU, 1, MRU.Length - 1);
            MRU[0] = path;
        }

        public static void MRURemove(string path)
        {
            ArrayList kept = new ArrayList();
            foreach (string entry in MRU)
                if (entry != "" && !string.Equals(entry, path, StringComparison.OrdinalIgnoreCase))
                    kept.Add(entry);
            for (int i = 0; i < MRU.Length; i++)
                MRU[i] = i < kept.Count ? (string)kept[i] : "";
        }

        /// <summary>
        /// Opens the address with the system's opener (xdg-open on Linux).
        /// </summary>
        public static void OpenWebsite(string url)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", url);
                else
                    Process.Start(url);
            }
            catch (Exception e)
            {
                ShowMessage("Open Error", "Text", e.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
            }
        }

        #endregion

        #region Messages, menus and dialogs

        /// <summary>
        /// Shows the [Message] text of the translation with that name.
        /// </summary>
        public static DialogResult ShowMessage(string messageName, MessageWindow.ButtonMode buttons, MessageWindow.IconMode icon)
        {
            return ShowMessage(messageName, "", "", buttons, icon);
        }

        /// <summary>
        /// Shows the [Message] text of the translation with that name, its {fieldName} filled with
        /// fieldValue, as the footer messages are.
        /// </summary>
        public static DialogResult ShowMessage(string messageName, string fieldName, string fieldValue,
            MessageWindow.ButtonMode buttons, MessageWindow.IconMode icon)
        {
            Stm.SmartString text = new Stm.SmartString(Main.Translation.Get("Message", messageName));
            text.Add(fieldName, fieldValue);
            MessageWindow window = new MessageWindow();
            window.Message = text.ToString(Main.TextDirection);
            window.Buttons = buttons;
            window.MessageIcon = icon;
            return window.ShowDialog();
        }

        /// <summary>
        /// Shows the error dialog for a status and returns its title and cause.
        /// </summary>
        public static Main.StatusDescription ShowError(Exp.Status.Data status, GUI.IViewScreen caller)
        {
            GUI.IDialog dialog = new ErrorDialog();
            dialog.SetupInput(status);
            return dialog.Display(caller) as Main.StatusDescription;
        }

        private static MenuAdd menuAdd;

        /// <summary>
        /// Opens the add-shape menu at a screen point for inserting at index in block. The one menu
        /// hides instead of closing and rebuilds itself each time it is shown.
        /// </summary>
        public static void ShowMenuAdd(int screenX, int screenY, Stm.Block block, int index)
        {
            if (menuAdd == null || menuAdd.IsDisposed)
                menuAdd = new MenuAdd();
            menuAdd.Hide();
            menuAdd.Block = block;
            menuAdd.Index = index;
            menuAdd.X = screenX;
            menuAdd.Y = screenY;
            menuAdd.Caller = EditorWindow;
            menuAdd.Show();
        }

        /// <summary>
        /// Opens the cut, copy and delete popup at a screen point.
        /// </summary>
        public static void ShowMenuSelected(int screenX, int screenY)
        {
            new MenuSelected(screenX, screenY).Show();
        }

        /// <summary>
        /// Opens the undo and redo popup at a screen point.
        /// </summary>
        public static void ShowMenuUndo(int screenX, int screenY)
        {
            new MenuUndo(screenX, screenY).Show();
        }

        /// <summary>
        /// Edits the program's name, authors and description; true when they were changed.
        /// </summary>
        public static bool ShowProgramAtttributesDialog()
        {
            EditProgramAttributes dialog = new EditProgramAttributes();
            dialog.Program = Main.Program;
            dialog.ShowDialog(EditorWindow);
            return dialog.Changed;
        }

        /// <summary>
        /// Edits a new function and, when the dialog is confirmed, adds it to the program and shows
        /// it.
        /// </summary>
        public static void AddFunctionDialog()
        {
            Stm.Function function = new Stm.Function("");
            GUI.IDialog dialog = new EditFunction();
            dialog.SetupInput(function);
            dialog.Display(EditorWindow);
            if (dialog.Changed && function.Name != "")
            {
                Main.Program.AddFunction(function);
                Main.Program.Show(function.Name);
            }
        }

        #endregion

        #region Window size, fonts and right-to-left layout

        private class ScaleRecord
        {
            public int Scale = 100;
        }

        private class FontRecord
        {
            public Font Design;
            public Font Applied;
        }

        private static ConditionalWeakTable<Form, ScaleRecord> formScales = new ConditionalWeakTable<Form, ScaleRecord>();
        private static ConditionalWeakTable<object, FontRecord> fontRecords = new ConditionalWeakTable<object, FontRecord>();

        public static Font FontGUI(int pointSize)
        {
            return new Font("Arial", pointSize * AppScale / 100f, FontStyle.Regular, GraphicsUnit.Point);
        }

        public static Font FontMonospace(int pointSize)
        {
            return new Font(FontFamily.GenericMonospace, pointSize * AppScale / 100f, FontStyle.Regular, GraphicsUnit.Point);
        }

        public static Font FontGUIHeader()
        {
            return new Font("Arial", 14 * AppScale / 100f, FontStyle.Bold, GraphicsUnit.Point);
        }

        /// <summary>
        /// Scales the form's bounds and the fonts of its controls and tool strip items from the
        /// designer sizes to AppScale, and sets the reading direction. Calling it again at the same
        /// scale changes nothing, so a window's own layout and a user's resizing stay. A font is
        /// taken as the design font when first seen, or when code has changed it since, at the
        /// scale the form had then.
        /// </summary>
        public static void SetFontAndScale(Form form)
        {
            ScaleRecord scale = formScales.GetOrCreateValue(form);
            ArrayList owners = new ArrayList();
            collectFontOwners(form, owners);

            // Inherited fonts change with their parent, so every design font is taken before
            // anything changes.
            foreach (object owner in owners)
            {
                FontRecord record = fontRecords.GetOrCreateValue(owner);
                if (!ReferenceEquals(fontOf(owner), record.Applied))
                    record.Design = resizeFont(fontOf(owner), 100f / scale.Scale);
            }

            if (scale.Scale != AppScale)
            {
                float factor = AppScale / (float)scale.Scale;
                form.Scale(new SizeF(factor, factor));
                scale.Scale = AppScale;
            }

            foreach (object owner in owners)
            {
                FontRecord record = fontRecords.GetOrCreateValue(owner);
                Font font = resizeFont(record.Design, AppScale / 100f);
                if (!fontOf(owner).Equals(font))
                {
                    if (owner is Control)
                        (owner as Control).Font = font;
                    else
                        (owner as ToolStripItem).Font = font;
                }
                record.Applied = fontOf(owner);
            }

            form.RightToLeft = Main.IsTextRightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }

        private static void collectControls(Control parent, ArrayList list)
        {
            list.Add(parent);
            foreach (Control child in parent.Controls)
                collectControls(child, list);
        }

        /// <summary>
        /// The controls and, for tool strips and menus, their items at every level.
        /// </summary>
        private static void collectFontOwners(Control parent, ArrayList list)
        {
            list.Add(parent);
            if (parent is ToolStrip)
                collectItems((parent as ToolStrip).Items, list);
            foreach (Control child in parent.Controls)
                collectFontOwners(child, list);
        }

        private static void collectItems(ToolStripItemCollection items, ArrayList list)
        {
            foreach (ToolStripItem item in items)
            {
                list.Add(item);
                if (item is ToolStripDropDownItem)
                    collectItems((item as ToolStripDropDownItem).DropDownItems, list);
            }
        }

        private static Font fontOf(object owner)
        {
            return owner is Control ? (owner as Control).Font : (owner as ToolStripItem).Font;
        }

        private static Font resizeFont(Font font, float factor)
        {
            return new Font(font.FontFamily, font.Size * factor, font.Style, font.Unit);
        }

        /// <summary>
        /// Places a window at exactly that location and size.
        /// </summary>
        public static void ResizeWindowExact(Form form, Point location, Size size)
        {
            form.Bounds = new Rectangle(location, size);
        }

        #endregion

        #region Window colours

        public enum WindowColor
        {
            WindowHeader,
            WindowBody,
            Toolbar
        }

        public static Flowchart.Style GetWindowColor(WindowColor part)
        {
            switch (part)
            {
                case WindowColor.WindowHeader:
                    return windowStyle("Header", ApplySchemeToWindows);
                case WindowColor.Toolbar:
                    return windowStyle("Control", ApplySchemeToWindows);
                default:
                    return windowStyle("Window", ApplySchemeToWindows);
            }
        }

        /// <summary>
        /// A window colour from the colour scheme, or the system's plain one.
        /// </summary>
        private static Flowchart.Style windowStyle(string name, bool useScheme)
        {
            if (useScheme)
                return Main.ColorScheme[name];
            switch (name)
            {
                case "Header":
                    return new Flowchart.Style(Color.Black, Color.White, SystemColors.ControlDark);
                case "Hover":
                    return new Flowchart.Style(SystemColors.ControlText, Color.FromArgb(0xE0, 0xEE, 0xFA), Color.FromArgb(0x60, 0xA0, 0xE0));
                case "Active":
                    return new Flowchart.Style(Color.Black, Color.FromArgb(0xC0, 0xE0, 0xFF), Color.FromArgb(0x60, 0xA0, 0xE0));
                case "Field":
                    return new Flowchart.Style(SystemColors.WindowText, SystemColors.Window, SystemColors.ControlDark);
                default:
                    return new Flowchart.Style(SystemColors.ControlText, SystemColors.Control, SystemColors.ControlDark);
            }
        }

        public static void SetColors(Form form)
        {
            SetColors(form, ApplySchemeToWindows, true, true, true);
        }

        /// <summary>
        /// As SetColors(form); vertical scrollbars draw their top border only when scrollBorderTop
        /// is set (no toolbar above them).
        /// </summary>
        public static void SetColors(Form form, bool scrollBorderTop)
        {
            SetColors(form);
            ArrayList controls = new ArrayList();
            collectControls(form, controls);
            foreach (Control control in controls)
                if (control is CustomVerticalScroll)
                    (control as CustomVerticalScroll).BorderTop = scrollBorderTop;
        }

        /// <summary>
        /// Colours the window body and scrollbars, plus on request the tool and menu bars, the text
        /// fields and options, and the buttons; useScheme takes the colours from the colour scheme
        /// instead of the system.
        /// </summary>
        public static void SetColors(Form form, bool useScheme, bool toolbars, bool fields, bool buttons)
        {
            Flowchart.Style body = windowStyle("Window", useScheme);
            Flowchart.Style control = windowStyle("Control", useScheme);
            Flowchart.Style field = windowStyle("Field", useScheme);
            Flowchart.Style active = windowStyle("Active", useScheme);
            Flowchart.Style hover = windowStyle("Hover", useScheme);
            ArrayList controls = new ArrayList();
            collectControls(form, controls);

            form.BackColor = body.FillColor;
            form.ForeColor = body.TextColor;
            foreach (Control c in controls)
            {
                if (c is ToolStrip && toolbars)
                {
                    c.BackColor = control.FillColor;
                    c.ForeColor = control.TextColor;
                }
                else if (c is CustomTextBox && fields)
                {
                    CustomTextBox box = c as CustomTextBox;
                    box.BackColor = field.FillColor;
                    box.ForeColor = field.TextColor;
                    box.BorderColor = field.BorderColor;
                }
                else if (c is CustomOption && fields)
                {
                    CustomOption option = c as CustomOption;
                    option.ForeColor = body.TextColor;
                    option.CheckedBackColor = active.FillColor;
                    option.CheckedBorderColor = active.BorderColor;
                    option.CheckmarkColor = active.TextColor;
                    option.UncheckedBackColor = field.FillColor;
                    option.UncheckedBorderColor = field.BorderColor;
                }
                else if (c is CustomOptionList && fields)
                {
                    CustomOptionList list = c as CustomOptionList;
                    list.BackColor = field.FillColor;
                    list.ForeColor = field.TextColor;
                    list.BorderColor = field.BorderColor;
                    list.CheckedBackColor = active.FillColor;
                    list.CheckedBorderColor = active.BorderColor;
                    list.CheckmarkColor = active.TextColor;
                    list.ScrollArrowColor = control.TextColor;
                    list.ScrollBackColor = control.FillColor;
                    list.ScrollBorderColor = control.BorderColor;
                    list.ThumbBackColor = field.FillColor;
                    list.ThumbBorderColor = control.BorderColor;
                }
                else if (c is CustomScroll)
                {
                    CustomScroll scroll = c as CustomScroll;
                    scroll.BackColor = control.FillColor;
                    scroll.ArrowColor = control.TextColor;
                    scroll.BorderColor = control.BorderColor;
                    scroll.ThumbBackColor = field.FillColor;
                    scroll.ThumbBorderColor = control.BorderColor;
                }
                else if (c is Button && buttons)
                {
                    Button button = c as Button;
                    button.BackColor = control.FillColor;
                    button.ForeColor = control.TextColor;
                    button.FlatAppearance.BorderColor = control.BorderColor;
                    button.FlatAppearance.MouseOverBackColor = hover.FillColor;
                }
            }
        }

        /// <summary>
        /// Flat button on the window body that shows the hover colour under the pointer.
        /// </summary>
        public static void SetButtonHoverWindow(Button button)
        {
            Flowchart.Style body = GetWindowColor(WindowColor.WindowBody);
            Flowchart.Style hover = windowStyle("Hover", ApplySchemeToWindows);
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.BackColor = body.FillColor;
            button.ForeColor = body.TextColor;
            button.FlatAppearance.MouseOverBackColor = hover.FillColor;
            button.FlatAppearance.MouseDownBackColor = hover.BorderColor;
        }

        /// <summary>
        /// Sets a button on the chart page to the scheme's hover colours or back to the page
        /// colours.
        /// </summary>
        public static void SetHoverScheme(Button button, bool hovering)
        {
            Flowchart.Style style = Main.ColorScheme[hovering ? "Hover" : "Page"];
            button.BackColor = style.FillColor;
            button.ForeColor = style.TextColor;
            button.FlatAppearance.MouseOverBackColor = style.FillColor;
            button.FlatAppearance.BorderColor = style.FillColor;
        }

        /// <summary>
        /// Shifts each colour channel by delta, kept within 0 to 255.
        /// </summary>
        public static Color ChangeColor(Color color, int delta)
        {
            return Color.FromArgb(color.A, channel(color.R + delta), channel(color.G + delta), channel(color.B + delta));
        }

        private static int channel(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        #endregion

        #region Window images

        /// <summary>
        /// Background of one part of a dialog's header strip: the header colour with its border
        /// along the bottom.
        /// </summary>
        public static Image CreateHeader(Label label)
        {
            Flowchart.Style header = GetWindowColor(WindowColor.WindowHeader);
            return MainGraphics.CreateBox(label.Width, label.Height, header.FillColor, header.BorderColor, false, false, false, true);
        }

        /// <summary>
        /// Background of a dialog's button strip: the body colour under a line in the header
        /// border colour.
        /// </summary>
        public static Image CreateFooter(Panel panel)
        {
            Flowchart.Style body = GetWindowColor(WindowColor.WindowBody);
            Flowchart.Style header = GetWindowColor(WindowColor.WindowHeader);
            return MainGraphics.CreateBox(panel.Width, panel.Height, body.FillColor, header.BorderColor, false, true, false, false);
        }

        /// <summary>
        /// Rounded box in the scheme's header colours behind a group title of the add-shape menu.
        /// </summary>
        public static Image CreateMenuTitleBox(Label label)
        {
            return MainGraphics.CreateBox("", label.Width, label.Height, Main.ColorScheme["Header"], label.Font, false, label.Height / 4);
        }

        /// <summary>
        /// The window body with a vertical line down its middle.
        /// </summary>
        public static Image CreateVerticalSeparator(int width, int height)
        {
            Flowchart.Style body = GetWindowColor(WindowColor.WindowBody);
            Bitmap bitmap = MainGraphics.CreateBox(width, height, body.FillColor, body.FillColor);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(body.BorderColor))
                g.DrawLine(pen, width / 2, 0, width / 2, height);
            return bitmap;
        }

        /// <summary>
        /// The source image drawn at width by height in one colour, keeping its transparency.
        /// </summary>
        public static Image CreateMonoIcon(Image source, Color color, int width, int height)
        {
            Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            ColorMatrix matrix = new ColorMatrix(new float[][] {
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, color.A / 255f, 0 },
                new float[] { color.R / 255f, color.G / 255f, color.B / 255f, 0, 1 } });
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(source, new Rectangle(0, 0, width, height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            return bitmap;
        }

        public static Bitmap CreatePreview(ColorScheme scheme, ChartStyle chart, int width, int height)
        {
            return CreatePreview(scheme, chart, width, height, scheme["Page"].BorderColor);
        }

        /// <summary>
        /// A small sample chart in the scheme's colours and the style's shapes, on the page colour
        /// inside a border, scaled down to fit.
        /// </summary>
        public static Bitmap CreatePreview(ColorScheme scheme, ChartStyle chart, int width, int height, Color border)
        {
            string[,] sample = {
                { "Start", "Terminator", Main.Translation.Get("Name", "Main") },
                { "Declare", "Declare", Main.Translation.Get("Name", "Integer") + " x" },
                { "Input", "Input", Main.Translation.Get("Name", "Input") + " x" },
                { "Assign", "Assign", "x = x * 2" },
                { "Output", "Output", Main.Translation.Get("Name", "Output") + " x" },
                { "End", "Terminator", Main.Translation.Get("Name", "End") } };
            Flowchart.Style page = scheme["Page"];
            Font font = new Font("Arial", 9);
            int count = sample.GetLength(0), gap = font.Height, total = 0, widest = 0;
            Bitmap[] shapes = new Bitmap[count];
            for (int i = 0; i < count; i++)
            {
                shapes[i] = MainGraphics.CreateShape(sample[i, 2], font, 12, 16, chart[sample[i, 0]].Type, scheme[sample[i, 1]], page);
                total += shapes[i].Height + (i > 0 ? gap : 0);
                widest = Math.Max(widest, shapes[i].Width);
            }
            float factor = Math.Min(1f, Math.Min((width - 8) / (float)widest, (height - 8) / (float)total));

            Bitmap result = MainGraphics.CreateBox(width, height, page.FillColor, border);
            using (Graphics g = Graphics.FromImage(result))
            using (Pen pen = new Pen(scheme["Line"].BorderColor, Math.Max(1f, 2 * factor)))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                float y = (height - total * factor) / 2;
                g.DrawLine(pen, width / 2f, y + shapes[0].Height * factor / 2, width / 2f,
                    y + (total - shapes[count - 1].Height / 2f) * factor);
                foreach (Bitmap shape in shapes)
                {
                    g.DrawImage(shape, (width - shape.Width * factor) / 2, y, shape.Width * factor, shape.Height * factor);
                    y += (shape.Height + gap) * factor;
                }
            }
            return result;
        }

        #endregion

        #region Icons and shape images

        /// <summary>
        /// Images by name, looked up without regard to case. A name without an image gives a blank
        /// placeholder.
        /// </summary>
        public class ImageSet
        {
            private Hashtable images = new Hashtable(StringComparer.OrdinalIgnoreCase);
            private static Image blank = new Bitmap(16, 16);

            public Image this[string name]
            {
                get { return (images[name] as Image) ?? blank; }
                set { images[name] = value; }
            }

            public bool Contains(string name)
            {
                return images.ContainsKey(name);
            }
        }

        /// <summary>
        /// Toolbar, logo, flag and header icons: every embedded Data/Icons/(name).png.
        /// </summary>
        public static ImageSet Icons = loadIcons();

        /// <summary>
        /// Images of the statement shapes in the current chart style and colour scheme:
        /// "(kind) button" and "(kind) hover" for the add-shape menu, "(Kind) Header" for the edit
        /// dialogs.
        /// </summary>
        public static ImageSet ShapeImages = new ImageSet();

        private static ImageSet loadIcons()
        {
            ImageSet icons = new ImageSet();
            foreach (string name in typeof(FormsApp).Assembly.GetManifestResourceNames())
                if (name.StartsWith("Data/Icons/") && name.EndsWith(".png"))
                    icons[Path.GetFileNameWithoutExtension(name)] = Image.FromStream(typeof(FormsApp).Assembly.GetManifestResourceStream(name));
            return icons;
        }

        /// <summary>
        /// Each statement kind with the chart style entry that gives its shape and the colour
        /// scheme entry it is drawn in, as the chart draws it.
        /// </summary>
        private static readonly string[,] shapeKinds = {
            { "Assign", "Assign", "Assign" }, { "Breakpoint", "Breakpoint", "Breakpoint" }, { "Call", "Call", "Call" },
            { "Clear", "Clear", "Output" }, { "Close", "Close", "Assign" }, { "Comment", "Comment", "Comment" },
            { "Declare", "Declare", "Declare" }, { "Do", "Do", "Do" }, { "For", "For", "For" },
            { "Forward", "Forward", "Output" }, { "Home", "Home", "Assign" }, { "If", "If", "If" },
            { "Input", "Input", "Input" }, { "Open", "Open", "Assign" }, { "Output", "Output", "Output" },
            { "Pen", "Pen", "Assign" }, { "Read", "Read", "Input" }, { "Turn", "Turn", "Assign" },
            { "While", "While", "While" }, { "Write", "Write", "Output" },
            { "Parameter", "Declare", "Declare" }, { "Function", "Start", "Terminator" } };

        /// <summary>
        /// Rebuilds the shape images at the current scale, translation, chart style and colour
        /// scheme. Buttons are 112 by 56 and headers 128 by 80 at 100 %; the hover image puts the
        /// shape on a box in the scheme's hover colours.
        /// </summary>
        public static void UpdateShapeImages()
        {
            Flowchart.Style page = Main.ColorScheme["Page"];
            Flowchart.Style hover = Main.ColorScheme["Hover"];
            Flowchart.Style header = GetWindowColor(WindowColor.WindowHeader);
            int buttonWidth = 112 * AppScale / 100, buttonHeight = 56 * AppScale / 100;
            int headerWidth = 128 * AppScale / 100, headerHeight = 80 * AppScale / 100;
            Font buttonFont = MainGraphics.FindFontThatFitsShape(Flowchart.ShapeType.Diamond, 12, 20, buttonWidth - 8, buttonHeight - 8, FontGUI(9));
            Font headerFont = MainGraphics.FindFontThatFitsShape(Flowchart.ShapeType.Diamond, 12, 20, headerWidth - 8, headerHeight - 8, FontGUI(9));

            for (int i = 0; i < shapeKinds.GetLength(0); i++)
            {
                string kind = shapeKinds[i, 0];
                string caption = Main.Translation.Get("Name", kind);
                Flowchart.ShapeType type = Main.ChartStyle[shapeKinds[i, 1]].Type;
                Flowchart.Style style = Main.ColorScheme[shapeKinds[i, 2]];

                Bitmap shape = MainGraphics.CreateShape(caption, buttonFont, 12, 16, type, style, page);
                ShapeImages[kind + " button"] = placeCentred(shape, new Bitmap(buttonWidth, buttonHeight));
                ShapeImages[kind + " hover"] = placeCentred(shape, MainGraphics.CreateBox(buttonWidth, buttonHeight, hover));
                shape = MainGraphics.CreateShape(caption, headerFont, 12, 16, type, style, header);
                ShapeImages[kind + " Header"] = placeCentred(shape, new Bitmap(headerWidth, headerHeight));
            }
        }

        /// <summary>
        /// Draws the image in the middle of the background, shrunk to fit inside a 4-pixel margin
        /// when it is larger.
        /// </summary>
        private static Bitmap placeCentred(Bitmap image, Bitmap background)
        {
            float factor = Math.Min(1f, Math.Min((background.Width - 8) / (float)image.Width, (background.Height - 8) / (float)image.Height));
            float width = image.Width * factor, height = image.Height * factor;
            using (Graphics g = Graphics.FromImage(background))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, (background.Width - width) / 2, (background.Height - height) / 2, width, height);
            }
            return background;
        }

        #endregion
    }
}
