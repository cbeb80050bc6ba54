/*
 * Shows a borderless popup from which the user picks a flowchart shape, or pastes the clipboard,
 * to insert into Block at position Index. Making the form visible triggers appear(), which
 * rescales it, attaches it to the editor window and rebuilds colours, captions and layout through
 * setupWindow(). Each button's click handler calls GUI.Insert or GUI.Paste and then disappear(),
 * which hides the form and gives focus back to the editor. Losing activation also hides it, and
 * the disappearing flag keeps that from running twice. The menu has a compact size and a full
 * size, selected by FormsApp.ShowFullMenu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Flowgorithm.Properties;
using static Flowgorithm.Stm;

namespace Flowgorithm;

#nullable disable
/// <summary>
/// The popup stays alive between uses. Callers set Block, Index, X, Y and Caller, then show it, and
/// VisibleChanged redoes the setup each time.
/// </summary>
internal class MenuAdd : Form
{
    /// <summary>
    /// Block that receives the new statement. Every insert and paste handler passes it to GUI
    /// together with Index.
    /// </summary>
    public Stm.Block Block;
    /// <summary>
    /// Position inside Block where the new statement or pasted content goes.
    /// </summary>
    public int Index;
    public Function Function;
    /// <summary>
    /// Set by disappear() before hiding. MenuAdd_Deactivate checks it so that a hide already in
    /// progress does not start a second one. appear() clears it.
    /// </summary>
    public bool disappearing;
    /// <summary>
    /// Requested screen anchor of the popup. When text runs right to left, fixPosition treats X as
    /// the right edge and subtracts Width.
    /// </summary>
    public int X;
    /// <summary>
    /// Requested top of the popup. fixPosition writes the clamped value back here.
    /// </summary>
    public int Y;
    /// <summary>
    /// Form whose desktop area fixPosition uses to keep the popup on screen.
    /// </summary>
    public Form Caller;
    private System.ComponentModel.IContainer components;
    private Label lblStatement;
    private Label lblMiscellaneous;
    private Label lblClipboard;
    private Button btnPaste;
    private Button btnComment;
    private Label lblIO;
    private Button btnDo;
    private Button btnInput;
    private Button btnWhile;
    private Button btnOutput;
    private Button btnCall;
    private Label lblLoops;
    private Button btnFor;
    private Button btnDeclare;
    private Button btnIf;
    private Label lblControl;
    private Label lblVariables;
    private Button btnAssign;
    private Button btnBreakpoint;
    private Label lblBackground;
    private Label lblGraphics;
    private Button btnForward;
    private Button btnTurn;
    private Button btnWrite;
    private Button btnRead;
    private Button btnClose;
    private Button btnOpen;
    private Label lblFile;
    private Button btnMoreLess;
    private Button btnHome;
    private Button btnClear;
    private Button btnPenColor;

    /// <summary>
    /// setupWindow runs here once so the form has a valid size and position before its first
    /// showing. appear() repeats it on every later showing.
    /// </summary>
    public MenuAdd()
    {
        InitializeComponent();
        setupWindow();
    }

    /// <summary>
    /// Both the width and the height are derived from designer control positions. topMargin is half
    /// of lblClipboard's top offset and horzMargin is its left offset. With the unscaled layout,
    /// full mode gives 756 + 24 = 780 by 404 + 10 = 414. Compact mode gives max(496 + 24, 516 + 2)
    /// = 520 by 376 + 10 = 386. This cuts off the graphics and file columns to the right of btnDo.
    /// </summary>
    private void setupSize()
    {
        var topMargin = (this.lblClipboard.Top / 2);
        var horzMargin = this.lblClipboard.Left;


        int width, bottom;
        if (FormsApp.ShowFullMenu)
        {
            width = this.btnClose.Right + horzMargin;
            bottom = this.btnClose.Bottom + topMargin;
        }
        else
        {
            // The second term makes sure the more/less toggle button, which sits past the last
            // compact column, stays inside the form.
            width = Math.Max(this.btnDo.Right + horzMargin, this.btnMoreLess.Right + 2);
            bottom = this.btnDo.Bottom + topMargin;
        }

        this.ClientSize = new Size(width, bottom);
    }

    /// <summary>
    /// Must run after setupSize, because it clamps using the final Width and Height. Worked
    /// example: screen bottom 1040, Height 386, Y 800 gives 800 + 386 = 1186 &gt; 1040, so Y
    /// becomes 654.
    /// </summary>
    private void fixPosition()
    {
        var screen = GUI.GetDesktopArea(Caller);

        // In right-to-left mode the stored X is the right edge, so the left edge is X minus Width.
        var X = Main.IsTextRightToLeft ? this.X - this.Width : this.X;
        var Y = this.Y;

        // The top and left checks come first, and the bottom or right check only runs when the
        // first one did not fire. So a menu larger than the screen is pinned to its top-left
        // corner rather than its bottom-right corner.
        if (Y < screen.Top)
        {
            Y = screen.Top;
        }
        else
        {
            if (Y + Height > screen.Bottom)
            {
                Y = screen.Bottom - Height;
            }
        }

        if (X < screen.Left)
        {
            X = screen.Left;
        }
        else
        {
            if (X + Width > screen.Right)
            {
                X = screen.Right - Width;
            }
        }

        this.Location = new Point(X, Y);
        // Keeps the clamped top for later use. The local X is not written back.
        this.Y = Y;
    }

    /// <summary>
    /// Runs on every showing, so the colour scheme, translations and paste availability always
    /// reflect their current state.
    /// </summary>
    private void setupColors()
    {
        var pageStyle = Main.ColorScheme["Page"];
        var titleStyle = Main.ColorScheme["Header"];

        BackColor = pageStyle.FillColor;

        // Each section header gets a generated title box image sized to its label. Header text
        // uses the "Header" scheme colour, while the column captions further down use the page
        // text colour.
        lblClipboard.BackgroundImage = FormsApp.CreateMenuTitleBox(lblClipboard);
        lblClipboard.ForeColor = titleStyle.TextColor;

        lblFile.BackgroundImage = FormsApp.CreateMenuTitleBox(lblFile);
        lblFile.ForeColor = titleStyle.TextColor;

        lblMiscellaneous.BackgroundImage = FormsApp.CreateMenuTitleBox(lblMiscellaneous);
        lblMiscellaneous.ForeColor = titleStyle.TextColor;

        lblStatement.BackgroundImage = FormsApp.CreateMenuTitleBox(lblStatement);
        lblStatement.ForeColor = titleStyle.TextColor;

        lblGraphics.BackgroundImage = FormsApp.CreateMenuTitleBox(lblGraphics);
        lblGraphics.ForeColor = titleStyle.TextColor;

        // Paste is disabled when the program reports nothing pasteable. Its caption is also
        // cleared at the end of this method in that case.
        btnPaste.Enabled = Main.Program.CanPasteBlock();
        setupButton(btnPaste, pageStyle.FillColor);
        setupButton(btnMoreLess, pageStyle.FillColor);


        // Every shape button gets a flat face matching the page colour, and each one's normal
        // image is loaded from ShapeImages under "<name> button". The matching MouseEnter and
        // MouseLeave handlers switch between these and the "<name> hover" images.
        setupButton(btnAssign, pageStyle.FillColor);
        setupButton(btnBreakpoint, pageStyle.FillColor);
        setupButton(btnCall, pageStyle.FillColor);
        setupButton(btnComment, pageStyle.FillColor);
        setupButton(btnDeclare, pageStyle.FillColor);
        setupButton(btnDo, pageStyle.FillColor);
        setupButton(btnIf, pageStyle.FillColor);
        setupButton(btnInput, pageStyle.FillColor);
        setupButton(btnOutput, pageStyle.FillColor);
        setupButton(btnFor, pageStyle.FillColor);
        setupButton(btnWhile, pageStyle.FillColor);
        setupButton(btnForward, pageStyle.FillColor);
        setupButton(btnTurn, pageStyle.FillColor);
        setupButton(btnHome, pageStyle.FillColor);
        setupButton(btnClear, pageStyle.FillColor);

        btnAssign.Image = FormsApp.ShapeImages["assign button"];
        btnBreakpoint.Image = FormsApp.ShapeImages["breakpoint button"];
        btnCall.Image = FormsApp.ShapeImages["call button"];
        btnComment.Image = FormsApp.ShapeImages["comment button"];
        btnDeclare.Image = FormsApp.ShapeImages["declare button"];
        btnDo.Image = FormsApp.ShapeImages["do button"];
        btnIf.Image = FormsApp.ShapeImages["if button"];
        btnInput.Image = FormsApp.ShapeImages["input button"];
        btnOutput.Image = FormsApp.ShapeImages["output button"];
        btnFor.Image = FormsApp.ShapeImages["for button"];
        btnWhile.Image = FormsApp.ShapeImages["while button"];
        btnForward.Image = FormsApp.ShapeImages["forward button"];
        btnTurn.Image = FormsApp.ShapeImages["turn button"];
        btnHome.Image = FormsApp.ShapeImages["home button"];
        btnClear.Image = FormsApp.ShapeImages["clear button"];
        btnPenColor.Image = FormsApp.ShapeImages["pen button"];

        // btnPenColor and the four file buttons are not passed to setupButton, so they keep the
        // designer's transparent flat colours.
        btnOpen.Image = FormsApp.ShapeImages["open button"];
        btnClose.Image = FormsApp.ShapeImages["close button"];
        btnRead.Image = FormsApp.ShapeImages["read button"];
        btnWrite.Image = FormsApp.ShapeImages["write button"];

        lblControl.ForeColor = pageStyle.TextColor;
        lblIO.ForeColor = pageStyle.TextColor;
        lblLoops.ForeColor = pageStyle.TextColor;
        lblVariables.ForeColor = pageStyle.TextColor;

        lblClipboard.Text = Main.Translation.Get("Add Shape Popup", "Clipboard Label");
        lblMiscellaneous.Text = Main.Translation.Get("Add Shape Popup", "Miscellaneous Label");
        lblStatement.Text = Main.Translation.Get("Add Shape Popup", "Statement Label");
        lblIO.Text = Main.Translation.Get("Add Shape Popup", "IO Column");
        lblVariables.Text = Main.Translation.Get("Add Shape Popup", "Variable Column");
        lblControl.Text = Main.Translation.Get("Add Shape Popup", "Control Column");
        lblLoops.Text = Main.Translation.Get("Add Shape Popup", "Loop Column");
        lblGraphics.Text = Main.Translation.Get("Add Shape Popup", "Graphics Label");
        lblFile.Text = Main.Translation.Get("Add Shape Popup", "Files Label");

        // CanPasteBlock is queried a second time here, so the caption matches the Enabled state
        // set above.
        if (Main.Program.CanPasteBlock())
        {
            btnPaste.Text = Main.Translation.Get("Menu", "Paste");
        }
        else
        {
            btnPaste.Text = "";
        }
    }

    /// <summary>
    /// Sets the pressed, hover and border colours all to the page colour with zero border width.
    /// The button face therefore never changes under the mouse, and all hover feedback comes from
    /// swapping images.
    /// </summary>
    private void setupButton(Button button, Color background)
    {
        button.FlatAppearance.CheckedBackColor = background;
        button.FlatAppearance.MouseOverBackColor = background;
        button.FlatAppearance.BorderColor = background;
        button.FlatAppearance.BorderSize = 0;
        button.BackColor = background;
    }

    /// <summary>
    /// Each insert handler follows the same pattern. It creates a fresh statement, hands it to
    /// GUI.Insert at Block and Index, and then hides the menu.
    /// </summary>
    private void btnInput_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Input());
        disappear();
    }

    private void btnOutput_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Output());
        disappear();
    }

    private void btnDeclare_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Declare());
        disappear();
    }

    private void btnAssign_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Assign());
        disappear();
    }

    private void btnIf_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new IfBranch());
        disappear();
    }

    private void btnFor_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new ForLoop());
        disappear();
    }

    private void btnWhile_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new WhileLoop());
        disappear();
    }

    private void btnDo_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new DoLoop());
        disappear();
    }

    private void btnCall_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Call());
        disappear();
    }

    private void btnComment_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Comment());
        disappear();
    }

    /// <summary>
    /// GUI.Paste handles the clipboard content. This button is disabled when CanPasteBlock was
    /// false at setup time.
    /// </summary>
    private void btnPaste_Click(object sender, EventArgs e)
    {
        GUI.Paste(Block, Index);
        disappear();
    }

    private void btnBreakpoint_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Breakpoint());
        disappear();
    }

    /// <summary>
    /// Clicking outside the popup deactivates it, which dismisses the menu without inserting
    /// anything.
    /// </summary>
    private void MenuAdd_Deactivate(object sender, EventArgs e)
    {
        if (!disappearing)
        {
            disappear();
        }
    }

    /// <summary>
    /// Sets the flag before Hide and before activating the editor. Otherwise the deactivation those
    /// calls cause would enter disappear() again. Clearing Owner detaches the popup from the editor
    /// window while it is hidden.
    /// </summary>
    private void disappear()
    {
        disappearing = true;
        this.Owner = null;

        this.Hide();
        GUI.Editor.BringToFront();
        GUI.Editor.MakeActive();

    }

    /// <summary>
    /// Called from VisibleChanged whenever the form becomes visible. Any exception from the setup
    /// steps is caught and ignored, so Activate still runs and the popup receives focus.
    /// </summary>
    private void appear()
    {
        try
        {
            disappearing = false;

            // Font and scale are applied before the setup calls, because setupWindow measures
            // control bounds that this scaling can change.
            FormsApp.SetFontAndScale(this);

            // Clearing ActiveControl leaves no button focused when the popup opens.
            this.ActiveControl = null;
            this.Owner = FormsApp.EditorWindow;

            setupColors();
            setupIcons();
            setupWindow();
        }
        catch
        {
        }

        this.Activate();
    }

    /// <summary>
    /// The order matters here. The toggle icon comes first, then setupSize, then fixPosition (which
    /// needs the new size), then the toggle placement and the background (which need the final
    /// ClientSize). Layout is suspended for the duration so the steps do not relayout one by one.
    /// </summary>
    private void setupWindow()
    {
        this.SuspendLayout();
        setMoreLessButton();
        this.setupSize();
        this.fixPosition();
        // Centres the toggle vertically between the top of the miscellaneous header and the bottom
        // of btnDo. With the unscaled layout this is (376 + 20) / 2 − 48 / 2 = 174.
        this.btnMoreLess.Top = (this.btnDo.Bottom + this.lblMiscellaneous.Top) / 2 - this.btnMoreLess.Height / 2;

        // lblBackground is stretched over the whole client area and sent behind every other
        // control to act as the page backdrop. It is redrawn each time because the size changes
        // between compact and full mode.
        this.lblBackground.Size = this.ClientSize;
        this.lblBackground.Location = new Point(0, 0);
        this.lblBackground.SendToBack();
        this.lblBackground.Image = MainGraphics.CreateBox(this.lblBackground.Width, this.lblBackground.Height, Main.ColorScheme["Page"]);
        this.BackgroundImage = MainGraphics.CreateBox(this.ClientSize.Width, this.ClientSize.Height, Main.ColorScheme["Page"]);
        refreshAll();
        this.ResumeLayout();
    }

    /// <summary>
    /// Forces every child control to repaint after the background and images change.
    /// </summary>
    private void refreshAll()
    {
        for (var i = 0; i < this.Controls.Count; i++)
        {
            this.Controls[i].Refresh();
        }
    }

    /// <summary>
    /// The icon is half the button's width and twice that tall; for the designer's 20-wide button
    /// that is 10 by 20. The arrow image depends on ShowFullMenu, and right-to-left text swaps the
    /// two choices. It is then recoloured with the page border colour.
    /// </summary>
    private void setMoreLessButton() 
    {
        var width = btnMoreLess.Width / 2;
        var height = width * 2;
        Color color = Main.ColorScheme["Page"].BorderColor;
        Image unrecoloredImage;
        if (FormsApp.ShowFullMenu)
            unrecoloredImage = Main.IsTextRightToLeft ? Resources.Show_Right : Resources.Show_Left;
        else
            unrecoloredImage = Main.IsTextRightToLeft ? Resources.Show_Left : Resources.Show_Right;
        btnMoreLess.Image = FormsApp.CreateMonoIcon(unrecoloredImage, color, width, height);
    }

    /// <summary>
    /// The paste icon starts in the non-hover scheme. The paste MouseEnter and MouseLeave handlers
    /// below toggle the hover scheme instead of swapping ShapeImages.
    /// </summary>
    private void setupIcons()
    {
        btnPaste.Image = FormsApp.Icons["menu paste"];
        FormsApp.SetHoverScheme(btnPaste, false);
    }

    private void btnPaste_MouseEnter(object sender, EventArgs e)
    {
        FormsApp.SetHoverScheme(btnPaste, true);
    }

    private void btnPaste_MouseLeave(object sender, EventArgs e)
    {
        FormsApp.SetHoverScheme(btnPaste, false);
    }

    private void btnMoreLess_MouseEnter(object sender, EventArgs e)
    {
        FormsApp.SetHoverScheme(btnMoreLess, true);
    }

    private void btnMoreLess_MouseLeave(object sender, EventArgs e)
    {
        FormsApp.SetHoverScheme(btnMoreLess, false);
    }

    private void btnComment_MouseEnter(object sender, EventArgs e)
    {
        btnComment.Image = FormsApp.ShapeImages["comment hover"];
    }

    private void btnComment_MouseLeave(object sender, EventArgs e)
    {
        btnComment.Image = FormsApp.ShapeImages["comment button"];
    }

    private void btnInput_MouseEnter(object sender, EventArgs e)
    {
        btnInput.Image = FormsApp.ShapeImages["input hover"];
    }

    private void btnInput_MouseLeave(object sender, EventArgs e)
    {
        btnInput.Image = FormsApp.ShapeImages["input button"];
    }

    private void btnOutput_MouseEnter(object sender, EventArgs e)
    {
        btnOutput.Image = FormsApp.ShapeImages["output hover"];
    }

    private void btnOutput_MouseLeave(object sender, EventArgs e)
    {
        btnOutput.Image = FormsApp.ShapeImages["output button"];
    }

    private void btnDeclare_MouseEnter(object sender, EventArgs e)
    {
        btnDeclare.Image = FormsApp.ShapeImages["declare hover"];
    }

    private void btnDeclare_MouseLeave(object sender, EventArgs e)
    {
        btnDeclare.Image = FormsApp.ShapeImages["declare button"];
    }

    private void btnAssign_MouseEnter(object sender, EventArgs e)
    {
        btnAssign.Image = FormsApp.ShapeImages["assign hover"];
    }

    private void btnAssign_MouseLeave(object sender, EventArgs e)
    {
        btnAssign.Image = FormsApp.ShapeImages["assign button"];
    }

    private void btnIf_MouseEnter(object sender, EventArgs e)
    {
        btnIf.Image = FormsApp.ShapeImages["if hover"];
    }

    private void btnIf_MouseLeave(object sender, EventArgs e)
    {
        btnIf.Image = FormsApp.ShapeImages["if button"];
    }

    private void btnCall_MouseEnter(object sender, EventArgs e)
    {
        btnCall.Image = FormsApp.ShapeImages["call hover"];
    }

    private void btnCall_MouseLeave(object sender, EventArgs e)
    {
        btnCall.Image = FormsApp.ShapeImages["call button"];
    }

    private void btnWhile_MouseEnter(object sender, EventArgs e)
    {
        btnWhile.Image = FormsApp.ShapeImages["while hover"];
    }

    private void btnWhile_MouseLeave(object sender, EventArgs e)
    {
        btnWhile.Image = FormsApp.ShapeImages["while button"];
    }

    private void btnFor_MouseEnter(object sender, EventArgs e)
    {
        btnFor.Image = FormsApp.ShapeImages["for hover"];
    }

    private void btnFor_MouseLeave(object sender, EventArgs e)
    {
        btnFor.Image = FormsApp.ShapeImages["for button"];
    }

    private void btnDo_MouseEnter(object sender, EventArgs e)
    {
        btnDo.Image = FormsApp.ShapeImages["do hover"];
    }

    private void btnDo_MouseLeave(object sender, EventArgs e)
    {
        btnDo.Image = FormsApp.ShapeImages["do button"];
    }

    private void btnBreakpoint_MouseEnter(object sender, EventArgs e)
    {
        btnBreakpoint.Image = FormsApp.ShapeImages["breakpoint hover"];
    }

    private void btnBreakpoint_MouseLeave(object sender, EventArgs e)
    {
        btnBreakpoint.Image = FormsApp.ShapeImages["breakpoint button"];
    }

    private void btnHome_MouseEnter(object sender, EventArgs e)
    {
        btnHome.Image = FormsApp.ShapeImages["home hover"];
    }

    private void btnHome_MouseLeave(object sender, EventArgs e)
    {
        btnHome.Image = FormsApp.ShapeImages["home button"];
    }

    /// <summary>
    /// Only the transition to visible is handled. Hiding is done by disappear().
    /// </summary>
    private void MenuAdd_VisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            appear();
        }
    }

    private void MenuAdd_MouseLeave(object sender, EventArgs e)
    {
    }

    private void btnTurn_MouseEnter(object sender, EventArgs e)
    {
        btnTurn.Image = FormsApp.ShapeImages["turn hover"];
    }

    private void btnTurn_MouseLeave(object sender, EventArgs e)
    {
        btnTurn.Image = FormsApp.ShapeImages["turn button"];
    }

    private void btnForward_MouseEnter(object sender, EventArgs e)
    {
        btnForward.Image = FormsApp.ShapeImages["forward hover"];
    }

    private void btnForward_MouseLeave(object sender, EventArgs e)
    {
        btnForward.Image = FormsApp.ShapeImages["forward button"];
    }

    private void btnTurn_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Turn());
        disappear();
    }

    private void btnForward_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Forward());
        disappear();
    }

    private void btnOpen_MouseEnter(object sender, EventArgs e)
    {
        btnOpen.Image = FormsApp.ShapeImages["open hover"];
    }
    private void btnOpen_MouseLeave(object sender, EventArgs e)
    {
        btnOpen.Image = FormsApp.ShapeImages["open button"];
    }

    private void btnClose_MouseEnter(object sender, EventArgs e)
    {
        btnClose.Image = FormsApp.ShapeImages["close hover"];
    }
    private void btnClose_MouseLeave(object sender, EventArgs e)
    {
        btnClose.Image = FormsApp.ShapeImages["close button"];
    }

    private void btnRead_MouseEnter(object sender, EventArgs e)
    {
        btnRead.Image = FormsApp.ShapeImages["read hover"];
    }
    private void btnRead_MouseLeave(object sender, EventArgs e)
    {
        btnRead.Image = FormsApp.ShapeImages["read button"];
    }

    private void btnWrite_MouseEnter(object sender, EventArgs e)
    {
        btnWrite.Image = FormsApp.ShapeImages["write hover"];
    }
    private void btnWrite_MouseLeave(object sender, EventArgs e)
    {
        btnWrite.Image = FormsApp.ShapeImages["write button"];
    }

    private void btnOpen_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Open());
        disappear();
    }

    private void btnRead_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Read());
        disappear();
    }

    private void btnWrite_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Write());
        disappear();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Close());
        disappear();
    }
    private void btnHome_Click(object sender, EventArgs e)
    {
        // Stm.Home is written out in full here, although the Stm members are imported statically.
        GUI.Insert(Block, Index, new Stm.Home());
        disappear();
    }

    private void MenuAdd_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// ShowFullMenu is stored on FormsApp rather than on this form, so the chosen size carries over
    /// to the next time the menu opens. setupWindow resizes and repositions the form right away.
    /// </summary>
    private void btnMoreLess_Click(object sender, EventArgs e)
    {
        FormsApp.ShowFullMenu = !FormsApp.ShowFullMenu;
        setupWindow();
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        GUI.Insert(Block, Index, new Clear());
        disappear();
    }

    private void btnClear_MouseEnter(object sender, EventArgs e)
    {
        btnClear.Image = FormsApp.ShapeImages["clear hover"];
    }

    private void btnClear_MouseLeave(object sender, EventArgs e)
    {
        btnClear.Image = FormsApp.ShapeImages["clear button"];
    }

    private void btnPenColor_Click(object sender, EventArgs e)
    {
        // Stm.Pen is written out in full because System.Drawing, which is also imported, defines a
        // Pen type as well.
        GUI.Insert(Block, Index, new Stm.Pen());
        disappear();
    }

    private void btnPenColor_MouseEnter(object sender, EventArgs e)
    {
        btnPenColor.Image = FormsApp.ShapeImages["pen hover"];
    }

    private void btnPenColor_MouseLeave(object sender, EventArgs e)
    {
        btnPenColor.Image = FormsApp.ShapeImages["pen button"];
    }

    /// <summary>
    /// Also disposes the components container, if one was created, before the base Form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates every label and button with fixed pixel positions that setupSize, fixPosition and
    /// setupWindow read to derive the form's size, for example btnDo, btnClose, lblClipboard and
    /// btnMoreLess. AutoScaleMode is None, so scaling is left to FormsApp.SetFontAndScale. Each
    /// shape button's Click, MouseEnter and MouseLeave events are wired here to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        lblStatement = new Label();
        lblMiscellaneous = new Label();
        lblClipboard = new Label();
        btnPaste = new Button();
        btnComment = new Button();
        lblIO = new Label();
        btnDo = new Button();
        btnInput = new Button();
        btnWhile = new Button();
        btnOutput = new Button();
        btnCall = new Button();
        lblLoops = new Label();
        btnFor = new Button();
        btnDeclare = new Button();
        btnIf = new Button();
        lblControl = new Label();
        lblVariables = new Label();
        btnAssign = new Button();
        btnBreakpoint = new Button();
        lblBackground = new Label();
        lblGraphics = new Label();
        btnForward = new Button();
        btnTurn = new Button();
        btnWrite = new Button();
        btnRead = new Button();
        btnClose = new Button();
        btnOpen = new Button();
        lblFile = new Label();
        btnMoreLess = new Button();
        btnHome = new Button();
        btnClear = new Button();
        btnPenColor = new Button();
        SuspendLayout();
        // 
        // lblStatement
        // 
        lblStatement.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblStatement.Location = new Point(24, 128);
        lblStatement.Margin = new Padding(0);
        lblStatement.Name = "lblStatement";
        lblStatement.Padding = new Padding(8, 0, 8, 0);
        lblStatement.Size = new Size(472, 32);
        lblStatement.TabIndex = 158;
        lblStatement.Text = "Statement";
        lblStatement.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblMiscellaneous
        // 
        lblMiscellaneous.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblMiscellaneous.Location = new Point(264, 20);
        lblMiscellaneous.Margin = new Padding(0);
        lblMiscellaneous.Name = "lblMiscellaneous";
        lblMiscellaneous.Padding = new Padding(8, 0, 8, 0);
        lblMiscellaneous.Size = new Size(232, 32);
        lblMiscellaneous.TabIndex = 157;
        lblMiscellaneous.Text = "Miscellaneous";
        lblMiscellaneous.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblClipboard
        // 
        lblClipboard.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblClipboard.Location = new Point(24, 20);
        lblClipboard.Margin = new Padding(0);
        lblClipboard.Name = "lblClipboard";
        lblClipboard.Padding = new Padding(8, 0, 8, 0);
        lblClipboard.Size = new Size(232, 32);
        lblClipboard.TabIndex = 156;
        lblClipboard.Text = "Clipboard";
        lblClipboard.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnPaste
        // 
        btnPaste.BackColor = Color.Transparent;
        btnPaste.FlatAppearance.BorderSize = 0;
        btnPaste.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnPaste.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnPaste.FlatStyle = FlatStyle.Flat;
        btnPaste.Font = new Font("Arial", 9F);
        btnPaste.Image = Resources.Placeholder;
        btnPaste.ImageAlign = ContentAlignment.MiddleLeft;
        btnPaste.Location = new Point(24, 60);
        btnPaste.Margin = new Padding(0);
        btnPaste.Name = "btnPaste";
        btnPaste.Size = new Size(168, 56);
        btnPaste.TabIndex = 1;
        btnPaste.TabStop = false;
        btnPaste.TextAlign = ContentAlignment.MiddleLeft;
        btnPaste.TextImageRelation = TextImageRelation.ImageBeforeText;
        btnPaste.UseVisualStyleBackColor = false;
        btnPaste.Click += btnPaste_Click;
        btnPaste.MouseEnter += btnPaste_MouseEnter;
        btnPaste.MouseLeave += btnPaste_MouseLeave;
        // 
        // btnComment
        // 
        btnComment.BackColor = Color.Transparent;
        btnComment.BackgroundImageLayout = ImageLayout.None;
        btnComment.FlatAppearance.BorderSize = 0;
        btnComment.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnComment.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnComment.FlatStyle = FlatStyle.Flat;
        btnComment.Location = new Point(264, 60);
        btnComment.Name = "btnComment";
        btnComment.Size = new Size(112, 56);
        btnComment.TabIndex = 11;
        btnComment.TabStop = false;
        btnComment.UseVisualStyleBackColor = false;
        btnComment.Click += btnComment_Click;
        btnComment.MouseEnter += btnComment_MouseEnter;
        btnComment.MouseLeave += btnComment_MouseLeave;
        // 
        // lblIO
        // 
        lblIO.AutoEllipsis = true;
        lblIO.BackColor = Color.Transparent;
        lblIO.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblIO.Location = new Point(24, 164);
        lblIO.Name = "lblIO";
        lblIO.Size = new Size(112, 32);
        lblIO.TabIndex = 150;
        lblIO.Text = "Input / Output";
        lblIO.TextAlign = ContentAlignment.MiddleCenter;
        lblIO.UseMnemonic = false;
        // 
        // btnDo
        // 
        btnDo.BackColor = Color.Transparent;
        btnDo.BackgroundImageLayout = ImageLayout.None;
        btnDo.FlatAppearance.BorderSize = 0;
        btnDo.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnDo.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnDo.FlatStyle = FlatStyle.Flat;
        btnDo.Location = new Point(384, 320);
        btnDo.Name = "btnDo";
        btnDo.Size = new Size(112, 56);
        btnDo.TabIndex = 53;
        btnDo.TabStop = false;
        btnDo.UseVisualStyleBackColor = false;
        btnDo.Click += btnDo_Click;
        btnDo.MouseEnter += btnDo_MouseEnter;
        btnDo.MouseLeave += btnDo_MouseLeave;
        // 
        // btnInput
        // 
        btnInput.BackColor = Color.Transparent;
        btnInput.BackgroundImageLayout = ImageLayout.None;
        btnInput.FlatAppearance.BorderSize = 0;
        btnInput.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnInput.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnInput.FlatStyle = FlatStyle.Flat;
        btnInput.Location = new Point(24, 200);
        btnInput.Name = "btnInput";
        btnInput.Size = new Size(112, 56);
        btnInput.TabIndex = 21;
        btnInput.TabStop = false;
        btnInput.UseVisualStyleBackColor = false;
        btnInput.Click += btnInput_Click;
        btnInput.MouseEnter += btnInput_MouseEnter;
        btnInput.MouseLeave += btnInput_MouseLeave;
        // 
        // btnWhile
        // 
        btnWhile.BackColor = Color.Transparent;
        btnWhile.BackgroundImageLayout = ImageLayout.None;
        btnWhile.FlatAppearance.BorderSize = 0;
        btnWhile.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnWhile.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnWhile.FlatStyle = FlatStyle.Flat;
        btnWhile.Location = new Point(384, 200);
        btnWhile.Name = "btnWhile";
        btnWhile.Size = new Size(112, 56);
        btnWhile.TabIndex = 51;
        btnWhile.TabStop = false;
        btnWhile.UseVisualStyleBackColor = false;
        btnWhile.Click += btnWhile_Click;
        btnWhile.MouseEnter += btnWhile_MouseEnter;
        btnWhile.MouseLeave += btnWhile_MouseLeave;
        // 
        // btnOutput
        // 
        btnOutput.BackColor = Color.Transparent;
        btnOutput.BackgroundImageLayout = ImageLayout.None;
        btnOutput.FlatAppearance.BorderSize = 0;
        btnOutput.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnOutput.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnOutput.FlatStyle = FlatStyle.Flat;
        btnOutput.Location = new Point(24, 260);
        btnOutput.Name = "btnOutput";
        btnOutput.Size = new Size(112, 56);
        btnOutput.TabIndex = 22;
        btnOutput.TabStop = false;
        btnOutput.UseVisualStyleBackColor = false;
        btnOutput.Click += btnOutput_Click;
        btnOutput.MouseEnter += btnOutput_MouseEnter;
        btnOutput.MouseLeave += btnOutput_MouseLeave;
        // 
        // btnCall
        // 
        btnCall.BackColor = Color.Transparent;
        btnCall.BackgroundImageLayout = ImageLayout.None;
        btnCall.FlatAppearance.BorderSize = 0;
        btnCall.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnCall.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnCall.FlatStyle = FlatStyle.Flat;
        btnCall.Location = new Point(264, 260);
        btnCall.Name = "btnCall";
        btnCall.Size = new Size(112, 56);
        btnCall.TabIndex = 42;
        btnCall.TabStop = false;
        btnCall.UseVisualStyleBackColor = false;
        btnCall.Click += btnCall_Click;
        btnCall.MouseEnter += btnCall_MouseEnter;
        btnCall.MouseLeave += btnCall_MouseLeave;
        // 
        // lblLoops
        // 
        lblLoops.AutoEllipsis = true;
        lblLoops.BackColor = Color.Transparent;
        lblLoops.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblLoops.Location = new Point(384, 164);
        lblLoops.Name = "lblLoops";
        lblLoops.Size = new Size(112, 32);
        lblLoops.TabIndex = 153;
        lblLoops.Text = "Loops";
        lblLoops.TextAlign = ContentAlignment.MiddleCenter;
        lblLoops.UseMnemonic = false;
        // 
        // btnFor
        // 
        btnFor.BackColor = Color.Transparent;
        btnFor.BackgroundImageLayout = ImageLayout.None;
        btnFor.FlatAppearance.BorderSize = 0;
        btnFor.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnFor.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnFor.FlatStyle = FlatStyle.Flat;
        btnFor.Location = new Point(384, 260);
        btnFor.Name = "btnFor";
        btnFor.Size = new Size(112, 56);
        btnFor.TabIndex = 52;
        btnFor.TabStop = false;
        btnFor.UseVisualStyleBackColor = false;
        btnFor.Click += btnFor_Click;
        btnFor.MouseEnter += btnFor_MouseEnter;
        btnFor.MouseLeave += btnFor_MouseLeave;
        // 
        // btnDeclare
        // 
        btnDeclare.BackColor = Color.Transparent;
        btnDeclare.BackgroundImageLayout = ImageLayout.None;
        btnDeclare.FlatAppearance.BorderSize = 0;
        btnDeclare.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnDeclare.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnDeclare.FlatStyle = FlatStyle.Flat;
        btnDeclare.Location = new Point(144, 200);
        btnDeclare.Margin = new Padding(0);
        btnDeclare.Name = "btnDeclare";
        btnDeclare.Size = new Size(112, 56);
        btnDeclare.TabIndex = 31;
        btnDeclare.TabStop = false;
        btnDeclare.UseVisualStyleBackColor = false;
        btnDeclare.Click += btnDeclare_Click;
        btnDeclare.MouseEnter += btnDeclare_MouseEnter;
        btnDeclare.MouseLeave += btnDeclare_MouseLeave;
        // 
        // btnIf
        // 
        btnIf.BackColor = Color.Transparent;
        btnIf.BackgroundImageLayout = ImageLayout.None;
        btnIf.FlatAppearance.BorderSize = 0;
        btnIf.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnIf.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnIf.FlatStyle = FlatStyle.Flat;
        btnIf.Location = new Point(264, 200);
        btnIf.Name = "btnIf";
        btnIf.Size = new Size(112, 56);
        btnIf.TabIndex = 41;
        btnIf.TabStop = false;
        btnIf.UseVisualStyleBackColor = false;
        btnIf.Click += btnIf_Click;
        btnIf.MouseEnter += btnIf_MouseEnter;
        btnIf.MouseLeave += btnIf_MouseLeave;
        // 
        // lblControl
        // 
        lblControl.AutoEllipsis = true;
        lblControl.BackColor = Color.Transparent;
        lblControl.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblControl.Location = new Point(264, 164);
        lblControl.Name = "lblControl";
        lblControl.Size = new Size(112, 32);
        lblControl.TabIndex = 152;
        lblControl.Text = "Control";
        lblControl.TextAlign = ContentAlignment.MiddleCenter;
        lblControl.UseMnemonic = false;
        // 
        // lblVariables
        // 
        lblVariables.AutoEllipsis = true;
        lblVariables.BackColor = Color.Transparent;
        lblVariables.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblVariables.Location = new Point(144, 164);
        lblVariables.Name = "lblVariables";
        lblVariables.Size = new Size(112, 32);
        lblVariables.TabIndex = 151;
        lblVariables.Text = "Variables";
        lblVariables.TextAlign = ContentAlignment.MiddleCenter;
        lblVariables.UseMnemonic = false;
        // 
        // btnAssign
        // 
        btnAssign.BackColor = Color.Transparent;
        btnAssign.BackgroundImageLayout = ImageLayout.None;
        btnAssign.FlatAppearance.BorderSize = 0;
        btnAssign.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnAssign.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnAssign.FlatStyle = FlatStyle.Flat;
        btnAssign.Location = new Point(144, 260);
        btnAssign.Name = "btnAssign";
        btnAssign.Size = new Size(112, 56);
        btnAssign.TabIndex = 32;
        btnAssign.TabStop = false;
        btnAssign.UseVisualStyleBackColor = false;
        btnAssign.Click += btnAssign_Click;
        btnAssign.MouseEnter += btnAssign_MouseEnter;
        btnAssign.MouseLeave += btnAssign_MouseLeave;
        // 
        // btnBreakpoint
        // 
        btnBreakpoint.BackColor = Color.Transparent;
        btnBreakpoint.BackgroundImageLayout = ImageLayout.None;
        btnBreakpoint.FlatAppearance.BorderSize = 0;
        btnBreakpoint.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnBreakpoint.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnBreakpoint.FlatStyle = FlatStyle.Flat;
        btnBreakpoint.Location = new Point(384, 60);
        btnBreakpoint.Name = "btnBreakpoint";
        btnBreakpoint.Size = new Size(112, 56);
        btnBreakpoint.TabIndex = 12;
        btnBreakpoint.TabStop = false;
        btnBreakpoint.UseVisualStyleBackColor = false;
        btnBreakpoint.Click += btnBreakpoint_Click;
        btnBreakpoint.MouseEnter += btnBreakpoint_MouseEnter;
        btnBreakpoint.MouseLeave += btnBreakpoint_MouseLeave;
        // 
        // lblBackground
        // 
        lblBackground.BackColor = Color.FromArgb(192, 192, 255);
        lblBackground.Location = new Point(0, 0);
        lblBackground.Name = "lblBackground";
        lblBackground.Size = new Size(60, 60);
        lblBackground.TabIndex = 161;
        // 
        // lblGraphics
        // 
        lblGraphics.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblGraphics.Location = new Point(524, 20);
        lblGraphics.Margin = new Padding(0);
        lblGraphics.Name = "lblGraphics";
        lblGraphics.Padding = new Padding(8, 0, 8, 0);
        lblGraphics.Size = new Size(232, 32);
        lblGraphics.TabIndex = 162;
        lblGraphics.Text = "Graphics";
        lblGraphics.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnForward
        // 
        btnForward.BackColor = Color.Transparent;
        btnForward.BackgroundImageLayout = ImageLayout.None;
        btnForward.FlatAppearance.BorderSize = 0;
        btnForward.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnForward.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnForward.FlatStyle = FlatStyle.Flat;
        btnForward.Location = new Point(524, 60);
        btnForward.Name = "btnForward";
        btnForward.Size = new Size(112, 56);
        btnForward.TabIndex = 163;
        btnForward.TabStop = false;
        btnForward.UseVisualStyleBackColor = false;
        btnForward.Click += btnForward_Click;
        btnForward.MouseEnter += btnForward_MouseEnter;
        btnForward.MouseLeave += btnForward_MouseLeave;
        // 
        // btnTurn
        // 
        btnTurn.BackColor = Color.Transparent;
        btnTurn.BackgroundImageLayout = ImageLayout.None;
        btnTurn.FlatAppearance.BorderSize = 0;
        btnTurn.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnTurn.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnTurn.FlatStyle = FlatStyle.Flat;
        btnTurn.Location = new Point(644, 60);
        btnTurn.Name = "btnTurn";
        btnTurn.Size = new Size(112, 56);
        btnTurn.TabIndex = 164;
        btnTurn.TabStop = false;
        btnTurn.UseVisualStyleBackColor = false;
        btnTurn.Click += btnTurn_Click;
        btnTurn.MouseEnter += btnTurn_MouseEnter;
        btnTurn.MouseLeave += btnTurn_MouseLeave;
        // 
        // btnWrite
        // 
        btnWrite.BackColor = Color.Transparent;
        btnWrite.BackgroundImageLayout = ImageLayout.None;
        btnWrite.FlatAppearance.BorderSize = 0;
        btnWrite.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnWrite.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnWrite.FlatStyle = FlatStyle.Flat;
        btnWrite.Location = new Point(524, 348);
        btnWrite.Name = "btnWrite";
        btnWrite.Size = new Size(112, 56);
        btnWrite.TabIndex = 169;
        btnWrite.TabStop = false;
        btnWrite.UseVisualStyleBackColor = false;
        btnWrite.Click += btnWrite_Click;
        btnWrite.MouseEnter += btnWrite_MouseEnter;
        btnWrite.MouseLeave += btnWrite_MouseLeave;
        // 
        // btnRead
        // 
        btnRead.BackColor = Color.Transparent;
        btnRead.BackgroundImageLayout = ImageLayout.None;
        btnRead.FlatAppearance.BorderSize = 0;
        btnRead.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnRead.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnRead.FlatStyle = FlatStyle.Flat;
        btnRead.Location = new Point(524, 288);
        btnRead.Name = "btnRead";
        btnRead.Size = new Size(112, 56);
        btnRead.TabIndex = 168;
        btnRead.TabStop = false;
        btnRead.UseVisualStyleBackColor = false;
        btnRead.Click += btnRead_Click;
        btnRead.MouseEnter += btnRead_MouseEnter;
        btnRead.MouseLeave += btnRead_MouseLeave;
        // 
        // btnClose
        // 
        btnClose.BackColor = Color.Transparent;
        btnClose.BackgroundImageLayout = ImageLayout.None;
        btnClose.FlatAppearance.BorderSize = 0;
        btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnClose.FlatStyle = FlatStyle.Flat;
        btnClose.Location = new Point(644, 348);
        btnClose.Name = "btnClose";
        btnClose.Size = new Size(112, 56);
        btnClose.TabIndex = 167;
        btnClose.TabStop = false;
        btnClose.UseVisualStyleBackColor = false;
        btnClose.Click += btnClose_Click;
        btnClose.MouseEnter += btnClose_MouseEnter;
        btnClose.MouseLeave += btnClose_MouseLeave;
        // 
        // btnOpen
        // 
        btnOpen.BackColor = Color.Transparent;
        btnOpen.BackgroundImageLayout = ImageLayout.None;
        btnOpen.FlatAppearance.BorderSize = 0;
        btnOpen.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnOpen.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnOpen.FlatStyle = FlatStyle.Flat;
        btnOpen.Location = new Point(644, 288);
        btnOpen.Name = "btnOpen";
        btnOpen.Size = new Size(112, 56);
        btnOpen.TabIndex = 166;
        btnOpen.TabStop = false;
        btnOpen.UseVisualStyleBackColor = false;
        btnOpen.Click += btnOpen_Click;
        btnOpen.MouseEnter += btnOpen_MouseEnter;
        btnOpen.MouseLeave += btnOpen_MouseLeave;
        // 
        // lblFile
        // 
        lblFile.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblFile.Location = new Point(524, 248);
        lblFile.Margin = new Padding(0);
        lblFile.Name = "lblFile";
        lblFile.Padding = new Padding(8, 0, 8, 0);
        lblFile.Size = new Size(232, 32);
        lblFile.TabIndex = 165;
        lblFile.Text = "Files";
        lblFile.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnMoreLess
        // 
        btnMoreLess.BackColor = Color.Transparent;
        btnMoreLess.BackgroundImageLayout = ImageLayout.Center;
        btnMoreLess.FlatAppearance.BorderSize = 0;
        btnMoreLess.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnMoreLess.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnMoreLess.FlatStyle = FlatStyle.Flat;
        btnMoreLess.Location = new Point(496, 180);
        btnMoreLess.Margin = new Padding(0);
        btnMoreLess.Name = "btnMoreLess";
        btnMoreLess.Size = new Size(20, 48);
        btnMoreLess.TabIndex = 171;
        btnMoreLess.TabStop = false;
        btnMoreLess.UseMnemonic = false;
        btnMoreLess.UseVisualStyleBackColor = true;
        btnMoreLess.Click += btnMoreLess_Click;
        btnMoreLess.MouseEnter += btnMoreLess_MouseEnter;
        btnMoreLess.MouseLeave += btnMoreLess_MouseLeave;
        // 
        // btnHome
        // 
        btnHome.BackColor = Color.Transparent;
        btnHome.BackgroundImageLayout = ImageLayout.None;
        btnHome.FlatAppearance.BorderSize = 0;
        btnHome.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnHome.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnHome.FlatStyle = FlatStyle.Flat;
        btnHome.Location = new Point(644, 120);
        btnHome.Name = "btnHome";
        btnHome.Size = new Size(112, 56);
        btnHome.TabIndex = 172;
        btnHome.TabStop = false;
        btnHome.UseVisualStyleBackColor = false;
        btnHome.Click += btnHome_Click;
        btnHome.MouseEnter += btnHome_MouseEnter;
        btnHome.MouseLeave += btnHome_MouseLeave;
        // 
        // btnClear
        // 
        btnClear.BackColor = Color.Transparent;
        btnClear.BackgroundImageLayout = ImageLayout.None;
        btnClear.FlatAppearance.BorderSize = 0;
        btnClear.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnClear.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnClear.FlatStyle = FlatStyle.Flat;
        btnClear.Location = new Point(524, 120);
        btnClear.Name = "btnClear";
        btnClear.Size = new Size(112, 56);
        btnClear.TabIndex = 173;
        btnClear.TabStop = false;
        btnClear.UseVisualStyleBackColor = false;
        btnClear.Click += btnClear_Click;
        btnClear.MouseEnter += btnClear_MouseEnter;
        btnClear.MouseLeave += btnClear_MouseLeave;
        // 
        // btnPenColor
        // 
        btnPenColor.BackColor = Color.Transparent;
        btnPenColor.BackgroundImageLayout = ImageLayout.None;
        btnPenColor.FlatAppearance.BorderSize = 0;
        btnPenColor.FlatAppearance.MouseDownBackColor = Color.Transparent;
        btnPenColor.FlatAppearance.MouseOverBackColor = Color.Transparent;
        btnPenColor.FlatStyle = FlatStyle.Flat;
        btnPenColor.Location = new Point(644, 180);
        btnPenColor.Name = "btnPenColor";
        btnPenColor.Size = new Size(112, 56);
        btnPenColor.TabIndex = 174;
        btnPenColor.TabStop = false;
        btnPenColor.UseVisualStyleBackColor = false;
        btnPenColor.Click += btnPenColor_Click;
        btnPenColor.MouseEnter += btnPenColor_MouseEnter;
        btnPenColor.MouseLeave += btnPenColor_MouseLeave;
        // 
        // MenuAdd
        // 
        AccessibleRole = AccessibleRole.MenuPopup;
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.White;
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(781, 419);
        ControlBox = false;
        Controls.Add(btnPenColor);
        Controls.Add(btnClear);
        Controls.Add(btnHome);
        Controls.Add(btnMoreLess);
        Controls.Add(lblClipboard);
        Controls.Add(btnPaste);
        Controls.Add(lblBackground);
        Controls.Add(btnWrite);
        Controls.Add(lblMiscellaneous);
        Controls.Add(btnRead);
        Controls.Add(btnInput);
        Controls.Add(btnClose);
        Controls.Add(btnDo);
        Controls.Add(btnOpen);
        Controls.Add(btnWhile);
        Controls.Add(lblGraphics);
        Controls.Add(lblIO);
        Controls.Add(lblFile);
        Controls.Add(btnOutput);
        Controls.Add(btnTurn);
        Controls.Add(btnComment);
        Controls.Add(btnAssign);
        Controls.Add(btnCall);
        Controls.Add(btnForward);
        Controls.Add(lblLoops);
        Controls.Add(lblVariables);
        Controls.Add(btnFor);
        Controls.Add(lblControl);
        Controls.Add(btnDeclare);
        Controls.Add(btnBreakpoint);
        Controls.Add(lblStatement);
        Controls.Add(btnIf);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "MenuAdd";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        Deactivate += MenuAdd_Deactivate;
        Load += MenuAdd_Load;
        VisibleChanged += MenuAdd_VisibleChanged;
        MouseLeave += MenuAdd_MouseLeave;
        ResumeLayout(false);
    }

    #endregion
}
