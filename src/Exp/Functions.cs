// The built-in functions. Angles are in radians, strings and arrays are indexed from 0.
using System;
using System.Globalization;

internal static partial class Exp
{
    public class Abs : Func
    {
        public Abs(ExpressionList args) : base(ID.Abs, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            long n = values[0].ToInteger();

            // Integer input keeps an Integer result. long.MinValue has no positive long, and
            // Math.Abs would throw for it, so it goes through integer(), which sees
            // 9223372036854775808.0 and reports Overflow.
            if (values[0].Type == BaseType.Integer)
                return n == long.MinValue ? integer(-(double)n) : new EvaluateResult(new Instance(Math.Abs(n)));
            // A Real stays Real. The absolute value of a finite number is finite, so real() only
            // passes it on here.
            return real(Math.Abs(values[0].ToReal()), values[0]);
        }
    }

    public class ArcCos : Func
    {
        public ArcCos(ExpressionList args) : base(ID.ArcCos, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // Math.Acos gives NaN for an argument outside -1 to 1, for example 2, and real() turns
            // that NaN into IllegalValue naming the argument.
            return real(Math.Acos(values[0].ToReal()), values[0]);
        }
    }

    public class ArcSin : Func
    {
        public ArcSin(ExpressionList args) : base(ID.ArcSin, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // As with ArcCos, an argument outside -1 to 1 gives NaN and so IllegalValue.
            return real(Math.Asin(values[0].ToReal()), values[0]);
        }
    }

    public class ArcTan : Func
    {
        public ArcTan(ExpressionList args) : base(ID.ArcTan, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // Math.Atan is defined for every finite number, so the result lies strictly between
            // -pi/2 and pi/2.
            return real(Math.Atan(values[0].ToReal()), values[0]);
        }
    }

    /// <summary>
    /// Char(text, index): the character of text at index.
    /// </summary>
    public class Char : Func
    {
        public Char(ExpressionList args) : base(ID.Char, args, "SI") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            string text = values[0].ToString();
            long index = values[1].ToInteger();

            // The bound is checked on the long before the cast to int, so a huge index cannot wrap
            // into range. With text "abc", index 1 gives "b", while 3 or -1 gives IllegalValue
            // naming the index.
            if (index < 0 || index >= text.Length)
                return illegal(values[1]);
            return new EvaluateResult(new Instance(text[(int)index].ToString()));
        }
    }

    public class Cos : Func
    {
        public Cos(ExpressionList args) : base(ID.Cos, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            return real(Math.Cos(values[0].ToReal()), values[0]);
        }
    }

    /// <summary>
    /// EOF(): true when the file open for reading has no more lines.
    /// </summary>
    public class EOF : Func
    {
        public EOF(ExpressionList args) : base(ID.EOF, args, "") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // The file is found by the name "read" in the scope environment. A null result means
            // no stream is registered under that name, and the call ends with an Internal status
            // instead of a value.
            Stream stream = environ.Stream("read");
            bool end;

            if (stream == null)
                return new EvaluateResult(Status.Code.Internal, new Status.Field("Text", "Undefined stream"));
            end = stream.EndOfFile();
            // The stream's status is checked after EndOfFile, so any error it records there is
            // reported in place of the Boolean.
            if (stream.Status.IsError)
                return new EvaluateResult(stream.Status);
            return new EvaluateResult(new Instance(end));
        }
    }

    /// <summary>
    /// Int(x): the whole part of x, the fraction dropped.
    /// </summary>
    public class Int : Func
    {
        public Int(ExpressionList args) : base(ID.Int, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // An Integer is already whole, so it is passed back as it is.
            if (values[0].Type == BaseType.Integer)
                return new EvaluateResult(values[0]);
            // Truncate drops the fraction toward zero, so 2.7 gives 2 and -2.7 gives -2. A Real
            // beyond the long range, such as 1e19, becomes Overflow in integer().
            return integer(Math.Truncate(values[0].ToReal()));
        }
    }

    public class Len : Func
    {
        public Len(ExpressionList args) : base(ID.Len, args, "S") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // The count is of UTF-16 code units, so a character outside the basic plane counts as
            // 2.
            return new EvaluateResult(new Instance(values[0].ToString().Length));
        }
    }

    /// <summary>
    /// Natural logarithm (for both "log" and "ln").
    /// </summary>
    public class Log : Func
    {
        public Log(ExpressionList args) : base(ID.Log, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // Zero is rejected before Math.Log, because Math.Log(0) is negative infinity and
            // real() would report it as Overflow. Negatives would give NaN, so this check makes
            // every non-positive argument IllegalValue.
            if (values[0].ToReal() <= 0.0)
                return illegal(values[0]);
            return real(Math.Log(values[0].ToReal()), values[0]);
        }
    }

    public class Log10 : Func
    {
        public Log10(ExpressionList args) : base(ID.Log10, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // The same guard as Log: 0 and negatives both become IllegalValue, not Overflow.
            if (values[0].ToReal() <= 0.0)
                return illegal(values[0]);
            return real(Math.Log10(values[0].ToReal()), values[0]);
        }
    }

    /// <summary>
    /// The constant lf: a line feed.
    /// </summary>
    public class NewLine : Func
    {
        public NewLine() : base(ID.LF, new ExpressionList(), "") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // A bare line feed, the same on every platform, not Environment.NewLine.
            return new EvaluateResult(new Instance("\n"));
        }
    }

    public class Pi : Func
    {
        public Pi() : base(ID.Pi, new ExpressionList(), "") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            return new EvaluateResult(new Instance(Math.PI));
        }
    }

    /// <summary>
    /// Random(n): a whole number from 0 to n - 1.
    /// </summary>
    public class Random : Func
    {
        /// <summary>
        /// One generator is shared by every Random call of the process, so repeated calls continue
        /// one sequence.
        /// </summary>
        private static System.Random generator = new System.Random();

        public Random(ExpressionList args) : base(ID.Random, args, "I") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            long n = values[0].ToInteger();

            // With n of 0 or less the range 0 to n - 1 is empty.
            if (n <= 0)
                return illegal(values[0]);
            // NextDouble is in [0, 1), so the product is truncated into 0 to n - 1; for n = 6,
            // 0.99 * 6 = 5.94 gives 5. Math.Min keeps the top at n - 1 if the product rounds up to
            // n for a very large n.
            return new EvaluateResult(new Instance(Math.Min((long)(generator.NextDouble() * n), n - 1)));
        }
    }

    /// <summary>
    /// Sgn(x): -1, 0 or 1 by the sign of x.
    /// </summary>
    public class Sgn : Func
    {
        public Sgn(ExpressionList args) : base(ID.Sgn, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // Math.Sign returns an int, so the result is an Integer even for a Real argument: -0.5
            // gives -1.
            return new EvaluateResult(new Instance(Math.Sign(values[0].ToReal())));
        }
    }

    public class Sin : Func
    {
        public Sin(ExpressionList args) : base(ID.Sin, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            return real(Math.Sin(values[0].ToReal()), values[0]);
        }
    }

    /// <summary>
    /// Size(array): the number of elements.
    /// </summary>
    public class Size : Func
    {
        public Size(ExpressionList args) : base(ID.Size, args, "A") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // The kind "A" lets only arrays reach here, so Count is the array's element count.
            return new EvaluateResult(new Instance(values[0].Count));
        }
    }

    public class Sqrt : Func
    {
        public Sqrt(ExpressionList args) : base(ID.Sqrt, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // A negative argument gives NaN from Math.Sqrt, which real() reports as IllegalValue.
            return real(Math.Sqrt(values[0].ToReal()), values[0]);
        }
    }

    public class Tan : Func
    {
        public Tan(ExpressionList args) : base(ID.Tan, args, "N") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // A result that is NaN or infinite is turned by real() into IllegalValue or Overflow.
            return real(Math.Tan(values[0].ToReal()), values[0]);
        }
    }

    /// <summary>
    /// ToChar(code): the character with that Unicode code.
    /// </summary>
    public class ToChar : Func
    {
        public ToChar(ExpressionList args) : base(ID.ToChar, args, "I") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            long code = values[0].ToInteger();

            // Only Unicode scalar values pass. The surrogate range D800 to DFFF and codes above
            // 10FFFF are refused here, because char.ConvertFromUtf32 throws for them.
            if (code < 0 || code > 0x10FFFF || (code >= 0xD800 && code <= 0xDFFF))
                return illegal(values[0]);
            // A code above FFFF becomes a two-unit surrogate pair, so Len of the result is 2.
            return new EvaluateResult(new Instance(char.ConvertFromUtf32((int)code)));
        }
    }

    /// <summary>
    /// ToCode(text): the Unicode code of the first character.
    /// </summary>
    public class ToCode : Func
    {
        public ToCode(ExpressionList args) : base(ID.ToCode, args, "S") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            string text = values[0].ToString();

            if (text.Length == 0)
                return illegal(values[0]);
            // A leading surrogate pair is read as one code point rather than its high half. An
            // unpaired surrogate falls through and gives its own unit value.
            if (char.IsSurrogatePair(text, 0))
                return new EvaluateResult(new Instance(char.ConvertToUtf32(text, 0)));
            return new EvaluateResult(new Instance((int)text[0]));
        }
    }

    /// <summary>
    /// ToFixed(x, digits): x as text with exactly digits decimals.
    /// </summary>
    public class ToFixed : Func
    {
        public ToFixed(ExpressionList args) : base(ID.ToFixed, args, "NI") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            long digits = values[1].ToInteger();

            // digits must be 0 to 99; any other value is IllegalValue naming the second argument.
            if (digits < 0 || digits > 99)
                return illegal(values[1]);
            // An Integer is widened to Real first. Fixed format with the invariant culture always
            // uses a dot, so ToFixed(3, 2) gives "3.00".
            return new EvaluateResult(new Instance(values[0].ToReal().ToString("F" + digits, CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>
    /// ToInteger(text): the Integer that text spells.
    /// </summary>
    public class ToInteger : Func
    {
        public ToInteger(ExpressionList args) : base(ID.ToInteger, args, "S") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // The parsing constructor throws on bad text, so the text is checked first. " 42 " is
            // trimmed and gives 42, while "4.0" or a number too large for a long gives
            // IllegalValue.
            if (!CanConvertInteger(values[0].ToString()))
                return illegal(values[0]);
            return new EvaluateResult(new Instance(values[0].ToString(), BaseType.Integer));
        }
    }

    /// <summary>
    /// ToReal(text): the Real that text spells.
    /// </summary>
    public class ToReal : Func
    {
        public ToReal(ExpressionList args) : base(ID.ToReal, args, "S") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // The check also refuses text whose value is infinite or not a number, such as
            // "1e400", before the throwing constructor reads it.
            if (!CanConvertReal(values[0].ToString()))
                return illegal(values[0]);
            return new EvaluateResult(new Instance(values[0].ToString(), BaseType.Real));
        }
    }

    /// <summary>
    /// ToString(x): any single value as text.
    /// </summary>
    public class ToStringFn : Func
    {
        public ToStringFn(ExpressionList args) : base(ID.ToString, args, "V") { }

        protected override EvaluateResult compute(ScopeEnviron environ, Instance values)
        {
            // Instance.ToString gives the user's form, so the Real 2.50 becomes "2.5" and a
            // Boolean becomes "true" or "false".
            return new EvaluateResult(new Instance(values[0].ToString()));
        }
    }
}
