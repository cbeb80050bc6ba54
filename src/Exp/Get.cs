// Reads a variable: a scalar's value, an array element, or a whole array (by reference, so a
// called function shares it).
internal static partial class Exp
{
    public class Get : IExpression
    {
        public string Name { get; }

        /// <summary>
        /// The subscript expressions; empty when there is none.
        /// </summary>
        public ExpressionList Subscript { get; }

        public Get(string name) : this(name, new ExpressionList())
        {
        }

        /// <summary>
        /// subscript is one expression or a list of them.
        /// </summary>
        public Get(string name, IExpression subscript)
        {
            Name = name;
            Subscript = subscript as ExpressionList;
            if (Subscript == null)
            {
                Subscript = new ExpressionList();
                Subscript.Add(subscript);
            }
        }

        public ExpressionList SubExpressions
        {
            get { return Subscript; }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return new Status.Data();
        }

        /// <summary>
        /// values holds the evaluated subscripts. A scalar or element is returned as a copy, so
        /// later assignments never change a value already taken.
        /// </summary>
        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            Variable variable = environ.Variable(Name);
            Instance value;
            string shown = Name;

            if (variable == null)
                return new EvaluateResult(Status.Code.VarNotDeclared, new Status.Field("Name", Name));
            value = variable.Instance;
            if (values.Count >= 1)
            {
                Status.Data status = value.Element(Name, values, out value);
                if (status.IsError)
                    return new EvaluateResult(status);
                shown = Name + "[" + values[0] + "]";
            }
            else if (value.IsArray)
                return new EvaluateResult(value);
            if (value.IsNull)
                return new EvaluateResult(Status.Code.VarNotInitialized, new Status.Field("Name", shown));
            return new EvaluateResult(value.Copy());
        }

        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }
    }
}
