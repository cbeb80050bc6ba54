// Base of the built-in functions: the argument count is checked before the arguments are
// evaluated, their types before the function computes its value.
using System;

internal static partial class Exp
{
    public enum ID
    {
        Abs,
        ArcCos,
        ArcSin,
        ArcTan,
        Char,
        Cos,
        EOF,
        Int,
        Len,
        LF,
        Log,
        Log10,
        Pi,
        Random,
        Sgn,
        Sin,
        Size,
        Sqrt,
        Tan,
        ToChar,
        ToCode,
        ToFixed,
        ToInteger,
        ToReal,
        ToString
    }

    public abstract class Func : IExpression
    {
        private ID id;
        private string kinds;

        public ExpressionList Arguments { get; }

        public ID ID
        {
            get { return id; }
        }

        /// <summary>
        /// kinds has one letter per argument: N a number, I an Integer, S a String, V any single
        /// value, A an array.
        /// </summary>
        protected Func(ID id, ExpressionList arguments, string kinds)
        {
            this.id = id;
            this.kinds = kinds;
            Arguments = arguments ?? new ExpressionList();
        }

        public ExpressionList SubExpressions
        {
            get { return Arguments; }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            if (Arguments.Count != kinds.Length)
                return new Status.Data(Status.Code.ArgCountMismatch,
                    new Status.Field("Name", id.ToString()),
                    new Status.Field("Required", kinds.Length),
                    new Status.Field("Count", Arguments.Count));
            return new Status.Data();
        }

        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            for (int i = 0; i < kinds.Length; i++)
            {
                Instance v = values[i];
                bool single = v != null && !v.IsArray && !v.IsNull;
                bool fits;
                string required;

                switch (kinds[i])
                {
                    case 'N': fits = single && v.IsNumber; required = "Number"; break;
                    case 'I': fits = single && v.Type == BaseType.Integer; required = "Integer"; break;
                    case 'S': fits = single && v.Type == BaseType.String; required = "String"; break;
                    case 'A': fits = v != null && v.IsArray; required = "Array"; break;
                    default: fits = single; required = "Value"; break;
                }
                if (!fits)
                    return new EvaluateResult(Status.Code.ArgTypeMismatch,
                        new Status.Field("Name", id.ToString()),
                        new Status.Field("Number", i + 1),
                        new Status.Field("Required Type", Status.Type.Name, required),
                        new Status.Field("Actual Type", Status.Type.Name, v == null ? "None" : v.TypeName()));
            }
            return compute(environ, values);
        }

        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }

        /// <summary>
        /// The function's value from arguments of the right count and kinds.
        /// </summary>
        protected abstract EvaluateResult compute(ScopeEnviron environ, Instance values);

        /// <summary>
        /// A Real result; an infinite one overflows and one that is not a number is illegal.
        /// </summary>
        protected EvaluateResult real(double value, Instance argument)
        {
            if (double.IsNaN(value))
                return illegal(argument);
            if (double.IsInfinity(value))
                return new EvaluateResult(Status.Code.Overflow, new Status.Field("Name", id.ToString()));
            return new EvaluateResult(new Instance(value));
        }

        /// <summary>
        /// An Integer result from a whole real value, which must fit.
        /// </summary>
        protected EvaluateResult integer(double value)
        {
            if (double.IsNaN(value) || value < long.MinValue || value >= 9223372036854775808.0)
                return new EvaluateResult(Status.Code.Overflow, new Status.Field("Name", id.ToString()));
            return new EvaluateResult(new Instance((long)value));
        }

        /// <summary>
        /// The argument is outside the function's domain.
        /// </summary>
        protected EvaluateResult illegal(Instance argument)
        {
            return new EvaluateResult(Status.Code.IllegalValue,
                new Status.Field("Name", id.ToString()),
                new Status.Field("Value", argument.ToString()));
        }
    }
}
