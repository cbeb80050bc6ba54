/*
 * Manages a flowchart program made of named functions. It keeps the displayed function and scrolls
 * the view to the executing statement, and keeps undo and redo stacks of per-function XML
 * snapshots. It copies and pastes statements and functions through the system clipboard, steps an
 * interpreter, and reads and writes the program file. Most edits call Reset to stop the
 * interpreter and SaveForUndo to record the displayed function before changing anything, then mark
 * the program changed and call Chart.Update. Functions move between memory, snapshots, the
 * clipboard and files through the same toXML and fromXMLFunction pair, so a change to one side
 * must be matched in the other.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ASCII = StaticUtils.ASCII;
namespace Flowgorithm;

internal static partial class Stm
{
    internal partial class Program : Flowchart.Page
    {
        /// <summary>
        /// Brings the executing statement into view. If it belongs to a function other than the
        /// displayed one, that function is shown first and the view is reset to the origin. Returns
        /// true when the displayed function or the window was changed.
        /// </summary>
        public bool SetWindowCurrentStatement(int padding)
        {
            Rectangle r, s;
            bool retVal = false;
            Rectangle oldwin = this.Window;
            if (CurrentFunction != null && CurrentStatement != null)
            {
                if (CurrentFunction.Name != DisplayFunction.Name)
                {
                    Show(CurrentFunction.Name);
                    oldwin = new Rectangle(0, 0, this.Window.Width, this.Window.Height);
                    retVal = true;
                    Refresh(true);
                }
                // WindowArea is offset by the window origin to get page coordinates that can be
                // tested against the window rectangle.
                r = this.CurrentStatement.WindowArea;
                s = new Rectangle(r.Left + Window.Left, r.Top + Window.Top, r.Width, r.Height);
                // When the statement lies outside the view, the window keeps its size but moves so
                // the statement sits padding pixels in from its top-left corner. For example, with
                // padding 20, a statement at page position (500, 300) and a 400x300 window at the
                // origin, the new window is (480, 280, 400, 300) before clamping.
                if (!oldwin.Contains(s))
                {
                    oldwin = new Rectangle(s.Left - padding, s.Top - padding, Window.Width, Window.Height);
                    retVal = true;
                }
                if (retVal)
                {
                    // SetWindow clamps the requested position to the page, so the final window can
                    // differ from oldwin near the page edges.
                    this.SetWindow(oldwin.Left, oldwin.Top, oldwin.Width, oldwin.Height);
                    Refresh(true);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Hides the base SetWindow so every window request passes through GetCenteredRect first.
        /// The base is only called when the clamped rectangle differs from the current window;
        /// otherwise the method returns false.
        /// </summary>
        public new bool SetWindow(int left, int top, int width, int height)
        {
            Rectangle r = GetCenteredRect(left, top, width, height);
            bool retVal = false;
            if (r != this.Window)
            {
                retVal = base.SetWindow(r.Left, r.Top, r.Width, r.Height);
            }
            return retVal;
        }
        /// <summary>
        /// Clamps a window position to the page without changing its size. A page narrower than the
        /// window is centred horizontally with a negative left. For example, TotalWidth 600 and
        /// width 800 give left = -100. A page shorter than the window is pinned to the top instead
        /// of centred.
        /// </summary>
        private Rectangle GetCenteredRect(int left, int top, int width, int height)
        {
            if (this.TotalWidth < width)
            {
                left = -(width - TotalWidth) / 2;
            }
            else if (left > this.TotalWidth - width)
            {
                left = this.TotalWidth - width;
            }
            else if (left < 0)
            {
                left = 0;
            }
            if (this.TotalHeight < height)
            {
                top = 0;
            }
            else if (top > this.TotalHeight - height)
            {
                top = this.TotalHeight - height;
            }
            else if (top < 0)
            {
                top = 0;
            }
            return new Rectangle(left, top, width, height);
        }
        public bool CanUndo
        {
            get { return undoStack.Count >= 1; }
        }
        public bool CanRedo
        {
            get { return redoStack.Count >= 1; }
        }
        public void SaveForUndo()
        {
            SaveForUndo(DisplayFunction.Name);
        }
        /// <summary>
        /// A new edit makes the redo chain meaningless, so redo is emptied whenever a new snapshot
        /// is pushed.
        /// </summary>
        public void SaveForUndo(string functionName)
        {
            undoStack.Push(getSnapshot(functionName));
            redoStack.Clear();
        }
        /// <summary>
        /// Pops the last snapshot when it matches the displayed function's current state, so an
        /// action that saved for undo but changed nothing leaves no empty undo step.
        /// </summary>
        public void RemoveUnnecessaryUndo()
        {
            UndoShapshot snap = getSnapshot(DisplayFunction.Name);
            if (undoStack.Top != null && undoStack.Top.IsEqualTo(snap))
            {
                undoStack.Pop();
            }
        }
        /// <summary>
        /// Rename form: stores the function's content under oldName and records newName, so Undo
        /// can remove the renamed function and restore the old one.
        /// </summary>
        public void SaveForUndo(string oldName, string newName)
        {
            undoStack.Push(getSnapshot(oldName, newName));
            redoStack.Clear();
        }
        private UndoShapshot getSnapshot(string name)
        {
            return getSnapshot(name, name);
        }
        /// <summary>
        /// When oldName is not a function, the snapshot is returned with no clip or names set. Undo
        /// and Redo test this through IsValid before pushing it.
        /// </summary>
        private UndoShapshot getSnapshot(string oldName, string newName)
        {
            UndoShapshot snap = new UndoShapshot();
            if (this.HasFunction(oldName))
            {
                snap.Clip = this.toXML(this.Function(oldName), FileVersion.Version_4_2).ToString();
                snap.OldName = oldName;
                snap.NewName = newName;
            }
            return snap;
        }
        /// <summary>
        /// Trace for a rename from A to B, saved as clip of A with Old=A and New=B. Undo captures B
        /// as Old=B, New=A, then restores A and pushes that capture to redo. If restoring fails,
        /// the popped snapshot is not put back and redo is left unchanged.
        /// </summary>
        public void Undo()
        {
            if (undoStack.Count >= 1)
            {
                UndoShapshot snap = undoStack.Pop();
                // The current state is captured under the snapshot's new name, with the names
                // swapped, so Redo can reverse a rename back to that name.
                UndoShapshot current = getSnapshot(snap.NewName, snap.OldName);
                if (setToSnapshot(snap))
                {
                    if (current.IsValid)
                    {
                        redoStack.Push(current);
                    }
                    this.Show(snap.OldName);
                }
            }
        }
        /// <summary>
        /// Continuing the rename trace, Redo pops Old=B, New=A. It captures A as Old=A, New=B,
        /// restores the function B, shows B, and pushes the capture back onto undo.
        /// </summary>
        public void Redo()
        {
            if (redoStack.Count >= 1)
            {
                UndoShapshot snap = redoStack.Pop();
                // Redo mirrors Undo: it captures under the new name with the names swapped, so the
                // pair swaps the names each time.
                UndoShapshot current = getSnapshot(snap.NewName, snap.OldName);
                if (setToSnapshot(snap))
                {
                    if (current.IsValid)
                    {
                        undoStack.Push(current);
                    }
                    this.Show(snap.OldName);
                }
            }
        }
        /// <summary>
        /// Replaces a function with the snapshot's content. Removing the old name, the new name and
        /// the parsed function's own name first ensures only one copy remains, whichever name the
        /// function had.
        /// </summary>
        private bool setToSnapshot(UndoShapshot snap)
        {
            SimpleXML.FileReader reader = new SimpleXML.FileReader();
            reader.Parse(snap.Clip);
            FunctionConvertResult res = fromXMLFunction(reader.Document);
            if (res.Success)
            {
                mainScope.LocalMethods.Remove(snap.OldName);
                mainScope.LocalMethods.Remove(snap.NewName);
                mainScope.LocalMethods.Remove(res.Function.Name);
                mainScope.LocalMethods.Add(res.Function);
            }
            return res.Success;
        }
        /// <summary>
        /// The local clipboard copy lets pasting work even when the system clipboard no longer
        /// holds the shapes format.
        /// </summary>
        public bool CanPasteBlock()
        {
            return Clipboard.ContainsData(ClipboardShapes) || localClipboard != "";
        }
        public bool CanPasteFunctions()
        {
            return Clipboard.ContainsData(ClipboardFunctions);
        }
        public Function Function(string name)
        {
            // The as cast yields null for an entry that is not a Function.
            return mainScope.LocalMethods[name] as Function;
        }
        public Function Function(int index)
        {
            return mainScope.LocalMethods[index] as Function;
        }
        public bool HasFunction(string name)
        {
            return mainScope.LocalMethods.Contains(name);
        }
        public int FunctionCount
        {
            get
            {
                return mainScope.LocalMethods.Count;
            }
        }
        /// <summary>
        /// Serialises one function as file version 3.0, unlike the snapshots and clipboard, which
        /// use 4.2. An index outside the list, including the -1 that FindIndex gives for an unknown
        /// name, returns an empty string.
        /// </summary>
        public string GetFunctionXML(int index)
        {
            if (index >= 0 && index < mainScope.LocalMethods.Count)
            { 
                return toXML(mainScope.LocalMethods[index] as Function,FileVersion.Version_3_0).ToString();
            }
            return "";
        }
        public string GetFunctionXML(string name)
        {
            return GetFunctionXML(mainScope.LocalMethods.FindIndex(name));
        }
        /// <summary>
        /// Adds a function from XML, or replaces the function of the same name in place and shows
        /// it. Input that fails to parse or convert is ignored without any error.
        /// </summary>
        public void SetFunctionXML(string xml)
        {
            SimpleXML.FileReader reader = new SimpleXML.FileReader();
            if (reader.Parse(xml))
            {
                int i;
                FunctionConvertResult res = fromXMLFunction(reader.Document);
                if (res.Success)
                {
                    i = mainScope.LocalMethods.FindIndex(res.Function.Name);
                    if (i == -1)
                    {
                        mainScope.LocalMethods.Add(res.Function);
                    }
                    else
                    {
                        mainScope.LocalMethods[i] = res.Function;
                        this.Show(res.Function.Name);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the selected statements as XML to both the system and local clipboards. This only
        /// happens when the selection lies inside a Block and contains at least one Statement;
        /// non-statement items are skipped. Returns false only when an exception occurs, so copying
        /// nothing still returns true.
        /// </summary>
        public bool CopySelection()
        {
            SimpleXML.Document doc = new SimpleXML.Document(Program.ClipboardShapes);
            SimpleXML.NodeList nl;
            bool success = true;
            int i, j;
            string copytext = "";
            try
            {
                if (Selection.Parent is Block && Selection.Items.Count >= 1)
                {
                    // Attributes allow for merging
                    doc.Attributes.Add("File", this.fileName);
                    // The source identity is written with the clip so Paste can pass it to
                    // logPaste, which records pastes from other programs in the edit history.
                    doc.Attributes.Add("User", created.Source.User);
                    doc.Attributes.Add("Machine", created.Source.Machine);
                    doc.Attributes.Add("Date", created.Source.Date);
                    doc.Attributes.Add("Time", created.Source.Time);

                    j = 0;
                    for (i = 0; i < Selection.Items.Count; i++)
                    {
                        if (Selection.Items[i] is Statement)
                        {
                            nl = this.toXML(Selection.Items[i] as Statement, FileVersion.Version_4_2);
                            doc.Nodes.Append(nl);
                            j++;
                        }
                    }
                    // With no statements copied, both clipboards keep their previous contents.
                    if (j >= 1)
                    {
                        copytext = doc.ToString();
                        Clipboard.SetData(ClipboardShapes, copytext);
                        localClipboard = copytext;
                    }
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Copies the named functions to the clipboard; names that are not functions are skipped.
        /// Always returns true, even when nothing was copied.
        /// </summary>
        public bool CopyFunctions(ArrayList names)
        {
            SimpleXML.Document doc = new SimpleXML.Document(Program.ClipboardFunctions);
            SimpleXML.Node n;
            int i;
            string copytext = "";

            for (i = 0; i < names.Count; i++)
            {
                if (this.HasFunction(names[i].ToString()))
                {
                    n = toXML(this.Function(names[i].ToString()), FileVersion.Version_4_2);
                    doc.Nodes.Add(n);
                }
            }
            if (doc.Nodes.Count >= 1)
            {
                // Attributes allow for merging
                doc.Attributes.Add("File", this.fileName);
                doc.Attributes.Add("User", created.Source.User);
                doc.Attributes.Add("Machine", created.Source.Machine);
                doc.Attributes.Add("Date", created.Source.Date);
                doc.Attributes.Add("Time", created.Source.Time);

                copytext = doc.ToString();
                Clipboard.SetData(ClipboardFunctions, copytext);
            }
            return true;
        }
        /// <summary>
        /// Marks the program changed on every add, which is why Open resets the changed flag after
        /// loading.
        /// </summary>
        public int AddFunction(Function func)
        {
            MarkChanged();
            return this.mainScope.LocalMethods.Add(func);
        }
        /// <summary>
        /// The interpreter is reset and the undo snapshot taken before any statement is removed, so
        /// Undo restores the pre-delete state.
        /// </summary>
        public bool DeleteSelection()
        {
            Block p;
            int i;
            bool success = false;
            if (Selection.Parent is Block)
            {
                this.Reset();
                this.SaveForUndo();
                p = (Block)Selection.Parent;
                for (i = 0; i < Selection.Items.Count; i++)
                {
                    p.Remove(Selection.Items[i] as Statement);
                }
                success = true;
                Chart.Update(this);
                this.MarkChanged();
            }
            return success;
        }
        /// <summary>
        /// Deletes without an undo snapshot. When the displayed function is removed, the view falls
        /// back to Main.
        /// </summary>
        public void DeleteFunction(string name)
        {
            mainScope.LocalMethods.Remove(name);
            if (this.DisplayFunction != null && this.DisplayFunction.Name == name)
            {
                Show("Main");
            }
            this.MarkChanged();
        }
        /// <summary>
        /// Returns only the copy's result; the delete runs whichever way the copy went.
        /// </summary>
        public bool CutSelection()
        {
            bool success = CopySelection();
            DeleteSelection();
            MarkChanged();
            return success;
        }
        /// <summary>
        /// Inserts clipboard statements into the block index at position Index. The system
        /// clipboard is preferred over the local copy. The reset and undo snapshot happen before
        /// parsing, and the program is marked changed whenever there was text to paste, even if it
        /// failed to parse.
        /// </summary>
        public bool Paste(Block index, int Index)
        {
            SimpleXML.FileReader reader = new SimpleXML.FileReader();
            bool success = false;
            string pastetext = "";
            string pfile = "", puser = "", pmachine = "", punixDate = "", ptime = "";
            try
            {
                if (Clipboard.ContainsData(Program.ClipboardShapes))
                {
                    pastetext = (string)Clipboard.GetData(Program.ClipboardShapes);
                }
                else if (localClipboard != "")
                {
                    pastetext = localClipboard;
                }
                if (pastetext != "")
                {
                    this.Reset();
                    this.SaveForUndo();
                    success = reader.Parse(pastetext);
                    if (success)
                    {
                        index.Insert(Index, fromXMLBlock(reader.Document.Nodes).Statements);
                        // The Date attribute goes into ptime and Time into punixDate, but they are
                        // passed back in that crossed order, so logPaste still receives the date
                        // then the time.
                        pfile = reader.Document.Attributes.Value("File");
                        puser = reader.Document.Attributes.Value("User");
                        pmachine = reader.Document.Attributes.Value("Machine");
                        ptime = reader.Document.Attributes.Value("Date");
                        punixDate = reader.Document.Attributes.Value("Time");
                        this.logPaste(puser, pmachine, ptime, punixDate, pfile);
                    }
                    this.MarkChanged();
                    Chart.Update(this);
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Adds each clipboard function, stopping at the first one that fails to convert; functions
        /// added before it remain. Any exception, including reading attributes when the clipboard
        /// lacked the format, returns false.
        /// </summary>
        public bool PasteFunctions()
        {
            SimpleXML.FileReader reader = new SimpleXML.FileReader();
            bool success = false;
            int i, k;
            string pastetext, fname;
            string pfile = "", puser = "", pmachine = "", punixDate = "", ptime = "";

            try
            {
                if (Clipboard.ContainsData(Program.ClipboardFunctions))
                {
                    pastetext = (string)Clipboard.GetData(Program.ClipboardFunctions);
                    success = reader.Parse(pastetext);
                    for (i = 0; i < reader.Document.Nodes.Count && success; i++)
                    {
                        FunctionConvertResult res = fromXMLFunction(reader.Document.Nodes[i]);
                        success = res.Success;
                        if (success)
                        {
                            // Name collisions get a numeric suffix starting at 2. For example,
                            // with Foo and Foo2 present, a pasted Foo becomes Foo3.
                            k = 1;
                            fname = res.Function.Name;
                            while (HasFunction(fname))
                            {
                                k++;
                                fname = res.Function.Name + k.ToString();
                            }
                            res.Function.Name = fname;
                            this.AddFunction(res.Function);
                        }
                    }
                    this.Reset();
                }
                pfile = reader.Document.Attributes.Value("File");
                puser = reader.Document.Attributes.Value("User");
                pmachine = reader.Document.Attributes.Value("Machine");
                punixDate = reader.Document.Attributes.Value("Date");
                ptime = reader.Document.Attributes.Value("Time");
                this.logPaste(puser, pmachine, punixDate, ptime, pfile);

                this.MarkChanged();
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// A paste is logged as an edit-history entry unless its source hash matches this program's
        /// creation record and it came from the same file name, so pasting within one file adds
        /// nothing.
        /// </summary>
        private void logPaste(string user, string mach, string date, string time, string file)
        {
            History.Identity id = new History.Identity(user, mach, date, time, file);
            if(created.Source.MatchesHash(id) && fileName==file)
            {
                // Same file, so ignore.
            }
            else
            {
                this.editHistory.Add(new History.Entry(id));
            }
        }
        /// <summary>
        /// Always returns true. The change flag is set before the block is modified, after the undo
        /// snapshot.
        /// </summary>
        public bool Replace(Block block, Statement old, Statement by)
        {
            Reset();
            SaveForUndo();
            MarkChanged();
            block.Replace(old, by);
            Chart.Update(this);
            return true;
        }
        public bool Insert(Block block, int index, StatementList statements)
        {
            Reset();
            SaveForUndo();
            MarkChanged();
            block.Insert(index, statements);
            Chart.Update(this);
            return true;
        }
        /// <summary>
        /// A snapshot is taken even when no breakpoint is removed. Reset and MarkChanged run only
        /// when RemoveBreakpoints reports a removal.
        /// </summary>
        public void RemoveBreakpoints()
        {
            if (DisplayFunction != null)
            {
                SaveForUndo();
                if (DisplayFunction.RemoveBreakpoints())
                {
                    this.Reset();
                    this.MarkChanged();
                }
            }
        }
        public void MarkChanged()
        {
            changed = true;
            incChangeSequence();
        }
        /// <summary>
        /// The sequence wraps after 999999 back to 0. It also advances without setting changed, as
        /// New does, so observers can detect a reload by comparing sequence numbers.
        /// </summary>
        public void incChangeSequence()
        {
            changeSequence = (changeSequence + 1) % 1000000;
        }
        public bool Changed
        {
            get { return changed; }
        }
        public int ChangeSeqNumber
        {
            get { return changeSequence; }
        }
        /// <summary>
        /// An unknown function name leaves the view unchanged.
        /// </summary>
        public void Show(string functionName)
        {
            Function display = this.Function(functionName);
            if (display != null)
            {
                DisplayFunction = display;
                this.Chart = DisplayFunction;
                Refresh(true);
            }
        }
        public bool IsRunning 
        { 
            get { return interpreter.IsRunning; }
        }
        public bool IsEnded
        {
            get { return programEnded; }
        }
        /// <summary>
        /// Re-clamps the window on each refresh, since the page size can change after edits, then
        /// applies the Page style's fill and border colours before the base refresh.
        /// </summary>
        public override void Refresh(bool force)
        {
            Flowchart.Style s = Styles["Page"] as Flowchart.Style;
            Rectangle r = GetCenteredRect(this.Window.Left, this.Window.Top, this.Window.Width, this.Window.Height);
            if (this.Window != r)
            {
                SetWindow(r.Left, r.Top, r.Width, r.Height);
            }
            BackColor = s.FillColor;
            SelectionColor = s.BorderColor;
            base.Refresh(force);
        }
        /// <summary>
        /// Prepares and starts execution. Every function is scanned before anything runs; the first
        /// function with errors stops the scan, its first error statement becomes current and
        /// error, and its status is returned without starting. A missing start function returns
        /// MethodNotDefined.
        /// </summary>
        private Exp.Status.Data start()
        {
            Function sub = this.Function(this.StartFunction);
            FirstPassScanner scan = new FirstPassScanner();
            Exp.Status.Data stat = new Exp.Status.Data();
            int i;
            bool foundErrors = false;

            programExecutingLoop = false;
            programEnded = false;
            CurrentStatement = null;
            this.ErrorStatement = null;

            for (i = 0; i < this.FunctionCount && !foundErrors; i++)
            {
                scan.Scan(this.Function(i));
                if (scan.Errors.Count >= 1)
                {
                    foundErrors = true;
                    this.CurrentStatement = scan.Errors[0].Statement;
                    this.CurrentFunction = Function(i);
                    this.ErrorStatement = this.CurrentStatement;
                    stat = scan.Errors[0].Status;
                }
            }
            if (foundErrors)
            {
                return stat;
            }
            if (sub == null)
            {
                return new Exp.Status.Data(Exp.Status.Code.MethodNotDefined, new Exp.Status.Field("Name", this.StartFunction));
            }
            // Streams and variables are rebuilt on each run, so nothing from a previous run
            // carries over. The hidden variables seed the file folder and a turtle position of 0,
            // 0.
            mainScope.LocalStreams.Clear();
            mainScope.LocalStreams.Add(new Exp.Stream("input", false));
            mainScope.LocalStreams.Add(new Exp.Stream("output", false));
            mainScope.LocalStreams.Add(new Exp.Stream("turtle", false));
            mainScope.LocalStreams.Add(new Exp.Stream("file", false));
            mainScope.LocalStreams.Add(new Exp.Stream("read", false));
            mainScope.LocalStreams.Add(new Exp.Stream("write", false));

            mainScope.LocalVariables.Clear();
            mainScope.LocalVariables.Add(new Exp.Variable("$folder", this.FileFolder, Exp.BaseType.String, Exp.VariableCategory.Hidden));
            mainScope.LocalVariables.Add(new Exp.Variable("$x", "0", Exp.BaseType.Real, Exp.VariableCategory.Hidden));
            mainScope.LocalVariables.Add(new Exp.Variable("$y", "0", Exp.BaseType.Real, Exp.VariableCategory.Hidden));

            interpreter.RootExpression = sub;
            interpreter.Start(mainScope, sub.Name);
            return stat;
        }
        private void closeAllStreams()
        {
            for (int i = 0; i < mainScope.LocalStreams.Count; i++)
            {
                mainScope.LocalStreams[i].Close();
            }
        }
        /// <summary>
        /// Clearing the loop flag ends ExecuteStatement's loop at its next check; the flag can be
        /// cleared while the loop yields to the message queue.
        /// </summary>
        public void Pause()
        {
            programExecutingLoop = false;
            this.refreshFunctionColors();
        }
        private void setFlagsToStopped()
        {
            this.CurrentStatement = null;
            programExecutingLoop = false;
            programEnded = true;
        }
        public void Stop()
        {
            interpreter.Stop();
            this.setFlagsToStopped();
            // The frame at index 0 of the virtual call stack is taken as the function to show.
            this.CurrentFunction = Function(interpreter.VirtualCallStack[0].Name);
            this.refreshFunctionColors();
        }
        public void RefreshColors()
        {
            this.refreshFunctionColors();
        }
        /// <summary>
        /// Decides whether a step should stop on the interpreter's current expression. The
        /// statement already current never stops again, so stepping moves on instead of halting on
        /// each activation state of one statement. Comments, blocks and non-statements never stop,
        /// and function nodes stop only while evaluating.
        /// </summary>
        private bool stopHere()
        {
            Exp.IExpression p = interpreter.CurrentExpression;
            if (p == this.CurrentStatement)
            {
                return false;
            }
            if (p is Statement)
            {
                Statement stmt = p as Statement;
                Exp.ActivationState state = interpreter.CurrentState;
                switch (stmt.ID)
                {
                    case ID.Comment:
                    case ID.Block:
                        return false;
                    case ID.Function:
                        return state == Exp.ActivationState.Evaluate;
                    default:
                        return state == Exp.ActivationState.Working || state == Exp.ActivationState.Initialize || state == Exp.ActivationState.Evaluate;
                }
            }
            return false;
        }
        public Exp.Stream Input
        {
            get
            {
                return interpreter.GetStream("input");
            }
        }
        public Exp.Stream Output
        {
            get
            {
                return interpreter.GetStream("output");
            }
        }
        public Exp.Stream Turtle
        {
            get 
            {
                return interpreter.GetStream("turtle");
            }
        }
        /// <summary>
        /// Runs the interpreter until it reaches a new stoppable statement, returns a status other
        /// than the default code, is paused, or hits the stack limit, starting the program on the
        /// first call. The result's Response is chosen in priority order: error, input wait,
        /// breakpoint pause, completion, then the kind of statement stopped on. For example,
        /// stopping on an Output statement gives ConsoleUpdated.
        /// </summary>
        public ExecuteResult ExecuteStatement()
        {
            Exp.Status.Data stat = new Exp.Status.Data();
            ExecuteResult res = new ExecuteResult();
            ExecuteResponse response;
            bool stop = false;
            this.ErrorStatement = null;
            if (! interpreter.IsRunning)
            {
                stat = start();
            }
            programExecutingLoop = true;
            // The default status code means no event, so the loop keeps executing while that
            // holds.
            while(stat.Code == default(Exp.Status.Code) && programExecutingLoop && ! stop)
            {
                stat = interpreter.Execute();
                // This is to let the rest of the app deal with the message queue and draw the screen
                // It really should be outside this library, but for simplicity it's here.
                Application.DoEvents();
                if (stopHere())
                {
                    this.CurrentStatement = interpreter.CurrentExpression as Statement;
                    this.CurrentFunction = this.Function(interpreter.VirtualCallStack[0].Name);
                    stop = true;
                }
                else if (interpreter.StackSize >= MaxStackSize)
                {
                    stat = new Exp.Status.Data(Exp.Status.Code.StackOverflow);
                    interpreter.Stop();
                }
            }
            programExecutingLoop = false;
            if(stat.Code == Exp.Status.Code.Complete)
            {
                // Completion clears CurrentStatement, so the statement-kind switch below is
                // skipped and Completed is the response.
                this.setFlagsToStopped();
            }
            // Streams are closed only when the run is over, through an error or completion; a
            // pause or input wait leaves them open.
            if(stat.IsError || stat.Code == Exp.Status.Code.Complete)
            {
                this.closeAllStreams();
            }
            response = ExecuteResponse.None;
            if (CurrentStatement != null)
            {
                switch (this.CurrentStatement.ID)
                {
                    case ID.Output:
                    case ID.Breakpoint:
                        response = ExecuteResponse.ConsoleUpdated;
                        break;
                    case ID.Forward:
                    case ID.Turn:
                    case ID.Clear:
                    case ID.PenColor:
                        response = ExecuteResponse.TurtleUpdated;
                        break;
                    case ID.Assign:
                    case ID.Input:
                    case ID.For:
                        response = ExecuteResponse.MemoryUpdated;
                        break;
                }
            }
            res.Status = stat;
            if (stat.IsError)
            {
                // The error is attributed to the last statement the stepping stopped on.
                this.ErrorStatement = this.CurrentStatement;
                res.Response = ExecuteResponse.Error;
            }
            else if (stat.Code == Exp.Status.Code.WaitInput)
            {
                res.InputName = this.Input.RequestName;
                res.InputType = this.Input.RequestType;
                res.Response = ExecuteResponse.WaitInput;
            }
            else if (stat.Code == Exp.Status.Code.Pause)
            {
                res.Response = ExecuteResponse.Breakpoint;
            }
            else if (stat.Code == Exp.Status.Code.Complete)
            {
                res.Response = ExecuteResponse.Completed;
            }
            else
            {
                res.Response = response;
            }
            return res;
        }
        private SimpleXML.Node makeAttrib(string name, string value)
        {
            return new SimpleXML.Node("attribute", new SimpleXML.XMLBase[] { new SimpleXML.Attribute("name", name), new SimpleXML.Attribute("value", value) });
        }
        public OpenSaveResult Save(string filePath)
        {
            return Save(filePath, FileVersion.Version_4_2);
        }
        /// <summary>
        /// Returns an empty string when the path cannot be parsed, so Save falls back to an empty
        /// program name.
        /// </summary>
        private string getFileNameBase(string fullPath)
        {
            try 
            {
                return Path.GetFileNameWithoutExtension(fullPath);
            }
            catch
            {
                // Something unexpectedly wrong with the path format, but don't worry -- they
                // only need the name so if it's not a valid path, we'll go without!
                return "";
            }
        }
        /// <summary>
        /// Writes the program as XML in the given file version: the version attribute, an
        /// attributes node with the name, authors, about text, save time, creation record and every
        /// edit-history entry, then one node per function.
        /// </summary>
        public OpenSaveResult Save(string filePath, FileVersion version)
        {
            SimpleXML.Document doc = new SimpleXML.Document("flowgorithm");
            SimpleXML.Node attribs = new SimpleXML.Node("attributes");
            SimpleXML.Node sub;
            int i;
            OpenSaveResult result = new OpenSaveResult();

            if (this.ProgramName.Trim() == "")
            {
                ProgramName = this.getFileNameBase(filePath);
            }
            // Each save adds a history entry. It is added before writing, so it remains in history
            // even if the write fails.
            editHistory.Add(new History.Entry());
            switch (version)
            {
                case FileVersion.Version_1_0:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "1.0"));
                    break;
                case FileVersion.Version_2_0:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "2.0"));
                    break;
                case FileVersion.Version_2_6:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "2.6"));
                    break;
                case FileVersion.Version_2_9:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "2.9"));
                    break;
                case FileVersion.Version_2_11:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "2.11"));
                    break;
                case FileVersion.Version_3_0:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "3.0"));
                    break;
                case FileVersion.Version_4_0:
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "4.0"));
                    break;
                default: // Version_4_2
                    doc.Attributes.Add(new SimpleXML.Attribute("fileversion", "4.2"));
                    break;
            }
            attribs.Nodes.Add(makeAttrib("name", this.ProgramName));
            attribs.Nodes.Add(makeAttrib("authors", this.Authors));
            attribs.Nodes.Add(makeAttrib("about", this.About));
            // The save time uses a 12-hour clock with an AM or PM marker.
            attribs.Nodes.Add(makeAttrib("saved", System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss tt")));
            attribs.Nodes.Add(makeAttrib("created", this.created.Encoded()));
            for (i = 0; i < this.editHistory.Count; i++)
            {
                attribs.Nodes.Add(makeAttrib("edited", this.editHistory[i].Encoded()));
            }
            doc.Add(attribs);
            for (i = 0; i < this.FunctionCount; i++)
            {
                sub = this.toXML(this.Function(i), version);
                doc.Add(sub);
            }
            try
            {
                StreamWriter wrt = new StreamWriter(filePath, false);
                wrt.Write(doc.ToString());
                wrt.Close();
                // File name, folder, undo and redo stacks, and the changed flag are updated only
                // after a successful write, so a failed save leaves the program marked changed.
                fileName = Path.GetFileName(filePath);
                FileFolder = Path.GetDirectoryName(filePath);
                undoStack.Clear();
                redoStack.Clear();
                changed = false;
            }
            catch (Exception e)
            {
                result.Success = false;
                result.ErrorText = e.Message;
            }
            return result;
        }
        /// <summary>
        /// Builds an empty program holding only Main, with the authors taken from the user name and
        /// the folder set to the desktop. The sequence is advanced while changed stays false, so
        /// observers can tell a new program appeared without it counting as unsaved.
        /// </summary>
        public void New()
        {
            this.clear();
            this.Authors = Environment.UserName;
            created = new History.Entry();
            Function main = new Function("Main");
            main.IsMain = true;
            mainScope.LocalMethods.Add(main);
            this.FileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            this.fileName = "";
            incChangeSequence();
            changed = false;
            this.Show("Main");
        }
        public void Reset()
        {
            this.setFlagsToStopped();
            this.ErrorStatement = null;
            this.interpreter.Reset();
        }
        /// <summary>
        /// Wipes the functions, metadata, creation record, edit history and both undo stacks; it
        /// runs only after a reset of the interpreter.
        /// </summary>
        private void clear()
        {
            this.Reset();
            this.mainScope.LocalMethods.Clear();
            this.ProgramName = "";
            this.Authors = "";
            this.About = "";
            this.SavedDate = "";
            created = new History.Entry();
            this.editHistory.Clear();
            this.undoStack.Clear();
            this.redoStack.Clear();
        }
        /// <summary>
        /// Loads a program from an XML file. Top-level nodes must be attributes or function nodes,
        /// and the first other node or failed function stops loading with an error. Whatever
        /// happens, the program ends with a Main function that has no parameters and no return
        /// type.
        /// </summary>
        public OpenSaveResult Open(string filePath)
        {
            SimpleXML.FileReader reader = new SimpleXML.FileReader();
            System.IO.TextReader trdr;
            SimpleXML.Document doc;
            Function main;
            FunctionConvertResult res;
            int i;
            SimpleXML.Node nd;
            bool success = false;
            bool cleared = false;
            string errorText = "";

            try
            {
                trdr = File.OpenText(filePath);
                success = reader.Parse(trdr);
                errorText = reader.ErrorText;
                if (success)
                { 
                    // The program is cleared only after the file parses, so a parse error leaves
                    // the current program in place with its changed flag.
                    this.clear();
                    cleared = true;
                    // The file name is cleared with the program, so a failed open does not leave
                    // the previous name.
                    fileName = "";
                    doc = reader.Document;

                    for (i = 0; i < doc.Nodes.Count && success; i++)
                    {
                        nd = doc.Nodes[i];
                        // Node names are compared in lower case here, while parameter tags are
                        // matched exactly.
                        switch (ASCII.LCase(nd.Name))
                        {
                            case "attributes":
                                this.setAttributes(nd);
                                break;
                            case "function":
                                res = fromXMLFunction(nd);
                                if (res.Success)
                                {
                                    AddFunction(res.Function);
                                }
                                else
                                {
                                    success = false;
                                    errorText = res.ErrorText;
                                }
                                break;
                            default:
                                success = false;
                                errorText = "Invalid node " + nd.Name;
                                break;
                        }
                    }
                }
                trdr.Close();
                // The new file name and folder are kept whenever the old program was cleared, even
                // if loading failed partway.
                if (cleared)
                {
                    fileName = Path.GetFileName(filePath);
                    FileFolder = Path.GetDirectoryName(filePath);
                }
                this.refreshFunctionColors();
                this.Show("Main");
            }
            catch (Exception e)
            {
                success = false;
                errorText = e.Message;
            }

            // Main is added if the file lacked it, and is always forced back to a parameterless
            // entry point.
            if (HasFunction("Main"))
            {
                main = Function("Main");
            }
            else
            {
                main = new Function("Main");
                AddFunction(main);
            }
            main.Parameters.Clear();
            main.ReturnType = Exp.BaseType.None;
            main.IsMain = true;
            // Open clears the changed flag whenever the old program was replaced, even if loading then failed.
            if (cleared)
            {
                changed = false;
            }
            return new OpenSaveResult(success, errorText);
        }
        private void refreshFunctionColors()
        {
            for (int i = 0; i < this.FunctionCount; i++)
            {
                this.Function(i).Update(this);
            }
        }
        /// <summary>
        /// Reads name and value pairs from the attributes node, matching keys in lower case. Edited
        /// entries are appended in file order after any already in history.
        /// </summary>
        private void setAttributes(SimpleXML.Node group)
        {
            for (int i = 0; i < group.Nodes.Count; i++)
            {
                SimpleXML.Node nd = group.Nodes[i];
                string key = ASCII.LCase(nd.Attributes["name"].Value);
                string value = nd.Attributes["value"].Value;
                switch (key)
                {
                    case "name":
                        this.ProgramName = value;
                        break;
                    case "authors":
                        this.Authors = value;
                        break;
                    case "about":
                        this.About = value;
                        break;
                    case "saved":
                        this.SavedDate = value;
                        break;
                    case "created":
                        this.created = new History.Entry(value);
                        break;
                    case "edited":
                        History.Entry hist = new History.Entry(value);
                        this.editHistory.Add(hist);
                        break;
                    default:
                        // Ignore invalid attributes, for future support.
                        break;
                }
            }
        }
        /// <summary>
        /// Fills the style table with the default entries; Refresh reads the Page entry for the
        /// background and selection colours.
        /// </summary>
        private void setDefaultColors()
        {
            Styles["Terminator"] = new Flowchart.Style("000000", "F0D0FF", "9070A0");
            Styles["Call"] = new Flowchart.Style("000000", "F0D0FF", "9070A0");
            Styles["If"] = new Flowchart.Style("000000", "FFD0D0", "A07070");
            Styles["Loop"] = new Flowchart.Style("000000", "FFE0A0", "A08040");
            Styles["Assign"] = new Flowchart.Style("000000", "FFFFD0", "A0A070");
            Styles["Declare"] = new Flowchart.Style("000000", "FFFFD0", "A0A070");
            Styles["Output"] = new Flowchart.Style("000000", "D0FFD0", "70A070");
            Styles["Input"] = new Flowchart.Style("000000", "D0E0FF", "7080A0");
            Styles["Incomplete"] = new Flowchart.Style("000000", "E0E0E0", "505050");
            Styles["Comment"] = new Flowchart.Style("505050", "FFFFFF", "808080");
            Styles["Label"] = new Flowchart.Style("000000", "FFFFFF", "202020");
            Styles["Selected"] = new Flowchart.Style("FFFFFF", "2080D0", "104070");
            Styles["Executing"] = new Flowchart.Style("FFFFFF", "00A060", "005030");
            Styles["Error"] = new Flowchart.Style("FFFFFF", "C04040", "602020");
            Styles["Line"] = new Flowchart.Style("000000", "FF8040", "404040");
            Styles["Page"] = new Flowchart.Style("000000", "FFFFFF", "808080");
            Styles["Highlight"] = new Flowchart.Style("000000", "A0C0FF", "4060A0");
            Styles["Breakpoint"] = new Flowchart.Style("808080", "FFFFFF", "808080");
        }
        /// <summary>
        /// Converts child nodes to statements in order, stopping at the first failure. The result
        /// then has Success false and that node's error text, and keeps the statements gathered
        /// before it.
        /// </summary>
        private StatementConvertResult fromXMLBlock(SimpleXML.NodeList nodes)
        {
            int i;
            StatementConvertResult res2, res = new StatementConvertResult();

            for (i = 0; i < nodes.Count && res.Success; i++)
            {
                res2 = this.fromXML(nodes[i]);
                if (!res2.Success)
                {
                    res.Success = false;
                    res.ErrorText = res2.ErrorText;
                }
                else
                {
                    res.Statements.Add(res2.Statements);
                }
            }
            return res;
        }
        /// <summary>
        /// Every child must be a parameter element. The Array attribute defaults to false and is
        /// compared without regard to case.
        /// </summary>
        private ParameterConvertResult fromXMLParameter(SimpleXML.NodeList nodes)
        {
            ParameterConvertResult res = new ParameterConvertResult();
            SimpleXML.Node n;
            Exp.Parameter p;

            for (int i = 0; i < nodes.Count && res.Success; i++)
            {
                n = nodes[i];
                if(n.Name == "parameter")
                {
                    p = new Exp.Parameter();
                    p.Name = n.Attributes.Value("Name");
                    p.Type = nameToType(n.Attributes.Value("Type"));
                    p.IsArray = ASCII.EqualsNoCase(n.Attributes.Value("Array", "false"), "true");
                    res.Parameters.Add(p);
                }
                else
                {
                    res.Success = false;
                    res.ErrorText = "Invalid tag: " + n.Name + ". Expecting <parameter>";
                }
            }
            return res;
        }
        /// <summary>
        /// Both the parameters and the body are converted before either is checked, and a parameter
        /// error is reported before a body error. The function is returned even on failure, with
        /// only its name, return type and return variable filled.
        /// </summary>
        private FunctionConvertResult fromXMLFunction(SimpleXML.Node node)
        {
            Function f;
            StatementConvertResult body;
            ParameterConvertResult parameters;
            bool success = true;
            string errorText = "";

            f = new Function(node.Attributes["name"].Value);
            f.ReturnType = nameToType(node.Attributes["type"].Value);
            f.ReturnVariable = node.Attributes["variable"].Value;
            parameters = fromXMLParameter(node.Nodes["parameters"].Nodes);
            body = fromXMLBlock(node.Nodes["body"].Nodes);
            if(! parameters.Success)
            {
                success = false;
                errorText = parameters.ErrorText;
            }
            else if (! body.Success)
            {
                success = false;
                errorText = body.ErrorText;
            }
            else
            {
                f.Parameters = parameters.Parameters;
                f.Body.Add(body.Statements);
                // Main is recognised without regard to case, so a function named main is also
                // marked as the entry point.
                f.IsMain = String.Compare(f.Name, "Main", true) == 0;
            }
            return new FunctionConvertResult()
            {
                Success = success,
                ErrorText = errorText,
                Function = f
            };
        }
        /// <summary>
        /// Builds the function node that fromXMLFunction reads back: name, type and variable
        /// attributes, with parameters and body children found by name.
        /// </summary>
        private SimpleXML.Node toXML(Function sub, FileVersion version)
        {
            SimpleXML.Node node = new SimpleXML.Node("function", new SimpleXML.XMLBase[]{
                new SimpleXML.Attribute("name", sub.Name),
                new SimpleXML.Attribute("type", typeToName(sub.ReturnType)),
                new SimpleXML.Attribute("variable", sub.ReturnVariable)
            });
            SimpleXML.Node body = new SimpleXML.Node("body");
            SimpleXML.Node pm = new SimpleXML.Node("parameters");
            pm.Nodes = this.toXML(sub.Parameters);
            body.Nodes = this.toXMLBlock(sub.Body, version);
            node.Nodes.Add(pm);
            node.Nodes.Add(body);
            return node;
        }
    }
}
