// What one Evaluate step asks the interpreter to do next, and the answer of Confirm after a
// deferred expression has finished.
internal static partial class Exp
{
    /// <summary>
    /// Return ends the activation with Value/Status; Defer runs DeferExpression in DeferEnviron
    /// first; Wait stops the run until input arrives; Pause stops it at a breakpoint. After Wait
    /// and Pause the next step calls Evaluate again with the next count.
    /// </summary>
    public enum EvaluateAction
    {
        Return,
        Defer,
        Wait,
        Pause
    }

    public class EvaluateResult
    {
        public EvaluateAction Action { get; set; }
        public IExpression DeferExpression { get; set; }
        public ScopeEnviron DeferEnviron { get; set; }
        public Instance Value { get; }
        public Status.Data Status { get; }

        public EvaluateResult() : this(null, new Status.Data())
        {
        }

        public EvaluateResult(Instance value) : this(value, new Status.Data())
        {
        }

        public EvaluateResult(Status.Data status) : this(null, status)
        {
        }

        public EvaluateResult(Status.Code code, params Status.Field[] fields) : this(null, new Status.Data(code, fields))
        {
        }

        public EvaluateResult(EvaluateAction action) : this(null, new Status.Data())
        {
            Action = action;
        }

        public EvaluateResult(Instance value, Status.Data status)
        {
            Action = EvaluateAction.Return;
            Value = value;
            Status = status ?? new Status.Data();
        }

        public EvaluateResult(IExpression deferExpression, ScopeEnviron deferEnviron) : this(null, new Status.Data())
        {
            Action = EvaluateAction.Defer;
            DeferExpression = deferExpression;
            DeferEnviron = deferEnviron;
        }
    }

    /// <summary>
    /// Repeat sends the activation round again (sub-expressions and Evaluate) after its deferred
    /// expression; loops answer true, If and functions keep the default, so the deferred value
    /// becomes theirs.
    /// </summary>
    public class ConfirmResult
    {
        public bool Repeat { get; }

        public ConfirmResult() : this(false)
        {
        }

        public ConfirmResult(bool repeat)
        {
            Repeat = repeat;
        }
    }
}
