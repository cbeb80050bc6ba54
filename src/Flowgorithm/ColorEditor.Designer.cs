namespace Flowgorithm
{
    partial class ColorEditor
    {
        class SchemeUndoStack
        {
            private System.Collections.ArrayList list;
            private int limit;
            public SchemeUndoStack()
            {
                list = new System.Collections.ArrayList();
                limit = 10;
            }
            public void Clear()
            {
                list.Clear();
            }
            public void Push(ColorScheme undo)
            {
                list.Add(undo);
                if (list.Count > limit)
                {
                    int removeCount = list.Count - limit;
                    list.RemoveRange(0, removeCount);
                }
            }
            public ColorScheme Top
            {
                get
                {
                    if (list.Count >= 1)
                    {
                        return list[list.Count - 1] as ColorScheme;
                    }
                    return null;
                }
            }
            public ColorScheme Pop()
            {
                ColorScheme result = null;
                if (list.Count >= 1)
                {
                    result = list[list.Count - 1] as ColorScheme;
                    list.RemoveAt(list.Count - 1);
                }
                return result;
            }
            public int Count {
                get {
                    return list.Count;
                }
            }
        }
        private enum ClickMode : int
        {
            Normal = 0,
            Fill = 1,
            Border = 2,
            Text = 3,
            All = 4
        }
        // Public Variables
        public ColorScheme Scheme;
        public bool Changed;
        public bool ApplyShemeToWindows;
        public string FilePath;

        // Private Variables
        private string current;
        private int[] colorHistory;
        private System.Drawing.Bitmap original;
        private int workingLevel;
        private int percent;
        private ClickMode mode;
        private System.Drawing.Font shapeFont;
        private SchemeUndoStack undoStack;
        private SchemeUndoStack redoStack;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorEditor));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenPicture = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.lblPercent = new System.Windows.Forms.ToolStripLabel();
            this.btnGOLD = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lblPreview = new System.Windows.Forms.Label();
            this.picWindow = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.picComment = new System.Windows.Forms.PictureBox();
            this.picHover = new System.Windows.Forms.PictureBox();
            this.picHeader = new System.Windows.Forms.PictureBox();
            this.picIncomplete = new System.Windows.Forms.PictureBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.picSelected = new System.Windows.Forms.PictureBox();
            this.picExecuting = new System.Windows.Forms.PictureBox();
            this.picIf = new System.Windows.Forms.PictureBox();
            this.picOutput = new System.Windows.Forms.PictureBox();
            this.picAssign = new System.Windows.Forms.PictureBox();
            this.picWhile = new System.Windows.Forms.PictureBox();
            this.picInput = new System.Windows.Forms.PictureBox();
            this.picDeclare = new System.Windows.Forms.PictureBox();
            this.picCall = new System.Windows.Forms.PictureBox();
            this.picTerminator = new System.Windows.Forms.PictureBox();
            this.picBreakpoint = new System.Windows.Forms.PictureBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.picPage = new System.Windows.Forms.PictureBox();
            this.btnEditText = new System.Windows.Forms.Button();
            this.btnDropperFill = new System.Windows.Forms.Button();
            this.btnDropperBorder = new System.Windows.Forms.Button();
            this.btnDropperText = new System.Windows.Forms.Button();
            this.btnEditFill = new System.Windows.Forms.Button();
            this.btnEditBorder = new System.Windows.Forms.Button();
            this.picColorText = new System.Windows.Forms.PictureBox();
            this.picColorBorder = new System.Windows.Forms.PictureBox();
            this.picColorFill = new System.Windows.Forms.PictureBox();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.btnDropperCopy = new System.Windows.Forms.Button();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.lblBracket = new System.Windows.Forms.Label();
            this.lblFillColor = new System.Windows.Forms.Label();
            this.picInteger = new System.Windows.Forms.PictureBox();
            this.picReal = new System.Windows.Forms.PictureBox();
            this.picBoolean = new System.Windows.Forms.PictureBox();
            this.picString = new System.Windows.Forms.PictureBox();
            this.picStringValue = new System.Windows.Forms.PictureBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.lblPicture = new System.Windows.Forms.Label();
            this.picSubscript = new System.Windows.Forms.PictureBox();
            this.picBooleanValue = new System.Windows.Forms.PictureBox();
            this.picRealValue = new System.Windows.Forms.PictureBox();
            this.picIntegerValue = new System.Windows.Forms.PictureBox();
            this.picField = new System.Windows.Forms.PictureBox();
            this.picControl = new System.Windows.Forms.PictureBox();
            this.picActive = new System.Windows.Forms.PictureBox();
            this.picPageBorder = new System.Windows.Forms.PictureBox();
            this.grpEditColor = new System.Windows.Forms.Panel();
            this.txtBorderCode = new Flowgorithm.CustomTextBox();
            this.txtFillCode = new Flowgorithm.CustomTextBox();
            this.txtTextCode = new Flowgorithm.CustomTextBox();
            this.lblEditColor = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picFor = new System.Windows.Forms.PictureBox();
            this.picDo = new System.Windows.Forms.PictureBox();
            this.hsPhoto = new Flowgorithm.CustomHorizontalScroll();
            this.vsPhoto = new Flowgorithm.CustomVerticalScroll();
            this.txtAuthor = new Flowgorithm.CustomTextBox();
            this.txtAbout = new Flowgorithm.CustomTextBox();
            this.txtName = new Flowgorithm.CustomTextBox();
            this.picLabel = new System.Windows.Forms.PictureBox();
            this.picSeparator = new System.Windows.Forms.PictureBox();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIncomplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExecuting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAssign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeclare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBreakpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoolean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStringValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSubscript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBooleanValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRealValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIntegerValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPageBorder)).BeginInit();
            this.grpEditColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.BackColor = System.Drawing.SystemColors.Control;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew,
            this.btnDownload,
            this.toolStripSeparator1,
            this.btnOpen,
            this.btnSave,
            this.btnSaveAs,
            this.toolStripSeparator3,
            this.btnUndo,
            this.btnRedo,
            this.toolStripSeparator2,
            this.btnOpenPicture,
            this.btnZoomIn,
            this.btnZoomOut,
            this.lblPercent,
            this.btnGOLD,
            this.toolStripButton1});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.tsMain.Size = new System.Drawing.Size(970, 48);
            this.tsMain.TabIndex = 201;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // btnNew
            // 
            this.btnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNew.Margin = new System.Windows.Forms.Padding(2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(29, 36);
            this.btnNew.Text = "\\";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDownload.Margin = new System.Windows.Forms.Padding(2);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(29, 36);
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(29, 36);
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(29, 36);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveAs.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(29, 36);
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // btnUndo
            // 
            this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Margin = new System.Windows.Forms.Padding(2);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(29, 36);
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
            this.btnRedo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRedo.Margin = new System.Windows.Forms.Padding(2);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(29, 36);
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // btnOpenPicture
            // 
            this.btnOpenPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenPicture.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenPicture.Image")));
            this.btnOpenPicture.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenPicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenPicture.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenPicture.Name = "btnOpenPicture";
            this.btnOpenPicture.Size = new System.Drawing.Size(29, 36);
            this.btnOpenPicture.Click += new System.EventHandler(this.btnOpenPicture_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Enabled = false;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(29, 36);
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Enabled = false;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(29, 36);
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = false;
            this.lblPercent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(96, 24);
            this.lblPercent.Text = "100%";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGOLD
            // 
            this.btnGOLD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGOLD.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnGOLD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGOLD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGOLD.Name = "btnGOLD";
            this.btnGOLD.Size = new System.Drawing.Size(36, 37);
            this.btnGOLD.Text = "toolStripButton1";
            this.btnGOLD.Visible = false;
            this.btnGOLD.Click += new System.EventHandler(this.btnGOLD_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(29, 37);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // lblPreview
            // 
            this.lblPreview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreview.Location = new System.Drawing.Point(16, 60);
            this.lblPreview.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(440, 30);
            this.lblPreview.TabIndex = 211;
            this.lblPreview.Text = "Preview:";
            this.lblPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picWindow
            // 
            this.picWindow.Location = new System.Drawing.Point(neededUnits, 92);
            this.picWindow.Margin = new System.Windows.Forms.Padding(4);
            this.picWindow.Name = "picWindow";
            this.picWindow.Size = new System.Drawing.Size(444, 44);
            this.picWindow.TabIndex = 186;
            this.picWindow.TabStop = false;
            this.picWindow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picWindow_MouseDown);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(492, 60);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(204, 30);
            this.lblName.TabIndex = 230;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            this.lblAbout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.Location = new System.Drawing.Point(492, 132);
            this.lblAbout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(444, 30);
            this.lblAbout.TabIndex = 231;
            this.lblAbout.Text = "About";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAuthor
            // 
            this.lblAuthor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthor.Location = new System.Drawing.Point(732, 60);
            this.lblAuthor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(204, 30);
            this.lblAuthor.TabIndex = 233;
            this.lblAuthor.Text = "Author";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picComment
            // 
            this.picComment.Location = new System.Drawing.Point(236, 260);
            this.picComment.Margin = new System.Windows.Forms.Padding(4);
            this.picComment.Name = "picComment";
            this.picComment.Size = new System.Drawing.Size(96, 48);
            this.picComment.TabIndex = 524;
            this.picComment.TabStop = false;
            this.picComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picComment_MouseDown);
            // 
            // picHover
            // 
            this.picHover.Location = new System.Drawing.Point(240, 212);
            this.picHover.Margin = new System.Windows.Forms.Padding(4);
            this.picHover.Name = "picHover";
            this.picHover.Size = new System.Drawing.Size(192, 36);
            this.picHover.TabIndex = 523;
            this.picHover.TabStop = false;
            this.picHover.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picHover_MouseDown);
            // 
            // picHeader
            // 
            this.picHeader.Location = new System.Drawing.Point(36, 212);
            this.picHeader.Margin = new System.Windows.Forms.Padding(4);
            this.picHeader.Name = "picHeader";
            this.picHeader.Size = new System.Drawing.Size(192, 36);
            this.picHeader.TabIndex = 522;
            this.picHeader.TabStop = false;
            this.picHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picHeader_MouseDown);
            // 
            // picIncomplete
            // 
            this.picIncomplete.Location = new System.Drawing.Point(36, 476);
            this.picIncomplete.Margin = new System.Windows.Forms.Padding(4);
            this.picIncomplete.Name = "picIncomplete";
            this.picIncomplete.Size = new System.Drawing.Size(96, 48);
            this.picIncomplete.TabIndex = 521;
            this.picIncomplete.TabStop = false;
            this.picIncomplete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picIncomplete_MouseDown);
            // 
            // picError
            // 
            this.picError.Location = new System.Drawing.Point(136, 476);
            this.picError.Margin = new System.Windows.Forms.Padding(4);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(96, 48);
            this.picError.TabIndex = 520;
            this.picError.TabStop = false;
            this.picError.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picError_MouseDown);
            // 
            // picSelected
            // 
            this.picSelected.Location = new System.Drawing.Point(336, 476);
            this.picSelected.Margin = new System.Windows.Forms.Padding(4);
            this.picSelected.Name = "picSelected";
            this.picSelected.Size = new System.Drawing.Size(96, 48);
            this.picSelected.TabIndex = 519;
            this.picSelected.TabStop = false;
            this.picSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSelected_MouseDown);
            // 
            // picExecuting
            // 
            this.picExecuting.Location = new System.Drawing.Point(236, 476);
            this.picExecuting.Margin = new System.Windows.Forms.Padding(4);
            this.picExecuting.Name = "picExecuting";
            this.picExecuting.Size = new System.Drawing.Size(96, 48);
            this.picExecuting.TabIndex = 518;
            this.picExecuting.TabStop = false;
            this.picExecuting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picExecuting_MouseDown);
            // 
            // picIf
            // 
            this.picIf.Location = new System.Drawing.Point(236, 312);
            this.picIf.Margin = new System.Windows.Forms.Padding(4);
            this.picIf.Name = "picIf";
            this.picIf.Size = new System.Drawing.Size(96, 48);
            this.picIf.TabIndex = 517;
            this.picIf.TabStop = false;
            this.picIf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picIf_MouseDown);
            // 
            // picOutput
            // 
            this.picOutput.Location = new System.Drawing.Point(36, 364);
            this.picOutput.Margin = new System.Windows.Forms.Padding(4);
            this.picOutput.Name = "picOutput";
            this.picOutput.Size = new System.Drawing.Size(96, 48);
            this.picOutput.TabIndex = 516;
            this.picOutput.TabStop = false;
            this.picOutput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOutput_MouseDown);
            // 
            // picAssign
            // 
            this.picAssign.Location = new System.Drawing.Point(136, 364);
            this.picAssign.Margin = new System.Windows.Forms.Padding(4);
            this.picAssign.Name = "picAssign";
            this.picAssign.Size = new System.Drawing.Size(96, 48);
            this.picAssign.TabIndex = 515;
            this.picAssign.TabStop = false;
            this.picAssign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAssign_MouseDown);
            // 
            // picWhile
            // 
            this.picWhile.Location = new System.Drawing.Point(336, 312);
            this.picWhile.Margin = new System.Windows.Forms.Padding(4);
            this.picWhile.Name = "picWhile";
            this.picWhile.Size = new System.Drawing.Size(96, 48);
            this.picWhile.TabIndex = 514;
            this.picWhile.TabStop = false;
            this.picWhile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picWhile_MouseDown);
            // 
            // picInput
            // 
            this.picInput.Location = new System.Drawing.Point(36, 312);
            this.picInput.Margin = new System.Windows.Forms.Padding(4);
            this.picInput.Name = "picInput";
            this.picInput.Size = new System.Drawing.Size(96, 48);
            this.picInput.TabIndex = 513;
            this.picInput.TabStop = false;
            this.picInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInput_MouseDown);
            // 
            // picDeclare
            // 
            this.picDeclare.Location = new System.Drawing.Point(136, 312);
            this.picDeclare.Margin = new System.Windows.Forms.Padding(4);
            this.picDeclare.Name = "picDeclare";
            this.picDeclare.Size = new System.Drawing.Size(96, 48);
            this.picDeclare.TabIndex = 512;
            this.picDeclare.TabStop = false;
            this.picDeclare.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDeclare_MouseDown);
            // 
            // picCall
            // 
            this.picCall.Location = new System.Drawing.Point(236, 364);
            this.picCall.Margin = new System.Windows.Forms.Padding(4);
            this.picCall.Name = "picCall";
            this.picCall.Size = new System.Drawing.Size(96, 48);
            this.picCall.TabIndex = 511;
            this.picCall.TabStop = false;
            this.picCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCall_MouseDown);
            // 
            // picTerminator
            // 
            this.picTerminator.Location = new System.Drawing.Point(36, 260);
            this.picTerminator.Margin = new System.Windows.Forms.Padding(4);
            this.picTerminator.Name = "picTerminator";
            this.picTerminator.Size = new System.Drawing.Size(96, 48);
            this.picTerminator.TabIndex = 510;
            this.picTerminator.TabStop = false;
            this.picTerminator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTerminator_MouseDown);
            // 
            // picBreakpoint
            // 
            this.picBreakpoint.Location = new System.Drawing.Point(336, 260);
            this.picBreakpoint.Margin = new System.Windows.Forms.Padding(4);
            this.picBreakpoint.Name = "picBreakpoint";
            this.picBreakpoint.Size = new System.Drawing.Size(96, 48);
            this.picBreakpoint.TabIndex = 508;
            this.picBreakpoint.TabStop = false;
            this.picBreakpoint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBreakpoint_MouseDown);
            // 
            // picLine
            // 
            this.picLine.Location = new System.Drawing.Point(136, 416);
            this.picLine.Margin = new System.Windows.Forms.Padding(4);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(96, 48);
            this.picLine.TabIndex = 509;
            this.picLine.TabStop = false;
            this.picLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLine_MouseDown);
            // 
            // picPage
            // 
            this.picPage.Location = new System.Drawing.Point(neededUnits, 128);
            this.picPage.Name = "picPage";
            this.picPage.Size = new System.Drawing.Size(444, 480);
            this.picPage.TabIndex = 525;
            this.picPage.TabStop = false;
            this.picPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPage_MouseDown);
            // 
            // btnEditText
            // 
            this.btnEditText.Image = ((System.Drawing.Image)(resources.GetObject("btnEditText.Image")));
            this.btnEditText.Location = new System.Drawing.Point(268, 76);
            this.btnEditText.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditText.Name = "btnEditText";
            this.btnEditText.Size = new System.Drawing.Size(32, 32);
            this.btnEditText.TabIndex = 533;
            this.btnEditText.UseVisualStyleBackColor = true;
            this.btnEditText.Click += new System.EventHandler(this.btnEditText_Click);
            // 
            // btnDropperFill
            // 
            this.btnDropperFill.Image = ((System.Drawing.Image)(resources.GetObject("btnDropperFill.Image")));
            this.btnDropperFill.Location = new System.Drawing.Point(304, 4);
            this.btnDropperFill.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropperFill.Name = "btnDropperFill";
            this.btnDropperFill.Size = new System.Drawing.Size(32, 32);
            this.btnDropperFill.TabIndex = 528;
            this.btnDropperFill.UseVisualStyleBackColor = true;
            this.btnDropperFill.Click += new System.EventHandler(this.btnDropperFill_Click);
            // 
            // btnDropperBorder
            // 
            this.btnDropperBorder.Image = ((System.Drawing.Image)(resources.GetObject("btnDropperBorder.Image")));
            this.btnDropperBorder.Location = new System.Drawing.Point(304, 40);
            this.btnDropperBorder.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropperBorder.Name = "btnDropperBorder";
            this.btnDropperBorder.Size = new System.Drawing.Size(32, 32);
            this.btnDropperBorder.TabIndex = 531;
            this.btnDropperBorder.UseVisualStyleBackColor = true;
            this.btnDropperBorder.Click += new System.EventHandler(this.btnDropperBorder_Click);
            // 
            // btnDropperText
            // 
            this.btnDropperText.Image = ((System.Drawing.Image)(resources.GetObject("btnDropperText.Image")));
            this.btnDropperText.Location = new System.Drawing.Point(304, 76);
            this.btnDropperText.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropperText.Name = "btnDropperText";
            this.btnDropperText.Size = new System.Drawing.Size(32, 32);
            this.btnDropperText.TabIndex = 534;
            this.btnDropperText.UseVisualStyleBackColor = true;
            this.btnDropperText.Click += new System.EventHandler(this.btnDropperText_Click);
            // 
            // btnEditFill
            // 
            this.btnEditFill.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFill.Image")));
            this.btnEditFill.Location = new System.Drawing.Point(268, 4);
            this.btnEditFill.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditFill.Name = "btnEditFill";
            this.btnEditFill.Size = new System.Drawing.Size(32, 32);
            this.btnEditFill.TabIndex = 527;
            this.btnEditFill.UseVisualStyleBackColor = true;
            this.btnEditFill.Click += new System.EventHandler(this.btnEditFill_Click);
            // 
            // btnEditBorder
            // 
            this.btnEditBorder.Image = ((System.Drawing.Image)(resources.GetObject("btnEditBorder.Image")));
            this.btnEditBorder.Location = new System.Drawing.Point(268, 40);
            this.btnEditBorder.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditBorder.Name = "btnEditBorder";
            this.btnEditBorder.Size = new System.Drawing.Size(32, 32);
            this.btnEditBorder.TabIndex = 530;
            this.btnEditBorder.UseVisualStyleBackColor = true;
            this.btnEditBorder.Click += new System.EventHandler(this.btnEditBorder_Click);
            // 
            // picColorText
            // 
            this.picColorText.Location = new System.Drawing.Point(0, 80);
            this.picColorText.Margin = new System.Windows.Forms.Padding(4);
            this.picColorText.Name = "picColorText";
            this.picColorText.Size = new System.Drawing.Size(24, 24);
            this.picColorText.TabIndex = 542;
            this.picColorText.TabStop = false;
            this.picColorText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picColorText_MouseDown);
            // 
            // picColorBorder
            // 
            this.picColorBorder.Location = new System.Drawing.Point(0, 44);
            this.picColorBorder.Margin = new System.Windows.Forms.Padding(4);
            this.picColorBorder.Name = "picColorBorder";
            this.picColorBorder.Size = new System.Drawing.Size(24, 24);
            this.picColorBorder.TabIndex = 541;
            this.picColorBorder.TabStop = false;
            this.picColorBorder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picColorBorder_MouseDown);
            // 
            // picColorFill
            // 
            this.picColorFill.Location = new System.Drawing.Point(0, 8);
            this.picColorFill.Margin = new System.Windows.Forms.Padding(4);
            this.picColorFill.Name = "picColorFill";
            this.picColorFill.Size = new System.Drawing.Size(24, 24);
            this.picColorFill.TabIndex = 540;
            this.picColorFill.TabStop = false;
            this.picColorFill.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picColorFill_MouseDown);
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.AutoEllipsis = true;
            this.lblBorderColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBorderColor.Location = new System.Drawing.Point(36, 40);
            this.lblBorderColor.Margin = new System.Windows.Forms.Padding(0);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(132, 32);
            this.lblBorderColor.TabIndex = 538;
            this.lblBorderColor.Text = "Border";
            this.lblBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDropperCopy
            // 
            this.btnDropperCopy.Location = new System.Drawing.Point(380, 44);
            this.btnDropperCopy.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropperCopy.Name = "btnDropperCopy";
            this.btnDropperCopy.Size = new System.Drawing.Size(32, 32);
            this.btnDropperCopy.TabIndex = 535;
            this.btnDropperCopy.UseVisualStyleBackColor = true;
            this.btnDropperCopy.Click += new System.EventHandler(this.btnDropperCopy_Click);
            // 
            // lblTextColor
            // 
            this.lblTextColor.AutoEllipsis = true;
            this.lblTextColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextColor.Location = new System.Drawing.Point(36, 76);
            this.lblTextColor.Margin = new System.Windows.Forms.Padding(0);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(132, 32);
            this.lblTextColor.TabIndex = 536;
            this.lblTextColor.Text = "Text";
            this.lblTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBracket
            // 
            this.lblBracket.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBracket.Location = new System.Drawing.Point(344, 8);
            this.lblBracket.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBracket.Name = "lblBracket";
            this.lblBracket.Size = new System.Drawing.Size(32, 100);
            this.lblBracket.TabIndex = 543;
            this.lblBracket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBracket.Click += new System.EventHandler(this.lblBracket_Click);
            // 
            // lblFillColor
            // 
            this.lblFillColor.AutoEllipsis = true;
            this.lblFillColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFillColor.Location = new System.Drawing.Point(36, 4);
            this.lblFillColor.Margin = new System.Windows.Forms.Padding(0);
            this.lblFillColor.Name = "lblFillColor";
            this.lblFillColor.Size = new System.Drawing.Size(132, 32);
            this.lblFillColor.TabIndex = 537;
            this.lblFillColor.Text = "Fill";
            this.lblFillColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picInteger
            // 
            this.picInteger.Location = new System.Drawing.Point(24, 544);
            this.picInteger.Margin = new System.Windows.Forms.Padding(4);
            this.picInteger.Name = "picInteger";
            this.picInteger.Size = new System.Drawing.Size(108, 24);
            this.picInteger.TabIndex = 550;
            this.picInteger.TabStop = false;
            this.picInteger.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInteger_MouseDown);
            // 
            // picReal
            // 
            this.picReal.Location = new System.Drawing.Point(144, 544);
            this.picReal.Margin = new System.Windows.Forms.Padding(4);
            this.picReal.Name = "picReal";
            this.picReal.Size = new System.Drawing.Size(92, 24);
            this.picReal.TabIndex = 549;
            this.picReal.TabStop = false;
            this.picReal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picReal_MouseDown);
            // 
            // picBoolean
            // 
            this.picBoolean.Location = new System.Drawing.Point(352, 544);
            this.picBoolean.Margin = new System.Windows.Forms.Padding(4);
            this.picBoolean.Name = "picBoolean";
            this.picBoolean.Size = new System.Drawing.Size(92, 24);
            this.picBoolean.TabIndex = 548;
            this.picBoolean.TabStop = false;
            this.picBoolean.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoolean_MouseDown);
            // 
            // picString
            // 
            this.picString.Location = new System.Drawing.Point(248, 544);
            this.picString.Margin = new System.Windows.Forms.Padding(4);
            this.picString.Name = "picString";
            this.picString.Size = new System.Drawing.Size(92, 24);
            this.picString.TabIndex = 547;
            this.picString.TabStop = false;
            this.picString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picString_MouseDown);
            // 
            // picStringValue
            // 
            this.picStringValue.Location = new System.Drawing.Point(248, 568);
            this.picStringValue.Margin = new System.Windows.Forms.Padding(4);
            this.picStringValue.Name = "picStringValue";
            this.picStringValue.Size = new System.Drawing.Size(92, 24);
            this.picStringValue.TabIndex = 551;
            this.picStringValue.TabStop = false;
            this.picStringValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picStringValue_MouseDown);
            // 
            // picPhoto
            // 
            this.picPhoto.BackColor = System.Drawing.Color.White;
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picPhoto.Location = new System.Drawing.Point(492, 388);
            this.picPhoto.Margin = new System.Windows.Forms.Padding(4);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(444, 160);
            this.picPhoto.TabIndex = 558;
            this.picPhoto.TabStop = false;
            this.picPhoto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPhoto_MouseDown);
            // 
            // lblPicture
            // 
            this.lblPicture.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPicture.Location = new System.Drawing.Point(492, 356);
            this.lblPicture.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(440, 30);
            this.lblPicture.TabIndex = 559;
            this.lblPicture.Text = "Picture Guide:";
            this.lblPicture.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picSubscript
            // 
            this.picSubscript.Location = new System.Drawing.Point(24, 568);
            this.picSubscript.Margin = new System.Windows.Forms.Padding(4);
            this.picSubscript.Name = "picSubscript";
            this.picSubscript.Size = new System.Drawing.Size(28, 24);
            this.picSubscript.TabIndex = 560;
            this.picSubscript.TabStop = false;
            this.picSubscript.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSubscript_MouseDown);
            // 
            // picBooleanValue
            // 
            this.picBooleanValue.Location = new System.Drawing.Point(352, 568);
            this.picBooleanValue.Margin = new System.Windows.Forms.Padding(4);
            this.picBooleanValue.Name = "picBooleanValue";
            this.picBooleanValue.Size = new System.Drawing.Size(92, 24);
            this.picBooleanValue.TabIndex = 561;
            this.picBooleanValue.TabStop = false;
            this.picBooleanValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBooleanValue_MouseDown);
            // 
            // picRealValue
            // 
            this.picRealValue.Location = new System.Drawing.Point(144, 568);
            this.picRealValue.Margin = new System.Windows.Forms.Padding(4);
            this.picRealValue.Name = "picRealValue";
            this.picRealValue.Size = new System.Drawing.Size(92, 24);
            this.picRealValue.TabIndex = 563;
            this.picRealValue.TabStop = false;
            this.picRealValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRealValue_MouseDown);
            // 
            // picIntegerValue
            // 
            this.picIntegerValue.Location = new System.Drawing.Point(52, 568);
            this.picIntegerValue.Margin = new System.Windows.Forms.Padding(4);
            this.picIntegerValue.Name = "picIntegerValue";
            this.picIntegerValue.Size = new System.Drawing.Size(80, 24);
            this.picIntegerValue.TabIndex = 565;
            this.picIntegerValue.TabStop = false;
            this.picIntegerValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picIntegerValue_MouseDown);
            // 
            // picField
            // 
            this.picField.Location = new System.Drawing.Point(24, 148);
            this.picField.Margin = new System.Windows.Forms.Padding(4);
            this.picField.Name = "picField";
            this.picField.Size = new System.Drawing.Size(96, 36);
            this.picField.TabIndex = 567;
            this.picField.TabStop = false;
            this.picField.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picField_MouseDown);
            // 
            // picControl
            // 
            this.picControl.Location = new System.Drawing.Point(240, 152);
            this.picControl.Margin = new System.Windows.Forms.Padding(4);
            this.picControl.Name = "picControl";
            this.picControl.Size = new System.Drawing.Size(204, 36);
            this.picControl.TabIndex = 568;
            this.picControl.TabStop = false;
            this.picControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picControl_MouseDown);
            // 
            // picActive
            // 
            this.picActive.Location = new System.Drawing.Point(412, 160);
            this.picActive.Margin = new System.Windows.Forms.Padding(4);
            this.picActive.Name = "picActive";
            this.picActive.Size = new System.Drawing.Size(20, 20);
            this.picActive.TabIndex = 570;
            this.picActive.TabStop = false;
            this.picActive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picActive_MouseDown);
            // 
            // picPageBorder
            // 
            this.picPageBorder.Location = new System.Drawing.Point(24, 200);
            this.picPageBorder.Name = "picPageBorder";
            this.picPageBorder.Size = new System.Drawing.Size(420, 332);
            this.picPageBorder.TabIndex = 573;
            this.picPageBorder.TabStop = false;
            this.picPageBorder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPageBorder_MouseDown);
            // 
            // grpEditColor
            // 
            this.grpEditColor.Controls.Add(this.picColorFill);
            this.grpEditColor.Controls.Add(this.lblFillColor);
            this.grpEditColor.Controls.Add(this.txtBorderCode);
            this.grpEditColor.Controls.Add(this.btnDropperCopy);
            this.grpEditColor.Controls.Add(this.btnDropperFill);
            this.grpEditColor.Controls.Add(this.lblTextColor);
            this.grpEditColor.Controls.Add(this.txtFillCode);
            this.grpEditColor.Controls.Add(this.picColorText);
            this.grpEditColor.Controls.Add(this.btnEditText);
            this.grpEditColor.Controls.Add(this.btnDropperText);
            this.grpEditColor.Controls.Add(this.btnEditBorder);
            this.grpEditColor.Controls.Add(this.btnDropperBorder);
            this.grpEditColor.Controls.Add(this.lblBracket);
            this.grpEditColor.Controls.Add(this.txtTextCode);
            this.grpEditColor.Controls.Add(this.picColorBorder);
            this.grpEditColor.Controls.Add(this.btnEditFill);
            this.grpEditColor.Controls.Add(this.lblBorderColor);
            this.grpEditColor.Location = new System.Drawing.Point(492, 236);
            this.grpEditColor.Name = "grpEditColor";
            this.grpEditColor.Size = new System.Drawing.Size(432, 112);
            this.grpEditColor.TabIndex = 575;
            // 
            // txtBorderCode
            // 
            this.txtBorderCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBorderCode.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtBorderCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBorderCode.Location = new System.Drawing.Point(176, 40);
            this.txtBorderCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtBorderCode.Multiline = false;
            this.txtBorderCode.Name = "txtBorderCode";
            this.txtBorderCode.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtBorderCode.Size = new System.Drawing.Size(82, 32);
            this.txtBorderCode.TabIndex = 529;
            this.txtBorderCode.ValueChanged += new System.EventHandler(this.txtBorderCode_ValueChanged);
            this.txtBorderCode.TextChanged += new System.EventHandler(this.txtBorderCode_ValueChanged);
            // 
            // txtFillCode
            // 
            this.txtFillCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtFillCode.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtFillCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFillCode.Location = new System.Drawing.Point(176, 4);
            this.txtFillCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtFillCode.Multiline = false;
            this.txtFillCode.Name = "txtFillCode";
            this.txtFillCode.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtFillCode.Size = new System.Drawing.Size(82, 32);
            this.txtFillCode.TabIndex = 526;
            this.txtFillCode.ValueChanged += new System.EventHandler(this.txtFillCode_ValueChanged);
            this.txtFillCode.TextChanged += new System.EventHandler(this.txtFillCode_ValueChanged);
            // 
            // txtTextCode
            // 
            this.txtTextCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtTextCode.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtTextCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTextCode.Location = new System.Drawing.Point(176, 76);
            this.txtTextCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtTextCode.Multiline = false;
            this.txtTextCode.Name = "txtTextCode";
            this.txtTextCode.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtTextCode.Size = new System.Drawing.Size(82, 32);
            this.txtTextCode.TabIndex = 532;
            this.txtTextCode.ValueChanged += new System.EventHandler(this.txtTextCode_ValueChanged);
            this.txtTextCode.TextChanged += new System.EventHandler(this.txtTextCode_ValueChanged);
            // 
            // lblEditColor
            // 
            this.lblEditColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditColor.Location = new System.Drawing.Point(492, 204);
            this.lblEditColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditColor.Name = "lblEditColor";
            this.lblEditColor.Size = new System.Drawing.Size(444, 30);
            this.lblEditColor.TabIndex = 576;
            this.lblEditColor.Text = "About";
            this.lblEditColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(856, 584);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 32);
            this.btnCancel.TabIndex = 613;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(752, 584);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 32);
            this.btnOK.TabIndex = 612;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picFor
            // 
            this.picFor.Location = new System.Drawing.Point(336, 364);
            this.picFor.Margin = new System.Windows.Forms.Padding(4);
            this.picFor.Name = "picFor";
            this.picFor.Size = new System.Drawing.Size(96, 48);
            this.picFor.TabIndex = 614;
            this.picFor.TabStop = false;
            this.picFor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFor_MouseDown);
            // 
            // picDo
            // 
            this.picDo.Location = new System.Drawing.Point(336, 416);
            this.picDo.Margin = new System.Windows.Forms.Padding(4);
            this.picDo.Name = "picDo";
            this.picDo.Size = new System.Drawing.Size(96, 48);
            this.picDo.TabIndex = 615;
            this.picDo.TabStop = false;
            this.picDo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDo_MouseDown);
            // 
            // hsPhoto
            // 
            this.hsPhoto.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.hsPhoto.BorderBottom = true;
            this.hsPhoto.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.hsPhoto.BorderLeft = true;
            this.hsPhoto.BorderRight = true;
            this.hsPhoto.BorderTop = true;
            this.hsPhoto.Location = new System.Drawing.Point(488, 552);
            this.hsPhoto.Maximum = 10;
            this.hsPhoto.Minimum = 0;
            this.hsPhoto.Name = "hsPhoto";
            this.hsPhoto.Padding = new System.Windows.Forms.Padding(6);
            this.hsPhoto.Size = new System.Drawing.Size(360, 20);
            this.hsPhoto.SmallChange = 1;
            this.hsPhoto.TabIndex = 557;
            this.hsPhoto.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.hsPhoto.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.hsPhoto.Value = 0;
            this.hsPhoto.ViewSize = 1;
            this.hsPhoto.ValueChanged += new System.EventHandler(this.hsPhoto_ValueChanged);
            // 
            // vsPhoto
            // 
            this.vsPhoto.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.vsPhoto.BorderBottom = true;
            this.vsPhoto.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsPhoto.BorderLeft = true;
            this.vsPhoto.BorderRight = true;
            this.vsPhoto.BorderTop = true;
            this.vsPhoto.Location = new System.Drawing.Point(936, 384);
            this.vsPhoto.Maximum = 10;
            this.vsPhoto.Minimum = 0;
            this.vsPhoto.Name = "vsPhoto";
            this.vsPhoto.Padding = new System.Windows.Forms.Padding(6);
            this.vsPhoto.Size = new System.Drawing.Size(24, 104);
            this.vsPhoto.SmallChange = 1;
            this.vsPhoto.TabIndex = 556;
            this.vsPhoto.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.vsPhoto.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsPhoto.Value = 0;
            this.vsPhoto.ViewSize = 1;
            this.vsPhoto.ValueChanged += new System.EventHandler(this.vsPhoto_ValueChanged);
            // 
            // txtAuthor
            // 
            this.txtAuthor.BackColor = System.Drawing.SystemColors.Window;
            this.txtAuthor.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtAuthor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAuthor.Location = new System.Drawing.Point(732, 92);
            this.txtAuthor.Margin = new System.Windows.Forms.Padding(4);
            this.txtAuthor.Multiline = false;
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtAuthor.Size = new System.Drawing.Size(204, 32);
            this.txtAuthor.TabIndex = 200;
            this.txtAuthor.ValueChanged += new System.EventHandler(this.txtAuthor_ValueChanged);
            this.txtAuthor.TextChanged += new System.EventHandler(this.txtAuthor_ValueChanged);
            // 
            // txtAbout
            // 
            this.txtAbout.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbout.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtAbout.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAbout.Location = new System.Drawing.Point(492, 164);
            this.txtAbout.Margin = new System.Windows.Forms.Padding(4);
            this.txtAbout.Multiline = false;
            this.txtAbout.Name = "txtAbout";
            this.txtAbout.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtAbout.Size = new System.Drawing.Size(444, 32);
            this.txtAbout.TabIndex = 300;
            this.txtAbout.ValueChanged += new System.EventHandler(this.txtAbout_ValueChanged);
            this.txtAbout.TextChanged += new System.EventHandler(this.txtAbout_ValueChanged);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtName.Location = new System.Drawing.Point(492, 92);
            this.txtName.Margin = new System.Windows.Forms.Padding(4);
            this.txtName.Multiline = false;
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtName.Size = new System.Drawing.Size(204, 32);
            this.txtName.TabIndex = 100;
            this.txtName.ValueChanged += new System.EventHandler(this.txtName_ValueChanged);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_ValueChanged);
            // 
            // picLabel
            // 
            this.picLabel.Location = new System.Drawing.Point(36, 416);
            this.picLabel.Margin = new System.Windows.Forms.Padding(4);
            this.picLabel.Name = "picLabel";
            this.picLabel.Size = new System.Drawing.Size(96, 48);
            this.picLabel.TabIndex = 616;
            this.picLabel.TabStop = false;
            this.picLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLabel_MouseDown);
            // 
            // picSeparator
            // 
            this.picSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picSeparator.Location = new System.Drawing.Point(468, 48);
            this.picSeparator.Margin = new System.Windows.Forms.Padding(4);
            this.picSeparator.Name = "picSeparator";
            this.picSeparator.Size = new System.Drawing.Size(neededUnits, 604);
            this.picSeparator.TabIndex = 545;
            this.picSeparator.TabStop = false;
            // 
            // ColorEditor
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(970, 653);
            this.Controls.Add(this.picLabel);
            this.Controls.Add(this.picDo);
            this.Controls.Add(this.picFor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpEditColor);
            this.Controls.Add(this.lblEditColor);
            this.Controls.Add(this.picActive);
            this.Controls.Add(this.picControl);
            this.Controls.Add(this.picField);
            this.Controls.Add(this.picString);
            this.Controls.Add(this.picBoolean);
            this.Controls.Add(this.picReal);
            this.Controls.Add(this.picInteger);
            this.Controls.Add(this.picIntegerValue);
            this.Controls.Add(this.picRealValue);
            this.Controls.Add(this.picBooleanValue);
            this.Controls.Add(this.picSubscript);
            this.Controls.Add(this.hsPhoto);
            this.Controls.Add(this.vsPhoto);
            this.Controls.Add(this.lblPicture);
            this.Controls.Add(this.picStringValue);
            this.Controls.Add(this.picWindow);
            this.Controls.Add(this.picSeparator);
            this.Controls.Add(this.picComment);
            this.Controls.Add(this.picHover);
            this.Controls.Add(this.picHeader);
            this.Controls.Add(this.picIncomplete);
            this.Controls.Add(this.picError);
            this.Controls.Add(this.picSelected);
            this.Controls.Add(this.picExecuting);
            this.Controls.Add(this.picIf);
            this.Controls.Add(this.picOutput);
            this.Controls.Add(this.picAssign);
            this.Controls.Add(this.picWhile);
            this.Controls.Add(this.txtAuthor);
            this.Controls.Add(this.picInput);
            this.Controls.Add(this.txtAbout);
            this.Controls.Add(this.picDeclare);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.picCall);
            this.Controls.Add(this.picTerminator);
            this.Controls.Add(this.picBreakpoint);
            this.Controls.Add(this.picLine);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAuthor);
            this.Controls.Add(this.picPhoto);
            this.Controls.Add(this.picPageBorder);
            this.Controls.Add(this.picPage);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(960, 700);
            this.Name = "ColorEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Color Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorEditor_FormClosing);
            this.Load += new System.EventHandler(this.ColorEditor_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ColorEditor_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ColorEditor_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColorEditor_MouseDown);
            this.Resize += new System.EventHandler(this.ColorEditor_Resize);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIncomplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExecuting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAssign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeclare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTerminator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBreakpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoolean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStringValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSubscript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBooleanValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRealValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIntegerValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPageBorder)).EndInit();
            this.grpEditColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeparator)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnOpenPicture;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripLabel lblPercent;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.PictureBox picWindow;
        private CustomTextBox txtName;
        private CustomTextBox txtAbout;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Label lblAuthor;
        private CustomTextBox txtAuthor;
        private System.Windows.Forms.ToolStripButton btnSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox picComment;
        private System.Windows.Forms.PictureBox picHover;
        private System.Windows.Forms.PictureBox picHeader;
        private System.Windows.Forms.PictureBox picIncomplete;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.PictureBox picSelected;
        private System.Windows.Forms.PictureBox picExecuting;
        private System.Windows.Forms.PictureBox picIf;
        private System.Windows.Forms.PictureBox picOutput;
        private System.Windows.Forms.PictureBox picAssign;
        private System.Windows.Forms.PictureBox picWhile;
        private System.Windows.Forms.PictureBox picInput;
        private System.Windows.Forms.PictureBox picDeclare;
        private System.Windows.Forms.PictureBox picCall;
        private System.Windows.Forms.PictureBox picTerminator;
        private System.Windows.Forms.PictureBox picBreakpoint;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.PictureBox picPage;
        private System.Windows.Forms.Button btnEditText;
        private System.Windows.Forms.Button btnDropperFill;
        private System.Windows.Forms.Button btnDropperBorder;
        private System.Windows.Forms.Button btnDropperText;
        private System.Windows.Forms.Button btnEditFill;
        private System.Windows.Forms.Button btnEditBorder;
        private System.Windows.Forms.PictureBox picColorText;
        private CustomTextBox txtFillCode;
        private System.Windows.Forms.PictureBox picColorBorder;
        private CustomTextBox txtBorderCode;
        private System.Windows.Forms.PictureBox picColorFill;
        private CustomTextBox txtTextCode;
        private System.Windows.Forms.Label lblBorderColor;
        private System.Windows.Forms.Button btnDropperCopy;
        private System.Windows.Forms.Label lblTextColor;
        private System.Windows.Forms.Label lblBracket;
        private System.Windows.Forms.Label lblFillColor;
        private System.Windows.Forms.PictureBox picInteger;
        private System.Windows.Forms.PictureBox picReal;
        private System.Windows.Forms.PictureBox picBoolean;
        private System.Windows.Forms.PictureBox picString;
        private System.Windows.Forms.PictureBox picStringValue;
        private CustomHorizontalScroll hsPhoto;
        private CustomVerticalScroll vsPhoto;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Label lblPicture;
        private System.Windows.Forms.PictureBox picSubscript;
        private System.Windows.Forms.PictureBox picBooleanValue;
        private System.Windows.Forms.PictureBox picRealValue;
        private System.Windows.Forms.PictureBox picIntegerValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnRedo;
        private System.Windows.Forms.ToolStripButton btnDownload;
        private System.Windows.Forms.PictureBox picField;
        private System.Windows.Forms.PictureBox picControl;
        private System.Windows.Forms.PictureBox picActive;
        private System.Windows.Forms.PictureBox picPageBorder;
        private System.Windows.Forms.Panel grpEditColor;
        private System.Windows.Forms.Label lblEditColor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox picFor;
        private System.Windows.Forms.PictureBox picDo;
        private System.Windows.Forms.PictureBox picLabel;
        private System.Windows.Forms.ToolStripButton btnGOLD;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.PictureBox picSeparator;
    }
}
