// Bases of the operators: both operands (or the one) are evaluated first, then checked.
internal static partial class Exp
{
    public enum OperID
    {
        Add,
        Subtract,
        Multiply,
        Divide,
        Mod,
        Power,
        Concatenate,
        Negative,
        And,
        Or,
        Not,
        Equal,
        NotEqual,
        LessThan,
        LessEqualThan,
        GreaterThan,
        GreaterEqualThan
    }

    public abstract class BinaryOperator : IExpression
    {
        private OperID id;
        /// <summary>
        /// Two operand slots, left then right. The interpreter evaluates each slot into the
        /// matching slot of values before Evaluate runs, so both operands are always computed, even
        /// for And and Or.
        /// </summary>
        private ExpressionList subs = new ExpressionList(2);

        protected BinaryOperator(OperID id, IExpression left, IExpression right)
        {
            this.id = id;
            subs[0] = left;
            subs[1] = right;
        }

        public IExpression Left
        {
            get { return subs[0]; }
        }

        public IExpression Right
        {
            get { return subs[1]; }
        }

        public OperID ID
        {
            get { return id; }
        }

        public ExpressionList SubExpressions
        {
            get { return subs; }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return new Status.Data();
        }

        /// <summary>
        /// values[0] and values[1] hold the finished left and right operands. evaluateCount and
        /// environ are not read, so the result depends only on those two values.
        /// </summary>
        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            return compute(values[0], values[1]);
        }

        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }

        protected abstract EvaluateResult compute(Instance left, Instance right);

        #region Shared checks

        /// <summary>
        /// A missing operand or a null value fails here, so the operators report a type mismatch
        /// instead of reading it. A mixed Integer and Real pair passes here but fails bothIntegers.
        /// </summary>
        protected static bool isNumber(Instance value)
        {
            return value != null && value.IsNumber && !value.IsNull;
        }

        /// <summary>
        /// Arrays and null values never match any type, so every operator built on this check
        /// rejects them.
        /// </summary>
        protected static bool isType(Instance value, BaseType type)
        {
            return value != null && !value.IsArray && !value.IsNull && value.Type == type;
        }

        /// <summary>
        /// Tested first by the arithmetic operators and by compare so that two Integers keep exact
        /// 64-bit arithmetic instead of going through double.
        /// </summary>
        protected static bool bothIntegers(Instance left, Instance right)
        {
            return isType(left, BaseType.Integer) && isType(right, BaseType.Integer);
        }

        /// <summary>
        /// The operands do not suit the operator; code names the operator family.
        /// </summary>
        protected EvaluateResult mismatch(Status.Code code, Instance left, Instance right)
        {
            // A missing operand is reported as None rather than calling TypeName on it.
            return new EvaluateResult(code,
                new Status.Field("Operator", Status.Type.Name, id.ToString()),
                new Status.Field("Left Type", Status.Type.Name, left == null ? "None" : left.TypeName()),
                new Status.Field("Right Type", Status.Type.Name, right == null ? "None" : right.TypeName()));
        }

        protected EvaluateResult overflow()
        {
            // Carries only the operator name, not the operands.
            return new EvaluateResult(Status.Code.Overflow, new Status.Field("Operator", Status.Type.Name, id.ToString()));
        }

        /// <summary>
        /// A Real result; an infinite one overflows and one that is not a number is illegal.
        /// </summary>
        protected EvaluateResult real(double value, Instance left, Instance right)
        {
            // For example, Math.Pow(0, -1) or 1e308 * 10 gives positive infinity and ends here as
            // Overflow.
            if (double.IsInfinity(value))
                return overflow();
            // For example, Math.Pow(-8, 0.5) is NaN. The operands are recorded as their text,
            // joined by a comma.
            if (double.IsNaN(value))
                return new EvaluateResult(Status.Code.IllegalValue,
                    new Status.Field("Name", Status.Type.Name, id.ToString()),
                    new Status.Field("Value", left + ", " + right));
            return new EvaluateResult(new Instance(value));
        }

        /// <summary>
        /// Compares numbers with numbers and strings with strings (by character code); with
        /// booleans too when allowBoolean. False when the operands cannot be compared.
        /// </summary>
        protected static bool compare(Instance left, Instance right, bool allowBoolean, out int result)
        {
            // Set first because an out parameter must be assigned on every path, the false return
            // included.
            result = 0;
            // The order matters. Integers are compared exactly first, because doubles above 2^53
            // lose precision: 9007199254740993 and 9007199254740992 would be equal as Real. Any
            // other numeric pair is then compared as Real, so 1 and 1.0 are equal. Strings compare
            // by ordinal code, with Sign folding the difference to -1, 0 or 1. Booleans compare
            // only when allowed, with false ordering before true.
            if (bothIntegers(left, right))
                result = left.ToInteger().CompareTo(right.ToInteger());
            else if (isNumber(left) && isNumber(right))
                result = left.ToReal().CompareTo(right.ToReal());
            else if (isType(left, BaseType.String) && isType(right, BaseType.String))
                result = System.Math.Sign(string.CompareOrdinal(left.ToString(), right.ToString()));
            else if (allowBoolean && isType(left, BaseType.Boolean) && isType(right, BaseType.Boolean))
                result = left.ToBoolean().CompareTo(right.ToBoolean());
            else
                return false;
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Screens out missing, array and null operands in Evaluate itself, then leaves the decision to
    /// the subclass through accepts and compute.
    /// </summary>
    public abstract class UnaryOperator : IExpression
    {
        private OperID id;
        private ExpressionList subs = new ExpressionList(1);

        protected UnaryOperator(OperID id, IExpression operand)
        {
            this.id = id;
            subs[0] = operand;
        }

        public IExpression Operand
        {
            get { return subs[0]; }
        }

        public OperID ID
        {
            get { return id; }
        }

        public ExpressionList SubExpressions
        {
            get { return subs; }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return new Status.Data();
        }

        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            Instance operand = values[0];

            // The shared checks run before accepts, so accepts and compute may read operand.Type
            // or its value without testing for null.
            if (operand == null || operand.IsArray || operand.IsNull || !accepts(operand))
                return new EvaluateResult(code,
                    new Status.Field("Operator", Status.Type.Name, id.ToString()),
                    new Status.Field("Type", Status.Type.Name, operand == null ? "None" : operand.TypeName()));
            return compute(operand);
        }

        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }

        /// <summary>
        /// The code reported when the operand does not suit the operator.
        /// </summary>
        protected abstract Status.Code code { get; }

        /// <summary>
        /// Called only with a present, non-array, non-null operand. Returning false yields the
        /// error named by code.
        /// </summary>
        protected abstract bool accepts(Instance operand);

        /// <summary>
        /// Reached only after accepts has returned true.
        /// </summary>
        protected abstract EvaluateResult compute(Instance operand);
    }
}
