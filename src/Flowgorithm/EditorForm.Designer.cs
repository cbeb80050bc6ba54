using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class EditorForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CustomHorizontalScroll hsPositionX;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btnRun;
        private System.Windows.Forms.ToolStripButton btnStep;
        private System.Windows.Forms.ToolStripButton btnPause;
        private System.Windows.Forms.ToolStripButton btnHalt;
        private System.Windows.Forms.ToolStripButton btnSave;
        private CustomVerticalScroll vsPositionY;
        private System.Windows.Forms.PictureBox picFlowchart;
        private System.Windows.Forms.ToolStripSeparator tsSep1;
        private System.Windows.Forms.ToolStripSeparator tsSep2;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuProgramSep3;
        private System.Windows.Forms.ToolStripMenuItem menuToolsSep2;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menuProgramRun;
        private System.Windows.Forms.ToolStripMenuItem menuProgramStep;
        private System.Windows.Forms.ToolStripMenuItem menuProgramPause;
        private System.Windows.Forms.ToolStripMenuItem menuProgramStop;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripSeparator menuFileSep1;
        private System.Windows.Forms.ToolStripMenuItem menuFilePrint;
        private System.Windows.Forms.ToolStripSeparator menuFileSep2;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        private System.Windows.Forms.ToolStripMenuItem menuToolsCopyClipboard;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem menuHelpDocumentation;
        private System.Windows.Forms.ToolStripSeparator menuHelpSep1;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuEditCut;
        private System.Windows.Forms.ToolStripMenuItem menuEditCopy;
        private System.Windows.Forms.ToolStripMenuItem menuEditDelete;
        private System.Windows.Forms.ToolStripSeparator tsSep5;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripButton btnFunctionManager;
        private System.Windows.Forms.ToolStripSeparator menuProgramSep2;
        private System.Windows.Forms.ToolStripMenuItem menuProgramAdd;
        private System.Windows.Forms.ToolStripMenuItem menuProgramManager;
        private System.Windows.Forms.ToolStripButton btnCodeViewer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuHelpHomepage;
        private System.Windows.Forms.ToolStripMenuItem menuHelpLinks;
        private System.Windows.Forms.ToolStripMenuItem menuHelpLinkPriteVo;
        private System.Windows.Forms.ToolStripMenuItem menuHelpLinkACM;
        private System.Windows.Forms.ToolStripSeparator menuHelpSep2;
        private System.Windows.Forms.ToolStripSeparator menuHelpLinkSep1;
        private System.Windows.Forms.ToolStripMenuItem menuHelpLinkIEEE;
        private System.Windows.Forms.ToolStripMenuItem menuHelpLinkMelviNia;
        private System.Windows.Forms.ToolStripMenuItem menuToolsExportFile;
        private System.Windows.Forms.ToolStripMenuItem menuHelpCheckUpdates;
        private System.Windows.Forms.ToolStripSeparator menuProgramSep1;
        private System.Windows.Forms.ToolStripButton btnVariables;
        private System.Windows.Forms.ToolStripButton btnChooseScheme;
        private System.Windows.Forms.Timer timerScroll;
        private System.Windows.Forms.ToolStripDropDownButton btnSpeed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btnSpeedSlow;
        private System.Windows.Forms.ToolStripMenuItem btnSpeedMedium;
        private System.Windows.Forms.ToolStripMenuItem btnSpeedFast;
        private System.Windows.Forms.ToolStripMenuItem menuProgramSpeed;
        private System.Windows.Forms.ToolStripMenuItem menuProgramSpeedFull;
        private System.Windows.Forms.ToolStripMenuItem menuProgramSpeedMedium;
        private System.Windows.Forms.ToolStripMenuItem menuProgramSpeedSlow;
        private System.Windows.Forms.Timer timerExecute;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblTranslation;
        private System.Windows.Forms.ToolStripMenuItem menuProgramRemoveBreakpoints;
        private System.Windows.Forms.ToolStripMenuItem menuToolsExportVector;
        private System.Windows.Forms.ToolStripSeparator menuFileSepMRU;
        private System.Windows.Forms.ToolStripMenuItem menuFileMRU0;
        private System.Windows.Forms.ToolStripMenuItem menuFileMRU1;
        private System.Windows.Forms.ToolStripMenuItem menuFileMRU2;
        private System.Windows.Forms.ToolStripMenuItem menuFileMRU3;
        private System.Windows.Forms.ToolStripMenuItem menuFileMRU4;
        private System.Windows.Forms.ToolStripButton btnLayoutWindows;
        private System.Windows.Forms.ToolStripMenuItem menuEditUndo;
        private System.Windows.Forms.ToolStripMenuItem menuEditRedo;
        private System.Windows.Forms.ToolStripButton btnTranslation;
        private System.Windows.Forms.ToolStripButton btnConsoleWindow;
        private System.Windows.Forms.ToolStripDropDownButton btnCurrentFunction;
        private System.Windows.Forms.ToolStripSeparator btnDropSep;
        private System.Windows.Forms.ToolStripMenuItem btnFunctionNew;
        private System.Windows.Forms.ToolStripMenuItem menuAppearance;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceZoomIn;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceZoomOut;
        private System.Windows.Forms.ToolStripSeparator menuAppearanceSep2;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceChartStyle;
        private System.Windows.Forms.ToolStripSeparator menuEditSep1;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceTranslation;
        private System.Windows.Forms.ToolStripSeparator menuAppearanceSep1;
        private System.Windows.Forms.ToolStripButton btnTurtleGraphics;
        private System.Windows.Forms.ToolStripMenuItem btnSpeedFull;
        private System.Windows.Forms.ToolStripSeparator btnSpeedSep;
        private System.Windows.Forms.ToolStripMenuItem menuProgramSpeedFast;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceColorScheme;
        private System.Windows.Forms.ToolStripButton btnAutoLayout;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale0;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale1;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale2;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale3;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale4;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale5;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale6;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale7;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceScale8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel lblFunctionName;
        private System.Windows.Forms.ToolStripButton btnApplySchemeToAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuAppearanceApplyToAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuWindow;
        private System.Windows.Forms.ToolStripMenuItem menuWindowAutoLayout;
        private System.Windows.Forms.ToolStripMenuItem menuWindowLayout;
        private System.Windows.Forms.ToolStripSeparator menuWindowSep;
        private System.Windows.Forms.ToolStripMenuItem menuWindowVariableWatch;
        private System.Windows.Forms.ToolStripMenuItem menuWindowShowConsole;
        private System.Windows.Forms.ToolStripMenuItem menuWindowTurtleGraphics;
        private System.Windows.Forms.ToolStripMenuItem menuWindowCodeViewer;
        private System.Windows.Forms.ToolStripSeparator menuToolsSep1;
        private System.Windows.Forms.ToolStripMenuItem menuToolsColorSchemeEditor;
        private System.Windows.Forms.ToolStripMenuItem menuToolsChartStyleEditor;
        private System.Windows.Forms.ToolStripMenuItem menuShowToolbarMain;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuWindowShowToolbars;
        private System.Windows.Forms.ToolStripSeparator menuWindowSep2;
        private System.Windows.Forms.ToolStripMenuItem menuProgramIgnoreBreakpoints;
        private System.Windows.Forms.ToolStripButton btnIgnoreBreakpoints;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuProgramAttributes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.btnStep = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnHalt = new System.Windows.Forms.ToolStripButton();
            this.tsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSpeed = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSpeedFull = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpeedSep = new System.Windows.Forms.ToolStripSeparator();
            this.btnSpeedFast = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpeedMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpeedSlow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIgnoreBreakpoints = new System.Windows.Forms.ToolStripButton();
            this.tsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblFunctionName = new System.Windows.Forms.ToolStripLabel();
            this.btnCurrentFunction = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDropSep = new System.Windows.Forms.ToolStripSeparator();
            this.btnFunctionNew = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFunctionManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAutoLayout = new System.Windows.Forms.ToolStripButton();
            this.btnLayoutWindows = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnVariables = new System.Windows.Forms.ToolStripButton();
            this.btnConsoleWindow = new System.Windows.Forms.ToolStripButton();
            this.btnTurtleGraphics = new System.Windows.Forms.ToolStripButton();
            this.btnCodeViewer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnChooseScheme = new System.Windows.Forms.ToolStripButton();
            this.btnApplySchemeToAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnTranslation = new System.Windows.Forms.ToolStripButton();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSepMRU = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileMRU0 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileMRU1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileMRU2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileMRU3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileMRU4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSep3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramRun = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramStep = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramPause = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProgramSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSpeedFull = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSpeedFast = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSpeedMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSpeedSlow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramIgnoreBreakpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramRemoveBreakpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProgramAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgramManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProgramAttributes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAppearanceScale = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale0 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceScale8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAppearanceZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAppearanceApplyToAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceColorScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppearanceChartStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowShowToolbars = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuWindowAutoLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowSep = new System.Windows.Forms.ToolStripSeparator();
            this.menuWindowVariableWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowShowConsole = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowTurtleGraphics = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowCodeViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsSep2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsCopyClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuToolsExportFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsExportVector = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuToolsColorSchemeEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsChartStyleEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpDocumentation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpHomepage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLinkMelviNia = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLinkPriteVo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLinkSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpLinkACM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLinkIEEE = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowToolbarMain = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTranslation = new System.Windows.Forms.ToolStripStatusLabel();
            this.picFlowchart = new System.Windows.Forms.PictureBox();
            this.timerScroll = new System.Windows.Forms.Timer(this.components);
            this.timerExecute = new System.Windows.Forms.Timer(this.components);
            this.hsPositionX = new Flowgorithm.CustomHorizontalScroll();
            this.vsPositionY = new Flowgorithm.CustomVerticalScroll();
            this.tsMain.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFlowchart)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.BackColor = global::System.Drawing.SystemColors.Control;
            this.tsMain.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.GripMargin = new Padding(0);
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new Size(0, 0);
            this.tsMain.Items.AddRange(new ToolStripItem[] {
            this.btnOpen,
            this.btnSave,
            this.toolStripSeparator2,
            this.btnRun,
            this.btnStep,
            this.btnPause,
            this.btnHalt, this.tsSep1,
            this.btnSpeed, this.btnIgnoreBreakpoints, 
            this.tsSep2,
            this.lblFunctionName,
            this.btnCurrentFunction,
            this.btnFunctionManager,
            this.toolStripSeparator1,
            this.btnZoomIn,
            this.btnZoomOut,
            this.tsSep5,
            this.btnAutoLayout, 
            this.btnLayoutWindows, this.toolStripSeparator5, this.btnVariables, this.btnConsoleWindow, this.btnTurtleGraphics, this.btnCodeViewer,
            this.toolStripSeparator3,
            this.btnChooseScheme,this.btnApplySchemeToAll,
            this.toolStripSeparator4,
            this.btnTranslation});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new Point(0, 37);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new Padding(8, 4, 4, 4);
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.Size = new Size(920, 48);
            this.tsMain.TabIndex = 8;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Margin = new Padding(2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(29, 36);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(29, 36);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new Padding(4, 2, 4, 2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 36);
            // 
            // btnRun
            // 
            this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRun.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnRun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRun.Margin = new Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(29, 36);
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnStep
            // 
            this.btnStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStep.Image = ((System.Drawing.Image)(resources.GetObject("btnStep.Image")));
            this.btnStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStep.Margin = new Padding(2);
            this.btnStep.Name = "btnStep";
            this.btnStep.Size = new Size(29, 36);
            this.btnStep.Text = "Step";
            this.btnStep.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // btnPause
            // 
            this.btnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Margin = new Padding(2);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new Size(29, 36);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnHalt
            // 
            this.btnHalt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHalt.Image = ((System.Drawing.Image)(resources.GetObject("btnHalt.Image")));
            this.btnHalt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnHalt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHalt.Margin = new Padding(2);
            this.btnHalt.Name = "btnHalt";
            this.btnHalt.Size = new Size(29, 36);
            this.btnHalt.Text = "Stop";
            this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
            // 
            // tsSep1
            // 
            this.tsSep1.Margin = new Padding(4, 2, 4, 2);
            this.tsSep1.Name = "tsSep1";
            this.tsSep1.Size = new Size(6, 36);
            // 
            // btnSpeed
            // 
            this.btnSpeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpeed.DropDownItems.AddRange(new ToolStripItem[] {
            this.btnSpeedFull,
            this.btnSpeedSep,
            this.btnSpeedFast,
            this.btnSpeedMedium,
            this.btnSpeedSlow});
            this.btnSpeed.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeed.Image")));
            this.btnSpeed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSpeed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpeed.Margin = new Padding(2);
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.Size = new Size(38, 36);
            // 
            // btnSpeedFull
            // 
            this.btnSpeedFull.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnSpeedFull.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSpeedFull.Name = "btnSpeedFull";
            this.btnSpeedFull.Size = new Size(153, 38);
            this.btnSpeedFull.Text = "Full";
            this.btnSpeedFull.Click += new System.EventHandler(this.btnSpeedFull_Click);
            // 
            // btnSpeedSep
            // 
            this.btnSpeedSep.Name = "btnSpeedSep";
            this.btnSpeedSep.Size = new Size(150, 6);
            // 
            // btnSpeedFast
            // 
            this.btnSpeedFast.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnSpeedFast.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSpeedFast.Name = "btnSpeedFast";
            this.btnSpeedFast.Padding = new Padding(0);
            this.btnSpeedFast.Size = new Size(153, 36);
            this.btnSpeedFast.Text = "Fast";
            this.btnSpeedFast.Click += new System.EventHandler(this.btnSpeedFast_Click);
            // 
            // btnSpeedMedium
            // 
            this.btnSpeedMedium.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnSpeedMedium.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSpeedMedium.Name = "btnSpeedMedium";
            this.btnSpeedMedium.Padding = new Padding(0);
            this.btnSpeedMedium.Size = new Size(153, 36);
            this.btnSpeedMedium.Text = "Medium";
            this.btnSpeedMedium.Click += new System.EventHandler(this.btnSpeedMedium_Click);
            // 
            // btnSpeedSlow
            // 
            this.btnSpeedSlow.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnSpeedSlow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSpeedSlow.Name = "btnSpeedSlow";
            this.btnSpeedSlow.Padding = new Padding(0);
            this.btnSpeedSlow.Size = new Size(153, 36);
            this.btnSpeedSlow.Text = "Slow";
            this.btnSpeedSlow.Click += new System.EventHandler(this.btnSpeedSlow_Click);
            // 
            // btnIgnoreBreakpoints
            // 
            this.btnIgnoreBreakpoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnIgnoreBreakpoints.Image = ((System.Drawing.Image)(resources.GetObject("btnIgnoreBreakpoints.Image")));
            this.btnIgnoreBreakpoints.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnIgnoreBreakpoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIgnoreBreakpoints.Margin = new Padding(2);
            this.btnIgnoreBreakpoints.Name = "btnIgnoreBreakpoints";
            this.btnIgnoreBreakpoints.Size = new Size(29, 36);
            this.btnIgnoreBreakpoints.Text = "Ignore Breakpoints";
            this.btnIgnoreBreakpoints.Click += new System.EventHandler(this.btnIgnoreBreakpoints_Click);
            //
            // tsSep2
            //
            this.tsSep2.Margin = new Padding(4, 2, 4, 2);
            this.tsSep2.Name = "tsSep2";
            this.tsSep2.Size = new Size(6, 36);
            // 
            // lblFunctionName
            // 
            this.lblFunctionName.Name = "lblFunctionName";
            this.lblFunctionName.Size = new Size(0, 37);
            // 
            // btnCurrentFunction
            // 
            this.btnCurrentFunction.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnCurrentFunction.DropDownItems.AddRange(new ToolStripItem[] {
            this.btnDropSep,
            this.btnFunctionNew
            });
            this.btnCurrentFunction.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnCurrentFunction.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.btnCurrentFunction.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCurrentFunction.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnCurrentFunction.Margin = new Padding(2);
            this.btnCurrentFunction.Name = "btnCurrentFunction";
            this.btnCurrentFunction.ShowDropDownArrow = false;
            this.btnCurrentFunction.Size = new Size(83, 36);
            this.btnCurrentFunction.Text = "Name";
            this.btnCurrentFunction.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCurrentFunction.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCurrentFunction.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.btnCurrentFunction_DropDownItemClicked);
            this.btnCurrentFunction.Click += new System.EventHandler(this.btnCurrentFunction_Click);
            // 
            // btnDropSep
            // 
            this.btnDropSep.Name = "btnDropSep";
            this.btnDropSep.Size = new Size(180, 6);
            // 
            // btnFunctionNew
            // 
            this.btnFunctionNew.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnFunctionNew.Image = ((System.Drawing.Image)(resources.GetObject("btnFunctionNew.Image")));
            this.btnFunctionNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFunctionNew.Name = "btnFunctionNew";
            this.btnFunctionNew.Padding = new Padding(0);
            this.btnFunctionNew.Size = new Size(183, 28);
            this.btnFunctionNew.Text = "New Function";
            this.btnFunctionNew.Click += new System.EventHandler(this.btnFunctionNew_Click);
            // 
            // btnFunctionManager
            // 
            this.btnFunctionManager.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFunctionManager.Image = ((System.Drawing.Image)(resources.GetObject("btnFunctionManager.Image")));
            this.btnFunctionManager.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFunctionManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFunctionManager.Margin = new Padding(2);
            this.btnFunctionManager.Name = "btnFunctionManager";
            this.btnFunctionManager.Size = new Size(29, 36);
            this.btnFunctionManager.Text = "Function Manager";
            this.btnFunctionManager.Click += new System.EventHandler(this.btnFunctionManager_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new Padding(4, 2, 4, 2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 36);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Margin = new Padding(2);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new Size(29, 36);
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Margin = new Padding(2);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new Size(29, 36);
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // tsSep5
            // 
            this.tsSep5.Margin = new Padding(4, 2, 4, 2);
            this.tsSep5.Name = "tsSep5";
            this.tsSep5.Size = new Size(6, 36);
            // 
            // btnAutoLayout
            // 
            this.btnAutoLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAutoLayout.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoLayout.Image")));
            this.btnAutoLayout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAutoLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAutoLayout.Margin = new Padding(2);
            this.btnAutoLayout.Name = "btnAutoLayout";
            this.btnAutoLayout.Size = new Size(29, 36);
            this.btnAutoLayout.Text = "Layout Windows";
            this.btnAutoLayout.Click += new System.EventHandler(this.btnAutoLayout_Click);
            // 
            // btnLayoutWindows
            // 
            this.btnLayoutWindows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLayoutWindows.Image = ((System.Drawing.Image)(resources.GetObject("btnLayoutWindows.Image")));
            this.btnLayoutWindows.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLayoutWindows.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLayoutWindows.Margin = new Padding(2);
            this.btnLayoutWindows.Name = "btnLayoutWindows";
            this.btnLayoutWindows.Size = new Size(29, 36);
            this.btnLayoutWindows.Text = "Layout Windows";
            this.btnLayoutWindows.Click += new System.EventHandler(this.btnLayoutWindows_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Margin = new Padding(4, 2, 4, 2);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 36);
            // 
            // btnVariables
            // 
            this.btnVariables.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnVariables.Image = ((System.Drawing.Image)(resources.GetObject("btnVariables.Image")));
            this.btnVariables.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnVariables.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVariables.Margin = new Padding(2);
            this.btnVariables.Name = "btnVariables";
            this.btnVariables.Size = new Size(29, 36);
            this.btnVariables.Text = "Variable Watch Window";
            this.btnVariables.Click += new System.EventHandler(this.btnVariables_Click);
            // 
            // btnConsoleWindow
            // 
            this.btnConsoleWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnConsoleWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnConsoleWindow.Image")));
            this.btnConsoleWindow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnConsoleWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConsoleWindow.Margin = new Padding(2);
            this.btnConsoleWindow.Name = "btnConsoleWindow";
            this.btnConsoleWindow.Size = new Size(29, 36);
            this.btnConsoleWindow.Text = "Console";
            this.btnConsoleWindow.Click += new System.EventHandler(this.btnConsoleWindow_Click);
            // 
            // btnTurtleGraphics
            // 
            this.btnTurtleGraphics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTurtleGraphics.Image = ((System.Drawing.Image)(resources.GetObject("btnTurtleGraphics.Image")));
            this.btnTurtleGraphics.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTurtleGraphics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTurtleGraphics.Margin = new Padding(2);
            this.btnTurtleGraphics.Name = "btnTurtleGraphics";
            this.btnTurtleGraphics.Size = new Size(29, 36);
            this.btnTurtleGraphics.Text = "Turtle Graphics";
            this.btnTurtleGraphics.Click += new System.EventHandler(this.btnTurtleGraphics_Click);
            // 
            // btnCodeViewer
            // 
            this.btnCodeViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCodeViewer.Image = ((System.Drawing.Image)(resources.GetObject("btnCodeViewer.Image")));
            this.btnCodeViewer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCodeViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCodeViewer.Margin = new Padding(2);
            this.btnCodeViewer.Name = "btnCodeViewer";
            this.btnCodeViewer.Size = new Size(29, 36);
            this.btnCodeViewer.Text = "Source Code Viewer";
            this.btnCodeViewer.Click += new System.EventHandler(this.btnCodeViewer_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new Padding(4, 2, 4, 2);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 36);
            // 
            // btnChooseScheme
            // 
            this.btnChooseScheme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChooseScheme.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseScheme.Image")));
            this.btnChooseScheme.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChooseScheme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChooseScheme.Margin = new Padding(2);
            this.btnChooseScheme.Name = "btnChooseScheme";
            this.btnChooseScheme.Size = new Size(29, 36);
            this.btnChooseScheme.ToolTipText = "Chart Style";
            this.btnChooseScheme.Click += new System.EventHandler(this.btnChooseColorScheme);
            //
            // btnApplySchemeToAll
            //
            this.btnApplySchemeToAll.CheckOnClick = true;
            this.btnApplySchemeToAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnApplySchemeToAll.Image = ((System.Drawing.Image)(resources.GetObject("btnApplySchemeToAll.Image")));
            this.btnApplySchemeToAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnApplySchemeToAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApplySchemeToAll.Margin = new Padding(2);
            this.btnApplySchemeToAll.Name = "btnApplySchemeToAll";
            this.btnApplySchemeToAll.Size = new Size(29, 36);
            this.btnApplySchemeToAll.ToolTipText = "Chart Style";
            this.btnApplySchemeToAll.Click += new System.EventHandler(this.btnApplySchemeToAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new Padding(4, 2, 4, 2);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 36);
            // 
            // btnTranslation
            // 
            this.btnTranslation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTranslation.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslation.Image")));
            this.btnTranslation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTranslation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTranslation.Margin = new Padding(2);
            this.btnTranslation.Name = "btnTranslation";
            this.btnTranslation.Size = new Size(29, 36);
            this.btnTranslation.ToolTipText = "Chart Style";
            this.btnTranslation.Click += new System.EventHandler(this.btnTranslation_Click);
            // 
            // menuMain
            // 
            this.menuMain.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.menuMain.ImageScalingSize = new Size(20, 20);
            this.menuMain.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuProgramSep3,
            this.menuAppearance,
            this.menuWindow,
            this.menuToolsSep2,
            this.menuHelp,
            this.menuShowToolbarMain});
            this.menuMain.Location = new Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Padding = new Padding(6, 4, 0, 6);
            this.menuMain.Size = new Size(920, 37);
            this.menuMain.TabIndex = 16;
            this.menuMain.Text = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.menuFileSep1,
            this.menuFilePrint,
            this.menuFileSep2,
            this.menuFileExit,
            this.menuFileSepMRU,
            this.menuFileMRU0,
            this.menuFileMRU1,
            this.menuFileMRU2,
            this.menuFileMRU3,
            this.menuFileMRU4});
            this.menuFile.Margin = new Padding(0, 3, 0, 3);
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new Size(45, 21);
            this.menuFile.Text = "File";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Margin = new Padding(0, 5, 0, 5);
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.ShortcutKeys = ((Keys)((Keys.N | Keys.Control)));
            this.menuFileNew.Size = new Size(194, 26);
            this.menuFileNew.Text = "&New";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Margin = new Padding(0, 5, 0, 5);
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.ShortcutKeys = ((Keys)((Keys.O | Keys.Control)));
            this.menuFileOpen.Size = new Size(194, 26);
            this.menuFileOpen.Text = "&Open ...";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileSave
            // 
            this.menuFileSave.Margin = new Padding(0, 5, 0, 5);
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.ShortcutKeys = ((Keys)((Keys.S | Keys.Control)));
            this.menuFileSave.Size = new Size(194, 26);
            this.menuFileSave.Text = "&Save";
            this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Margin = new Padding(0, 5, 0, 5);
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Size = new Size(194, 26);
            this.menuFileSaveAs.Text = "Save &As...";
            this.menuFileSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // menuFileSep1
            // 
            this.menuFileSep1.Name = "menuFileSep1";
            this.menuFileSep1.Size = new Size(191, 6);
            // 
            // menuFilePrint
            // 
            this.menuFilePrint.Margin = new Padding(0, 5, 0, 5);
            this.menuFilePrint.Name = "menuFilePrint";
            this.menuFilePrint.ShortcutKeys = ((Keys)((Keys.P | Keys.Control)));
            this.menuFilePrint.Size = new Size(194, 26);
            this.menuFilePrint.Text = "Print";
            this.menuFilePrint.Click += new System.EventHandler(this.menuFilePrint_Click);
            // 
            // menuFileSep2
            // 
            this.menuFileSep2.Name = "menuFileSep2";
            this.menuFileSep2.Size = new Size(191, 6);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Margin = new Padding(0, 5, 0, 5);
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Size = new Size(194, 26);
            this.menuFileExit.Text = "Exit";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuFileSepMRU
            // 
            this.menuFileSepMRU.Name = "menuFileSepMRU";
            this.menuFileSepMRU.Size = new Size(191, 6);
            // 
            // menuFileMRU0
            // 
            this.menuFileMRU0.Margin = new Padding(0, 5, 0, 5);
            this.menuFileMRU0.Name = "menuFileMRU0";
            this.menuFileMRU0.Size = new Size(194, 26);
            this.menuFileMRU0.Text = "0";
            this.menuFileMRU0.Click += new System.EventHandler(this.menuFileMRU0_Click);
            // 
            // menuFileMRU1
            // 
            this.menuFileMRU1.Margin = new Padding(0, 5, 0, 5);
            this.menuFileMRU1.Name = "menuFileMRU1";
            this.menuFileMRU1.Size = new Size(194, 26);
            this.menuFileMRU1.Text = "1";
            this.menuFileMRU1.Click += new System.EventHandler(this.menuFileMRU1_Click);
            // 
            // menuFileMRU2
            // 
            this.menuFileMRU2.Margin = new Padding(0, 5, 0, 5);
            this.menuFileMRU2.Name = "menuFileMRU2";
            this.menuFileMRU2.Size = new Size(194, 26);
            this.menuFileMRU2.Text = "2";
            this.menuFileMRU2.Click += new System.EventHandler(this.menuFileMRU2_Click);
            // 
            // menuFileMRU3
            // 
            this.menuFileMRU3.Margin = new Padding(0, 5, 0, 5);
            this.menuFileMRU3.Name = "menuFileMRU3";
            this.menuFileMRU3.Size = new Size(194, 26);
            this.menuFileMRU3.Text = "3";
            this.menuFileMRU3.Click += new System.EventHandler(this.menuFileMRU3_Click);
            // 
            // menuFileMRU4
            // 
            this.menuFileMRU4.Margin = new Padding(0, 5, 0, 5);
            this.menuFileMRU4.Name = "menuFileMRU4";
            this.menuFileMRU4.Size = new Size(194, 26);
            this.menuFileMRU4.Text = "4";
            this.menuFileMRU4.Click += new System.EventHandler(this.menuFileMRU4_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditDelete,
            this.menuEditSep1,
            this.menuEditUndo,
            this.menuEditRedo});
            this.menuEdit.Margin = new Padding(0, 3, 0, 3);
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new Size(47, 21);
            this.menuEdit.Text = "Edit";
            // 
            // menuEditCut
            // 
            this.menuEditCut.Margin = new Padding(0, 5, 0, 5);
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.ShortcutKeys = ((Keys)((Keys.X | Keys.Control)));
            this.menuEditCut.Size = new Size(175, 26);
            this.menuEditCut.Text = "Cut";
            this.menuEditCut.Click += new System.EventHandler(this.menuEditCut_Click);
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Margin = new Padding(0, 5, 0, 5);
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.ShortcutKeys = ((Keys)((Keys.C | Keys.Control)));
            this.menuEditCopy.Size = new Size(175, 26);
            this.menuEditCopy.Text = "Copy";
            this.menuEditCopy.Click += new System.EventHandler(this.menuEditCopy_Click);
            // 
            // menuEditDelete
            // 
            this.menuEditDelete.Margin = new Padding(0, 5, 0, 5);
            this.menuEditDelete.Name = "menuEditDelete";
            this.menuEditDelete.ShortcutKeys = global::System.Windows.Forms.Keys.Delete;
            this.menuEditDelete.Size = new Size(175, 26);
            this.menuEditDelete.Text = "Delete";
            this.menuEditDelete.Click += new System.EventHandler(this.menuEditDelete_Click);
            // 
            // menuEditSep1
            // 
            this.menuEditSep1.Name = "menuEditSep1";
            this.menuEditSep1.Size = new Size(172, 6);
            // 
            // menuEditUndo
            // 
            this.menuEditUndo.Margin = new Padding(0, 5, 0, 5);
            this.menuEditUndo.Name = "menuEditUndo";
            this.menuEditUndo.ShortcutKeys = ((Keys)((Keys.Z | Keys.Control)));
            this.menuEditUndo.Size = new Size(175, 26);
            this.menuEditUndo.Text = "Undo";
            this.menuEditUndo.Click += new System.EventHandler(this.menuEditUndo_Click);
            // 
            // menuEditRedo
            // 
            this.menuEditRedo.Margin = new Padding(0, 5, 0, 5);
            this.menuEditRedo.Name = "menuEditRedo";
            this.menuEditRedo.ShortcutKeys = ((Keys)((Keys.Y | Keys.Control)));
            this.menuEditRedo.Size = new Size(175, 26);
            this.menuEditRedo.Text = "Redo";
            this.menuEditRedo.Click += new System.EventHandler(this.menuEditRedo_Click);
            // 
            // menuProgramSep3
            // 
            this.menuProgramSep3.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuProgramRun,
            this.menuProgramStep,
            this.menuProgramPause,
            this.menuProgramStop,
            this.menuProgramSep1,
            this.menuProgramSpeed,
            this.menuProgramIgnoreBreakpoints,
            this.menuProgramRemoveBreakpoints,
            this.menuProgramSep2,
            this.menuProgramAdd,
            this.menuProgramManager,
            this.toolStripMenuItem3,
            this.menuProgramAttributes});
            this.menuProgramSep3.Margin = new Padding(0, 3, 0, 3);
            this.menuProgramSep3.Name = "menuProgramSep3";
            this.menuProgramSep3.Size = new Size(79, 21);
            this.menuProgramSep3.Text = "Program";
            this.menuProgramSep3.Click += new System.EventHandler(this.menuProgram_Click);
            // 
            // menuProgramRun
            // 
            this.menuProgramRun.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramRun.Name = "menuProgramRun";
            this.menuProgramRun.ShortcutKeys = global::System.Windows.Forms.Keys.F5;
            this.menuProgramRun.Size = new Size(226, 26);
            this.menuProgramRun.Text = "Run";
            this.menuProgramRun.Click += new System.EventHandler(this.menuProgramRun_Click);
            // 
            // menuProgramStep
            // 
            this.menuProgramStep.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramStep.Name = "menuProgramStep";
            this.menuProgramStep.ShortcutKeys = global::System.Windows.Forms.Keys.F6;
            this.menuProgramStep.Size = new Size(226, 26);
            this.menuProgramStep.Text = "Step";
            this.menuProgramStep.Click += new System.EventHandler(this.menuProgramStep_Click);
            // 
            // menuProgramPause
            // 
            this.menuProgramPause.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramPause.Name = "menuProgramPause";
            this.menuProgramPause.ShortcutKeys = global::System.Windows.Forms.Keys.F7;
            this.menuProgramPause.Size = new Size(226, 26);
            this.menuProgramPause.Text = "Pause";
            this.menuProgramPause.Click += new System.EventHandler(this.menuProgramPause_Click);
            // 
            // menuProgramStop
            // 
            this.menuProgramStop.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramStop.Name = "menuProgramStop";
            this.menuProgramStop.ShortcutKeys = global::System.Windows.Forms.Keys.F8;
            this.menuProgramStop.Size = new Size(226, 26);
            this.menuProgramStop.Text = "Stop";
            this.menuProgramStop.Click += new System.EventHandler(this.menuProgramStop_Click);
            // 
            // menuProgramSep1
            // 
            this.menuProgramSep1.Name = "menuProgramSep1";
            this.menuProgramSep1.Size = new Size(223, 6);
            // 
            // menuProgramSpeed
            // 
            this.menuProgramSpeed.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuProgramSpeedFull,
            this.menuProgramSpeedFast,
            this.menuProgramSpeedMedium,
            this.menuProgramSpeedSlow});
            this.menuProgramSpeed.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramSpeed.Name = "menuProgramSpeed";
            this.menuProgramSpeed.Size = new Size(226, 26);
            this.menuProgramSpeed.Text = "Execution Speed";
            // 
            // menuProgramSpeedFull
            // 
            this.menuProgramSpeedFull.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramSpeedFull.Name = "menuProgramSpeedFull";
            this.menuProgramSpeedFull.Size = new Size(141, 26);
            this.menuProgramSpeedFull.Text = "Full";
            this.menuProgramSpeedFull.Click += new System.EventHandler(this.menuProgramSpeedFull_Click);
            // 
            // menuProgramSpeedFast
            // 
            this.menuProgramSpeedFast.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramSpeedFast.Name = "menuProgramSpeedFast";
            this.menuProgramSpeedFast.Size = new Size(141, 26);
            this.menuProgramSpeedFast.Text = "Fast";
            this.menuProgramSpeedFast.Click += new System.EventHandler(this.menuProgramSpeedFast_Click);
            // 
            // menuProgramSpeedMedium
            // 
            this.menuProgramSpeedMedium.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramSpeedMedium.Name = "menuProgramSpeedMedium";
            this.menuProgramSpeedMedium.Size = new Size(141, 26);
            this.menuProgramSpeedMedium.Text = "Medium";
            this.menuProgramSpeedMedium.Click += new System.EventHandler(this.menuProgramSpeedMedium_Click);
            // 
            // menuProgramSpeedSlow
            // 
            this.menuProgramSpeedSlow.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramSpeedSlow.Name = "menuProgramSpeedSlow";
            this.menuProgramSpeedSlow.Size = new Size(141, 26);
            this.menuProgramSpeedSlow.Text = "Slow";
            this.menuProgramSpeedSlow.Click += new System.EventHandler(this.menuProgramSpeedSlow_Click);
            // 
            // menuProgramIgnoreBreakpoints
            // 
            this.menuProgramIgnoreBreakpoints.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramIgnoreBreakpoints.Name = "menuProgramIgnoreBreakpoints";
            this.menuProgramIgnoreBreakpoints.Size = new Size(226, 26);
            this.menuProgramIgnoreBreakpoints.Text = "Ignore Breakpoints";
            this.menuProgramIgnoreBreakpoints.Click += new System.EventHandler(this.menuProgramIgnoreBreakpoints_Click);
            // 
            // menuProgramRemoveBreakpoints
            // 
            this.menuProgramRemoveBreakpoints.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramRemoveBreakpoints.Name = "menuProgramRemoveBreakpoints";
            this.menuProgramRemoveBreakpoints.Size = new Size(226, 26);
            this.menuProgramRemoveBreakpoints.Text = "Remove Breakpoints";
            this.menuProgramRemoveBreakpoints.Click += new System.EventHandler(this.menuProgramRemoveBreakpoints_Click);
            // 
            // menuProgramSep2
            // 
            this.menuProgramSep2.Name = "menuProgramSep2";
            this.menuProgramSep2.Size = new Size(223, 6);
            // 
            // menuProgramAdd
            // 
            this.menuProgramAdd.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramAdd.Name = "menuProgramAdd";
            this.menuProgramAdd.Size = new Size(226, 26);
            this.menuProgramAdd.Text = "Add a Function...";
            this.menuProgramAdd.Click += new System.EventHandler(this.menuProgramAdd_Click);
            // 
            // menuProgramManager
            // 
            this.menuProgramManager.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramManager.Name = "menuProgramManager";
            this.menuProgramManager.Size = new Size(226, 26);
            this.menuProgramManager.Text = "Function Manager...";
            this.menuProgramManager.Click += new System.EventHandler(this.menuProgramManager_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(223, 6);
            // 
            // menuProgramAttributes
            // 
            this.menuProgramAttributes.Margin = new Padding(0, 5, 0, 5);
            this.menuProgramAttributes.Name = "menuProgramAttributes";
            this.menuProgramAttributes.Size = new Size(226, 26);
            this.menuProgramAttributes.Text = "Program Attributes";
            this.menuProgramAttributes.Click += new System.EventHandler(this.menuProgramAttributes_Click);
            // 
            // menuAppearance
            // 
            this.menuAppearance.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuAppearanceTranslation,
            this.menuAppearanceSep2,
            this.menuAppearanceScale,
            this.toolStripMenuItem1,
            this.menuAppearanceZoomIn,
            this.menuAppearanceZoomOut,
            this.menuAppearanceSep1,
            this.menuAppearanceApplyToAll,
            this.menuAppearanceColorScheme,
            this.menuAppearanceChartStyle});
            this.menuAppearance.Margin = new Padding(0, 3, 0, 3);
            this.menuAppearance.Name = "menuAppearance";
            this.menuAppearance.Size = new Size(100, 21);
            this.menuAppearance.Text = "Appearance";
            // 
            // menuAppearanceTranslation
            // 
            this.menuAppearanceTranslation.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceTranslation.Name = "menuAppearanceTranslation";
            this.menuAppearanceTranslation.ShortcutKeys = global::System.Windows.Forms.Keys.F3;
            this.menuAppearanceTranslation.Size = new Size(284, 26);
            this.menuAppearanceTranslation.Text = "Change Language";
            this.menuAppearanceTranslation.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.menuAppearanceTranslation.Click += new System.EventHandler(this.menuAppearanceLanguage_Click);
            // 
            // menuAppearanceSep2
            // 
            this.menuAppearanceSep2.Name = "menuAppearanceSep2";
            this.menuAppearanceSep2.Size = new Size(281, 6);
            // 
            // menuAppearanceScale
            // 
            this.menuAppearanceScale.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuAppearanceScale0,
            this.menuAppearanceScale1,
            this.menuAppearanceScale2,
            this.menuAppearanceScale3,
            this.menuAppearanceScale4,
            this.menuAppearanceScale5,
            this.menuAppearanceScale6,
            this.menuAppearanceScale7,
            this.menuAppearanceScale8});
            this.menuAppearanceScale.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale.Name = "menuAppearanceScale";
            this.menuAppearanceScale.Size = new Size(284, 26);
            this.menuAppearanceScale.Text = "Scale";
            // 
            // menuAppearanceScale0
            // 
            this.menuAppearanceScale0.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale0.Name = "menuAppearanceScale0";
            this.menuAppearanceScale0.Size = new Size(127, 26);
            this.menuAppearanceScale0.Text = "100%";
            this.menuAppearanceScale0.Click += new System.EventHandler(this.menuAppearanceScale0_Click);
            // 
            // menuAppearanceScale1
            // 
            this.menuAppearanceScale1.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale1.Name = "menuAppearanceScale1";
            this.menuAppearanceScale1.Size = new Size(127, 26);
            this.menuAppearanceScale1.Text = "125%";
            this.menuAppearanceScale1.Click += new System.EventHandler(this.menuAppearanceScale1_Click);
            // 
            // menuAppearanceScale2
            // 
            this.menuAppearanceScale2.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale2.Name = "menuAppearanceScale2";
            this.menuAppearanceScale2.Size = new Size(127, 26);
            this.menuAppearanceScale2.Text = "150%";
            this.menuAppearanceScale2.Click += new System.EventHandler(this.menuAppearanceScale2_Click);
            // 
            // menuAppearanceScale3
            // 
            this.menuAppearanceScale3.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale3.Name = "menuAppearanceScale3";
            this.menuAppearanceScale3.Size = new Size(127, 26);
            this.menuAppearanceScale3.Text = "175%";
            this.menuAppearanceScale3.Click += new System.EventHandler(this.menuAppearanceScale3_Click);
            // 
            // menuAppearanceScale4
            // 
            this.menuAppearanceScale4.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale4.Name = "menuAppearanceScale4";
            this.menuAppearanceScale4.Size = new Size(127, 26);
            this.menuAppearanceScale4.Text = "200%";
            this.menuAppearanceScale4.Click += new System.EventHandler(this.menuAppearanceScale4_Click);
            // 
            // menuAppearanceScale5
            // 
            this.menuAppearanceScale5.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale5.Name = "menuAppearanceScale5";
            this.menuAppearanceScale5.Size = new Size(127, 26);
            this.menuAppearanceScale5.Text = "225%";
            this.menuAppearanceScale5.Click += new System.EventHandler(this.menuAppearanceScale5_Click);
            // 
            // menuAppearanceScale6
            // 
            this.menuAppearanceScale6.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale6.Name = "menuAppearanceScale6";
            this.menuAppearanceScale6.Size = new Size(127, 26);
            this.menuAppearanceScale6.Text = "250%";
            this.menuAppearanceScale6.Click += new System.EventHandler(this.menuAppearanceScale6_Click);
            // 
            // menuAppearanceScale7
            // 
            this.menuAppearanceScale7.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale7.Name = "menuAppearanceScale7";
            this.menuAppearanceScale7.Size = new Size(127, 26);
            this.menuAppearanceScale7.Text = "275%";
            this.menuAppearanceScale7.Click += new System.EventHandler(this.menuAppearanceScale7_Click);
            // 
            // menuAppearanceScale8
            // 
            this.menuAppearanceScale8.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceScale8.Name = "menuAppearanceScale8";
            this.menuAppearanceScale8.Size = new Size(127, 26);
            this.menuAppearanceScale8.Text = "300%";
            this.menuAppearanceScale8.Click += new System.EventHandler(this.menuAppearanceScale8_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(281, 6);
            // 
            // menuAppearanceZoomIn
            // 
            this.menuAppearanceZoomIn.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceZoomIn.Name = "menuAppearanceZoomIn";
            this.menuAppearanceZoomIn.ShortcutKeyDisplayString = "Ctrl +";
            this.menuAppearanceZoomIn.Size = new Size(284, 26);
            this.menuAppearanceZoomIn.Text = "Zoom In";
            this.menuAppearanceZoomIn.Click += new System.EventHandler(this.menuAppearanceZoomIn_Click);
            // 
            // menuAppearanceZoomOut
            // 
            this.menuAppearanceZoomOut.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceZoomOut.Name = "menuAppearanceZoomOut";
            this.menuAppearanceZoomOut.ShortcutKeyDisplayString = "Ctrl -";
            this.menuAppearanceZoomOut.Size = new Size(284, 26);
            this.menuAppearanceZoomOut.Text = "Zoom Out";
            this.menuAppearanceZoomOut.Click += new System.EventHandler(this.menuAppearanceZoomOut_Click);
            // 
            // menuAppearanceSep1
            // 
            this.menuAppearanceSep1.Name = "menuAppearanceSep1";
            this.menuAppearanceSep1.Size = new Size(281, 6);
            // 
            // menuAppearanceApplyToAll
            // 
            this.menuAppearanceApplyToAll.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceApplyToAll.Name = "menuAppearanceApplyToAll";
            this.menuAppearanceApplyToAll.ShortcutKeys = ((Keys)((Keys.F4 | Keys.Shift)));
            this.menuAppearanceApplyToAll.Size = new Size(284, 26);
            this.menuAppearanceApplyToAll.Text = "Apply Scheme To All";
            this.menuAppearanceApplyToAll.Click += new System.EventHandler(this.menuAppearanceApplySchemeToAll_Click);
            // 
            // menuAppearanceColorScheme
            // 
            this.menuAppearanceColorScheme.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceColorScheme.Name = "menuAppearanceColorScheme";
            this.menuAppearanceColorScheme.ShortcutKeys = global::System.Windows.Forms.Keys.F4;
            this.menuAppearanceColorScheme.Size = new Size(284, 26);
            this.menuAppearanceColorScheme.Text = "Choose Color Scheme";
            this.menuAppearanceColorScheme.Click += new System.EventHandler(this.menuAppearanceColorScheme_Click);
            // 
            // menuAppearanceChartStyle
            // 
            this.menuAppearanceChartStyle.Margin = new Padding(0, 5, 0, 5);
            this.menuAppearanceChartStyle.Name = "menuAppearanceChartStyle";
            this.menuAppearanceChartStyle.Size = new Size(284, 26);
            this.menuAppearanceChartStyle.Text = "Choose Chart Style";
            this.menuAppearanceChartStyle.Click += new System.EventHandler(this.menuAppearanceChartStyle_Click);
            // 
            // menuWindow
            // 
            this.menuWindow.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuWindowShowToolbars,
            this.menuWindowSep2,
            this.menuWindowAutoLayout,
            this.menuWindowLayout,
            this.menuWindowSep,
            this.menuWindowVariableWatch,
            this.menuWindowShowConsole,
            this.menuWindowTurtleGraphics,
            this.menuWindowCodeViewer});
            this.menuWindow.Margin = new Padding(0, 3, 0, 3);
            this.menuWindow.Name = "menuWindow";
            this.menuWindow.Size = new Size(75, 21);
            this.menuWindow.Text = "Window";
            // 
            // menuWindowShowToolbars
            // 
            this.menuWindowShowToolbars.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowShowToolbars.Name = "menuWindowShowToolbars";
            this.menuWindowShowToolbars.ShortcutKeys = global::System.Windows.Forms.Keys.F1;
            this.menuWindowShowToolbars.Size = new Size(289, 26);
            this.menuWindowShowToolbars.Text = "Show Toolbars";
            this.menuWindowShowToolbars.Click += new System.EventHandler(this.menuWindowShowToolbars_Click);
            // 
            // menuWindowSep2
            // 
            this.menuWindowSep2.Name = "menuWindowSep2";
            this.menuWindowSep2.Size = new Size(286, 6);
            // 
            // menuWindowAutoLayout
            // 
            this.menuWindowAutoLayout.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowAutoLayout.Name = "menuWindowAutoLayout";
            this.menuWindowAutoLayout.Size = new Size(289, 26);
            this.menuWindowAutoLayout.Text = "Auto Layout";
            this.menuWindowAutoLayout.Click += new System.EventHandler(this.menuWindowAutoLayout_Click);
            // 
            // menuWindowLayout
            // 
            this.menuWindowLayout.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowLayout.Name = "menuWindowLayout";
            this.menuWindowLayout.ShortcutKeys = global::System.Windows.Forms.Keys.F2;
            this.menuWindowLayout.Size = new Size(289, 26);
            this.menuWindowLayout.Text = "Layout Windows";
            this.menuWindowLayout.Click += new System.EventHandler(this.menuWindowLayout_Click);
            // 
            // menuWindowSep
            // 
            this.menuWindowSep.Name = "menuWindowSep";
            this.menuWindowSep.Size = new Size(286, 6);
            // 
            // menuWindowVariableWatch
            // 
            this.menuWindowVariableWatch.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowVariableWatch.Name = "menuWindowVariableWatch";
            this.menuWindowVariableWatch.ShortcutKeys = global::System.Windows.Forms.Keys.F9;
            this.menuWindowVariableWatch.Size = new Size(289, 26);
            this.menuWindowVariableWatch.Text = "Variable Watch Window";
            this.menuWindowVariableWatch.Click += new System.EventHandler(this.menuWindowVariableWatch_Click);
            // 
            // menuWindowShowConsole
            // 
            this.menuWindowShowConsole.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowShowConsole.Name = "menuWindowShowConsole";
            this.menuWindowShowConsole.ShortcutKeys = global::System.Windows.Forms.Keys.F10;
            this.menuWindowShowConsole.Size = new Size(289, 26);
            this.menuWindowShowConsole.Text = "Console Window...";
            this.menuWindowShowConsole.Click += new System.EventHandler(this.menuWindowShowConsole_Click);
            // 
            // menuWindowTurtleGraphics
            // 
            this.menuWindowTurtleGraphics.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowTurtleGraphics.Name = "menuWindowTurtleGraphics";
            this.menuWindowTurtleGraphics.ShortcutKeys = global::System.Windows.Forms.Keys.F11;
            this.menuWindowTurtleGraphics.Size = new Size(289, 26);
            this.menuWindowTurtleGraphics.Text = "Turtle Graphics Window...";
            this.menuWindowTurtleGraphics.Click += new System.EventHandler(this.menuWindowTurtleGraphics_Click);
            // 
            // menuWindowCodeViewer
            // 
            this.menuWindowCodeViewer.Margin = new Padding(0, 5, 0, 5);
            this.menuWindowCodeViewer.Name = "menuWindowCodeViewer";
            this.menuWindowCodeViewer.ShortcutKeys = global::System.Windows.Forms.Keys.F12;
            this.menuWindowCodeViewer.Size = new Size(289, 26);
            this.menuWindowCodeViewer.Text = "Source Code Viewer...";
            this.menuWindowCodeViewer.Click += new System.EventHandler(this.menuWindowCodeViewer_Click);
            // 
            // menuToolsSep2
            // 
            this.menuToolsSep2.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuToolsCopyClipboard,
            this.toolStripMenuItem2,
            this.menuToolsExportFile,
            this.menuToolsExportVector,
            this.menuToolsSep1,
            this.menuToolsColorSchemeEditor,
            this.menuToolsChartStyleEditor});
            this.menuToolsSep2.Margin = new Padding(0, 3, 0, 3);
            this.menuToolsSep2.Name = "menuToolsSep2";
            this.menuToolsSep2.Size = new Size(56, 21);
            this.menuToolsSep2.Text = "Tools";
            // 
            // menuToolsCopyClipboard
            // 
            this.menuToolsCopyClipboard.Margin = new Padding(0, 5, 0, 5);
            this.menuToolsCopyClipboard.Name = "menuToolsCopyClipboard";
            this.menuToolsCopyClipboard.Size = new Size(251, 26);
            this.menuToolsCopyClipboard.Text = "Copy Image to Clipboard";
            this.menuToolsCopyClipboard.Click += new System.EventHandler(this.menuToolsCopyClipboard_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(248, 6);
            // 
            // menuToolsExportFile
            // 
            this.menuToolsExportFile.Margin = new Padding(0, 5, 0, 5);
            this.menuToolsExportFile.Name = "menuToolsExportFile";
            this.menuToolsExportFile.Size = new Size(251, 26);
            this.menuToolsExportFile.Text = "Export to an Image File...";
            this.menuToolsExportFile.Click += new System.EventHandler(this.menuToolsExportFile_Click);
            // 
            // menuToolsExportVector
            // 
            this.menuToolsExportVector.Margin = new Padding(0, 5, 0, 5);
            this.menuToolsExportVector.Name = "menuToolsExportVector";
            this.menuToolsExportVector.Size = new Size(251, 26);
            this.menuToolsExportVector.Text = "Export to a Vector File";
            this.menuToolsExportVector.Click += new System.EventHandler(this.menuToolsExportVector_Click);
            // 
            // menuToolsSep1
            // 
            this.menuToolsSep1.Name = "menuToolsSep1";
            this.menuToolsSep1.Size = new Size(248, 6);
            // 
            // menuToolsColorSchemeEditor
            // 
            this.menuToolsColorSchemeEditor.Margin = new Padding(0, 5, 0, 5);
            this.menuToolsColorSchemeEditor.Name = "menuToolsColorSchemeEditor";
            this.menuToolsColorSchemeEditor.Size = new Size(251, 26);
            this.menuToolsColorSchemeEditor.Text = "Color Scheme Editor";
            this.menuToolsColorSchemeEditor.Click += new System.EventHandler(this.menuToolsColorSchemeEditor_Click);
            // 
            // menuToolsChartStyleEditor
            // 
            this.menuToolsChartStyleEditor.Margin = new Padding(0, 5, 0, 5);
            this.menuToolsChartStyleEditor.Name = "menuToolsChartStyleEditor";
            this.menuToolsChartStyleEditor.Size = new Size(251, 26);
            this.menuToolsChartStyleEditor.Text = "Chart Style Editor";
            this.menuToolsChartStyleEditor.Click += new System.EventHandler(this.menuToolsChartStyleEditor_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuHelpDocumentation,
            this.menuHelpHomepage,
            this.menuHelpSep1,
            this.menuHelpLinks,
            this.menuHelpSep2,
            this.menuHelpAbout,
            this.menuHelpCheckUpdates});
            this.menuHelp.Margin = new Padding(0, 3, 0, 3);
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new Size(51, 21);
            this.menuHelp.Text = "Help";
            // 
            // menuHelpDocumentation
            // 
            this.menuHelpDocumentation.Margin = new Padding(0, 5, 0, 5);
            this.menuHelpDocumentation.Name = "menuHelpDocumentation";
            this.menuHelpDocumentation.Size = new Size(211, 26);
            this.menuHelpDocumentation.Text = "Documentation...";
            this.menuHelpDocumentation.Click += new System.EventHandler(this.menuHelpDocumentation_Click);
            // 
            // menuHelpHomepage
            // 
            this.menuHelpHomepage.Margin = new Padding(0, 5, 0, 5);
            this.menuHelpHomepage.Name = "menuHelpHomepage";
            this.menuHelpHomepage.Size = new Size(211, 26);
            this.menuHelpHomepage.Text = "Homepage...";
            this.menuHelpHomepage.Click += new System.EventHandler(this.menuHelpHomepage_Click);
            // 
            // menuHelpSep1
            // 
            this.menuHelpSep1.Name = "menuHelpSep1";
            this.menuHelpSep1.Size = new Size(208, 6);
            // 
            // menuHelpLinks
            // 
            this.menuHelpLinks.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuHelpLinkMelviNia,
            this.menuHelpLinkPriteVo,
            this.menuHelpLinkSep1,
            this.menuHelpLinkACM,
            this.menuHelpLinkIEEE});
            this.menuHelpLinks.Margin = new Padding(0, 5, 0, 5);
            this.menuHelpLinks.Name = "menuHelpLinks";
            this.menuHelpLinks.Size = new Size(211, 26);
            this.menuHelpLinks.Text = "Links";
            // 
            // menuHelpLinkMelviNia
            // 
            this.menuHelpLinkMelviNia.Margin = new Padding(0, 4, 0, 4);
            this.menuHelpLinkMelviNia.Name = "menuHelpLinkMelviNia";
            this.menuHelpLinkMelviNia.Size = new Size(424, 26);
            this.menuHelpLinkMelviNia.Text = "Norrodex State University";
            this.menuHelpLinkMelviNia.Click += new System.EventHandler(this.menuHelpLinkMelviNia_Click);
            // 
            // menuHelpLinkPriteVo
            // 
            this.menuHelpLinkPriteVo.Margin = new Padding(0, 4, 0, 4);
            this.menuHelpLinkPriteVo.Name = "menuHelpLinkPriteVo";
            this.menuHelpLinkPriteVo.Size = new Size(424, 26);
            this.menuHelpLinkPriteVo.Text = "Norrodex State - Computer Science Department";
            this.menuHelpLinkPriteVo.Click += new System.EventHandler(this.menuHelpLinkPriteVo_Click);
            // 
            // menuHelpLinkSep1
            // 
            this.menuHelpLinkSep1.Margin = new Padding(0, 4, 0, 4);
            this.menuHelpLinkSep1.Name = "menuHelpLinkSep1";
            this.menuHelpLinkSep1.Size = new Size(421, 6);
            // 
            // menuHelpLinkACM
            // 
            this.menuHelpLinkACM.Margin = new Padding(0, 4, 0, 4);
            this.menuHelpLinkACM.Name = "menuHelpLinkACM";
            this.menuHelpLinkACM.Size = new Size(424, 26);
            this.menuHelpLinkACM.Text = "Association of Computing Machinery";
            this.menuHelpLinkACM.Click += new System.EventHandler(this.menuHelpLinkACM_Click);
            // 
            // menuHelpLinkIEEE
            // 
            this.menuHelpLinkIEEE.Margin = new Padding(0, 4, 0, 4);
            this.menuHelpLinkIEEE.Name = "menuHelpLinkIEEE";
            this.menuHelpLinkIEEE.Size = new Size(424, 26);
            this.menuHelpLinkIEEE.Text = "IEEE";
            this.menuHelpLinkIEEE.Click += new System.EventHandler(this.menuHelpLinkIEEE_Click);
            // 
            // menuHelpSep2
            // 
            this.menuHelpSep2.Name = "menuHelpSep2";
            this.menuHelpSep2.Size = new Size(208, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Margin = new Padding(0, 5, 0, 5);
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new Size(211, 26);
            this.menuHelpAbout.Text = "About...";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // menuHelpCheckUpdates
            // 
            this.menuHelpCheckUpdates.Margin = new Padding(0, 5, 0, 5);
            this.menuHelpCheckUpdates.Name = "menuHelpCheckUpdates";
            this.menuHelpCheckUpdates.Size = new Size(211, 26);
            this.menuHelpCheckUpdates.Text = "Check for Updates";
            this.menuHelpCheckUpdates.Click += new System.EventHandler(this.menuHelpCheckUpdates_Click);
            // 
            // menuShowToolbarMain
            // 
            this.menuShowToolbarMain.Margin = new Padding(0, 3, 0, 3);
            this.menuShowToolbarMain.Name = "menuShowToolbarMain";
            this.menuShowToolbarMain.Size = new Size(110, 21);
            this.menuShowToolbarMain.Text = "Show Toolbar";
            this.menuShowToolbarMain.Click += new System.EventHandler(this.menuShowToolbarMain_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.ImageScalingSize = new Size(20, 20);
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.lblStatus,
            this.toolStripStatusLabel1,
            this.lblTranslation});
            this.statusStrip.Location = new Point(0, 576);
            this.statusStrip.MinimumSize = new Size(0, 32);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new Size(920, 32);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 17;
            this.statusStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip_ItemClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblStatus.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Margin = new Padding(8, 2, 8, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(809, 28);
            this.lblStatus.Spring = true;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0, 26);
            // 
            // lblTranslation
            // 
            this.lblTranslation.AutoSize = false;
            this.lblTranslation.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblTranslation.BackgroundImage = global::Flowgorithm.Properties.Resources.Placeholder;
            this.lblTranslation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblTranslation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblTranslation.BorderStyle = global::System.Windows.Forms.Border3DStyle.Adjust;
            this.lblTranslation.DoubleClickEnabled = true;
            this.lblTranslation.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTranslation.ForeColor = global::System.Drawing.Color.White;
            this.lblTranslation.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTranslation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblTranslation.LinkColor = global::System.Drawing.Color.White;
            this.lblTranslation.Margin = new Padding(8, 2, 8, 2);
            this.lblTranslation.Name = "lblTranslation";
            this.lblTranslation.Size = new Size(64, 28);
            this.lblTranslation.Text = "EN";
            this.lblTranslation.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
            this.lblTranslation.Click += new System.EventHandler(this.lblTranslation_Click);
            // 
            // picFlowchart
            // 
            this.picFlowchart.BackColor = System.Drawing.Color.White;
            this.picFlowchart.Location = new Point(20, 120);
            this.picFlowchart.Name = "picFlowchart";
            this.picFlowchart.Size = new Size(328, 236);
            this.picFlowchart.TabIndex = 15;
            this.picFlowchart.TabStop = false;
            this.picFlowchart.Click += new System.EventHandler(this.picFlowchart_Click);
            this.picFlowchart.Paint += new System.Windows.Forms.PaintEventHandler(this.picFlowchart_Paint);
            this.picFlowchart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picFlowchart_MouseDoubleClick);
            this.picFlowchart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFlowchart_MouseDown);
            this.picFlowchart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFlowchart_MouseMove);
            this.picFlowchart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFlowchart_MouseUp);
            // 
            // timerScroll
            // 
            this.timerScroll.Interval = 500;
            this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
            // 
            // timerExecute
            // 
            this.timerExecute.Tick += new System.EventHandler(this.timerExecute_Tick);
            // 
            // hsPositionX
            // 
            this.hsPositionX.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.hsPositionX.BorderBottom = true;
            this.hsPositionX.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.hsPositionX.BorderLeft = true;
            this.hsPositionX.BorderRight = true;
            this.hsPositionX.BorderTop = true;
            this.hsPositionX.Location = new Point(424, 116);
            this.hsPositionX.Maximum = 10;
            this.hsPositionX.Minimum = 0;
            this.hsPositionX.Name = "hsPositionX";
            this.hsPositionX.Padding = new Padding(6);
            this.hsPositionX.Size = new Size(256, 24);
            this.hsPositionX.SmallChange = 4;
            this.hsPositionX.TabIndex = 10;
            this.hsPositionX.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.hsPositionX.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.hsPositionX.Value = 0;
            this.hsPositionX.ViewSize = 32;
            this.hsPositionX.ValueChanged += new System.EventHandler(this.hsPositionX_ValueChanged);
            // 
            // vsPositionY
            // 
            this.vsPositionY.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.vsPositionY.BorderBottom = true;
            this.vsPositionY.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsPositionY.BorderLeft = true;
            this.vsPositionY.BorderRight = true;
            this.vsPositionY.BorderTop = false;
            this.vsPositionY.Location = new Point(360, 92);
            this.vsPositionY.Maximum = 10;
            this.vsPositionY.Minimum = 0;
            this.vsPositionY.Name = "vsPositionY";
            this.vsPositionY.Padding = new Padding(6);
            this.vsPositionY.Size = new Size(24, 264);
            this.vsPositionY.SmallChange = 4;
            this.vsPositionY.TabIndex = 14;
            this.vsPositionY.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.vsPositionY.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsPositionY.Value = 0;
            this.vsPositionY.ViewSize = 32;
            this.vsPositionY.ValueChanged += new System.EventHandler(this.vsPositionY_ValueChanged);
            // 
            // EditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::System.Drawing.SystemColors.Control;
            this.ClientSize = new Size(920, 608);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.picFlowchart);
            this.Controls.Add(this.hsPositionX);
            this.Controls.Add(this.vsPositionY);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.menuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "EditorForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Flowgorithm ";
            this.Activated += new System.EventHandler(this.Editor_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Editor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Editor_FormClosed);
            this.Load += new System.EventHandler(this.Editor_Load);
            this.Shown += new System.EventHandler(this.Editor_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Editor_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Editor_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Editor_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Editor_KeyUp);
            this.Resize += new System.EventHandler(this.Editor_Resize);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFlowchart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
