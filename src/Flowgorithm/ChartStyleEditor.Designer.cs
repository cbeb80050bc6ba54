namespace Flowgorithm
{
    partial class ChartStyleEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartStyleEditor));
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.lblShapes = new System.Windows.Forms.Label();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblPreview = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnChooseStyle = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlShapes = new System.Windows.Forms.Panel();
            this.picShapeStopSign = new System.Windows.Forms.PictureBox();
            this.picShapeEraser = new System.Windows.Forms.PictureBox();
            this.picShapeSquare = new System.Windows.Forms.PictureBox();
            this.picShapeDiamondIcon = new System.Windows.Forms.PictureBox();
            this.picShapeSDLRequest = new System.Windows.Forms.PictureBox();
            this.picShapeCrayon = new System.Windows.Forms.PictureBox();
            this.picShapeOctagon = new System.Windows.Forms.PictureBox();
            this.picShapeFolder = new System.Windows.Forms.PictureBox();
            this.picShapeCircle = new System.Windows.Forms.PictureBox();
            this.picShapeChatRight = new System.Windows.Forms.PictureBox();
            this.picShapeChatLeft = new System.Windows.Forms.PictureBox();
            this.picShapeHome = new System.Windows.Forms.PictureBox();
            this.picShapePageFlipped = new System.Windows.Forms.PictureBox();
            this.picShapeComment = new System.Windows.Forms.PictureBox();
            this.picShapeDirect = new System.Windows.Forms.PictureBox();
            this.picShapeForward = new System.Windows.Forms.PictureBox();
            this.picShapeClose = new System.Windows.Forms.PictureBox();
            this.picShapeOpen = new System.Windows.Forms.PictureBox();
            this.picShapeStored = new System.Windows.Forms.PictureBox();
            this.picShapeArrowDuel = new System.Windows.Forms.PictureBox();
            this.picShapePage = new System.Windows.Forms.PictureBox();
            this.picShapeCard = new System.Windows.Forms.PictureBox();
            this.picShapeTrapezoid = new System.Windows.Forms.PictureBox();
            this.picShapeTrapezoidFlipped = new System.Windows.Forms.PictureBox();
            this.picShapeDelay = new System.Windows.Forms.PictureBox();
            this.picShapeSDLSend = new System.Windows.Forms.PictureBox();
            this.picShapeKeyboard = new System.Windows.Forms.PictureBox();
            this.picShapeRhomboid = new System.Windows.Forms.PictureBox();
            this.picShapeSDLReceive = new System.Windows.Forms.PictureBox();
            this.picShapeRhomboidFlipped = new System.Windows.Forms.PictureBox();
            this.picShapeDisplay = new System.Windows.Forms.PictureBox();
            this.picShapeSDLStart = new System.Windows.Forms.PictureBox();
            this.picShapeStorage = new System.Windows.Forms.PictureBox();
            this.picShapeDiamond = new System.Windows.Forms.PictureBox();
            this.picShapeCall = new System.Windows.Forms.PictureBox();
            this.picShapeRectangle = new System.Windows.Forms.PictureBox();
            this.picShapeHexagon = new System.Windows.Forms.PictureBox();
            this.picShapeStadium = new System.Windows.Forms.PictureBox();
            this.picShapeLimit = new System.Windows.Forms.PictureBox();
            this.picShapeLimitFlipped = new System.Windows.Forms.PictureBox();
            this.picEnd = new System.Windows.Forms.PictureBox();
            this.picDo = new System.Windows.Forms.PictureBox();
            this.picFor = new System.Windows.Forms.PictureBox();
            this.picIf = new System.Windows.Forms.PictureBox();
            this.picOutput = new System.Windows.Forms.PictureBox();
            this.picAssign = new System.Windows.Forms.PictureBox();
            this.picWhile = new System.Windows.Forms.PictureBox();
            this.picInput = new System.Windows.Forms.PictureBox();
            this.picDeclare = new System.Windows.Forms.PictureBox();
            this.picCall = new System.Windows.Forms.PictureBox();
            this.picStart = new System.Windows.Forms.PictureBox();
            this.picPage = new System.Windows.Forms.PictureBox();
            this.picSeparator = new System.Windows.Forms.PictureBox();
            this.picWrite = new System.Windows.Forms.PictureBox();
            this.picForward = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picTurn = new System.Windows.Forms.PictureBox();
            this.picOpen = new System.Windows.Forms.PictureBox();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.picComment = new System.Windows.Forms.PictureBox();
            this.picGoHome = new System.Windows.Forms.PictureBox();
            this.picBreakpoint = new System.Windows.Forms.PictureBox();
            this.chkDescriptive = new CustomOption();
            this.txtAuthor = new CustomTextBox();
            this.txtAbout = new CustomTextBox();
            this.txtName = new CustomTextBox();
            this.picClear = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picPen = new System.Windows.Forms.PictureBox();
            this.tsMain.SuspendLayout();
            this.pnlShapes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStopSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeEraser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSquare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDiamondIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCrayon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeOctagon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCircle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeChatRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeChatLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapePageFlipped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStored)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeArrowDuel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeTrapezoid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeTrapezoidFlipped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeRhomboid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeRhomboidFlipped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDiamond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeRectangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeHexagon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStadium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeLimitFlipped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAssign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeclare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTurn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBreakpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPen)).BeginInit();
            this.SuspendLayout();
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
            // lblShapes
            // 
            this.lblShapes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShapes.Location = new System.Drawing.Point(480, 60);
            this.lblShapes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShapes.Name = "lblShapes";
            this.lblShapes.Size = new System.Drawing.Size(420, 30);
            this.lblShapes.TabIndex = 547;
            this.lblShapes.Text = "Shapes:";
            this.lblShapes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(4);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // lblPreview
            // 
            this.lblPreview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreview.Location = new System.Drawing.Point(16, 60);
            this.lblPreview.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(420, 30);
            this.lblPreview.TabIndex = 541;
            this.lblPreview.Text = "Preview:";
            this.lblPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.BackColor = System.Drawing.SystemColors.Control;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNew,
            this.toolStripSeparator1,
            this.btnChooseStyle,
            this.btnOpen,
            this.btnSave,
            this.btnSaveAs});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.tsMain.Size = new System.Drawing.Size(913, 48);
            this.tsMain.TabIndex = 533;
            this.tsMain.Text = "tsMain";
            // 
            // btnChooseStyle
            // 
            this.btnChooseStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnChooseStyle.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseStyle.Image")));
            this.btnChooseStyle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChooseStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChooseStyle.Margin = new System.Windows.Forms.Padding(2);
            this.btnChooseStyle.Name = "btnChooseStyle";
            this.btnChooseStyle.Size = new System.Drawing.Size(29, 36);
            this.btnChooseStyle.Click += new System.EventHandler(this.btnChooseStyle_Click);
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
            // lblAuthor
            // 
            this.lblAuthor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthor.Location = new System.Drawing.Point(236, 496);
            this.lblAuthor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(200, 30);
            this.lblAuthor.TabIndex = 553;
            this.lblAuthor.Text = "Author";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            this.lblAbout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.Location = new System.Drawing.Point(16, 564);
            this.lblAbout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(420, 30);
            this.lblAbout.TabIndex = 552;
            this.lblAbout.Text = "About";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(16, 496);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(200, 30);
            this.lblName.TabIndex = 551;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlShapes
            // 
            this.pnlShapes.BackColor = System.Drawing.Color.White;
            this.pnlShapes.Controls.Add(this.picShapeStopSign);
            this.pnlShapes.Controls.Add(this.picShapeEraser);
            this.pnlShapes.Controls.Add(this.picShapeSquare);
            this.pnlShapes.Controls.Add(this.picShapeDiamondIcon);
            this.pnlShapes.Controls.Add(this.picShapeSDLRequest);
            this.pnlShapes.Controls.Add(this.picShapeCrayon);
            this.pnlShapes.Controls.Add(this.picShapeOctagon);
            this.pnlShapes.Controls.Add(this.picShapeFolder);
            this.pnlShapes.Controls.Add(this.picShapeCircle);
            this.pnlShapes.Controls.Add(this.picShapeChatRight);
            this.pnlShapes.Controls.Add(this.picShapeChatLeft);
            this.pnlShapes.Controls.Add(this.picShapeHome);
            this.pnlShapes.Controls.Add(this.picShapePageFlipped);
            this.pnlShapes.Controls.Add(this.picShapeComment);
            this.pnlShapes.Controls.Add(this.picShapeDirect);
            this.pnlShapes.Controls.Add(this.picShapeForward);
            this.pnlShapes.Controls.Add(this.picShapeClose);
            this.pnlShapes.Controls.Add(this.picShapeOpen);
            this.pnlShapes.Controls.Add(this.picShapeStored);
            this.pnlShapes.Controls.Add(this.picShapeArrowDuel);
            this.pnlShapes.Controls.Add(this.picShapePage);
            this.pnlShapes.Controls.Add(this.picShapeCard);
            this.pnlShapes.Controls.Add(this.picShapeTrapezoid);
            this.pnlShapes.Controls.Add(this.picShapeTrapezoidFlipped);
            this.pnlShapes.Controls.Add(this.picShapeDelay);
            this.pnlShapes.Controls.Add(this.picShapeSDLSend);
            this.pnlShapes.Controls.Add(this.picShapeKeyboard);
            this.pnlShapes.Controls.Add(this.picShapeRhomboid);
            this.pnlShapes.Controls.Add(this.picShapeSDLReceive);
            this.pnlShapes.Controls.Add(this.picShapeRhomboidFlipped);
            this.pnlShapes.Controls.Add(this.picShapeDisplay);
            this.pnlShapes.Controls.Add(this.picShapeSDLStart);
            this.pnlShapes.Controls.Add(this.picShapeStorage);
            this.pnlShapes.Controls.Add(this.picShapeDiamond);
            this.pnlShapes.Controls.Add(this.picShapeCall);
            this.pnlShapes.Controls.Add(this.picShapeRectangle);
            this.pnlShapes.Controls.Add(this.picShapeHexagon);
            this.pnlShapes.Controls.Add(this.picShapeStadium);
            this.pnlShapes.Controls.Add(this.picShapeLimit);
            this.pnlShapes.Controls.Add(this.picShapeLimitFlipped);
            this.pnlShapes.Location = new System.Drawing.Point(480, 100);
            this.pnlShapes.Name = "pnlShapes";
            this.pnlShapes.Size = new System.Drawing.Size(420, 500);
            this.pnlShapes.TabIndex = 596;
            // 
            // picShapeStopSign
            // 
            this.picShapeStopSign.Location = new System.Drawing.Point(112, 444);
            this.picShapeStopSign.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeStopSign.Name = "picShapeStopSign";
            this.picShapeStopSign.Size = new System.Drawing.Size(96, 44);
            this.picShapeStopSign.TabIndex = 639;
            this.picShapeStopSign.TabStop = false;
            this.picShapeStopSign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeStopSign_MouseDown);
            // 
            // picShapeEraser
            // 
            this.picShapeEraser.Location = new System.Drawing.Point(312, 348);
            this.picShapeEraser.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeEraser.Name = "picShapeEraser";
            this.picShapeEraser.Size = new System.Drawing.Size(96, 44);
            this.picShapeEraser.TabIndex = 637;
            this.picShapeEraser.TabStop = false;
            this.picShapeEraser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeEraser_MouseDown);
            // 
            // picShapeSquare
            // 
            this.picShapeSquare.Location = new System.Drawing.Point(312, 444);
            this.picShapeSquare.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeSquare.Name = "picShapeSquare";
            this.picShapeSquare.Size = new System.Drawing.Size(96, 44);
            this.picShapeSquare.TabIndex = 638;
            this.picShapeSquare.TabStop = false;
            this.picShapeSquare.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeSquare_MouseDown);
            // 
            // picShapeDiamondIcon
            // 
            this.picShapeDiamondIcon.Location = new System.Drawing.Point(12, 444);
            this.picShapeDiamondIcon.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeDiamondIcon.Name = "picShapeDiamondIcon";
            this.picShapeDiamondIcon.Size = new System.Drawing.Size(96, 44);
            this.picShapeDiamondIcon.TabIndex = 636;
            this.picShapeDiamondIcon.TabStop = false;
            this.picShapeDiamondIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeDiamondIcon_MouseDown);
            // 
            // picShapeSDLRequest
            // 
            this.picShapeSDLRequest.Location = new System.Drawing.Point(312, 204);
            this.picShapeSDLRequest.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeSDLRequest.Name = "picShapeSDLRequest";
            this.picShapeSDLRequest.Size = new System.Drawing.Size(96, 44);
            this.picShapeSDLRequest.TabIndex = 635;
            this.picShapeSDLRequest.TabStop = false;
            this.picShapeSDLRequest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeSDLRequest_MouseDown);
            // 
            // picShapeCrayon
            // 
            this.picShapeCrayon.Location = new System.Drawing.Point(312, 300);
            this.picShapeCrayon.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeCrayon.Name = "picShapeCrayon";
            this.picShapeCrayon.Size = new System.Drawing.Size(96, 44);
            this.picShapeCrayon.TabIndex = 634;
            this.picShapeCrayon.TabStop = false;
            this.picShapeCrayon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeCrayon_MouseDown);
            // 
            // picShapeOctagon
            // 
            this.picShapeOctagon.Location = new System.Drawing.Point(112, 396);
            this.picShapeOctagon.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeOctagon.Name = "picShapeOctagon";
            this.picShapeOctagon.Size = new System.Drawing.Size(96, 44);
            this.picShapeOctagon.TabIndex = 633;
            this.picShapeOctagon.TabStop = false;
            this.picShapeOctagon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeOctagon_MouseDown);
            // 
            // picShapeFolder
            // 
            this.picShapeFolder.Location = new System.Drawing.Point(212, 300);
            this.picShapeFolder.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeFolder.Name = "picShapeFolder";
            this.picShapeFolder.Size = new System.Drawing.Size(96, 44);
            this.picShapeFolder.TabIndex = 632;
            this.picShapeFolder.TabStop = false;
            this.picShapeFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeFolder_MouseDown);
            // 
            // picShapeCircle
            // 
            this.picShapeCircle.Location = new System.Drawing.Point(212, 444);
            this.picShapeCircle.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeCircle.Name = "picShapeCircle";
            this.picShapeCircle.Size = new System.Drawing.Size(96, 44);
            this.picShapeCircle.TabIndex = 630;
            this.picShapeCircle.TabStop = false;
            this.picShapeCircle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeCircle_MouseDown);
            // 
            // picShapeChatRight
            // 
            this.picShapeChatRight.Location = new System.Drawing.Point(212, 396);
            this.picShapeChatRight.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeChatRight.Name = "picShapeChatRight";
            this.picShapeChatRight.Size = new System.Drawing.Size(96, 44);
            this.picShapeChatRight.TabIndex = 629;
            this.picShapeChatRight.TabStop = false;
            this.picShapeChatRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeChatRight_MouseDown);
            // 
            // picShapeChatLeft
            // 
            this.picShapeChatLeft.Location = new System.Drawing.Point(312, 396);
            this.picShapeChatLeft.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeChatLeft.Name = "picShapeChatLeft";
            this.picShapeChatLeft.Size = new System.Drawing.Size(96, 44);
            this.picShapeChatLeft.TabIndex = 628;
            this.picShapeChatLeft.TabStop = false;
            this.picShapeChatLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeChatLeft_MouseDown);
            // 
            // picShapeHome
            // 
            this.picShapeHome.Location = new System.Drawing.Point(12, 348);
            this.picShapeHome.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeHome.Name = "picShapeHome";
            this.picShapeHome.Size = new System.Drawing.Size(96, 44);
            this.picShapeHome.TabIndex = 627;
            this.picShapeHome.TabStop = false;
            this.picShapeHome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeHome_MouseDown);
            // 
            // picShapePageFlipped
            // 
            this.picShapePageFlipped.Location = new System.Drawing.Point(112, 300);
            this.picShapePageFlipped.Margin = new System.Windows.Forms.Padding(4);
            this.picShapePageFlipped.Name = "picShapePageFlipped";
            this.picShapePageFlipped.Size = new System.Drawing.Size(96, 44);
            this.picShapePageFlipped.TabIndex = 625;
            this.picShapePageFlipped.TabStop = false;
            this.picShapePageFlipped.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapePageFlipped_MouseDown);
            // 
            // picShapeComment
            // 
            this.picShapeComment.Location = new System.Drawing.Point(12, 396);
            this.picShapeComment.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeComment.Name = "picShapeComment";
            this.picShapeComment.Size = new System.Drawing.Size(96, 44);
            this.picShapeComment.TabIndex = 624;
            this.picShapeComment.TabStop = false;
            this.picShapeComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeComment_MouseDown);
            // 
            // picShapeDirect
            // 
            this.picShapeDirect.Location = new System.Drawing.Point(12, 252);
            this.picShapeDirect.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeDirect.Name = "picShapeDirect";
            this.picShapeDirect.Size = new System.Drawing.Size(96, 44);
            this.picShapeDirect.TabIndex = 623;
            this.picShapeDirect.TabStop = false;
            this.picShapeDirect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeDirect_MouseDown);
            // 
            // picShapeForward
            // 
            this.picShapeForward.Location = new System.Drawing.Point(212, 348);
            this.picShapeForward.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeForward.Name = "picShapeForward";
            this.picShapeForward.Size = new System.Drawing.Size(96, 44);
            this.picShapeForward.TabIndex = 622;
            this.picShapeForward.TabStop = false;
            this.picShapeForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeForward_MouseDown);
            // 
            // picShapeClose
            // 
            this.picShapeClose.Location = new System.Drawing.Point(312, 252);
            this.picShapeClose.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeClose.Name = "picShapeClose";
            this.picShapeClose.Size = new System.Drawing.Size(96, 44);
            this.picShapeClose.TabIndex = 620;
            this.picShapeClose.TabStop = false;
            this.picShapeClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeClose_MouseDown);
            // 
            // picShapeOpen
            // 
            this.picShapeOpen.Location = new System.Drawing.Point(112, 252);
            this.picShapeOpen.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeOpen.Name = "picShapeOpen";
            this.picShapeOpen.Size = new System.Drawing.Size(96, 44);
            this.picShapeOpen.TabIndex = 619;
            this.picShapeOpen.TabStop = false;
            this.picShapeOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeOpen_MouseDown);
            // 
            // picShapeStored
            // 
            this.picShapeStored.Location = new System.Drawing.Point(212, 252);
            this.picShapeStored.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeStored.Name = "picShapeStored";
            this.picShapeStored.Size = new System.Drawing.Size(96, 44);
            this.picShapeStored.TabIndex = 618;
            this.picShapeStored.TabStop = false;
            this.picShapeStored.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeStored_MouseDown);
            // 
            // picShapeArrowDuel
            // 
            this.picShapeArrowDuel.Location = new System.Drawing.Point(112, 348);
            this.picShapeArrowDuel.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeArrowDuel.Name = "picShapeArrowDuel";
            this.picShapeArrowDuel.Size = new System.Drawing.Size(96, 44);
            this.picShapeArrowDuel.TabIndex = 617;
            this.picShapeArrowDuel.TabStop = false;
            this.picShapeArrowDuel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeArrowDuel_MouseDown);
            // 
            // picShapePage
            // 
            this.picShapePage.Location = new System.Drawing.Point(12, 300);
            this.picShapePage.Margin = new System.Windows.Forms.Padding(4);
            this.picShapePage.Name = "picShapePage";
            this.picShapePage.Size = new System.Drawing.Size(96, 44);
            this.picShapePage.TabIndex = 616;
            this.picShapePage.TabStop = false;
            this.picShapePage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapePage_MouseDown);
            // 
            // picShapeCard
            // 
            this.picShapeCard.Location = new System.Drawing.Point(212, 156);
            this.picShapeCard.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeCard.Name = "picShapeCard";
            this.picShapeCard.Size = new System.Drawing.Size(96, 44);
            this.picShapeCard.TabIndex = 615;
            this.picShapeCard.TabStop = false;
            this.picShapeCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeCard_MouseDown);
            // 
            // picShapeTrapezoid
            // 
            this.picShapeTrapezoid.Location = new System.Drawing.Point(12, 156);
            this.picShapeTrapezoid.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeTrapezoid.Name = "picShapeTrapezoid";
            this.picShapeTrapezoid.Size = new System.Drawing.Size(96, 44);
            this.picShapeTrapezoid.TabIndex = 614;
            this.picShapeTrapezoid.TabStop = false;
            this.picShapeTrapezoid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeTrapezoid_MouseDown);
            // 
            // picShapeTrapezoidFlipped
            // 
            this.picShapeTrapezoidFlipped.Location = new System.Drawing.Point(112, 156);
            this.picShapeTrapezoidFlipped.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeTrapezoidFlipped.Name = "picShapeTrapezoidFlipped";
            this.picShapeTrapezoidFlipped.Size = new System.Drawing.Size(96, 44);
            this.picShapeTrapezoidFlipped.TabIndex = 613;
            this.picShapeTrapezoidFlipped.TabStop = false;
            this.picShapeTrapezoidFlipped.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeTrapezoidFlipped_MouseDown);
            // 
            // picShapeDelay
            // 
            this.picShapeDelay.Location = new System.Drawing.Point(312, 156);
            this.picShapeDelay.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeDelay.Name = "picShapeDelay";
            this.picShapeDelay.Size = new System.Drawing.Size(96, 44);
            this.picShapeDelay.TabIndex = 611;
            this.picShapeDelay.TabStop = false;
            this.picShapeDelay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeDelay_MouseDown);
            // 
            // picShapeSDLSend
            // 
            this.picShapeSDLSend.Location = new System.Drawing.Point(112, 204);
            this.picShapeSDLSend.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeSDLSend.Name = "picShapeSDLSend";
            this.picShapeSDLSend.Size = new System.Drawing.Size(96, 44);
            this.picShapeSDLSend.TabIndex = 610;
            this.picShapeSDLSend.TabStop = false;
            this.picShapeSDLSend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeSDLSend_MouseDown);
            // 
            // picShapeKeyboard
            // 
            this.picShapeKeyboard.Location = new System.Drawing.Point(312, 60);
            this.picShapeKeyboard.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeKeyboard.Name = "picShapeKeyboard";
            this.picShapeKeyboard.Size = new System.Drawing.Size(96, 44);
            this.picShapeKeyboard.TabIndex = 607;
            this.picShapeKeyboard.TabStop = false;
            this.picShapeKeyboard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeKeyboard_MouseDown);
            // 
            // picShapeRhomboid
            // 
            this.picShapeRhomboid.Location = new System.Drawing.Point(12, 108);
            this.picShapeRhomboid.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeRhomboid.Name = "picShapeRhomboid";
            this.picShapeRhomboid.Size = new System.Drawing.Size(96, 44);
            this.picShapeRhomboid.TabIndex = 606;
            this.picShapeRhomboid.TabStop = false;
            this.picShapeRhomboid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeRhomboid_MouseDown);
            // 
            // picShapeSDLReceive
            // 
            this.picShapeSDLReceive.Location = new System.Drawing.Point(212, 204);
            this.picShapeSDLReceive.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeSDLReceive.Name = "picShapeSDLReceive";
            this.picShapeSDLReceive.Size = new System.Drawing.Size(96, 44);
            this.picShapeSDLReceive.TabIndex = 609;
            this.picShapeSDLReceive.TabStop = false;
            this.picShapeSDLReceive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeSDLReceive_MouseDown);
            // 
            // picShapeRhomboidFlipped
            // 
            this.picShapeRhomboidFlipped.Location = new System.Drawing.Point(112, 108);
            this.picShapeRhomboidFlipped.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeRhomboidFlipped.Name = "picShapeRhomboidFlipped";
            this.picShapeRhomboidFlipped.Size = new System.Drawing.Size(96, 44);
            this.picShapeRhomboidFlipped.TabIndex = 605;
            this.picShapeRhomboidFlipped.TabStop = false;
            this.picShapeRhomboidFlipped.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeRhomboidFlipped_MouseDown);
            // 
            // picShapeDisplay
            // 
            this.picShapeDisplay.Location = new System.Drawing.Point(312, 12);
            this.picShapeDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeDisplay.Name = "picShapeDisplay";
            this.picShapeDisplay.Size = new System.Drawing.Size(96, 44);
            this.picShapeDisplay.TabIndex = 604;
            this.picShapeDisplay.TabStop = false;
            this.picShapeDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeDisplay_MouseDown);
            // 
            // picShapeSDLStart
            // 
            this.picShapeSDLStart.Location = new System.Drawing.Point(12, 204);
            this.picShapeSDLStart.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeSDLStart.Name = "picShapeSDLStart";
            this.picShapeSDLStart.Size = new System.Drawing.Size(96, 44);
            this.picShapeSDLStart.TabIndex = 608;
            this.picShapeSDLStart.TabStop = false;
            this.picShapeSDLStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeSDLStart_MouseDown);
            // 
            // picShapeStorage
            // 
            this.picShapeStorage.Location = new System.Drawing.Point(212, 12);
            this.picShapeStorage.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeStorage.Name = "picShapeStorage";
            this.picShapeStorage.Size = new System.Drawing.Size(96, 44);
            this.picShapeStorage.TabIndex = 603;
            this.picShapeStorage.TabStop = false;
            this.picShapeStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeStorage_MouseDown);
            // 
            // picShapeDiamond
            // 
            this.picShapeDiamond.Location = new System.Drawing.Point(12, 60);
            this.picShapeDiamond.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeDiamond.Name = "picShapeDiamond";
            this.picShapeDiamond.Size = new System.Drawing.Size(96, 44);
            this.picShapeDiamond.TabIndex = 602;
            this.picShapeDiamond.TabStop = false;
            this.picShapeDiamond.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeDiamond_MouseDown);
            // 
            // picShapeCall
            // 
            this.picShapeCall.Location = new System.Drawing.Point(212, 60);
            this.picShapeCall.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeCall.Name = "picShapeCall";
            this.picShapeCall.Size = new System.Drawing.Size(96, 44);
            this.picShapeCall.TabIndex = 601;
            this.picShapeCall.TabStop = false;
            this.picShapeCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeCall_MouseDown);
            // 
            // picShapeRectangle
            // 
            this.picShapeRectangle.Location = new System.Drawing.Point(112, 12);
            this.picShapeRectangle.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeRectangle.Name = "picShapeRectangle";
            this.picShapeRectangle.Size = new System.Drawing.Size(96, 44);
            this.picShapeRectangle.TabIndex = 600;
            this.picShapeRectangle.TabStop = false;
            this.picShapeRectangle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeRectangle_MouseDown);
            // 
            // picShapeHexagon
            // 
            this.picShapeHexagon.Location = new System.Drawing.Point(112, 60);
            this.picShapeHexagon.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeHexagon.Name = "picShapeHexagon";
            this.picShapeHexagon.Size = new System.Drawing.Size(96, 44);
            this.picShapeHexagon.TabIndex = 599;
            this.picShapeHexagon.TabStop = false;
            this.picShapeHexagon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeHexagon_MouseDown);
            // 
            // picShapeStadium
            // 
            this.picShapeStadium.Location = new System.Drawing.Point(12, 12);
            this.picShapeStadium.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeStadium.Name = "picShapeStadium";
            this.picShapeStadium.Size = new System.Drawing.Size(96, 44);
            this.picShapeStadium.TabIndex = 598;
            this.picShapeStadium.TabStop = false;
            this.picShapeStadium.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeStadium_MouseDown);
            // 
            // picShapeLimit
            // 
            this.picShapeLimit.Location = new System.Drawing.Point(212, 108);
            this.picShapeLimit.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeLimit.Name = "picShapeLimit";
            this.picShapeLimit.Size = new System.Drawing.Size(96, 44);
            this.picShapeLimit.TabIndex = 597;
            this.picShapeLimit.TabStop = false;
            this.picShapeLimit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeLimit_MouseDown);
            // 
            // picShapeLimitFlipped
            // 
            this.picShapeLimitFlipped.Location = new System.Drawing.Point(312, 108);
            this.picShapeLimitFlipped.Margin = new System.Windows.Forms.Padding(4);
            this.picShapeLimitFlipped.Name = "picShapeLimitFlipped";
            this.picShapeLimitFlipped.Size = new System.Drawing.Size(96, 44);
            this.picShapeLimitFlipped.TabIndex = 596;
            this.picShapeLimitFlipped.TabStop = false;
            this.picShapeLimitFlipped.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShapeLimitFlipped_MouseDown);
            // 
            // picEnd
            // 
            this.picEnd.Location = new System.Drawing.Point(128, 108);
            this.picEnd.Margin = new System.Windows.Forms.Padding(4);
            this.picEnd.Name = "picEnd";
            this.picEnd.Size = new System.Drawing.Size(96, 48);
            this.picEnd.TabIndex = 575;
            this.picEnd.TabStop = false;
            this.picEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEnd_MouseDown);
            // 
            // picDo
            // 
            this.picDo.Location = new System.Drawing.Point(328, 264);
            this.picDo.Margin = new System.Windows.Forms.Padding(4);
            this.picDo.Name = "picDo";
            this.picDo.Size = new System.Drawing.Size(96, 48);
            this.picDo.TabIndex = 574;
            this.picDo.TabStop = false;
            this.picDo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDo_MouseDown);
            // 
            // picFor
            // 
            this.picFor.Location = new System.Drawing.Point(328, 212);
            this.picFor.Margin = new System.Windows.Forms.Padding(4);
            this.picFor.Name = "picFor";
            this.picFor.Size = new System.Drawing.Size(96, 48);
            this.picFor.TabIndex = 573;
            this.picFor.TabStop = false;
            this.picFor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFor_MouseDown);
            // 
            // picIf
            // 
            this.picIf.Location = new System.Drawing.Point(228, 160);
            this.picIf.Margin = new System.Windows.Forms.Padding(4);
            this.picIf.Name = "picIf";
            this.picIf.Size = new System.Drawing.Size(96, 48);
            this.picIf.TabIndex = 571;
            this.picIf.TabStop = false;
            this.picIf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picIf_MouseDown);
            // 
            // picOutput
            // 
            this.picOutput.Location = new System.Drawing.Point(28, 212);
            this.picOutput.Margin = new System.Windows.Forms.Padding(4);
            this.picOutput.Name = "picOutput";
            this.picOutput.Size = new System.Drawing.Size(96, 48);
            this.picOutput.TabIndex = 570;
            this.picOutput.TabStop = false;
            this.picOutput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOutput_MouseDown);
            // 
            // picAssign
            // 
            this.picAssign.Location = new System.Drawing.Point(128, 212);
            this.picAssign.Margin = new System.Windows.Forms.Padding(4);
            this.picAssign.Name = "picAssign";
            this.picAssign.Size = new System.Drawing.Size(96, 48);
            this.picAssign.TabIndex = 569;
            this.picAssign.TabStop = false;
            this.picAssign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAssign_MouseDown);
            // 
            // picWhile
            // 
            this.picWhile.Location = new System.Drawing.Point(328, 160);
            this.picWhile.Margin = new System.Windows.Forms.Padding(4);
            this.picWhile.Name = "picWhile";
            this.picWhile.Size = new System.Drawing.Size(96, 48);
            this.picWhile.TabIndex = 568;
            this.picWhile.TabStop = false;
            this.picWhile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picWhile_MouseDown);
            // 
            // picInput
            // 
            this.picInput.Location = new System.Drawing.Point(28, 160);
            this.picInput.Margin = new System.Windows.Forms.Padding(4);
            this.picInput.Name = "picInput";
            this.picInput.Size = new System.Drawing.Size(96, 48);
            this.picInput.TabIndex = 567;
            this.picInput.TabStop = false;
            this.picInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInput_MouseDown);
            // 
            // picDeclare
            // 
            this.picDeclare.Location = new System.Drawing.Point(128, 160);
            this.picDeclare.Margin = new System.Windows.Forms.Padding(4);
            this.picDeclare.Name = "picDeclare";
            this.picDeclare.Size = new System.Drawing.Size(96, 48);
            this.picDeclare.TabIndex = 566;
            this.picDeclare.TabStop = false;
            this.picDeclare.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDeclare_MouseDown);
            // 
            // picCall
            // 
            this.picCall.Location = new System.Drawing.Point(228, 212);
            this.picCall.Margin = new System.Windows.Forms.Padding(4);
            this.picCall.Name = "picCall";
            this.picCall.Size = new System.Drawing.Size(96, 48);
            this.picCall.TabIndex = 565;
            this.picCall.TabStop = false;
            this.picCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCall_MouseDown);
            // 
            // picStart
            // 
            this.picStart.Location = new System.Drawing.Point(28, 108);
            this.picStart.Margin = new System.Windows.Forms.Padding(4);
            this.picStart.Name = "picStart";
            this.picStart.Size = new System.Drawing.Size(96, 48);
            this.picStart.TabIndex = 564;
            this.picStart.TabStop = false;
            this.picStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picStart_MouseDown);
            // 
            // picPage
            // 
            this.picPage.BackColor = System.Drawing.Color.White;
            this.picPage.Location = new System.Drawing.Point(16, 96);
            this.picPage.Margin = new System.Windows.Forms.Padding(4);
            this.picPage.Name = "picPage";
            this.picPage.Size = new System.Drawing.Size(420, 392);
            this.picPage.TabIndex = 597;
            this.picPage.TabStop = false;
            // 
            // picSeparator
            // 
            this.picSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picSeparator.Location = new System.Drawing.Point(452, 44);
            this.picSeparator.Margin = new System.Windows.Forms.Padding(4);
            this.picSeparator.Name = "picSeparator";
            this.picSeparator.Size = new System.Drawing.Size(12, 612);
            this.picSeparator.TabIndex = 599;
            this.picSeparator.TabStop = false;
            // 
            // picWrite
            // 
            this.picWrite.Location = new System.Drawing.Point(228, 376);
            this.picWrite.Margin = new System.Windows.Forms.Padding(4);
            this.picWrite.Name = "picWrite";
            this.picWrite.Size = new System.Drawing.Size(96, 48);
            this.picWrite.TabIndex = 605;
            this.picWrite.TabStop = false;
            this.picWrite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picWrite_MouseDown);
            // 
            // picForward
            // 
            this.picForward.Location = new System.Drawing.Point(28, 324);
            this.picForward.Margin = new System.Windows.Forms.Padding(4);
            this.picForward.Name = "picForward";
            this.picForward.Size = new System.Drawing.Size(96, 48);
            this.picForward.TabIndex = 604;
            this.picForward.TabStop = false;
            this.picForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picForward_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Location = new System.Drawing.Point(328, 376);
            this.picClose.Margin = new System.Windows.Forms.Padding(4);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(96, 48);
            this.picClose.TabIndex = 603;
            this.picClose.TabStop = false;
            this.picClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseDown);
            // 
            // picTurn
            // 
            this.picTurn.Location = new System.Drawing.Point(128, 324);
            this.picTurn.Margin = new System.Windows.Forms.Padding(4);
            this.picTurn.Name = "picTurn";
            this.picTurn.Size = new System.Drawing.Size(96, 48);
            this.picTurn.TabIndex = 602;
            this.picTurn.TabStop = false;
            this.picTurn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTurn_MouseDown);
            // 
            // picOpen
            // 
            this.picOpen.Location = new System.Drawing.Point(328, 324);
            this.picOpen.Margin = new System.Windows.Forms.Padding(4);
            this.picOpen.Name = "picOpen";
            this.picOpen.Size = new System.Drawing.Size(96, 48);
            this.picOpen.TabIndex = 601;
            this.picOpen.TabStop = false;
            this.picOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOpen_MouseDown);
            // 
            // picRead
            // 
            this.picRead.Location = new System.Drawing.Point(228, 324);
            this.picRead.Margin = new System.Windows.Forms.Padding(4);
            this.picRead.Name = "picRead";
            this.picRead.Size = new System.Drawing.Size(96, 48);
            this.picRead.TabIndex = 600;
            this.picRead.TabStop = false;
            this.picRead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRead_MouseDown);
            // 
            // picComment
            // 
            this.picComment.Location = new System.Drawing.Point(228, 108);
            this.picComment.Margin = new System.Windows.Forms.Padding(4);
            this.picComment.Name = "picComment";
            this.picComment.Size = new System.Drawing.Size(96, 48);
            this.picComment.TabIndex = 606;
            this.picComment.TabStop = false;
            this.picComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picComment_MouseDown);
            // 
            // picGoHome
            // 
            this.picGoHome.Location = new System.Drawing.Point(128, 376);
            this.picGoHome.Margin = new System.Windows.Forms.Padding(4);
            this.picGoHome.Name = "picGoHome";
            this.picGoHome.Size = new System.Drawing.Size(96, 48);
            this.picGoHome.TabIndex = 607;
            this.picGoHome.TabStop = false;
            this.picGoHome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picGoHome_MouseDown);
            // 
            // picBreakpoint
            // 
            this.picBreakpoint.Location = new System.Drawing.Point(328, 108);
            this.picBreakpoint.Margin = new System.Windows.Forms.Padding(4);
            this.picBreakpoint.Name = "picBreakpoint";
            this.picBreakpoint.Size = new System.Drawing.Size(96, 48);
            this.picBreakpoint.TabIndex = 608;
            this.picBreakpoint.TabStop = false;
            this.picBreakpoint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBreakpoint_MouseDown_1);
            // 
            // chkDescriptive
            // 
            this.chkDescriptive.Checked = false;
            this.chkDescriptive.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.chkDescriptive.CheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.chkDescriptive.CheckmarkColor = System.Drawing.SystemColors.HighlightText;
            this.chkDescriptive.Icon = CustomOption.DisplayIcon.Square;
            this.chkDescriptive.Location = new System.Drawing.Point(480, 612);
            this.chkDescriptive.Mode = CustomOption.ClickMode.Checkbox;
            this.chkDescriptive.Name = "chkDescriptive";
            this.chkDescriptive.Padding = new System.Windows.Forms.Padding(4);
            this.chkDescriptive.ShowCheckMark = true;
            this.chkDescriptive.Size = new System.Drawing.Size(420, 32);
            this.chkDescriptive.TabIndex = 598;
            this.chkDescriptive.UncheckedBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkDescriptive.UncheckedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.chkDescriptive.ValueChanged += new System.EventHandler(this.chkDescriptive_ValueChanged);
            // 
            // txtAuthor
            // 
            this.txtAuthor.BackColor = System.Drawing.SystemColors.Window;
            this.txtAuthor.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtAuthor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAuthor.Location = new System.Drawing.Point(236, 528);
            this.txtAuthor.Margin = new System.Windows.Forms.Padding(4);
            this.txtAuthor.Multiline = false;
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Padding = new System.Windows.Forms.Padding(4);
            this.txtAuthor.Size = new System.Drawing.Size(200, 26);
            this.txtAuthor.TabIndex = 531;
            this.txtAuthor.ValueChanged += new System.EventHandler(this.txtAuthor_ValueChanged);
            this.txtAuthor.TextChanged += new System.EventHandler(this.txtAuthor_TextChanged);
            // 
            // txtAbout
            // 
            this.txtAbout.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbout.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtAbout.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAbout.Location = new System.Drawing.Point(16, 596);
            this.txtAbout.Margin = new System.Windows.Forms.Padding(4);
            this.txtAbout.Multiline = true;
            this.txtAbout.Name = "txtAbout";
            this.txtAbout.Padding = new System.Windows.Forms.Padding(4);
            this.txtAbout.Size = new System.Drawing.Size(420, 60);
            this.txtAbout.TabIndex = 554;
            this.txtAbout.ValueChanged += new System.EventHandler(this.txtAbout_ValueChanged);
            this.txtAbout.TextChanged += new System.EventHandler(this.txtAbout_TextChanged);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.txtName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtName.Location = new System.Drawing.Point(16, 528);
            this.txtName.Margin = new System.Windows.Forms.Padding(4);
            this.txtName.Multiline = false;
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(4);
            this.txtName.Size = new System.Drawing.Size(200, 26);
            this.txtName.TabIndex = 520;
            this.txtName.ValueChanged += new System.EventHandler(this.txtName_ValueChanged);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // picClear
            // 
            this.picClear.Location = new System.Drawing.Point(28, 376);
            this.picClear.Margin = new System.Windows.Forms.Padding(4);
            this.picClear.Name = "picClear";
            this.picClear.Size = new System.Drawing.Size(96, 48);
            this.picClear.TabIndex = 609;
            this.picClear.TabStop = false;
            this.picClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClear_MouseDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(804, 664);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 32);
            this.btnCancel.TabIndex = 611;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(700, 664);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 32);
            this.btnOK.TabIndex = 610;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picPen
            // 
            this.picPen.Location = new System.Drawing.Point(128, 428);
            this.picPen.Margin = new System.Windows.Forms.Padding(4);
            this.picPen.Name = "picPen";
            this.picPen.Size = new System.Drawing.Size(96, 48);
            this.picPen.TabIndex = 612;
            this.picPen.TabStop = false;
            this.picPen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPen_MouseDown);
            // 
            // ChartStyleEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(913, 709);
            this.Controls.Add(this.picPen);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.picClear);
            this.Controls.Add(this.picBreakpoint);
            this.Controls.Add(this.picGoHome);
            this.Controls.Add(this.picComment);
            this.Controls.Add(this.picWrite);
            this.Controls.Add(this.picForward);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.picTurn);
            this.Controls.Add(this.picOpen);
            this.Controls.Add(this.picRead);
            this.Controls.Add(this.picSeparator);
            this.Controls.Add(this.chkDescriptive);
            this.Controls.Add(this.pnlShapes);
            this.Controls.Add(this.picEnd);
            this.Controls.Add(this.picDo);
            this.Controls.Add(this.txtAuthor);
            this.Controls.Add(this.picFor);
            this.Controls.Add(this.txtAbout);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.picIf);
            this.Controls.Add(this.lblShapes);
            this.Controls.Add(this.picOutput);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.picAssign);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.picWhile);
            this.Controls.Add(this.lblAuthor);
            this.Controls.Add(this.picInput);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.picDeclare);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picCall);
            this.Controls.Add(this.picStart);
            this.Controls.Add(this.picPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartStyleEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ChartStyleEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartStyleEditor_FormClosing);
            this.Load += new System.EventHandler(this.ChartStyleEditor_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.pnlShapes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStopSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeEraser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSquare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDiamondIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCrayon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeOctagon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCircle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeChatRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeChatLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapePageFlipped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStored)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeArrowDuel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeTrapezoid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeTrapezoidFlipped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeRhomboid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeRhomboidFlipped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeSDLStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeDiamond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeRectangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeHexagon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeStadium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShapeLimitFlipped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAssign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWhile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeclare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTurn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBreakpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPen)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnSaveAs;
        private CustomTextBox txtAuthor;
        private CustomTextBox txtAbout;
        private CustomTextBox txtName;
        private System.Windows.Forms.Label lblShapes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel pnlShapes;
        private System.Windows.Forms.PictureBox picShapeTrapezoid;
        private System.Windows.Forms.PictureBox picShapeTrapezoidFlipped;
        private System.Windows.Forms.PictureBox picShapeDelay;
        private System.Windows.Forms.PictureBox picShapeSDLSend;
        private System.Windows.Forms.PictureBox picShapeSDLReceive;
        private System.Windows.Forms.PictureBox picShapeSDLStart;
        private System.Windows.Forms.PictureBox picShapeKeyboard;
        private System.Windows.Forms.PictureBox picShapeRhomboid;
        private System.Windows.Forms.PictureBox picShapeRhomboidFlipped;
        private System.Windows.Forms.PictureBox picShapeDisplay;
        private System.Windows.Forms.PictureBox picShapeStorage;
        private System.Windows.Forms.PictureBox picShapeDiamond;
        private System.Windows.Forms.PictureBox picShapeCall;
        private System.Windows.Forms.PictureBox picShapeRectangle;
        private System.Windows.Forms.PictureBox picShapeHexagon;
        private System.Windows.Forms.PictureBox picShapeStadium;
        private System.Windows.Forms.PictureBox picShapeLimit;
        private System.Windows.Forms.PictureBox picShapeLimitFlipped;
        private System.Windows.Forms.PictureBox picEnd;
        private System.Windows.Forms.PictureBox picDo;
        private System.Windows.Forms.PictureBox picFor;
        private System.Windows.Forms.PictureBox picIf;
        private System.Windows.Forms.PictureBox picOutput;
        private System.Windows.Forms.PictureBox picAssign;
        private System.Windows.Forms.PictureBox picWhile;
        private System.Windows.Forms.PictureBox picInput;
        private System.Windows.Forms.PictureBox picDeclare;
        private System.Windows.Forms.PictureBox picCall;
        private System.Windows.Forms.PictureBox picStart;
        private System.Windows.Forms.PictureBox picPage;
        private CustomOption chkDescriptive;
        private System.Windows.Forms.PictureBox picSeparator;
        private System.Windows.Forms.PictureBox picShapeCard;
        private System.Windows.Forms.PictureBox picShapePage;
        private System.Windows.Forms.PictureBox picShapeForward;
        private System.Windows.Forms.PictureBox picShapeClose;
        private System.Windows.Forms.PictureBox picShapeOpen;
        private System.Windows.Forms.PictureBox picShapeStored;
        private System.Windows.Forms.PictureBox picShapeArrowDuel;
        private System.Windows.Forms.PictureBox picWrite;
        private System.Windows.Forms.PictureBox picForward;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picTurn;
        private System.Windows.Forms.PictureBox picOpen;
        private System.Windows.Forms.PictureBox picRead;
        private System.Windows.Forms.PictureBox picComment;
        private System.Windows.Forms.PictureBox picShapeDirect;
        private System.Windows.Forms.PictureBox picShapeComment;
        private System.Windows.Forms.ToolStripButton btnChooseStyle;
        private System.Windows.Forms.PictureBox picShapePageFlipped;
        private System.Windows.Forms.PictureBox picShapeHome;
        private System.Windows.Forms.PictureBox picShapeChatLeft;
        private System.Windows.Forms.PictureBox picShapeChatRight;
        private System.Windows.Forms.PictureBox picGoHome;
        private System.Windows.Forms.PictureBox picShapeCircle;
        private System.Windows.Forms.PictureBox picShapeFolder;
        private System.Windows.Forms.PictureBox picShapeOctagon;
        private System.Windows.Forms.PictureBox picShapeCrayon;
        private System.Windows.Forms.PictureBox picShapeSDLRequest;
        private System.Windows.Forms.PictureBox picShapeStopSign;
        private System.Windows.Forms.PictureBox picShapeSquare;
        private System.Windows.Forms.PictureBox picShapeEraser;
        private System.Windows.Forms.PictureBox picShapeDiamondIcon;
        private System.Windows.Forms.PictureBox picBreakpoint;
        private System.Windows.Forms.PictureBox picClear;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox picPen;
    }
}
