/*
 * A borderless popup menu that lets the user pick which source-code generator the viewer uses,
 * either by a fixed key per button or from a template file chosen on disk. Showing the form raises
 * VisibleChanged, which runs appear() to rebuild size, background, captions, icons and hover
 * handling and then place the form at X,Y inside the desktop area. Each language button passes its
 * key to GUI.SourceCode.SetGeneratorWithKey and then calls disappear(); losing focus also calls
 * disappear(). The disappearing flag and the Viewer reference are the state these methods share,
 * and Viewer must be assigned before the menu is shown or closed because disappear() hands focus
 * back to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm {

    internal partial class MenuChooseGenerator : Form {

        /// <summary>
        /// Form the menu belongs to while open: appear() makes it the Owner, and disappear() brings
        /// it to the front and activates it. It therefore has to be set before the menu is shown.
        /// </summary>
        public SourceCodeForm Viewer;
        /// <summary>
        /// Set true by disappear() and false by appear(). It stops Deactivate from starting
        /// disappear() a second time while the menu is already closing, since hiding the active
        /// form can itself raise Deactivate.
        /// </summary>
        public bool disappearing;

        /// <summary>
        /// Screen anchor read by fixPosition(). X is the left edge normally and the right edge when
        /// text runs right to left.
        /// </summary>
        public int X;
        /// <summary>
        /// Requested top edge, before fixPosition() clamps it to the desktop area.
        /// </summary>
        public int Y;

        /// <summary>
        /// Runs the same setup steps that appear() repeats, so the form is sized, coloured and
        /// labelled even before its first showing. X and Y start at the screen origin until a
        /// caller sets them.
        /// </summary>
        public MenuChooseGenerator()
        {
            InitializeComponent();

            X = 0;
            Y = 0;

            setupSize();
            setupColors();
            setupIcons();
            setupButtons();
        }

        /// <summary>
        /// Gives each button on the form the shared hover behaviour from FormsApp. A button added
        /// in the designer has to be listed here as well, or it will lack that behaviour.
        /// </summary>
        private void setupButtons()
        {
            FormsApp.SetButtonHoverWindow(btnAda);
            FormsApp.SetButtonHoverWindow(btnApplescript);
            FormsApp.SetButtonHoverWindow(btnAutoHotKey);
            FormsApp.SetButtonHoverWindow(btnBash);
            FormsApp.SetButtonHoverWindow(btnCPP);
            FormsApp.SetButtonHoverWindow(btnCSharp);
            FormsApp.SetButtonHoverWindow(btnExcel);
            FormsApp.SetButtonHoverWindow(btnFortran);
            FormsApp.SetButtonHoverWindow(btnGroovy);
            FormsApp.SetButtonHoverWindow(btnJava);
            FormsApp.SetButtonHoverWindow(btnJavaScript);
            FormsApp.SetButtonHoverWindow(btnKotlin);
            FormsApp.SetButtonHoverWindow(btnLua);
            FormsApp.SetButtonHoverWindow(btnMATLAB);
            FormsApp.SetButtonHoverWindow(btnNetRexx);
            FormsApp.SetButtonHoverWindow(btnNim);
            FormsApp.SetButtonHoverWindow(btnPascal);
            FormsApp.SetButtonHoverWindow(btnPerl);
            FormsApp.SetButtonHoverWindow(btnPHP);
            FormsApp.SetButtonHoverWindow(btnPowershell);
            FormsApp.SetButtonHoverWindow(btnPython);
            FormsApp.SetButtonHoverWindow(btnQBasic);
            FormsApp.SetButtonHoverWindow(btnRuby);
            FormsApp.SetButtonHoverWindow(btnScala);
            FormsApp.SetButtonHoverWindow(btnSmalltalk);
            FormsApp.SetButtonHoverWindow(btnSwift3);
            FormsApp.SetButtonHoverWindow(btnTransactSQL);
            FormsApp.SetButtonHoverWindow(btnTypeScript);
            FormsApp.SetButtonHoverWindow(btnVBA);
            FormsApp.SetButtonHoverWindow(btnVBNet);
            FormsApp.SetButtonHoverWindow(btnAuto);
            FormsApp.SetButtonHoverWindow(btnGaddis);
            FormsApp.SetButtonHoverWindow(btnIBO);
            FormsApp.SetButtonHoverWindow(btnOpen);

        }

        /// <summary>
        /// Replaces the images set by the designer, several of which are a shared placeholder, with
        /// entries from FormsApp.Icons. Each key is "logo " plus the same key the button's click
        /// handler passes to SetGeneratorWithKey; btnOpen's "logo open" is the one exception, since
        /// it has no generator key.
        /// </summary>
        private void setupIcons()
        {
            btnAuto.Image = FormsApp.Icons["logo auto"];
            btnAda.Image = FormsApp.Icons["logo ada"];
            btnApplescript.Image = FormsApp.Icons["logo applescript"];
            btnAutoHotKey.Image = FormsApp.Icons["logo autohotkey"];
            btnBash.Image = FormsApp.Icons["logo bash"];
            btnCPP.Image = FormsApp.Icons["logo c++"];
            btnCSharp.Image = FormsApp.Icons["logo c#"];
            btnExcel.Image = FormsApp.Icons["logo excel"];
            btnFortran.Image = FormsApp.Icons["logo fortran"];
            btnGaddis.Image = FormsApp.Icons["logo gaddis"];
            btnGroovy.Image = FormsApp.Icons["logo groovy"];
            btnIBO.Image = FormsApp.Icons["logo ibo"];
            btnJava.Image = FormsApp.Icons["logo java"];
            btnJavaScript.Image = FormsApp.Icons["logo javascript"];
            btnKotlin.Image = FormsApp.Icons["logo kotlin"];
            btnLua.Image = FormsApp.Icons["logo lua"];
            btnMATLAB.Image = FormsApp.Icons["logo matlab"];
            btnNetRexx.Image = FormsApp.Icons["logo netrexx"];
            btnNim.Image = FormsApp.Icons["logo nim"];
            btnOpen.Image = FormsApp.Icons["logo open"];
            btnPascal.Image = FormsApp.Icons["logo pascal"];
            btnPerl.Image = FormsApp.Icons["logo perl"];
            btnPHP.Image = FormsApp.Icons["logo php"];
            btnPowershell.Image = FormsApp.Icons["logo powershell"];
            btnPython.Image = FormsApp.Icons["logo python"];
            btnQBasic.Image = FormsApp.Icons["logo qbasic"];
            btnRuby.Image = FormsApp.Icons["logo ruby"];
            btnScala.Image = FormsApp.Icons["logo scala"];
            btnSmalltalk.Image = FormsApp.Icons["logo smalltalk"];
            btnSwift3.Image = FormsApp.Icons["logo swift"];
            btnTransactSQL.Image = FormsApp.Icons["logo transact-sql"];
            btnTypeScript.Image = FormsApp.Icons["logo typescript"];
            btnVBA.Image = FormsApp.Icons["logo vba"];
            btnVBNet.Image = FormsApp.Icons["logo vb"];
        }

        /// <summary>
        /// Closes the menu when another window takes focus, for example after a click outside it.
        /// The call is skipped when disappear() is already running.
        /// </summary>
        private void MenuChooseLanguage_Deactivate(object sender, EventArgs e)
        {
            if (!disappearing)
                disappear();
        }

        /// <summary>
        /// Called each time the form becomes visible. SetFontAndScale runs first, so setupSize,
        /// which reads button bounds, and setupColors, which draws the background at ClientSize,
        /// see the final layout. fixPosition has to come after setupSize because its clamping uses
        /// Width and Height.
        /// </summary>
        private void appear()
        {
            disappearing = false;
            FormsApp.SetFontAndScale(this);
            // Clears focus so that no button starts out as the focused control.
            ActiveControl = null;
            Owner = Viewer;
            setupSize();
            setupColors();
            setupIcons();
            setupButtons();
            fixPosition();
            // Takes focus, so a later click elsewhere raises Deactivate and closes the menu.
            Activate();
        }

        /// <summary>
        /// Owner is cleared before the form is hidden, and Viewer is then brought forward and
        /// activated so that focus returns to the viewer. Viewer must not be null here.
        /// </summary>
        private void disappear()
        {
            disappearing = true;
            Owner = null;
            Hide();
            Viewer.BringToFront();
            Viewer.Activate();
        }

        /// <summary>
        /// Fits the client area around the buttons, treating btnOpen as the bottom-right button and
        /// btnCSharp's Left as the outer margin. With the designer values, margin = 12, width = 540
        /// + 168 + 12 = 720 and height = 460 + 56 + 12 = 528, which replaces the designer's 724 x
        /// 538. A button placed further right or lower than btnOpen would fall outside the client
        /// area.
        /// </summary>
        private void setupSize()
        {
            Button last = btnOpen;

            int margin = btnCSharp.Left;
            int width = last.Right + margin;
            int height = last.Bottom + margin;
            ClientSize = new Size(width, height);

        }

        /// <summary>
        /// Puts the form at X,Y and then pulls it back inside the rectangle from
        /// GUI.GetDesktopArea, vertically first and then horizontally. Example: with a desktop
        /// bottom of 1040, Height 528 and Y 700, the sum 700 + 528 = 1228 exceeds 1040, so newY
        /// becomes 512.
        /// </summary>
        private void fixPosition()
        {
            Rectangle screenArea = GUI.GetDesktopArea(this);

            // In right-to-left mode X marks the right edge, so the form extends leftward. For
            // example, X = 900 with Width 720 gives newX = 180.
            int newX = Main.IsTextRightToLeft ? X - Width : X;
            int newY = Y;

            if (newY < screenArea.Top)
                newY = screenArea.Top;
            else if (newY + Height > screenArea.Bottom)
                newY = screenArea.Bottom - Height;

            if (newX < screenArea.Left)
                newX = screenArea.Left;
            else if (newX + Width > screenArea.Right)
                newX = screenArea.Right - Width;

            Location = new Point(newX, newY);
        }

        /// <summary>
        /// Only the change to visible is handled. Hiding also raises this event, and it is ignored
        /// here.
        /// </summary>
        private void MenuChooseLanguage_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                appear();
        }
        /// <summary>
        /// Each language handler passes a generator key and then closes the menu. The keys match
        /// the icon names in setupIcons without the "logo " prefix rather than the button names:
        /// btnSwift3 sends "swift" and btnVBNet sends "vb".
        /// </summary>
        private void btnCSharp_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("c#");
            disappear();
        }

        private void btnCPP_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("c++");
            disappear();
        }

        private void btnJava_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("java");
            disappear();
        }

        private void btnJavaScript_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("javascript");
            disappear();
        }

        private void btnLua_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("lua");
            disappear();
        }

        private void btnPascal_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("pascal");
            disappear();
        }

        private void btnPerl_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("perl");
            disappear();
        }

        private void btnPHP_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("php");
            disappear();
        }

        private void btnPowershell_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("powershell");
            disappear();
        }

        private void btnPython_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("python");
            disappear();
        }

        private void btnQBasic_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("qbasic");
            disappear();
        }

        private void btnRuby_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("ruby");
            disappear();
        }

        private void btnScala_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("scala");
            disappear();
        }

        private void btnSmalltalk_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("smalltalk");
            disappear();
        }

        private void btnSwift3_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("swift");
            disappear();
        }

        private void btnTypeScript_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("typescript");
            disappear();
        }

        private void btnVBA_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("vba");
            disappear();
        }

        private void btnVBNet_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("vb");
            disappear();
        }

        private void btnGaddis_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("gaddis");
            disappear();
        }
        private void btnIBO_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("ibo");
            disappear();
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("auto");
            disappear();
        }

        /// <summary>
        /// Must run after setupSize. The background label is resized to ClientSize, and its image
        /// is a box drawn at that size with the window-body fill and border colours. SendToBack
        /// keeps the label beneath the buttons, which it fully overlaps.
        /// </summary>
        private void setupColors()
        {
            var style = FormsApp.GetWindowColor(FormsApp.WindowColor.WindowBody);

            lblBackground.Size = ClientSize;
            lblBackground.Location = new Point(0, 0);
            lblBackground.Image = MainGraphics.CreateBox(lblBackground.Width, lblBackground.Height, style.FillColor, style.BorderColor, true, true, true, true);
            lblBackground.SendToBack();

            // Captions come from the "Source Code Viewer" translation section and are keyed by
            // language name. Only the Open caption uses the "Menu" section instead.
            btnAda.Text = Main.Translation.Get("Source Code Viewer", "Ada");
            btnApplescript.Text = Main.Translation.Get("Source Code Viewer", "Applescript", "Applescript");
            btnAutoHotKey.Text = Main.Translation.Get("Source Code Viewer", "AutoHotKey", "AutoHotKey");
            btnBash.Text = Main.Translation.Get("Source Code Viewer", "Bash");
            btnCPP.Text = Main.Translation.Get("Source Code Viewer", "C++");
            btnCSharp.Text = Main.Translation.Get("Source Code Viewer", "C#");
            btnExcel.Text = Main.Translation.Get("Source Code Viewer", "Excel", "Excel (VBA)");
            btnFortran.Text = Main.Translation.Get("Source Code Viewer", "Fortran");
            btnGroovy.Text = Main.Translation.Get("Source Code Viewer", "Groovy");
            btnJava.Text = Main.Translation.Get("Source Code Viewer", "Java");
            btnJavaScript.Text = Main.Translation.Get("Source Code Viewer", "JavaScript");
            btnKotlin.Text = Main.Translation.Get("Source Code Viewer", "Kotlin", "Kotlin");
            btnLua.Text = Main.Translation.Get("Source Code Viewer", "Lua");
            btnMATLAB.Text = Main.Translation.Get("Source Code Viewer", "MATLAB");
            btnNetRexx.Text = Main.Translation.Get("Source Code Viewer", "NetRexx", "NetRexx");
            btnNim.Text = Main.Translation.Get("Source Code Viewer", "Nim");
            btnPascal.Text = Main.Translation.Get("Source Code Viewer", "Pascal");
            btnPerl.Text = Main.Translation.Get("Source Code Viewer", "Perl");
            btnPowershell.Text = Main.Translation.Get("Source Code Viewer", "Powershell");
            btnPHP.Text = Main.Translation.Get("Source Code Viewer", "PHP");
            btnPython.Text = Main.Translation.Get("Source Code Viewer", "Python");
            btnQBasic.Text = Main.Translation.Get("Source Code Viewer", "QBasic");
            btnRuby.Text = Main.Translation.Get("Source Code Viewer", "Ruby");
            btnScala.Text = Main.Translation.Get("Source Code Viewer", "Scala");
            btnSmalltalk.Text = Main.Translation.Get("Source Code Viewer", "Smalltalk");
            btnSwift3.Text = Main.Translation.Get("Source Code Viewer", "Swift");
            btnTransactSQL.Text = Main.Translation.Get("Source Code Viewer", "Transact-SQL");
            btnTypeScript.Text = Main.Translation.Get("Source Code Viewer", "TypeScript");
            btnVBA.Text = Main.Translation.Get("Source Code Viewer", "VBA");
            btnVBNet.Text = Main.Translation.Get("Source Code Viewer", "VB");
            btnGaddis.Text = Main.Translation.Get("Source Code Viewer", "Gaddis");
            btnIBO.Text = Main.Translation.Get("Source Code Viewer", "IBO");
            btnAuto.Text = Main.Translation.Get("Source Code Viewer", "Auto");
            btnOpen.Text = Main.Translation.Get("Menu", "Open");
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Builds a two-entry file dialog filter in display|pattern pairs, with template files
            // (*.fpgt) first and all files second.
            string filter = Main.Translation.Get("Dialog", "Program Template Files") + " (*.fpgt)|*.fpgt|" +
                Main.Translation.Get("Dialog", "All Files") + " (*.*)|*.*";

            var result = FormsApp.PromptFileOpen(this, Main.Translation.Get("Dialog", "Open Program Template"), filter, "fpgt", FormsApp.StartFolderExport);
            // The generator changes only when the prompt reports OK; the menu closes either way.
            if (result.OK)
            {
                GUI.SourceCode.SetGeneratorFromFile(result.FileName);
            }
            disappear();
        }

        private void btnMATLAB_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("matlab");
            disappear();
        }

        private void btnFortran_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("fortran");
            disappear();
        }

        private void btnNim_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("nim");
            disappear();
        }

        private void btnBash_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("bash");
            disappear();
        }

        private void btnApplescript_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("applescript");
            disappear();
        }

        /// <summary>
        /// The key keeps its hyphen, "transact-sql", which matches the icon name "logo
        /// transact-sql".
        /// </summary>
        private void btnTransactSQL_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("transact-sql");
            disappear();
        }

        private void btnAda_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("ada");
            disappear();
        }

        private void btnKotlin_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("kotlin");
            disappear();
        }

        private void MenuChooseGenerator_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends "excel", a key separate from the "vba" key used by btnVBA.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("excel");
            disappear();
        }

        private void btnAutoHotKey_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("autohotkey");
            disappear();
        }

        private void btnGroovy_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("groovy");
            disappear();
        }

        private void btnNetRexx_Click(object sender, EventArgs e)
        {
            GUI.SourceCode.SetGeneratorWithKey("netrexx");
            disappear();
        }
    }
}
