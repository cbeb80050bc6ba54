// The protocol every runnable thing follows (statements, blocks, functions, literals, variable
// reads, calls, built-ins, operators), and the list that holds sub-expressions.
using System.Collections;

internal static partial class Exp
{
    /// <summary>
    /// One activation runs: Initialize (with one empty slot per sub-expression in values), then
    /// each sub-expression into its slot, then Evaluate; after a Defer, Confirm decides whether to
    /// go round again.
    /// </summary>
    public interface IExpression
    {
        ExpressionList SubExpressions { get; }
        Status.Data Initialize(ScopeEnviron environ, Instance values);
        EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values);
        ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue);
    }

    /// <summary>
    /// A list of expressions. As an expression it evaluates to the list of its elements' values,
    /// so an argument or subscript list arrives as one value list.
    /// </summary>
    public class ExpressionList : ArrayList, IExpression
    {
        public ExpressionList()
        {
        }

        /// <summary>
        /// Creates count empty (null) slots that the caller fills by index.
        /// </summary>
        public ExpressionList(int count)
        {
            for (int i = 0; i < count; i++)
                base.Add(null);
        }

        public new IExpression this[int index]
        {
            get { return base[index] as IExpression; }
            set { base[index] = value; }
        }

        public ExpressionList SubExpressions
        {
            get { return this; }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return new Status.Data();
        }

        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            return new EvaluateResult(values);
        }

        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }
    }
}
