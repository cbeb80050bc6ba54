// Runs an expression tree step by step. Each activation goes Initialize -> sub-expressions ->
// Evaluate, and after a Defer waits for the deferred expression and asks Confirm whether to go
// round again. Execute returns after each step on a statement, so a caller can stop, show the
// current statement and go on later.
using System;
using System.Collections.Generic;

internal static partial class Exp
{
    /// <summary>
    /// Where an activation stands: Initialize is still to run, Working evaluates sub-expressions,
    /// Evaluate is still to run, Deferred waits for (or has) its deferred expression's value,
    /// Complete marks the finished root.
    /// </summary>
    public enum ActivationState
    {
        Initialize,
        Working,
        Evaluate,
        Deferred,
        Complete
    }

    public class Interpeter
    {
        private class Activation
        {
            public IExpression Expression;
            public ScopeEnviron Environ;
            public Instance Values;
            public ActivationState State;
            public int Index;              // next sub-expression to evaluate
            public int EvaluateCount;
            public bool Repeating;         // set once Confirm has sent it round again
            public Instance Deferred;      // value of the finished deferred expression

            public Activation(IExpression expression, ScopeEnviron environ)
            {
                Expression = expression;
                Environ = environ;
                State = ActivationState.Initialize;
            }
        }

        private static readonly Status.Data ok = new Status.Data();

        private List<Activation> stack = new List<Activation>();
        private ScopeEnviron root;
        private bool running;
        private int callDepth;

        /// <summary>
        /// The function that Start runs.
        /// </summary>
        public IExpression RootExpression { get; set; }

        /// <summary>
        /// Starts RootExpression (or else the method functionName of root) in a new scope inside
        /// root, so the run's own variables never mix with root's.
        /// </summary>
        public void Start(ScopeEnviron root, string functionName)
        {
            IExpression method = RootExpression ?? root.LocalMethods[functionName] as IExpression;

            this.root = root;
            Reset();
            if (method != null)
            {
                push(new Activation(method, new ScopeEnviron(root)));
                running = true;
            }
        }

        /// <summary>
        /// Runs one step. Steps inside plain expressions (values, variables, operators, built-ins)
        /// are run together, so the caller sees one step per statement stage. Returns Ok, a
        /// signal (Complete, Pause, WaitInput) or an error, which ends the run.
        /// </summary>
        public Status.Data Execute()
        {
            Status.Data status;

            if (!running)
                return new Status.Data(Status.Code.Complete);
            try
            {
                do
                    status = step();
                while (status.Code == Status.Code.Ok && isPlain(stack[stack.Count - 1].Expression));
            }
            catch (Exception e)
            {
                status = new Status.Data(Status.Code.Internal, new Status.Field("Text", e.Message));
            }
            if (status.IsError || status.Code == Status.Code.Complete)
                running = false;
            return status;
        }

        /// <summary>
        /// Ends the run. What was running stays visible in VirtualCallStack.
        /// </summary>
        public void Stop()
        {
            running = false;
        }

        /// <summary>
        /// Drops the run entirely.
        /// </summary>
        public void Reset()
        {
            running = false;
            stack.Clear();
            callDepth = 0;
        }

        public bool IsRunning
        {
            get { return running; }
        }

        public IExpression CurrentExpression
        {
            get { return stack.Count == 0 ? null : stack[stack.Count - 1].Expression; }
        }

        public ActivationState CurrentState
        {
            get { return stack.Count == 0 ? ActivationState.Complete : stack[stack.Count - 1].State; }
        }

        /// <summary>
        /// A stream of the scope the run was started in. Before any start it is an empty stream of
        /// its own, so a caller can drain the output of a run that failed before it began.
        /// </summary>
        public Stream GetStream(string name)
        {
            return root == null ? new Stream(name, false) : root.Stream(name);
        }

        /// <summary>
        /// The number of function calls in progress, the run's own included.
        /// </summary>
        public int StackSize
        {
            get { return callDepth; }
        }

        /// <summary>
        /// One frame per function call in progress, innermost first. A frame lists the variables
        /// of the call's scope and of the block scopes open inside it (loop and If bodies).
        /// </summary>
        public VirtualCallStack VirtualCallStack
        {
            get
            {
                VirtualCallStack calls = new VirtualCallStack();
                VirtualCallStack.Frame frame = null;
                List<ScopeEnviron> seen = new List<ScopeEnviron>();

                foreach (Activation a in stack)
                {
                    if (a.Expression is IMethod)
                    {
                        frame = new VirtualCallStack.Frame((a.Expression as IMethod).Name);
                        calls.Push(frame);
                        seen.Clear();
                    }
                    if (frame != null && a.Environ != null && !seen.Contains(a.Environ))
                    {
                        seen.Add(a.Environ);
                        frame.Variables.AddRange(a.Environ.LocalVariables);
                    }
                }
                return calls;
            }
        }

        #region Stepping

        private Status.Data step()
        {
            Activation a = stack[stack.Count - 1];
            ExpressionList subs;

            switch (a.State)
            {
                case ActivationState.Initialize:
                    a.Values = Instance.List(a.Expression.SubExpressions.Count);
                    Status.Data status = a.Expression.Initialize(a.Environ, a.Values);
                    if (status.IsError)
                        return status;
                    a.State = ActivationState.Working;
                    return ok;

                case ActivationState.Working:
                    subs = a.Expression.SubExpressions;
                    // On the first pass a slot that Initialize has already filled is kept: a Do
                    // loop seeds its condition with true so that its body runs before the test.
                    while (!a.Repeating && a.Index < subs.Count && a.Values[a.Index] != null)
                        a.Index++;
                    if (a.Index >= subs.Count)
                        a.State = ActivationState.Evaluate;
                    else if (subs[a.Index] == null || subs[a.Index] is Instance)
                    {
                        // A literal is its own value, so it needs no activation of its own.
                        a.Values[a.Index] = subs[a.Index] as Instance;
                        a.Index++;
                    }
                    else
                        push(new Activation(subs[a.Index], a.Environ));
                    return ok;

                case ActivationState.Evaluate:
                    EvaluateResult result = a.Expression.Evaluate(a.EvaluateCount, a.Environ, a.Values);
                    a.EvaluateCount++;
                    switch (result.Action)
                    {
                        case EvaluateAction.Defer:
                            a.State = ActivationState.Deferred;
                            a.Deferred = null;
                            push(new Activation(result.DeferExpression, result.DeferEnviron ?? a.Environ));
                            return ok;
                        case EvaluateAction.Wait:
                            return new Status.Data(Status.Code.WaitInput);
                        case EvaluateAction.Pause:
                            return new Status.Data(Status.Code.Pause);
                        default:
                            if (result.Status.IsError)
                                return result.Status;
                            return complete(result.Value);
                    }

                case ActivationState.Deferred:
                    ConfirmResult confirm = a.Expression.Confirm(a.Environ, a.Values, a.Deferred);
                    if (!confirm.Repeat)
                        return complete(a.Deferred);
                    a.State = ActivationState.Working;
                    a.Index = 0;
                    a.Repeating = true;
                    return ok;

                default:
                    return new Status.Data(Status.Code.Complete);
            }
        }

        /// <summary>
        /// Ends the top activation and hands value to the one below it. The root is kept, marked
        /// Complete, so its variables can still be shown.
        /// </summary>
        private Status.Data complete(Instance value)
        {
            Activation parent;

            if (stack.Count == 1)
            {
                stack[0].State = ActivationState.Complete;
                return new Status.Data(Status.Code.Complete);
            }
            pop();
            parent = stack[stack.Count - 1];
            if (parent.State == ActivationState.Deferred)
                parent.Deferred = value;
            else
                parent.Values[parent.Index++] = value;
            return ok;
        }

        private void push(Activation a)
        {
            stack.Add(a);
            if (a.Expression is IMethod)
                callDepth++;
        }

        private void pop()
        {
            if (stack[stack.Count - 1].Expression is IMethod)
                callDepth--;
            stack.RemoveAt(stack.Count - 1);
        }

        /// <summary>
        /// Plain expressions are stepped through within one Execute; statements are not.
        /// </summary>
        private static bool isPlain(IExpression expression)
        {
            return expression is Get || expression is Call || expression is Func ||
                   expression is BinaryOperator || expression is UnaryOperator ||
                   expression is Instance || (expression != null && expression.GetType() == typeof(ExpressionList));
        }

        #endregion
    }

    /// <summary>
    /// The function calls in progress for the variable watch; frame 0 is the innermost call.
    /// </summary>
    public class VirtualCallStack
    {
        public class Frame
        {
            public string Name { get; }
            public List<Variable> Variables { get; } = new List<Variable>();

            public Frame(string name)
            {
                Name = name;
            }
        }

        private List<Frame> frames = new List<Frame>();

        public int Count
        {
            get { return frames.Count; }
        }

        /// <summary>
        /// The frame at index; an empty, unnamed frame when there is none (nothing has run).
        /// </summary>
        public Frame this[int index]
        {
            get { return index < frames.Count ? frames[index] : new Frame(""); }
        }

        internal void Push(Frame frame)
        {
            frames.Insert(0, frame);
        }
    }
}
