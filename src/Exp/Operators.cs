// The operators. Integer arithmetic stays Integer (and overflows past 64 bits) except "/" and "^",
// which always give a Real; comparisons and and/or/not give a Boolean; "&" joins any two values.
using System;

internal static partial class Exp
{
    #region Arithmetic

    /// <summary>
    /// Two Integers add in checked 64-bit arithmetic. Any other numeric pair adds as Real, so 1 +
    /// 2.5 gives 3.5, and a non-number on either side is MathTypeMismatch.
    /// </summary>
    public class Add : BinaryOperator
    {
        public Add(IExpression left, IExpression right) : base(OperID.Add, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (bothIntegers(left, right))
            {
                // checked makes long.MaxValue + 1 throw OverflowException instead of wrapping to
                // long.MinValue, and the catch turns that into an Overflow status.
                try { return new EvaluateResult(new Instance(checked(left.ToInteger() + right.ToInteger()))); }
                catch (OverflowException) { return overflow(); }
            }
            if (!isNumber(left) || !isNumber(right))
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            // real() turns an infinite sum such as 1e308 + 1e308 into Overflow.
            return real(left.ToReal() + right.ToReal(), left, right);
        }
    }

    /// <summary>
    /// Integer pairs subtract exactly, and mixed or Real pairs subtract as Real.
    /// </summary>
    public class Subtract : BinaryOperator
    {
        public Subtract(IExpression left, IExpression right) : base(OperID.Subtract, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (bothIntegers(left, right))
            {
                // long.MinValue - 1 throws here and is reported as Overflow rather than wrapping.
                try { return new EvaluateResult(new Instance(checked(left.ToInteger() - right.ToInteger()))); }
                catch (OverflowException) { return overflow(); }
            }
            if (!isNumber(left) || !isNumber(right))
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            return real(left.ToReal() - right.ToReal(), left, right);
        }
    }

    public class Multiply : BinaryOperator
    {
        public Multiply(IExpression left, IExpression right) : base(OperID.Multiply, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (bothIntegers(left, right))
            {
                // An Integer product past 64 bits, such as 2^32 * 2^32, throws and is reported as
                // Overflow.
                try { return new EvaluateResult(new Instance(checked(left.ToInteger() * right.ToInteger()))); }
                catch (OverflowException) { return overflow(); }
            }
            if (!isNumber(left) || !isNumber(right))
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            return real(left.ToReal() * right.ToReal(), left, right);
        }
    }

    /// <summary>
    /// There is no Integer branch: 7 / 2 gives the Real 3.5, and even 6 / 3 gives a Real 2.
    /// </summary>
    public class Divide : BinaryOperator
    {
        public Divide(IExpression left, IExpression right) : base(OperID.Divide, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (!isNumber(left) || !isNumber(right))
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            // Tested before dividing so that x / 0 reports DivideByZero. Otherwise the double
            // division would give infinity, which real() reports as Overflow, or NaN for 0 / 0,
            // which it reports as IllegalValue.
            if (right.ToReal() == 0.0)
                return new EvaluateResult(Status.Code.DivideByZero);
            return real(left.ToReal() / right.ToReal(), left, right);
        }
    }

    /// <summary>
    /// The remainder keeps the sign of the left operand.
    /// </summary>
    public class Mod : BinaryOperator
    {
        public Mod(IExpression left, IExpression right) : base(OperID.Mod, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (!isNumber(left) || !isNumber(right))
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            // Checked for Integer and Real divisors alike, before the Integer branch, because long
            // % 0 throws DivideByZeroException and a Real % 0.0 gives NaN.
            if (right.ToReal() == 0.0)
                return new EvaluateResult(Status.Code.ModulusByZero);
            if (bothIntegers(left, right))
            {
                // long.MinValue % -1 throws OverflowException in .NET. The remainder of any
                // integer by -1 is 0, so that case is answered directly.
                if (right.ToInteger() == -1)
                    return new EvaluateResult(new Instance(0));
                // C# % truncates toward zero, so -7 Mod 3 gives -1 and 7 Mod -3 gives 1.
                return new EvaluateResult(new Instance(left.ToInteger() % right.ToInteger()));
            }
            // A mixed or Real pair uses double %, so -7.5 Mod 2 gives -1.5.
            return real(left.ToReal() % right.ToReal(), left, right);
        }
    }

    public class Power : BinaryOperator
    {
        public Power(IExpression left, IExpression right) : base(OperID.Power, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (!isNumber(left) || !isNumber(right))
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            // Always Real, even for 2 ^ 3. An infinite or NaN result is turned into Overflow or
            // IllegalValue by real().
            return real(Math.Pow(left.ToReal(), right.ToReal()), left, right);
        }
    }

    public class Concatenate : BinaryOperator
    {
        public Concatenate(IExpression left, IExpression right) : base(OperID.Concatenate, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            // Any single non-array, non-null value is accepted, numbers and booleans included.
            // Each side becomes text through its ToString before joining.
            if (left == null || right == null || left.IsArray || right.IsArray || left.IsNull || right.IsNull)
                return mismatch(Status.Code.MathTypeMismatch, left, right);
            return new EvaluateResult(new Instance(left.ToString() + right.ToString()));
        }
    }

    #endregion

    #region Logic

    public class And : BinaryOperator
    {
        public And(IExpression left, IExpression right) : base(OperID.And, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            // Only Booleans qualify, so an Integer such as 1 is not taken as true and gives
            // BooleanTypeMismatch.
            if (!isType(left, BaseType.Boolean) || !isType(right, BaseType.Boolean))
                return mismatch(Status.Code.BooleanTypeMismatch, left, right);
            // Both operands were already evaluated by the interpreter. The && here only combines
            // the two values and does not skip evaluating the right side.
            return new EvaluateResult(new Instance(left.ToBoolean() && right.ToBoolean()));
        }
    }

    public class Or : BinaryOperator
    {
        public Or(IExpression left, IExpression right) : base(OperID.Or, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            if (!isType(left, BaseType.Boolean) || !isType(right, BaseType.Boolean))
                return mismatch(Status.Code.BooleanTypeMismatch, left, right);
            // As with And, the right operand has already run even when the left one is true.
            return new EvaluateResult(new Instance(left.ToBoolean() || right.ToBoolean()));
        }
    }

    public class Not : UnaryOperator
    {
        public Not(IExpression operand) : base(OperID.Not, operand) { }

        protected override Status.Code code
        {
            get { return Status.Code.NotTypeMismatch; }
        }

        protected override bool accepts(Instance operand)
        {
            // Only a Boolean operand is accepted. Anything else is reported with NotTypeMismatch.
            return operand.Type == BaseType.Boolean;
        }

        protected override EvaluateResult compute(Instance operand)
        {
            return new EvaluateResult(new Instance(!operand.ToBoolean()));
        }
    }

    public class Negative : UnaryOperator
    {
        public Negative(IExpression operand) : base(OperID.Negative, operand) { }

        protected override Status.Code code
        {
            get { return Status.Code.NegateTypeMismatch; }
        }

        protected override bool accepts(Instance operand)
        {
            // Any numeric operand passes here, and compute then splits Real from Integer.
            return operand.IsNumber;
        }

        protected override EvaluateResult compute(Instance operand)
        {
            // Negating a double cannot overflow, so a Real needs no range check.
            if (operand.Type == BaseType.Real)
                return new EvaluateResult(new Instance(-operand.ToReal()));
            // long.MinValue has no positive counterpart in 64 bits: negating it in unchecked code
            // wraps back to itself. It is therefore reported as Overflow.
            if (operand.ToInteger() == long.MinValue)
                return new EvaluateResult(Status.Code.Overflow, new Status.Field("Operator", Status.Type.Name, OperID.Negative.ToString()));
            return new EvaluateResult(new Instance(-operand.ToInteger()));
        }
    }

    #endregion

    #region Comparison

    public class Equal : BinaryOperator
    {
        public Equal(IExpression left, IExpression right) : base(OperID.Equal, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            int order;
            // Booleans are allowed here, so True = True holds. Mismatched kinds such as 1 = "1"
            // give an EqualityTypeMistmatch error, not false.
            if (!compare(left, right, true, out order))
                return mismatch(Status.Code.EqualityTypeMistmatch, left, right);
            // Integer 1 and Real 1.0 compare as Real and are equal.
            return new EvaluateResult(new Instance(order == 0));
        }
    }

    public class NotEqual : BinaryOperator
    {
        public NotEqual(IExpression left, IExpression right) : base(OperID.NotEqual, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            int order;
            // Uses the same rules as Equal, inverted. A mismatch of kinds is still an error rather
            // than true.
            if (!compare(left, right, true, out order))
                return mismatch(Status.Code.EqualityTypeMistmatch, left, right);
            return new EvaluateResult(new Instance(order != 0));
        }
    }

    public class LessThan : BinaryOperator
    {
        public LessThan(IExpression left, IExpression right) : base(OperID.LessThan, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            int order;
            // Booleans are refused for ordering, so True < False is CompareTypeMismatch. Strings
            // order by character code, so "B" < "a" is true.
            if (!compare(left, right, false, out order))
                return mismatch(Status.Code.CompareTypeMismatch, left, right);
            return new EvaluateResult(new Instance(order < 0));
        }
    }

    public class LessEqualThan : BinaryOperator
    {
        public LessEqualThan(IExpression left, IExpression right) : base(OperID.LessEqualThan, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            int order;
            // order is always -1, 0 or 1 here, so order <= 0 means less or equal.
            if (!compare(left, right, false, out order))
                return mismatch(Status.Code.CompareTypeMismatch, left, right);
            return new EvaluateResult(new Instance(order <= 0));
        }
    }

    public class GreaterThan : BinaryOperator
    {
        public GreaterThan(IExpression left, IExpression right) : base(OperID.GreaterThan, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            int order;
            // Mixed Integer and Real pairs compare as Real, so 2 > 1.5 is true.
            if (!compare(left, right, false, out order))
                return mismatch(Status.Code.CompareTypeMismatch, left, right);
            return new EvaluateResult(new Instance(order > 0));
        }
    }

    public class GreaterEqualThan : BinaryOperator
    {
        public GreaterEqualThan(IExpression left, IExpression right) : base(OperID.GreaterEqualThan, left, right) { }

        protected override EvaluateResult compute(Instance left, Instance right)
        {
            int order;
            // Equal strings give order 0, so "a" >= "a" is true.
            if (!compare(left, right, false, out order))
                return mismatch(Status.Code.CompareTypeMismatch, left, right);
            return new EvaluateResult(new Instance(order >= 0));
        }
    }

    #endregion
}
