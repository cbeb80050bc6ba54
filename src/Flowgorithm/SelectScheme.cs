/*
 * Lets the user pick a color scheme from the built-in set, an online directory or a local file,
 * and shows a preview of it. When the dialog is shown and the shared download list is still empty,
 * a one-second timer downloads the directory INI. populateSchemesDownload then groups the visible
 * schemes into categories and fills lstCategory, with the built-in schemes listed first. Clicking
 * a category fills lstColorScheme with built-in indices or URLs, and clicking an entry copies a
 * built-in scheme or fetches and caches a remote one. A busy counter disables OK and Cancel and
 * blocks closing while work is pending, and the public ColorScheme and ChartStyle fields and the
 * ApplyToAll property expose the result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;

namespace Flowgorithm
{
    internal partial class SelectScheme : Form
    {
        /// <summary>
        /// Counts pending busy operations: setWorking adds or removes one, and isWorking treats any
        /// nonzero value as busy.
        /// </summary>
        private int isWorkingCounter = 0;
        /// <summary>
        /// Each section is one category keyed by its raw directory name, and its entries map a
        /// translated scheme name to the scheme's full URL.
        /// </summary>
        private SettingsManager directory; // The directory to all available websites
        public ColorScheme ColorScheme; // Currently selected scheme
        public ChartStyle ChartStyle; // Chart properties
        /// <summary>
        /// Language family code used to choose translated names; it is only set in
        /// SelectScheme_Shown, before either populate path runs.
        /// </summary>
        private string code;

        public SelectScheme()
        {
            InitializeComponent();
            FormsApp.SetFontAndScale(this);
            FormsApp.SetColors(this, false, false, false, false);
            this.lblShape.BackgroundImage = FormsApp.CreateHeader(this.lblShape);
            this.lblAbout.ForeColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowHeader).TextColor;
            this.lblAbout.BackgroundImage = FormsApp.CreateHeader(this.lblAbout);
            this.lblPad.BackgroundImage = FormsApp.CreateHeader(this.lblPad);

            Text = Main.Translation.Get("Choose Color Scheme", "Title");
            lblAbout.Text = Main.Translation.Get("Choose Color Scheme", "About");
            btnOK.Text = Main.Translation.Get("Name", "OK");
            btnCancel.Text = Main.Translation.Get("Name", "Cancel");
            btnOpen.Text = Main.Translation.Get("Menu", "Open");
            chkApplyToAll.Text = Main.Translation.Get("Menu", "Apply Scheme To All");
            lblColor.Text = Main.Translation.Get("Choose Color Scheme", "Color Label");

            lblPreviewBox.Top = this.lstColorScheme.Top;

            // Centres the wait icon over the category list; with the designer sizes, left = 16 +
            // (276 - 64) / 2 = 122.
            picWaitDirectory.Left = lstCategory.Left + (lstCategory.Width - picWaitDirectory.Width) / 2;
            picWaitDirectory.Top = lstCategory.Top + (lstCategory.Height - picWaitDirectory.Height) / 2;
            picWaitDirectory.BackColor = lstCategory.BackColor;
            directory = new SettingsManager();
            ColorScheme = new ColorScheme();
            ChartStyle = new ChartStyle();
            // Hidden by default; the owner can reveal it through the write-only ShowApplyToAll.
            chkApplyToAll.Visible = false;
            setupIcons();
        }

        public bool ShowApplyToAll
        { 
            set { chkApplyToAll.Visible = value; }
        }

        public bool ApplyToAll
        {
            get { return chkApplyToAll.Checked; }
            set { chkApplyToAll.Checked = value; }
        }

        private void setupIcons()
        {
            lblShape.Image = FormsApp.Icons["header download"];
        }

        private void SelectScheme_Load(object sender, EventArgs e)
        {
            // Switches both lists to radio mode so only one item is selected at a time, replacing
            // the checkbox mode set in the designer.
            lstCategory.Mode = CustomOption.ClickMode.Radio;
            lstCategory.Icon = CustomOption.DisplayIcon.SelectRight;
            lstCategory.ShowCheckMark = false;
            lstColorScheme.Mode = CustomOption.ClickMode.Radio;
            lstColorScheme.Icon = CustomOption.DisplayIcon.Circle;
            lstColorScheme.ShowCheckMark = false;
        }

        private bool isWorking
        {
            get
            {
                // Clamps a counter driven below zero by unpaired false calls back to zero, so the
                // next setWorking(true) reports busy again.
                if (isWorkingCounter < 0)
                {
                    isWorkingCounter = 0;
                }
                return isWorkingCounter != 0;
            }
        }

        /// <summary>
        /// Every setWorking(true) needs a matching setWorking(false), otherwise OK and Cancel stay
        /// disabled and the form cannot close.
        /// </summary>
        private void setWorking(bool working)
        {
            isWorkingCounter += (working ? 1 : -1);
            refreshControls();
        }

        /// <summary>
        /// Returns false on an empty download, whether it failed or was blank, and leaves
        /// Main.DownloadSchemeList unchanged. On success it stores the parsed list and the language
        /// code globally, so a later opening finds a non-empty list and skips the download.
        /// </summary>
        private bool loadWebsiteList()
        {
            // Directory containing all the available schemes
            string temp = "http://www.schemes.example/download/schemes.ini";
            string directoryContent = downloadText(temp);
            if (directoryContent == "")
            {
                return false;
            }
            else
            {
                Main.DownloadSchemeList = new SettingsManager(directoryContent, false);
                Main.DownloadSchemeCode = code;
                return true;
            }
        }

        private void populateSchemesDownload()
        {
            string folder = Main.DownloadSchemeList["Main"]["Folder"].Text; // Web location for all schemes
            // Guarantees the separator, so a folder ".../schemes" and a file "a.fclr" join to
            // ".../schemes/a.fclr".
            if (!folder.EndsWith("/"))
            {
                folder += "/";
            }

            // Add each scheme from directory
            for (int i = 0; i < Main.DownloadSchemeList.Count; i++)
            {
                SettingsManager.Section section = Main.DownloadSchemeList[i];
                if (section.Name.ToLower() == "scheme")
                {
                    string url = folder + section["file"].Text;
                    string category = section["category"].Text;
                    string name = getTranlatedName(section);
                    // Sections whose hidden value reads "true" in any letter case are left out of
                    // the directory.
                    if (section["hidden"].Text.ToLower() != "true")
                    {
                        directory[category][name].Text = url;
                    }
                }
            }

            // Add each category name from directory
            for (int i = 0; i < Main.DownloadSchemeList.Count; i++)
            {
                SettingsManager.Section section = Main.DownloadSchemeList[i];
                if (section.Name.ToLower() == "category")
                {
                    string category = section["name"].Text;
                    string translatedName = getTranlatedName(section);
                    directory[category].Name = translatedName;
                }
            }

            // Display all categories
            lstCategory.StartUpdate();
            lstCategory.Rows = 10;
            // The built-in entries use the index string as their value, and
            // lstColorScheme_ItemClicked parses this as an int to tell them apart from URLs.
            SettingsManager.Section builtin = new SettingsManager.Section();
            for (int i = 0; i < Main.ColorSchemes.Count; i++)
            {
                builtin.Add(Main.Translation.Get("Color Scheme", Main.ColorSchemes.NameAt(i), ""), i.ToString());
            }
            lstCategory.Add(Main.Translation.Get("Color Scheme", "Classic"), builtin);
            for (int i = 0; i < directory.Count; i++)
            {
                lstCategory.Add(directory[i].Name, directory[i]);
            }
            lstCategory.EndUpdate();
        }

        /// <summary>
        /// Fallback used when the directory cannot be loaded: it lists only the built-in schemes,
        /// under the "Default" heading.
        /// </summary>
        private void populateSchemesBuiltIn()
        {
            lstCategory.StartUpdate();
            lstCategory.Rows = 10;
            SettingsManager.Section builtin = new SettingsManager.Section();
            for (int i = 0; i < Main.ColorSchemes.Count; i++)
            {
                builtin.Add(Main.Translation.Get("Color Scheme", Main.ColorSchemes.NameAt(i), ""), i.ToString());
            }
            lstCategory.Add(Main.Translation.Get("Chart Style", "Default"), builtin);
            lstCategory.EndUpdate();
        }

        private void clearCategoryItems()
        {
            lstColorScheme.Clear();
        }

        private void updateCategoryItems(SettingsManager.Section category)
        {
            // Add each scheme in a category
            lstColorScheme.Clear();
            lstColorScheme.StartUpdate();
            lstColorScheme.Rows = lstCategory.Rows;
            for (int i = 0; i < category.Count; i++)
            {
                // Spaces in each URL are escaped. Built-in index strings have no spaces, so they
                // pass through unchanged.
                lstColorScheme.Add(category[i].Key, cleanURL(category[i].Text));
            }
            lstColorScheme.EndUpdate();
        }

        /// <summary>
        /// Looks up a name under the current language code, then under "en", and otherwise derives
        /// one from the file or name entry.
        /// </summary>
        private string getTranlatedName(SettingsManager.Section section)
        {
            if (section.Contains(code))
            {
                return section[code].Text;
            }
            else if (section.Contains("en"))
            {
                return section["en"].Text;
            }
            return generateName(section);
        }

        /// <summary>
        /// Uses the file entry, then the name entry, then the first entry, and turns %20 escapes
        /// back into spaces. Any exception, such as a section with no entries, yields an empty
        /// name.
        /// </summary>
        private string generateName(SettingsManager.Section section)
        {
            try
            {
                // Use first available name
                string name;
                if (section.Contains("file"))
                {
                    name = section["file"].Text;
                }
                else if (section.Contains("name"))
                {
                    name = section["name"].Text;
                }
                else
                {
                    name = section[0].Text;
                }
                name = FormsApp.GetBaseFileName(name);
                return name.Replace(@"%20", " ");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Downloads synchronously on the UI thread. Any failure collapses to "", which every
        /// caller treats as failure, and successful text is trimmed.
        /// </summary>
        private string downloadText(string url)
        {
            try
            {
                WebClient downloader = new WebClient();
                downloader.Encoding = Encoding.UTF8;
                return downloader.DownloadString(url).Trim();
            }
            catch
            {
                return "";
            }
        }

        private string cleanURL(string original)
        {
            return original.Replace(" ", "%20");
        }

        private void updatePreview()
        {
            lblPreviewBox.Image = (Image)FormsApp.CreatePreview(ColorScheme, ChartStyle, lblPreviewBox.Width, lblPreviewBox.Height, Color.Black);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void setScheme(ColorScheme scheme)
        {
            ColorScheme = scheme;
            updatePreview();
        }

        /// <summary>
        /// Busy is raised and always lowered in finally, so the form can close even if parsing
        /// throws.
        /// </summary>
        private void setSchemeURL(string url)
        {
            setWorking(true);
            try
            {
                if (url != "")
                {
                    // Cache for speed
                    string code = FormsApp.GetBaseFileName(url);
                    if (Main.DownloadSchemeCache.Contains(code))
                    {
                        ColorScheme = new ColorScheme(Main.DownloadSchemeCache[code]);
                        updatePreview();                    
                    }
                    else // Download scheme
                    {
                        // The hourglass is painted right away with Refresh because the blocking
                        // download below keeps the message loop from repainting.
                        lblPreviewBox.BackColor = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowBody).FillColor;
                        lblPreviewBox.Image = FormsApp.Icons["header hourglass"];
                        lblPreviewBox.Refresh();
                        string scheme;
                        DateTime now = DateTime.Now;
                        scheme = downloadText(url);
                        TimeSpan difference = DateTime.Now - now;
                        // Pads the wait to at least 500 ms: a 120 ms download sleeps 380 ms more,
                        // so the hourglass does not just flicker.
                        int delay = 500 - (int)difference.TotalMilliseconds;
                        if (delay > 0)
                        {
                            Thread.Sleep(delay); // For a seamless experience
                        }

                        // Show scheme
                        if (scheme == "")
                        {
                            lblPreviewBox.BackColor = Color.White;
                            lblPreviewBox.Image = FormsApp.Icons["header file not found"];
                            lblPreviewBox.Refresh();
                            ColorScheme = new ColorScheme();
                        } else
                        {
                            ColorScheme = new ColorScheme(scheme);
                            ColorScheme.Code = code;
                            Main.DownloadSchemeCache.Add(ColorScheme);
                            // Keeps the shared cache bounded at 12 schemes after each addition.
                            Main.DownloadSchemeCache.RemoveFromTopIfOver(12);
                            updatePreview();
                        }
                    }
                }
            }
            finally
            {
                setWorking(false);
            }
        }

        private void SelectScheme_Shown(object sender, EventArgs e)
        {
            code = Main.Translation.CodeFamilyOnly;
            // An empty list means the directory has not been fetched in this session. The fetch is
            // left to the timer so the dialog can paint its hourglass first, and busy is raised
            // here so the dialog cannot close until the tick lowers it.
            if (Main.DownloadSchemeList.Count == 0)
            {
                picWaitDirectory.BackgroundImage = FormsApp.Icons["header hourglass"];
                picWaitDirectory.Visible = true;
                picWaitDirectory.BringToFront();
                setWorking(true);
                timerDownload.Interval = 1000;
                timerDownload.Start();
            }
            else
            {
                picWaitDirectory.Visible = false;
                populateSchemesDownload();
            }
            updatePreview();
        }

        private void timerDownload_Tick(object sender, EventArgs e)
        {
            // Stopped first so the directory is fetched only once. A failed load and a thrown
            // exception both fall back to the built-in list, and the final setWorking(false)
            // balances the one raised in Shown.
            timerDownload.Stop();
            try
            {
                if (loadWebsiteList())
                {
                    populateSchemesDownload();
                    picWaitDirectory.Visible = false;
                }
                else
                {
                    picWaitDirectory.BackgroundImage = FormsApp.Icons["header file not found"];
                    populateSchemesBuiltIn();
                }
            }
            catch
            {
                picWaitDirectory.BackgroundImage = FormsApp.Icons["header file not found"];
                populateSchemesBuiltIn();
            }
            updatePreview();
            setWorking(false);
        }

        private void refreshControls()
        {
            btnCancel.Enabled = !isWorking;
            btnOK.Enabled = !isWorking;
        }

        private void DownloadScheme_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses to close while any busy operation is pending.
            e.Cancel = isWorking;
        }

        private void lstCategory_ItemClicked(object sender, EventArgs e)
        {
            // sender is the clicked item's attached value, not the list control. A category
            // section refills the scheme list with that category's entries.
            if (sender is ColorScheme)
            {
                setScheme(sender as ColorScheme);
                clearCategoryItems();
            }
            else if (sender is SettingsManager.Section)
            {
                SettingsManager.Section category = sender as SettingsManager.Section;
                updateCategoryItems(category);
            }
        }

        private void lstColorScheme_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // An integer value is an index into the built-in schemes; anything else is
                    // treated as a download URL. Any exception from either path is swallowed.
                    if (int.TryParse(sender.ToString(), out int value))
                    {
                        setScheme(new ColorScheme(Main.ColorSchemes[value]));
                    }
                    else
                    {
                        setSchemeURL(sender.ToString());
                    }
                }
            }
            catch
            {
            }
        }

        private void lstCategory_Load(object sender, EventArgs e)
        {

        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string filter = Main.Translation.Get("Dialog", "Color Scheme Files") + " (*.fclr)|*.fclr|" + Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";
            FormsApp.PromptFileResult file = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Color Scheme"), filter, "fclr", FormsApp.StartFolderColorScheme);
            if (file.OK)
            {
                // A scheme loaded from a file belongs to no list entry, so the selections in both
                // lists are cleared. Its folder is remembered as the next start folder.
                ColorScheme = new ColorScheme();
                ColorScheme.LoadINI(file.FileName);
                lstCategory.SetAllChecks(false);
                lstColorScheme.Clear();
                FormsApp.StartFolderColorScheme = FormsApp.GetFolder(file.FileName);
                updatePreview();
            }
        }

        private void lblPad_Click(object sender, EventArgs e)
        {

        }

        private void lblPreviewBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A right-button double-click copies a 256 x 448 preview to the clipboard and reports
            // the time in the footer.
            if (e.Button == MouseButtons.Right)
            {
                // Copy image to clipboard
                Clipboard.SetImage(FormsApp.CreatePreview(ColorScheme, ChartStyle, 256, 448));
                GUI.SetFooterTranslation("Clipboard Image", "Time", DateTime.Now.ToLongTimeString());
            }
        }
    }
}
