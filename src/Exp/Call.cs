// Calls a user function: the arguments are evaluated, then the function runs in a new scope
// inside the scope that holds it, with the argument values as that scope's External list.
internal static partial class Exp
{
    public class Call : IExpression
    {
        public string Name { get; }
        public ExpressionList Arguments { get; }

        /// <summary>
        /// True when the caller uses the result; a function that returns nothing is then an
        /// error. A Call shape sets it to false.
        /// </summary>
        public bool ValueRequired { get; set; }

        public Call(string name, ExpressionList args)
        {
            Name = name;
            Arguments = args ?? new ExpressionList();
            ValueRequired = true;
        }

        public ExpressionList SubExpressions
        {
            get { return Arguments; }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return new Status.Data();
        }

        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            ScopeEnviron owner = environ.MethodOwner(Name);
            IExpression method;
            ScopeEnviron scope;

            if (owner == null)
                return new EvaluateResult(Status.Code.MethodNotDefined, new Status.Field("Name", Name));
            method = owner.LocalMethods[Name] as IExpression;
            if (method == null)
                return new EvaluateResult(Status.Code.Internal, new Status.Field("Text", Name + " cannot be run."));
            if (ValueRequired && owner.LocalMethods[Name].ReturnType == BaseType.None)
                return new EvaluateResult(Status.Code.FuncReturnsNoValue, new Status.Field("Name", Name));
            scope = new ScopeEnviron(owner);
            for (int i = 0; i < values.Count; i++)
                scope.External.Add(values[i]);
            return new EvaluateResult(method, scope);
        }

        /// <summary>
        /// The function's value becomes the call's value.
        /// </summary>
        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }
    }
}
