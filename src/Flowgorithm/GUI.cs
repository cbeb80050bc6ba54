/*
 * Coordinates the program's windows and the run of a flowchart program from one static class. It
 * holds the shared execution state, one wrapper per window, the layout routines and the run and
 * edit commands. Display and ShowWindow route a WindowID to its wrapper; when auto layout is on,
 * Display and NotifyClose hand off to AutoLayout, which builds an open-window signature and places
 * every window from it. Step and Run reset the views when the program isn't running, set and
 * broadcast CurrentState, then call execute, which loops on Main.Program.ExecuteStatement and
 * reacts to each response. Editing commands call HaltSilent before changing the program and then
 * refresh every view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    static partial class GUI
    {
        #region Public Constants and Variables

        /// <summary>
        /// Shared execution state. IsRunning and the Can* properties read it, and fullRun reads it
        /// to decide whether execute keeps looping.
        /// </summary>
        public static ExecuteState CurrentState = ExecuteState.Stopped;
        /// <summary>
        /// Only Full speed, together with the Running state, lets execute carry on past one
        /// statement per call (see fullRun).
        /// </summary>
        public static ExecuteSpeed CurrentSpeed = ExecuteSpeed.Full;
        /// <summary>
        /// Set to true when execute stops for console input. Every execute call and Halt reset it
        /// to false.
        /// </summary>
        public static bool WaitForInput = false;
        /// <summary>
        /// When true, execute ignores Breakpoint responses, and ConsoleUI.Refresh hides breakpoint
        /// messages even if UseBreakpoints is on.
        /// </summary>
        public static bool SkipBreakpoints = false;
        /// <summary>
        /// While this is true, the UseAutoLayout setter stores the flag but does not lay the
        /// windows out.
        /// </summary>
        public static bool Startup = true;

        /// <summary>
        /// One wrapper per window, created when GUI is first used. The editor wrapper takes
        /// FormsApp.EditorWindow as its ViewScreen at that point, and the other wrappers pass
        /// Main.Program to their views' constructors.
        /// </summary>
        public static ConsoleUI Console = new ConsoleUI();
        public static SourceCodeUI SourceCode = new SourceCodeUI();
        public static TurtleUI Turtle = new TurtleUI();
        public static VariableWatchUI VariableWatch = new VariableWatchUI();
        public static EditorUI Editor = new EditorUI();

        #endregion

        #region Exposed User Interface Features

        /// <summary>
        /// Nothing (-1) means "no particular window". AutoLayout uses it when only a re-layout is
        /// wanted, and execute uses it as the starting value of newestChild.
        /// </summary>
        public enum WindowID
        {
            Nothing = -1,
            Editor = 0,
            Turtle = 1,
            Console = 2,
            SourceCode = 3,
            VariableWatch = 4,
        }

        /// <summary>
        /// With no caller given, a window that is not yet open appears as a centred letterbox 70%
        /// of the desktop height (Subwindow). A window that is already open keeps its place
        /// (NoChange).
        /// </summary>
        public static void Display(WindowID show)
        {
            Display(show, true, Position.Subwindow, Position.NoChange, null);
        }
        public static void Display(WindowID show, bool bringToFront)
        {
            Display(show, bringToFront, Position.Subwindow, Position.NoChange, null);
        }
        /// <summary>
        /// A window that is not yet open is placed against the right edge of the caller's window,
        /// at the caller's top and height.
        /// </summary>
        public static void Display(WindowID show, IViewScreen caller)
        {
            Display(show, true, Position.RightOfCaller, Position.NoChange, caller);
        }
        /// <summary>
        /// When auto layout is on, every argument except show is ignored and AutoLayout decides the
        /// placement. Editor and Nothing have no case in the switch, so without auto layout this
        /// call does nothing for them.
        /// </summary>
        public static void Display(WindowID show, bool bringToFront, Position initialPos, Position openPos, IViewScreen caller)
        {
            if (autoLayoutWindows)
            {
                AutoLayout(show);
                return;
            }

            switch (show)
            {
                case WindowID.Console:
                    Console.Display(bringToFront, initialPos, openPos, caller);
                    break;

                case WindowID.VariableWatch:
                    VariableWatch.Display(bringToFront, initialPos, openPos, caller);
                    break;

                case WindowID.SourceCode:
                    SourceCode.Display(bringToFront, initialPos, openPos, caller);
                    break;

                case WindowID.Turtle:
                    Turtle.Display(bringToFront, initialPos, openPos, caller);
                    break;
            }
        }

        /// <summary>
        /// Re-shows a window at its current geometry. With openIfClosed false, only windows that
        /// are already open are touched. A closed window opened here gets the Subwindow letterbox,
        /// because the two-argument Display supplies Subwindow as the initial position.
        /// </summary>
        public static void ShowWindow(WindowID window, bool openIfClosed, bool bringToFront)
        {
            switch (window)
            {
                case WindowID.Console:
                    if (openIfClosed || Console.IsOpen)
                    {
                        Console.Display(bringToFront, Position.NoChange);
                    }
                    break;

                case WindowID.VariableWatch:
                    if (openIfClosed || VariableWatch.IsOpen)
                    {
                        VariableWatch.Display(bringToFront, Position.NoChange);
                    }
                    break;

                case WindowID.SourceCode:
                    if (openIfClosed || SourceCode.IsOpen)
                    {
                        SourceCode.Display(bringToFront, Position.NoChange);
                    }
                    break;

                case WindowID.Turtle:
                    if (openIfClosed || Turtle.IsOpen)
                    {
                        Turtle.Display(bringToFront, Position.NoChange);
                    }
                    break;

                case WindowID.Editor:
                    if (openIfClosed || Editor.IsOpen)
                    {
                        Editor.Display(bringToFront, Position.NoChange);
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the wrapper's open flag without touching the form. It then re-lays out the
        /// remaining windows; somethingClosed makes AutoLayout act even when no window is left
        /// open.
        /// </summary>
        public static void NotifyClose(WindowID closed)
        {
            switch (closed)
            {
                case WindowID.Console:
                    Console.NotifyClosed();
                    break;

                case WindowID.VariableWatch:
                    VariableWatch.NotifyClosed();
                    break;

                case WindowID.SourceCode:
                    SourceCode.NotifyClosed();
                    break;

                case WindowID.Turtle:
                    Turtle.NotifyClosed();
                    break;
            }

            if (autoLayoutWindows)
            {
                AutoLayout(WindowID.Nothing, true);
            }
        }

        /// <summary>
        /// One preset arrangement per value, used by LayoutWindows. ChartOnly has no case of its
        /// own and falls to default, which closes every side window. The editor then receives
        /// Hidden, which is not a placed position, so an editor that is already open is resized to
        /// the 90% letterbox.
        /// </summary>
        internal enum Layout
        {
            Cancel,
            ChartOnly,
            Console,
            Variables,
            VariablesConsole,
            Code,
            CodeConsole,
            Turtle,
            TurtleConsole,
        }

        /// <summary>
        /// Applies a preset from the menu, closing every side window the preset does not use.
        /// isLayoutWorking stays true for the whole call, so any AutoLayout triggered while windows
        /// open or close returns without doing anything.
        /// </summary>
        public static void LayoutWindows(Layout mode)
        {
            Position posEditor, posVariables, posConsole, posSourceCode, posTurtle;
            isLayoutWorking = true;
            switch (mode)
            {
                case Layout.Console:
                    posEditor = Position.LeftHalf;
                    posVariables = Position.Hidden;
                    posConsole = Position.RightHalf;
                    posSourceCode = Position.Hidden;
                    posTurtle = Position.Hidden;
                    break;

                case Layout.Variables:
                    posEditor = Position.Left80Full;
                    posVariables = Position.Rightmost20;
                    posConsole = Position.Hidden;
                    posSourceCode = Position.Hidden;
                    posTurtle = Position.Hidden;
                    break;

                case Layout.Code:
                    posEditor = Position.LeftHalf;
                    posVariables = Position.Hidden;
                    posConsole = Position.Hidden;
                    posSourceCode = Position.RightHalf;
                    posTurtle = Position.Hidden;
                    break;

                case Layout.CodeConsole:
                    posEditor = Position.LeftHalf;
                    posVariables = Position.Hidden;
                    posConsole = Position.RightBottom;
                    posSourceCode = Position.RightTop;
                    posTurtle = Position.Hidden;
                    break;

                case Layout.VariablesConsole:
                    posEditor = Position.LeftHalf;
                    posVariables = Position.RightTop;
                    posConsole = Position.RightBottom;
                    posSourceCode = Position.Hidden;
                    posTurtle = Position.Hidden;
                    break;

                case Layout.Turtle:
                    posEditor = Position.LeftHalf;
                    posVariables = Position.Hidden;
                    posConsole = Position.Hidden;
                    posSourceCode = Position.Hidden;
                    posTurtle = Position.RightHalf;
                    break;

                case Layout.TurtleConsole:
                    posEditor = Position.LeftHalf;
                    posVariables = Position.Hidden;
                    posConsole = Position.RightBottom;
                    posSourceCode = Position.Hidden;
                    posTurtle = Position.RightTop;
                    break;

                default:
                    posEditor = Position.Hidden;
                    posVariables = Position.Hidden;
                    posConsole = Position.Hidden;
                    posSourceCode = Position.Hidden;
                    posTurtle = Position.Hidden;
                    break;

                // Cancel changes no window and clears the flag that was just set. C# matches
                // switch cases by value, so placing it after default does not stop it being
                // reached.
                case Layout.Cancel:
                    isLayoutWorking = false;
                    return;
            }

            // Side windows are handled before the editor, so the editor's bring-to-front call
            // comes last.
            if (posSourceCode != Position.Hidden)
            {
                // The same position is passed for both new and already-open windows, so it applies
                // in either case.
                SourceCode.Display(true, posSourceCode, posSourceCode);
            }
            else
            {
                // Hide closes the form and drops its ViewScreen, so the next Display creates a
                // fresh one.
                SourceCode.Hide();
            }

            if (posVariables != Position.Hidden)
            {
                VariableWatch.Display(true, posVariables, posVariables);
            }
            else
            {
                VariableWatch.Hide();
            }

            if (posConsole != Position.Hidden)
            {
                Console.Display(true, posConsole, posConsole);
            }
            else
            {
                Console.Hide();
            }

            if (posTurtle != Position.Hidden)
            {
                Turtle.Display(true, posTurtle, posTurtle);
            }
            else
            {
                Turtle.Hide();
            }

            // posEditor goes in as openPos only. An editor that is not open yet gets the Subwindow
            // letterbox instead.
            Editor.Display(true, posEditor);
            isLayoutWorking = false;
        }

        public static void AutoLayout(WindowID open)
        {
            AutoLayout(open, false);
        }
        /// <summary>
        /// Places all windows from which ones are open, plus the one about to open. It acts only
        /// when auto layout is on, no LayoutWindows call is in progress, and something is open, was
        /// requested, or has just closed.
        /// </summary>
        public static void AutoLayout(WindowID open, bool somethingClosed)
        {
            string state = "";
            Position posEditor, posVariables, posConsole, posSourceCode, posTurtle;
            bool windowsInit = somethingClosed || open != WindowID.Nothing || Console.IsOpen || SourceCode.IsOpen || Turtle.IsOpen || VariableWatch.IsOpen;

            if (!isLayoutWorking && autoLayoutWindows && windowsInit)
            {
                // The signature is one letter per window in the fixed order console, source code,
                // turtle, variables, with '-' for closed; the requested window counts as open.
                // Example: console open and turtle requested gives "c-t-", so the editor takes the
                // left half, the turtle the top right and the console the bottom right.
                state += Console.IsOpen || open == WindowID.Console ? "c" : "-";
                state += SourceCode.IsOpen || open == WindowID.SourceCode ? "s" : "-";
                state += Turtle.IsOpen || open == WindowID.Turtle ? "t" : "-";
                state += VariableWatch.IsOpen || open == WindowID.VariableWatch ? "v" : "-";
                posEditor = Position.NoChange;
                posVariables = Position.Hidden;
                posConsole = Position.Hidden;
                posSourceCode = Position.Hidden;
                posTurtle = Position.Hidden;
                // The switch has a case for all 15 signatures that contain at least one letter, so
                // default is reached only for "----". In that case the editor gets Standard, which
                // getWindowPosition turns into a centred letterbox 90% of the desktop height.
                switch (state)
                {
                    // Left is Editor, Right is Variables
                    case "---v":
                        posEditor = Position.Left80Full;
                        posVariables = Position.Rightmost20;
                        break;

                    // Left is Editor, Right is Turtle only
                    case "--t-":
                        posEditor = Position.LeftHalf;
                        posTurtle = Position.RightHalf;
                        break;

                    // Left is Editor, Right is Turtle with Variables
                    case "--tv":
                        posEditor = Position.LeftHalf;
                        posTurtle = Position.RightBottom;
                        posVariables = Position.RightTop;
                        break;

                    // Left is Editor, Right is Source Code only
                    case "-s--":
                        posEditor = Position.LeftHalf;
                        posSourceCode = Position.RightHalf;
                        break;

                    // Left is Editor, Right is Source Code and Variables
                    case "-s-v":
                        posEditor = Position.LeftHalf;
                        posSourceCode = Position.RightBottom;
                        posVariables = Position.RightTop;
                        break;

                    // Left is Editor, Right is Source Code and Turtle
                    case "-st-":
                        posEditor = Position.LeftHalf;
                        posSourceCode = Position.RightBottom;
                        posTurtle = Position.RightTop;
                        break;

                    // Very unlikely: Left is Editor, Right is Turtle, Code, and Variables
                    case "-stv":
                        posEditor = Position.Left80Half;
                        posSourceCode = Position.Right80Bottom;
                        posTurtle = Position.Right80Top;
                        posVariables = Position.Rightmost20;
                        break;

                    // Left is Editor, Right is Console only
                    case "c---":
                        posEditor = Position.LeftHalf;
                        posConsole = Position.RightHalf;
                        break;

                    // Left is Editor, Right is Console and Variables
                    case "c--v":
                        posEditor = Position.LeftHalf;
                        posConsole = Position.RightBottom;
                        posVariables = Position.RightTop;
                        break;

                    // Left is Editor, Right is Console and Turtle
                    case "c-t-":
                        posEditor = Position.LeftHalf;
                        posConsole = Position.RightBottom;
                        posTurtle = Position.RightTop;
                        break;

                    // Unlikely: Left is Editor, Right is Turtle, Console, and Variables
                    case "c-tv":
                        posEditor = Position.Left80Half;
                        posConsole = Position.Right80Bottom;
                        posTurtle = Position.Right80Top;
                        posVariables = Position.Rightmost20;
                        break;

                    // 3 windows open
                    // Left is Editor, Right is Console with Source Code on Top
                    case "cs--":
                        posEditor = Position.LeftHalf;
                        posConsole = Position.RightBottom;
                        posSourceCode = Position.RightTop;
                        break;

                    // 4 windows open
                    // Left is Editor, Right is Console with Source Code on Top
                    // Rightmost is Variables
                    case "cs-v":
                        posEditor = Position.Left80Half;
                        posConsole = Position.Right80Bottom;
                        posSourceCode = Position.Right80Top;
                        posVariables = Position.Rightmost20;
                        break;

                    // 4 windows open
                    // Left and Right halves, each half top and bottom
                    // Left is Editor on top and Code on bottom
                    // Right is Turtle on top and Console on bottom
                    case "cst-":
                        posEditor = Position.LeftTop;
                        posConsole = Position.RightBottom;
                        posSourceCode = Position.LeftBottom;
                        posTurtle = Position.RightTop;
                        break;

                    // 5 windows open
                    // Left is Editor on top and Code on bottom
                    // Right is Turtle Graphics on top and Console on bottom
                    // Rightmost is Variable Watch
                    case "cstv":
                        posEditor = Position.Left80Top;
                        posConsole = Position.Right80Bottom;
                        posSourceCode = Position.Left80Bottom;
                        posTurtle = Position.Right80Top;
                        posVariables = Position.Rightmost20;
                        break;

                    default:
                        posEditor = Position.Standard;
                        break;
                }

                // Only the window named in open is brought to the front; the others are moved
                // without being raised.
                bool forEditor, forConsole, forSourceCode, forTurtle, forVariables;

                forEditor = open == WindowID.Editor;
                forConsole = open == WindowID.Console;
                forSourceCode = open == WindowID.SourceCode;
                forTurtle = open == WindowID.Turtle;
                forVariables = open == WindowID.VariableWatch;

                // Because every non-empty signature has its own case, a position that is still
                // Hidden here always belongs to a closed window, so no call is needed for it.
                if (posSourceCode != Position.Hidden)
                {
                    SourceCode.Display(forSourceCode, posSourceCode, posSourceCode);
                }

                if (posVariables != Position.Hidden)
                {
                    VariableWatch.Display(forVariables, posVariables, posVariables);
                }

                if (posConsole != Position.Hidden)
                {
                    Console.Display(forConsole, posConsole, posConsole);
                }

                if (posTurtle != Position.Hidden)
                {
                    Turtle.Display(forTurtle, posTurtle, posTurtle);
                }

                if (posEditor != Position.NoChange)
                {
                    Editor.Display(forEditor, posEditor);
                }
            }
        }

        /// <summary>
        /// Returns the working area, which excludes the taskbar, of the screen showing the given
        /// form, or of the primary screen when the form is null. All percentage placements are
        /// measured against this area.
        /// </summary>
        public static Rectangle GetDesktopArea(Form window)
        {
            if (window == null)
            {
                return Screen.PrimaryScreen.WorkingArea;
            }
            else
            {
                return Screen.FromControl(window).WorkingArea;
            }
        }

        #endregion

        #region Application-Wide Notification Event Handlers

        /// <summary>
        /// Fans the run state out to all five wrappers. Each wrapper forwards it only if its window
        /// is open.
        /// </summary>
        public static void NotifyRunState(ExecuteState state)
        {
            Console.NotifyRunState(state);
            SourceCode.NotifyRunState(state);
            Turtle.NotifyRunState(state);
            VariableWatch.NotifyRunState(state);
            Editor.NotifyRunState(state);
        }

        /// <summary>
        /// Asks every open window to update its buttons and menus.
        /// </summary>
        public static void RefreshControls()
        {
            Console.RefreshControls();
            SourceCode.RefreshControls();
            Turtle.RefreshControls();
            VariableWatch.RefreshControls();
            Editor.RefreshControls();
        }

        /// <summary>
        /// The force flag reaches only the editor and the code view; the console, turtle and
        /// variable views always do a plain refresh.
        /// </summary>
        public static void Refresh(bool force)
        {
            // The editor goes first: its refresh gives the shapes the styles that the code view
            // paints its lines in.
            Editor.Refresh(force);
            Console.Refresh();
            SourceCode.Refresh(force);
            Turtle.Refresh();
            VariableWatch.Refresh();
        }

        /// <summary>
        /// Pushes the current settings to each open window.
        /// </summary>
        public static void ApplySettings()
        {
            Console.ApplySettings();
            SourceCode.ApplySettings();
            Turtle.ApplySettings();
            VariableWatch.ApplySettings();
            Editor.ApplySettings();
        }

        #endregion

        /// <summary>
        /// The setter does nothing when the value is unchanged; otherwise it applies settings and
        /// then refreshes.
        /// </summary>
        public static bool ShowToolbars
        {
            get
            {
                return showToolbars;
            }
            set
            {
                if (value != showToolbars)
                {
                    showToolbars = value;
                    ApplySettings();
                    Refresh(false);
                }
            }
        }

        /// <summary>
        /// Always flips the flag, even when called repeatedly, and refreshes before applying
        /// settings.
        /// </summary>
        public static void ToggleShowToolbars()
        {
            showToolbars = !showToolbars;
            Refresh(false);
            ApplySettings();
        }

        /// <summary>
        /// Turning auto layout off leaves every window where it is.
        /// </summary>
        public static bool UseAutoLayout
        {
            get
            {
                return autoLayoutWindows;
            }
            set
            {
                autoLayoutWindows = value;
                // Windows are not laid out automatically while the program is starting up.
                if (autoLayoutWindows && !Startup)
                {
                    AutoLayout(WindowID.Nothing);
                }
            }
        }

        #region Private - Application-Wide User Interface Data

        /// <summary>
        /// When true, Display and NotifyClose send all placement through AutoLayout.
        /// </summary>
        private static bool autoLayoutWindows = false;
        /// <summary>
        /// Re-entry guard set by LayoutWindows. AutoLayout does nothing while it is true.
        /// </summary>
        private static bool isLayoutWorking = false;
        private static bool showToolbars = true;

        #endregion

        #region Private - Application-Wide User Interface Methods

        /// <summary>
        /// Re-shows each open side window in place without raising it, then re-shows the editor
        /// whether or not it counts as open. A closed editor therefore opens as the Subwindow
        /// letterbox.
        /// </summary>
        private static void normalizeOpenWindows()
        {
            if (SourceCode.IsOpen)
            {
                SourceCode.Display(false, Position.NoChange);
            }
            if (VariableWatch.IsOpen)
            {
                VariableWatch.Display(false, Position.NoChange);
            }
            if (Console.IsOpen)
            {
                Console.Display(false, Position.NoChange);
            }
            if (Turtle.IsOpen)
            {
                Turtle.Display(false, Position.NoChange);
            }
            Editor.Display(false, Position.NoChange);
        }

        /// <summary>
        /// Runs before a fresh Step or Run. It wipes the console, turtle and variable views but
        /// leaves the source code and the flowchart alone, then re-places the windows.
        /// </summary>
        private static void resetForRun()
        {
            ClearViews();
            if (autoLayoutWindows)
            {
                AutoLayout(WindowID.Nothing);
            }
            else
            {
                normalizeOpenWindows();
            }
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// The views are reset only on a fresh start, so output from a paused run survives a step.
        /// With CurrentState set to Step, fullRun is false, so execute runs a single statement and
        /// then moves the state to Paused.
        /// </summary>
        public static void Step()
        {
            if (!Main.Program.IsRunning)
                resetForRun();
            GUI.CurrentState = ExecuteState.Step;
            GUI.NotifyRunState(GUI.CurrentState);
            execute();
            Editor.Refresh();
        }

        /// <summary>
        /// Under Running at Full speed, execute loops until the program ends, waits for input, hits
        /// a breakpoint or reports an error. At any other speed, each call runs one statement and
        /// leaves the state at Running.
        /// </summary>
        public static void Run()
        {
            if (!Main.Program.IsRunning)
                resetForRun();
            GUI.CurrentState = ExecuteState.Running;
            GUI.NotifyRunState(GUI.CurrentState);
            execute();
            Editor.Refresh();
        }

        /// <summary>
        /// Keeps CurrentState as it is. After an input prompt the state is still Running, so
        /// execute resumes with the same stepping or full-speed behaviour as before.
        /// </summary>
        public static void Continue()
        {
            GUI.NotifyRunState(GUI.CurrentState);
            execute();
            Editor.Refresh();
        }

        /// <summary>
        /// Stops the program object first, then marks the GUI as Paused.
        /// </summary>
        public static void Pause()
        {
            Main.Program.Pause();
            GUI.CurrentState = ExecuteState.Paused;
            GUI.NotifyRunState(GUI.CurrentState);
            Editor.Refresh();
        }

        /// <summary>
        /// Always stops the program, even when nothing is running, and clears any pending input
        /// wait.
        /// </summary>
        public static void Halt()
        {
            Main.Program.Stop();
            GUI.CurrentState = ExecuteState.Stopped;
            GUI.WaitForInput = false;
            GUI.NotifyRunState(ExecuteState.Stopped);
            Editor.Refresh();
        }

        /// <summary>
        /// Acts only when IsRunning is true, so editing commands can call it before every change
        /// without checking. Unlike Halt, it leaves WaitForInput as it is.
        /// </summary>
        public static void HaltSilent()
        {
            if (IsRunning)
            {
                Main.Program.Stop();
                GUI.CurrentState = ExecuteState.Stopped;
                GUI.NotifyRunState(ExecuteState.Stopped);
                Editor.Refresh();
            }
        }

        /// <summary>
        /// Clears the output views only: console text, turtle drawing and the variable display.
        /// </summary>
        public static void ClearViews()
        {
            GUI.Console.Clear();
            GUI.Turtle.Clear();
            GUI.VariableWatch.Clear();
        }

        #region Private - Run User Interface Methods

        /// <summary>
        /// True only when running at full speed. execute reads it at the top of each pass to decide
        /// whether to keep looping.
        /// </summary>
        private static bool fullRun()
        {
            return CurrentState == ExecuteState.Running && CurrentSpeed == ExecuteSpeed.Full;
        }

        /// <summary>
        /// Runs statements until something must stop the loop, then sets the final state and
        /// refreshes. ShowCurrentStatement is turned off for the duration and turned back on at the
        /// end, and the final UpdateScreenCurrentShape redraws every view with the current
        /// statement marked. newestChild records the output window touched most recently, so it can
        /// be raised when the program ends.
        /// </summary>
        private static Stm.Program.ExecuteResult execute()
        {
            Stm.Program.ExecuteResult result = new Stm.Program.ExecuteResult();
            GUI.RefreshControls();
            GUI.WaitForInput = false;
            WindowID newestChild = WindowID.Nothing;
            bool checkPause;
            bool pausedHere = false;
            Main.Program.ShowCurrentStatement = false;
            Main.Program.RefreshColors();
            try
            {
                // Each response that has to stop the loop clears checkPause after fullRun has set
                // it. The loop also ends when the program ends or when a result carries an error.
                do
                {
                    checkPause = fullRun();
                    result = Main.Program.ExecuteStatement();
                    switch (result.Response)
                    {
                        // Opens the console (or triggers auto layout) and starts a typed input
                        // prompt. CurrentState stays as it was, so a later Continue resumes in the
                        // same mode.
                        case Stm.Program.ExecuteResponse.WaitInput:
                            Display(WindowID.Console);
                            GUI.WaitForInput = true;
                            GUI.Console.StartInput(result.InputName, result.InputType);
                            newestChild = WindowID.Console;
                            checkPause = false;
                            break;

                        // When SkipBreakpoints is set, the breakpoint has no effect and the loop
                        // goes on. Otherwise the run pauses, the console is shown, and pausedHere
                        // keeps the state at Paused after the loop.
                        case Stm.Program.ExecuteResponse.Breakpoint:
                            if (!SkipBreakpoints)
                            {
                                if (!GUI.Console.IsOpen)
                                    Display(WindowID.Console);
                                GUI.CurrentState = ExecuteState.Paused;
                                GUI.NotifyRunState(GUI.CurrentState);
                                GUI.UpdateScreenCurrentShape();
                                newestChild = WindowID.Console;
                                pausedHere = true;
                                checkPause = false;
                            }
                            break;

                        // Opens the console without raising it if it is closed. Only the console
                        // is told to redraw.
                        case Stm.Program.ExecuteResponse.ConsoleUpdated:
                            if (!GUI.Console.IsOpen)
                                Display(WindowID.Console, false);
                            GUI.Console.NotifyRunState(ExecuteState.Running);
                            newestChild = WindowID.Console;
                            break;

                        case Stm.Program.ExecuteResponse.TurtleUpdated:
                            if (!GUI.Turtle.IsOpen)
                                Display(WindowID.Turtle, false);
                            GUI.Turtle.NotifyRunState(ExecuteState.Running);
                            newestChild = WindowID.Turtle;
                            break;

                        // The variable window becomes the one to raise only if no console or
                        // turtle update came first in this call.
                        case Stm.Program.ExecuteResponse.MemoryUpdated:
                            GUI.VariableWatch.NotifyRunState(ExecuteState.Running);
                            if (newestChild == WindowID.Nothing)
                                newestChild = WindowID.VariableWatch;
                            break;

                        case Stm.Program.ExecuteResponse.Completed:
                            GUI.CurrentState = ExecuteState.Stopped;
                            GUI.NotifyRunState(GUI.CurrentState);
                            showProgramStatusFooter();
                            Refresh(false);
                            checkPause = false;
                            break;

                        default:
                            break;
                    }
                } while (!Main.Program.IsEnded && checkPause && !result.Status.IsError);

                // After the loop: an error stops the run and opens the error dialog. A program
                // that ended is stopped and its newest output window raised; with Nothing, this
                // only re-lays out under auto layout. Otherwise a step or a breakpoint leaves the
                // program Paused, and Running stays Running.
                if (result.Status.IsError)
                {
                    GUI.CurrentState = ExecuteState.Stopped;
                    GUI.NotifyRunState(GUI.CurrentState);
                    GUI.ShowError(result.Status, Editor.ViewScreen);
                }
                else if (Main.Program.IsEnded)
                {
                    GUI.CurrentState = ExecuteState.Stopped;
                    GUI.NotifyRunState(GUI.CurrentState);
                    Display(newestChild, true);
                }
                else
                {
                    if (GUI.CurrentState == ExecuteState.Step || pausedHere)
                        GUI.CurrentState = ExecuteState.Paused;
                    GUI.NotifyRunState(GUI.CurrentState);
                }
            }
            catch (Exception e)
            {
                GUI.CurrentState = ExecuteState.Stopped;
                GUI.NotifyRunState(GUI.CurrentState);
                GUI.ShowError(new Exp.Status.Data(Exp.Status.Code.Internal, new Exp.Status.Field("Text", e.Message)), Editor.ViewScreen);
            }
            GUI.RefreshControls();
            Main.Program.ShowCurrentStatement = true;
            GUI.UpdateScreenCurrentShape();
            return result;
        }

        #endregion

        #endregion

        #region Public Boolean Variables

        /// <summary>
        /// Paused counts as running, so the editing commands halt a paused program too.
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                switch (GUI.CurrentState)
                {
                    case ExecuteState.Running:
                    case ExecuteState.Step:
                    case ExecuteState.Paused:
                        return true;

                    case ExecuteState.Stopped:
                        return false;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// A run can start from Stopped or resume from Paused, but not while stepping or running.
        /// </summary>
        public static bool CanRun
        {
            get
            {
                switch (GUI.CurrentState)
                {
                    case ExecuteState.Stopped:
                    case ExecuteState.Paused:
                        return true;

                    case ExecuteState.Step:
                    case ExecuteState.Running:
                        return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Stepping is allowed in exactly the states where running is.
        /// </summary>
        public static bool CanStep
        {
            get
            {
                return CanRun;
            }
        }

        /// <summary>
        /// Only a program that is actively Running can be paused.
        /// </summary>
        public static bool CanPause
        {
            get
            {
                switch (GUI.CurrentState)
                {
                    case ExecuteState.Running:
                        return true;

                    case ExecuteState.Step:
                    case ExecuteState.Paused:
                    case ExecuteState.Stopped:
                        return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Gives the same answer as IsRunning for every state.
        /// </summary>
        public static bool CanHalt
        {
            get
            {
                switch (GUI.CurrentState)
                {
                    case ExecuteState.Running:
                    case ExecuteState.Step:
                    case ExecuteState.Paused:
                        return true;

                    case ExecuteState.Stopped:
                        return false;

                    default:
                        return false;
                }
            }
        }

        #endregion

        #region Exposed Editor Interface Features

        #region Editor Menu

        /// <summary>
        /// Copying does not change the program, so the run is not halted and no forced regeneration
        /// is needed.
        /// </summary>
        public static void Copy()
        {
            Main.Program.CopySelection();
            Refresh(false);
        }

        /// <summary>
        /// Halts any run before changing the flowchart. Refresh(true) forces the editor and the
        /// code view to regenerate from the new statements.
        /// </summary>
        public static void Insert(Stm.Block block, int index, Stm.StatementList statements)
        {
            HaltSilent();
            Main.Program.Insert(block, index, statements);
            Refresh(true);
        }
        /// <summary>
        /// A single statement is wrapped in a one-item list and goes through the same path.
        /// </summary>
        public static void Insert(Stm.Block block, int Index, Stm.Statement statement)
        {
            Stm.StatementList list = new Stm.StatementList();
            list.Add(statement);
            Insert(block, Index, list);
        }

        public static void Delete()
        {
            HaltSilent();
            Main.Program.DeleteSelection();
            Refresh(true);
        }

        public static void Cut()
        {
            HaltSilent();
            Main.Program.CutSelection();
            Refresh(true);
        }

        public static void Paste(Stm.Block block, int index)
        {
            HaltSilent();
            Main.Program.Paste(block, index);
            Refresh(true);
        }

        public static void Undo()
        {
            HaltSilent();
            Main.Program.Undo();
            Refresh(true);
        }

        public static void Redo()
        {
            HaltSilent();
            Main.Program.Redo();
            Refresh(true);
        }

        /// <summary>
        /// Clears the footer and the selection as well, and refreshes without forcing.
        /// </summary>
        public static void Reset()
        {
            HaltSilent();
            Main.Program.Reset();
            Main.Program.ClearSelection();
            Editor.Footer = "";
            Refresh(false);
        }

        #endregion

        #region Private - Editor Interface Methods

        /// <summary>
        /// Reached from execute's Completed branch. It tests the program object's own IsRunning,
        /// not GUI.IsRunning.
        /// </summary>
        private static void showProgramStatusFooter()
        {
            if (Main.Program.IsRunning)
                SetFooter("Program Running");
            else
                SetFooter("Program Ended");
        }

        #endregion

        #endregion

        #region GUI Public Service Layer

        /// <summary>
        /// Shows a translated message with its "text" field left empty.
        /// </summary>
        public static void SetFooter(string messageName)
        {
            SetFooterTranslation(messageName, "text", "");
        }

        /// <summary>
        /// An empty message name clears the footer without a translation lookup. Otherwise the text
        /// comes from the "Message" section, the field value is filled in, and the result is
        /// rendered in the current text direction. Setting Footer refreshes the editor's controls.
        /// </summary>
        public static void SetFooterTranslation(string messageName, string fieldName, string fieldValue)
        {
            if (messageName == "")
            {
                Editor.Footer = "";
                return;
            }

            Stm.SmartString msg = new Stm.SmartString();
            msg.Text = Main.Translation.Get("Message", messageName);
            msg.Add(fieldName, fieldValue);
            Editor.Footer = msg.ToString(Main.TextDirection);
        }

        /// <summary>
        /// Marks the current statement in the flowchart, scrolls the code view to it when that
        /// window is open, then force-refreshes every view.
        /// </summary>
        public static void UpdateScreenCurrentShape()
        {
            Main.Program.SetWindowCurrentStatement(32);
            if (SourceCode.IsOpen)
            {
                SourceCode.MakeVisible(Main.Program.CurrentStatement);
            }
            Refresh(true);
        }

        /// <summary>
        /// Moves the flowchart's window origin to (x, y) and keeps its width and height.
        /// </summary>
        public static void UpdateScreenPosition(int x, int y)
        {
            Main.Program.SetWindow(x, y, Main.Program.Window.Width, Main.Program.Window.Height);
            Editor.Refresh();
        }

        /// <summary>
        /// The code view and the console are refreshed only when the flowchart itself changed. Any
        /// exception thrown along the way is discarded, so a failure leaves the remaining views
        /// unrefreshed.
        /// </summary>
        public static void UpdateScreen(bool flowchartChanged)
        {
            try
            {
                Main.Program.Refresh(flowchartChanged);
                GUI.Editor.RefreshControls();
                GUI.Editor.Refresh();
                GUI.VariableWatch.Refresh();
                if (flowchartChanged)
                {
                    GUI.SourceCode.Refresh();
                    GUI.Console.Refresh();
                }
                GUI.RefreshControls();
            }
            catch { }
        }

        /// <summary>
        /// Shows the error dialog for the status, then puts its title and cause in the editor
        /// footer as "title : cause".
        /// </summary>
        public static void ShowError(Exp.Status.Data status, IViewScreen caller)
        {
            ErrorDialog ed = new ErrorDialog();
            (ed as IDialog).SetupInput(status);
            Main.StatusDescription description = (ed as IDialog).Display(caller) as Main.StatusDescription;
            Editor.Footer = description.Title + " : " + description.Cause;
        }

        /// <summary>
        /// Opens the edit dialog that matches the statement kind. The main function and any kind
        /// not listed get no dialog. An undo snapshot is taken before the dialog opens, and
        /// RemoveUnnecessaryUndo runs after it closes whether or not anything changed. A change
        /// marks the program as modified and halts any run. A complete statement that still has a
        /// syntax error is reported even when no dialog was shown.
        /// </summary>
        public static bool Edit(Stm.Statement target)
        {
            IDialog dialog = null;
            bool modified = false;

            switch (target.ID)
            {
                case Stm.ID.Function:
                    if (!(target as Stm.Function).IsMain)
                        dialog = new EditFunction();
                    break;

                case Stm.ID.Assign:
                    dialog = new EditAssign();
                    break;

                case Stm.ID.Call:
                    dialog = new EditCall();
                    break;

                case Stm.ID.Close:
                    dialog = new EditClose();
                    break;

                case Stm.ID.Comment:
                    dialog = new EditComment();
                    break;

                case Stm.ID.Declare:
                    dialog = new EditDeclare();
                    break;

                case Stm.ID.Do:
                    dialog = new EditDo();
                    break;

                case Stm.ID.For:
                    dialog = new EditFor();
                    break;

                case Stm.ID.If:
                    dialog = new EditIf();
                    break;

                case Stm.ID.Input:
                    dialog = new EditInput();
                    break;

                case Stm.ID.Output:
                    dialog = new EditOutput();
                    break;

                case Stm.ID.While:
                    dialog = new EditWhile();
                    break;

                case Stm.ID.Forward:
                    dialog = new EditForward();
                    break;

                case Stm.ID.Turn:
                    dialog = new EditTurn();
                    break;

                case Stm.ID.Open:
                    dialog = new EditOpen();
                    break;

                case Stm.ID.Read:
                    dialog = new EditRead();
                    break;

                case Stm.ID.Write:
                    dialog = new EditWrite();
                    break;

                case Stm.ID.Breakpoint:
                    dialog = new EditBreakpoint();
                    break;

                case Stm.ID.PenColor:
                    dialog = new EditPen();
                    break;
            }
            if (dialog != null)
            {
                Main.Program.SaveForUndo();
                dialog.SetupInput(target);
                dialog.Display(Editor.ViewScreen);
                modified = dialog.Changed;
                Main.Program.RemoveUnnecessaryUndo();
            }
            if (modified)
            {
                Main.Program.MarkChanged();
                HaltSilent();
            }
            if (!target.IsIncomplete && target.SyntaxStatus.IsError)
            {
                ShowError(target.SyntaxStatus, FormsApp.EditorWindow);
            }

            return modified;
        }

        #endregion
    }
}
