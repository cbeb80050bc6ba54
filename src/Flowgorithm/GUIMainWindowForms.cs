/*
 * Provides one wrapper per window type, each holding a view object that renders its content into
 * an Image. Refresh copies the wrapper's settings, fonts and styles into the view, then hands the
 * view's Image to the open window through ContentUpdated. The console and turtle wrappers first
 * drain the program's output queues into their views, even when their windows are closed, so
 * nothing is lost while a window is hidden. Zoom and pen size are indexes into fixed tables, and
 * any change that would leave the table is ignored. The editor wrapper reuses the main editor
 * window and shows Main.Program's own image.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class GUI
    {
        internal class ConsoleUI : WindowFormUI
        {
            /// <summary>
            /// The pending input request set by StartInput. A successful Submit clears it back to
            /// an empty name and type None.
            /// </summary>
            public Exp.BaseType RequiredType;
            public string RequiredName;
            private bool useChatBubbles;
            private bool useBreakpoints;
            private int scrollIndex;
            /// <summary>
            /// Index into FontSize. 4 selects size 10, the size ZoomReset returns to.
            /// </summary>
            private int fontIndex = 4;

            /// <summary>
            /// Zoom steps. Valid indexes run from 0 to 12.
            /// </summary>
            private readonly int[] FontSize = { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 26 };

            private ConsoleView view;

            public ConsoleUI()
            {
                useChatBubbles = true;
                useBreakpoints = true;
                view = new ConsoleView(Main.Program);
            }

            #region Properties

            /// <summary>
            /// The setter stores the value as given. SetIndex instead reads the value back from the
            /// view, so any adjustment the view makes is kept.
            /// </summary>
            public int LastLine
            {
                get
                {
                    return this.scrollIndex;
                }
                set
                {
                    this.scrollIndex = value;
                    Refresh();
                }
            }

            public bool UseChatBubbles
            {
                get
                {
                    return this.useChatBubbles;
                }
                set
                {
                    useChatBubbles = value;
                    Refresh();
                }
            }

            public bool UseBreakpoints
            {
                get
                {
                    return this.useBreakpoints;
                }
                set
                {
                    this.useBreakpoints = value;
                    Refresh();
                }
            }

            #endregion

            public override IViewScreen Create()
            {
                return new ConsoleForm();
            }

            public void SetSize(Size size)
            {
                this.view.SetDimensions(size.Width, size.Height);
                Refresh();
            }

            #region Zoom Management

            /// <summary>
            /// An index outside the table is ignored, so zooming past either end does nothing.
            /// </summary>
            private void setFont(int index)
            {
                if (IsValidFontIndex(index))
                {
                    this.fontIndex = index;
                    Refresh();
                }
            }
            public void ZoomReset()
            {
                setFont(4);
                Refresh();
            }
            public void ZoomBy(int delta)
            {
                setFont(fontIndex + delta);
                Refresh();
            }
            public bool CanZoom(int delta)
            {
                return IsValidFontIndex(fontIndex + delta);
            }
            /// <summary>
            /// GetUpperBound(0) is the last index of the table, not its length.
            /// </summary>
            public bool IsValidFontIndex(int index)
            {
                return (index >= 0 && index <= FontSize.GetUpperBound(0));
            }

            #endregion

            #region Collection Members

            public void SetIndex(int index)
            {
                this.view.LastLine = index;
                scrollIndex = this.view.LastLine;
                Refresh();
            }

            /// <summary>
            /// On an empty console this passes -1 to SetIndex.
            /// </summary>
            public void SetLast()
            {
                SetIndex(this.view.Count - 1);
            }

            public int Count
            {
                get
                {
                    return this.view.Count;
                }
            }

            public ConsoleView.Message this[int index]
            {
                get
                {
                    return this.view[index];
                }
            }

            public void Add(ConsoleView.Source source, String text)
            {
                this.view.Add(source, text, true);
            }

            #endregion

            #region Program Input/Output

            #region Private

            /// <summary>
            /// Moves every queued output item into the view. Info items are added with the flag
            /// true, breakpoint items as breakpoint lines, and anything else as a program line with
            /// the flag false. It then scrolls to the last line. A null or empty queue leaves the
            /// scroll position untouched.
            /// </summary>
            private void collectQueue()
            {
                Exp.Stream queue = Main.Program.Output;

                // If queue is empty, don't do anything
                if (queue == null || queue.Count < 1)
                {
                    return;
                }
                while (!queue.IsEmpty)
                {
                    Exp.Stream.Item item = queue.Dequeue();
                    switch (item.Value)
                    {
                        case Exp.Stream.OutputValue.Info:
                            this.view.Add(ConsoleView.Source.Program, item.Text, true);
                            break;

                        case Exp.Stream.OutputValue.Breakpoint:
                            this.view.Add(ConsoleView.Source.Breakpoint, item.Text, false);
                            break;

                        default:
                            this.view.Add(ConsoleView.Source.Program, item.Text, false);
                            break;
                    }
                }
                SetLast();
            }
            
            #endregion

            #region Public

            /// <summary>
            /// Records what the program is waiting for and scrolls to the end. RefreshControls lets
            /// the open window update its controls for the prompt.
            /// </summary>
            public void StartInput(String name, Exp.BaseType required)
            {
                this.RequiredName = name;
                this.RequiredType = required;
                SetLast();
                RefreshControls();
            }

            /// <summary>
            /// Boolean, Integer and Real input must pass the matching conversion check; any other
            /// type accepts any text. Valid text is echoed as a user line, queued for the program
            /// and clears the request. The return value reports only validity, so true is returned
            /// even when there is no input queue to take the text.
            /// </summary>
            public bool Submit(String text)
            {
                bool okay;

                switch (this.RequiredType)
                {
                    case Exp.BaseType.Boolean:
                        okay = Exp.CanConvertBoolean(text);
                        break;

                    case Exp.BaseType.Integer:
                        okay = Exp.CanConvertInteger(text);
                        break;

                    case Exp.BaseType.Real:
                        okay = Exp.CanConvertReal(text);
                        break;

                    default:
                        okay = true;
                        break;
                }
                if (okay && Main.Program.Input != null)
                {
                    this.RequiredName = "";
                    this.RequiredType = Exp.BaseType.None;
                    this.view.Add(ConsoleView.Source.User, text, true);
                    Main.Program.Input.Enqueue(text);
                    SetLast();
                }

                return okay;
            }

            public void ShowLast()
            {
                this.SetLast();
                Refresh();
            }

            /// <summary>
            /// Produces one line per message, leaving out breakpoint notices.
            /// </summary>
            public String ToText()
            {
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                int i;

                for (i = 0; i < this.view.Count; i++)
                {
                    if (this.view[i].Source != ConsoleView.Source.Breakpoint)
                    {
                        result.AppendLine(this.view[i].Text);
                    }
                }

                return result.ToString();
            }

            #endregion

            #endregion

            #region GUI Window Management

            public int Font
            {
                get
                {
                    return FontSize[this.fontIndex];
                }
            }

            /// <summary>
            /// The queue is drained even when the window is closed. The view's settings and styles
            /// are refreshed only when it is open. SkipBreakpoints hides breakpoint lines
            /// regardless of UseBreakpoints.
            /// </summary>
            public override void Refresh()
            {
                collectQueue();

                if (IsOpen)
                {
                    this.view.ChatBubbles = this.useChatBubbles;
                    this.view.ShowBreakpoints = this.useBreakpoints && !GUI.SkipBreakpoints;
                    this.view.LastLine = this.scrollIndex;
                    this.view.ChatBubbleFont = FormsApp.FontGUI(FontSize[this.fontIndex]);
                    this.view.TextOnlyFont = FormsApp.FontMonospace(FontSize[this.fontIndex]);
                    this.view.BreakPointText = Main.Translation.Get("Console", "Breakpoint Message");

                    this.view.BackgroundStyle = Main.Program.Styles["Page"];
                    this.view.ProgramStyle = Main.Program.Styles["Output"];
                    this.view.UserStyle = Main.Program.Styles["Input"];
                    this.view.BreakpointStyle = Main.Program.Styles["Breakpoint"];

                    ContentUpdated(this.view.Image);
                }
            }
            public override void NotifyRunState(ExecuteState state)
            {
                base.NotifyRunState(state);
            }

            public void Clear()
            {
                this.view.Clear();
                Refresh();
            }

            #endregion
        }

        internal class SourceCodeUI : WindowFormUI
        {
            public enum LineStyleType
            {
                Hanging,
                Aligned,
            }

            /// <summary>
            /// Display options copied into the CodeView on every Refresh.
            /// </summary>
            private LineStyleType lineStyle;
            private bool usePadCode;
            private bool useColors;
            private bool useLineNumbers;
            private bool compactMode;
            private int startLine = 0;
            /// <summary>
            /// Index into FontSize. 5 selects size 9, the size ZoomReset returns to.
            /// </summary>
            private int fontIndex = 5;

            /// <summary>
            /// Zoom steps. Valid indexes run from 0 to 20.
            /// </summary>
            private readonly int[] FontSize = { 4, 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 24, 26, 28, 30, 32, 34, 36, 38, 40 };

            private CodeView view;

            public SourceCodeUI() : base()
            {
                view = new CodeView(Main.Program);
                usePadCode = true;
                useColors = true;
                useLineNumbers = true;
                compactMode = true;
                this.lineStyle = LineStyleType.Hanging;
            }

            #region Properties

            public LineStyleType LineStyle
            {
                get
                {
                    return lineStyle;
                }
                set
                {
                    lineStyle = value;
                    Refresh();
                }
            }
            public bool ShowPadCode
            {
                get
                {
                    return usePadCode;
                }
                set
                {
                    usePadCode = value;
                    Refresh();
                }
            }
            public bool CompactMode
            {
                get
                {
                    return compactMode;
                }
                set
                {
                    compactMode = value;
                    Refresh();
                }
            }
            public bool ShowColors
            {
                get
                {
                    return useColors;
                }
                set
                {
                    useColors = value;
                    Refresh();
                }
            }
            public bool ShowLineNumbers
            {
                get
                {
                    return useLineNumbers;
                }
                set
                {
                    useLineNumbers = value;
                    Refresh();
                }
            }
            public int StartLine
            {
                get
                {
                    return this.startLine;
                }
                set
                {
                    this.startLine = value;
                    Refresh();
                }
            }
            public CodeGenerator Generator
            {
                get
                {
                    return this.view.Generator;
                }
                set
                {
                    this.view.Generator = value;
                    Refresh();
                }
            }
            /// <summary>
            /// "auto", in any letter case, always builds a new automatic generator. Any other key
            /// builds a template generator only when none exists or its key differs, so repeating
            /// the current key keeps the existing generator.
            /// </summary>
            public void SetGeneratorWithKey(String key)
            {
                if (ASCII.LCase(key) == "auto")
                {
                    this.view.Generator = new GeneratorAuto(Main.Translation);
                }
                else
                {
                    if (this.view.Generator == null)
                    {
                        this.view.Generator = new GeneratorTemplate(Templates.GetTemplate(key));
                    }
                    else
                    {
                        if (this.view.Generator.Key != key)
                        {
                            this.view.Generator = new GeneratorTemplate(Templates.GetTemplate(key));
                        }
                    }
                }
                Refresh();
            }
            /// <summary>
            /// Loads a template from the file and tags it with the key "custom". If anything fails,
            /// an error message is shown and the previous generator stays; the view is refreshed
            /// either way.
            /// </summary>
            public void SetGeneratorFromFile(String filename)
            {
                try
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(filename);
                    ProgramTemplate template = new ProgramTemplate();
                    template.Key = "custom";
                    template.Load(sr);
                    this.view.Generator = new GeneratorTemplate(template);
                    sr.Close();
                }
                catch (Exception e)
                {
                    FormsApp.ShowMessage("Open Error", "Text", e.Message, MessageWindow.ButtonMode.OK, MessageWindow.IconMode.Error);
                }
                Refresh();
            }

            public int LinesPerScreen
            {
                get
                {
                    return this.view.LinesPerScreen;
                }
            }

            #endregion

            public void SetSize(Size size)
            {
                this.view.SetDimensions(size.Width, size.Height);
                Refresh();
            }

            public override IViewScreen Create()
            {
                return new SourceCodeForm();
            }

            public override void Refresh()
            {
                this.Refresh(false);
            }

            /// <summary>
            /// Hanging maps to empty flags and Aligned to "aligned". The view is reconfigured even
            /// when the window is closed; only the final ContentUpdated depends on IsOpen. force
            /// makes the view regenerate its code rather than reuse what it has.
            /// </summary>
            public void Refresh(bool force)
            {
                String flags;

                switch (lineStyle)
                {
                    default:
                        flags = "";
                        break;

                    case LineStyleType.Aligned:
                        flags = "aligned";
                        break;
                }
                this.view.Program = Main.Program;
                this.view.StartLine = startLine;
                this.view.Flags = flags;
                this.view.Font = FormsApp.FontMonospace(FontSize[this.fontIndex]);
                this.view.IsColor = useColors;
                this.view.PadCode = usePadCode;
                this.view.CompactMode = compactMode;
                this.view.ShowLineNumbers = useLineNumbers;
                if (force)
                {
                    this.view.ForceRegenerate();
                }

                ContentUpdated(this.view.Image);
            }


            #region Zoom Management

            private void setFont(int index)
            {
                if (IsValidFontIndex(index))
                {
                    this.fontIndex = index;
                    Refresh();
                }
            }
            public void ZoomReset()
            {
                setFont(5);
                Refresh();
            }
            public void ZoomBy(int delta)
            {
                setFont(fontIndex + delta);
                Refresh();
            }
            public bool CanZoom(int delta)
            {
                return IsValidFontIndex(fontIndex + delta);
            }
            public bool IsValidFontIndex(int index)
            {
                return (index >= 0 && index <= FontSize.GetUpperBound(0));
            }

            #endregion

            #region Collection Members

            public int Count
            {
                get
                {
                    return this.view.Generator.Count;
                }
            }

            /// <summary>
            /// Indents each line by four spaces per level. Example: a line at indent 2 is preceded
            /// by 8 spaces.
            /// </summary>
            public String ToText()
            {
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                int i;

                for (i = 0; i < this.view.Generator.Count; i++)
                {
                    result.AppendLine(new String(' ', this.view.Generator[i].Indent * 4) + this.view.Generator[i].Text);
                }

                return result.ToString();
            }

            #endregion

            /// <summary>
            /// Copies the view's new start line back into startLine, so the next Refresh keeps the
            /// scroll position.
            /// </summary>
            public void MakeVisible (Stm.Statement active)
            {
                this.view.MakeVisible(active);
                this.startLine = this.view.StartLine;
            }
        }

        internal class VariableWatchUI : WindowFormUI
        {
            /// <summary>
            /// Index into FontSize. 4 selects size 10.
            /// </summary>
            private int fontIndex = 4;

            private readonly int[] FontSize = { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 26, 28, 30, 32, 34, 36, 38, 40 };

            private VariableView view;

            public VariableWatchUI()
            {
                view = new VariableView(Main.Program);
            }

            #region Properties

            public int StartRow
            {
                get
                {
                    return view.StartRow;
                }
                set
                {
                    view.StartRow = value;
                    Refresh();
                }
            }

            public int RowsPerScreen
            {
                get
                {
                    return this.view.RowsPerScreen;
                }
            }

            public bool UseColumns
            {
                get
                {
                    return view.UseColumns;
                }
                set
                {
                    view.UseColumns = value;
                    Refresh();
                }
            }

            /// <summary>
            /// On shows up to 10 stack entries, off shows 1. The getter reports true for any limit
            /// above 1.
            /// </summary>
            public bool ShowStack
            {
                get
                {
                    return view.MaxStackDisplay > 1;
                }
                set
                {
                    view.MaxStackDisplay = value ? 10 : 1;
                    Refresh();
                }
            }
            public bool ShowLabels
            {
                get
                {
                    return view.ShowLabels;
                }
                set
                {
                    view.ShowLabels = value;
                    Refresh();
                }
            }

            public bool CompactMode
            {
                get
                {
                    return view.CompactMode;
                }
                set
                {
                    view.CompactMode = value;
                    Refresh();
                }
            }

            #endregion

            public void SetSize(Size size)
            {
                this.view.SetDimensions(size.Width, size.Height);
                Refresh();
            }

            #region Zoom Management

            /// <summary>
            /// Unlike the console and code wrappers, this setter does not refresh; ZoomReset and
            /// ZoomBy do it afterwards.
            /// </summary>
            private void setFont(int index)
            {
                if (IsValidFontIndex(index))
                {
                    this.fontIndex = index;
                }
            }
            public void ZoomReset()
            {
                setFont(4);
                Refresh();
            }
            public void ZoomBy(int delta)
            {
                setFont(fontIndex + delta);
                Refresh();
            }
            public bool CanZoom(int delta)
            {
                return IsValidFontIndex(fontIndex + delta);
            }
            public bool IsValidFontIndex(int index)
            {
                return (index >= 0 && index <= FontSize.GetUpperBound(0));
            }
            #endregion

            public override IViewScreen Create()
            {
                return new VariableWatchForm();
            }

            /// <summary>
            /// Labels come from the "Variable Watch" translation section, and colours from
            /// Main.ColorScheme rather than the program's style set used by the console and the
            /// code view.
            /// </summary>
            public override void Refresh()
            {
                this.view.UninitializedText = Main.Translation.Get("Variable Watch", "Uninitialized Label");
                this.view.LocalVariablesText = Main.Translation.Get("Variable Watch", "Local Variables Label");
                this.view.ParametersText = Main.Translation.Get("Variable Watch", "Parameters Label");
                this.view.Font = FormsApp.FontGUI(FontSize[this.fontIndex]);
                this.view.PageStyle = Main.ColorScheme["Page"];
                this.view.HeaderStyle = Main.ColorScheme["Header"];
                this.view.IntegerStyle = Main.ColorScheme["Integer"];
                this.view.RealStyle = Main.ColorScheme["Real"];
                this.view.StringStyle = Main.ColorScheme["String"];
                this.view.BooleanStyle = Main.ColorScheme["Boolean"];
                this.view.SubscriptStyle = Main.ColorScheme["Subscript"];
                this.view.ValueStyle = Main.ColorScheme["Value"];
                this.view.InactiveStyle = Main.ColorScheme["Incomplete"];
                ContentUpdated(this.view.Image);
            }

            #region Collection Members

            public int Count
            {
                get
                {
                    return this.view.MaxRow;
                }
            }

            /// <summary>
            /// The wrapper holds no variable data itself, so clearing only redraws from the
            /// program's current state.
            /// </summary>
            public void Clear()
            {
                Refresh();
            }

            #endregion
        }

        internal class TurtleUI : WindowFormUI
        {
            private bool useBlackAndWhite;
            private bool useTurtle;
            private bool showGrid;
            /// <summary>
            /// Index into PenSizes. 2 selects width 3, the width ChangePenReset returns to.
            /// </summary>
            private int penIndex = 2;

            private readonly double[] PenSizes = { 1, 2, 3, 4, 5, 6, 8, 10, 12, 16, 20 };

            /// <summary>
            /// Ten colours each. The dark set is used when BlackAndWhite is on and is drawn on a
            /// black background; the light set is drawn on white.
            /// </summary>
            private System.Drawing.Color[] paletteLight;
            private System.Drawing.Color[] paletteDark;

            private TurtleGraphicsView view;

            public TurtleUI()
            {
                view = new TurtleGraphicsView();
                this.useBlackAndWhite = false;
                this.useTurtle = true;
                paletteLight = new System.Drawing.Color[10];
                paletteLight[0] = System.Drawing.Color.FromArgb(16, 16, 16);
                paletteLight[1] = System.Drawing.Color.FromArgb(128, 128, 128);
                paletteLight[2] = System.Drawing.Color.FromArgb(224, 32, 48);
                paletteLight[3] = System.Drawing.Color.FromArgb(240, 112, 32);
                paletteLight[4] = System.Drawing.Color.FromArgb(240, 192, 32);
                paletteLight[5] = System.Drawing.Color.FromArgb(48, 192, 128);
                paletteLight[6] = System.Drawing.Color.FromArgb(48, 192, 224);
                paletteLight[7] = System.Drawing.Color.FromArgb(32, 128, 224);
                paletteLight[8] = System.Drawing.Color.FromArgb(160, 96, 192);
                paletteLight[9] = System.Drawing.Color.FromArgb(192, 108, 64);
                this.paletteDark = new System.Drawing.Color[10];
                this.paletteDark[0] = System.Drawing.Color.FromArgb(160, 160, 160);
                this.paletteDark[1] = System.Drawing.Color.FromArgb(255, 255, 255);
                this.paletteDark[2] = System.Drawing.Color.FromArgb(240, 144, 176);
                this.paletteDark[3] = System.Drawing.Color.FromArgb(240, 176, 144);
                this.paletteDark[4] = System.Drawing.Color.FromArgb(240, 224, 144);
                this.paletteDark[5] = System.Drawing.Color.FromArgb(128, 224, 160);
                this.paletteDark[6] = System.Drawing.Color.FromArgb(128, 224, 224);
                this.paletteDark[7] = System.Drawing.Color.FromArgb(160, 208, 240);
                this.paletteDark[8] = System.Drawing.Color.FromArgb(208, 176, 224);
                this.paletteDark[9] = System.Drawing.Color.FromArgb(224, 192, 160);
            }

            #region Collection Members

            public int Count
            {
                get
                {
                    return this.view.Count;
                }
            }

            public void SetBufferSize(int size)
            {
                this.view.SetBufferSize(size);
            }

            #endregion

            #region Properties

            public bool BlackAndWhite
            {
                get
                {
                    return this.useBlackAndWhite;
                }
                set
                {
                    this.useBlackAndWhite = value;
                    Refresh();
                }
            }

            public bool ShowGrid
            {
                get
                {
                    return this.showGrid;
                }
                set
                {
                    this.showGrid = value;
                    Refresh();
                }
            }

            public int GridSize
            {
                get
                {
                    return this.view.GridSize;
                }
            }

            public bool ShowTurtleIcon
            {
                get
                {
                    return this.useTurtle;
                }
                set
                {
                    this.useTurtle = value;
                    Refresh();
                }
            }

            public void Clear()
            {
                this.view.Clear();
                Refresh();
            }

            #endregion

            #region Pen Size Management

            /// <summary>
            /// Out-of-range indexes are ignored. ChangePenReset and ChangePenBy refresh afterwards.
            /// </summary>
            private void setPen(int index)
            {
                if (IsValidPenIndex(index))
                {
                    this.penIndex = index;
                }
            }
            public void ChangePenReset()
            {
                setPen(2);
                Refresh();
            }
            public void ChangePenBy(int delta)
            {
                setPen(penIndex + delta);
                Refresh();
            }
            public bool CanChangePen(int delta)
            {
                return IsValidPenIndex(penIndex + delta);
            }
            public bool IsValidPenIndex(int index)
            {
                return (index >= 0 && index <= PenSizes.GetUpperBound(0));
            }
            #endregion

            public void SetSize(Size size)
            {
                this.view.SetDimensions(size.Width, size.Height); Refresh();
            }

            public override IViewScreen Create()
            {
                return new TurtleGraphicsForm();
            }

            public System.Drawing.Image ImageNoTurtle()
            {
                return this.view.ImageNoTurtle;
            }

            /// <summary>
            /// The turtle queue is drained first, even when the window is closed. BlackAndWhite
            /// picks the dark palette on black; otherwise the light palette on white.
            /// ShowTurtleIcon chooses between the image with the turtle drawn and the one without.
            /// </summary>
            public override void Refresh()
            {
                collectQueue();
                this.view.PenSize = PenSizes[penIndex];
                this.view.ShowGrid = showGrid;
                if (useBlackAndWhite)
                {
                    this.view.Palette = paletteDark;
                    this.view.TurtleColor = Color.FromArgb(128, 255, 160);
                    this.view.GridColor = Color.FromArgb(128, 128, 128);
                    this.view.BackColor = Color.Black;
                }
                else
                {
                    this.view.Palette = this.paletteLight;
                    this.view.TurtleColor = Color.FromArgb(32, 192, 128);
                    this.view.GridColor = Color.FromArgb(128, 128, 128);
                    this.view.BackColor = System.Drawing.Color.White;
                }

                if (this.useTurtle)
                {
                    ContentUpdated(this.view.Image);
                }
                else
                {
                    ContentUpdated(this.view.ImageNoTurtle);
                }

            }

            public String ToSVG()
            {
                return this.view.GenerateSVG();
            }

            public String ToLogo()
            {
                return this.view.GenerateLogo();
            }

            #region Private Update

            /// <summary>
            /// An item whose text is "clear" wipes the drawing. Every other item is added with its
            /// text and value, in queue order.
            /// </summary>
            private void collectQueue()
            {
                Exp.Stream queue = Main.Program.Turtle;

                // If queue is empty, don't do anything
                if (queue == null || queue.Count < 1)
                {
                    return;
                }
                while (queue.Count >= 1)
                {
                    Exp.Stream.Item item = queue.Dequeue();
                    if (item.Text == "clear")
                    {
                        this.view.Clear();
                    }
                    else
                    {
                        this.view.Add(item.Text, item.Value);
                    }
                }
            }

            #endregion
        }

        internal class EditorUI : WindowFormUI
        {
            private int fontIndex = 5;
            private String footer;

            private readonly int[] FontSize = { 4, 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 24, 26, 28, 30, 32, 34, 36, 38, 40 };

            /// <summary>
            /// The main editor window is attached from the start, and Create returns that same
            /// window, so displaying the editor never builds a new form.
            /// </summary>
            public EditorUI() : base()
            {
                this.ViewScreen = FormsApp.EditorWindow;
            }

            public override IViewScreen Create()
            {
                return FormsApp.EditorWindow;
            }

            /// <summary>
            /// Sends the program's current image without rendering it again; Refresh(bool) asks the
            /// program to render first.
            /// </summary>
            public override void Refresh()
            {
                ContentUpdated(Main.Program.Image);
            }
            public void Refresh(bool force)
            {
                Main.Program.Refresh(force);
                ContentUpdated(Main.Program.Image);
            }

            #region Zoom Management

            /// <summary>
            /// Zoom here only moves fontIndex within the table and then refreshes the image.
            /// </summary>
            private void setFont(int index)
            {
                if (IsValidFontIndex(index))
                {
                    this.fontIndex = index;
                    Refresh();
                }
            }
            public void ZoomReset()
            {
                setFont(5);
                Refresh();
            }
            public void ZoomBy(int delta)
            {
                setFont(fontIndex + delta);
                Refresh();
            }
            public bool CanZoom(int delta)
            {
                return IsValidFontIndex(fontIndex + delta);
            }
            public bool IsValidFontIndex(int index)
            {
                return (index >= 0 && index <= FontSize.GetUpperBound(0));
            }
            #endregion

            #region Footer

            /// <summary>
            /// Setting the footer refreshes the open window's controls so the new text shows.
            /// </summary>
            public String Footer
            {
                get
                {
                    return this.footer;
                }
                set
                {
                    this.footer = value;
                    RefreshControls();
                }
            }

            #endregion

            /// <summary>
            /// Sets the region of the flowchart that the program renders, then shows the new image.
            /// </summary>
            public void SetDimensions(int left, int top, int width, int height)
            {
                Main.Program.SetWindow(left, top, width, height);
                Refresh();
            }
        }
    }
}
