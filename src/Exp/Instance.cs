// A typed value: a scalar (Integer, Real, String, Boolean), an array of scalars of one type, or
// the list of values that an activation collects from its sub-expressions.
using System;
using System.Collections.Generic;
using System.Globalization;

internal static partial class Exp
{
    /// <summary>
    /// The names are used as caption keys, so they stay exactly Integer, Real, String, Boolean and
    /// None. Character is a generator category only.
    /// </summary>
    public enum BaseType
    {
        None,
        Integer,
        Real,
        String,
        Boolean,
        Character
    }

    public class Instance : IExpression
    {
        private BaseType type;
        private object value;          // long, double, string or bool; null while not initialized
        private List<Instance> items;  // elements of an array or a value list; null for a scalar

        #region Constructors

        public Instance(bool value)
        {
            type = BaseType.Boolean;
            this.value = value;
        }

        public Instance(string value)
        {
            type = BaseType.String;
            this.value = value ?? "";
        }

        public Instance(double value)
        {
            type = BaseType.Real;
            this.value = value;
        }

        public Instance(int value) : this((long)value)
        {
        }

        internal Instance(long value)
        {
            type = BaseType.Integer;
            this.value = value;
        }

        /// <summary>
        /// An uninitialized value of type (None for "no value").
        /// </summary>
        public Instance(BaseType type)
        {
            this.type = type;
        }

        /// <summary>
        /// Reads text as type (literals, input, file lines). Text that does not convert throws, so
        /// callers check CanConvert first.
        /// </summary>
        public Instance(string text, BaseType type)
        {
            string t = (text ?? "").Trim();
            bool b;

            this.type = type;
            switch (type)
            {
                case BaseType.Integer:
                    value = long.Parse(t, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                    break;
                case BaseType.Real:
                    value = double.Parse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                                         CultureInfo.InvariantCulture);
                    break;
                case BaseType.Boolean:
                    if (!parseBoolean(t, out b))
                        throw new FormatException("'" + t + "' is not true or false.");
                    value = b;
                    break;
                case BaseType.String:
                    value = text ?? "";
                    break;
            }
        }

        /// <summary>
        /// An array of size uninitialized elements of type.
        /// </summary>
        internal Instance(BaseType type, int size)
        {
            this.type = type;
            items = new List<Instance>(size);
            for (int i = 0; i < size; i++)
                items.Add(new Instance(type));
        }

        /// <summary>
        /// A value list of count empty slots.
        /// </summary>
        internal static Instance List(int count)
        {
            Instance list = new Instance(BaseType.None);
            list.items = new List<Instance>(count);
            for (int i = 0; i < count; i++)
                list.items.Add(null);
            return list;
        }

        #endregion

        #region Properties

        public Instance this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public int Count
        {
            get { return items == null ? 0 : items.Count; }
        }

        /// <summary>
        /// The value's type; for an array, the type of its elements.
        /// </summary>
        public BaseType Type
        {
            get { return type; }
        }

        public bool IsArray
        {
            get { return items != null; }
        }

        public bool IsNull
        {
            get { return items == null && value == null; }
        }

        public bool IsBoolean
        {
            get { return items == null && type == BaseType.Boolean; }
        }

        public bool IsNumber
        {
            get { return items == null && (type == BaseType.Integer || type == BaseType.Real); }
        }

        #endregion

        #region Conversions

        /// <summary>
        /// The type's name for messages, with " Array" for an array.
        /// </summary>
        public string TypeName()
        {
            return type.ToString() + (IsArray ? " Array" : "");
        }

        public bool ToBoolean()
        {
            return value is bool && (bool)value;
        }

        public double ToReal()
        {
            if (value is long)
                return (long)value;
            if (value is double)
                return (double)value;
            return 0.0;
        }

        internal long ToInteger()
        {
            if (value is long)
                return (long)value;
            return (long)ToReal();
        }

        /// <summary>
        /// The value as the user sees it: Reals culture-invariant, Booleans as true/false, Strings
        /// without quotes. An uninitialized value or an array gives "".
        /// </summary>
        public override string ToString()
        {
            if (value == null || items != null)
                return "";
            switch (type)
            {
                case BaseType.Integer:
                    return ((long)value).ToString(CultureInfo.InvariantCulture);
                case BaseType.Real:
                    return formatReal((double)value);
                case BaseType.Boolean:
                    return (bool)value ? "true" : "false";
                default:
                    return value.ToString();
            }
        }

        #endregion

        #region Assignment helpers

        internal Instance Copy()
        {
            Instance copy = new Instance(type);
            copy.value = value;
            return copy;
        }

        /// <summary>
        /// Stores source in this scalar, converting it to this type. name is the variable named in
        /// an error.
        /// </summary>
        internal Status.Data Set(string name, Instance source)
        {
            bool ok = source != null && !source.IsArray && !source.IsNull;

            if (ok)
            {
                if (type == source.type)
                    value = source.value;
                else if (type == BaseType.Real && source.type == BaseType.Integer)
                    value = (double)(long)source.value;
                else if (type == BaseType.Integer && source.type == BaseType.Real)
                {
                    double d = (double)source.value;
                    if (d != Math.Floor(d))
                        ok = false;
                    else if (d < long.MinValue || d >= 9223372036854775808.0)
                        return new Status.Data(Status.Code.Overflow, new Status.Field("Name", name));
                    else
                        value = (long)d;
                }
                else
                    ok = false;
            }
            if (!ok)
                return new Status.Data(Status.Code.AssignTypeMismatch,
                    new Status.Field("Name", name),
                    new Status.Field("Required Type", Status.Type.Name, TypeName()),
                    new Status.Field("Actual Type", Status.Type.Name, source == null ? "None" : source.TypeName()));
            return new Status.Data();
        }

        /// <summary>
        /// Finds the element that a one-value subscript list selects. Arrays are zero-based and
        /// take only Integer subscripts.
        /// </summary>
        internal Status.Data Element(string name, Instance subscripts, out Instance element)
        {
            Instance index;
            long i;

            element = null;
            if (!IsArray)
                return new Status.Data(Status.Code.NotAnArray, new Status.Field("Name", name));
            index = subscripts.Count == 1 ? subscripts[0] : null;
            if (index == null || index.IsArray || index.IsNull || index.type != BaseType.Integer)
                return new Status.Data(Status.Code.SubscriptTypeMismatch,
                    new Status.Field("Name", name),
                    new Status.Field("Required Type", Status.Type.Name, "Integer"),
                    new Status.Field("Actual Type", Status.Type.Name, index == null ? "None" : index.TypeName()));
            i = (long)index.value;
            if (i < 0 || i >= items.Count)
                return new Status.Data(Status.Code.BadSubscript,
                    new Status.Field("Name", name),
                    new Status.Field("Index", index.ToString()),
                    new Status.Field("Size", items.Count));
            element = items[(int)i];
            return new Status.Data();
        }

        #endregion

        #region IExpression

        public ExpressionList SubExpressions
        {
            get { return new ExpressionList(); }
        }

        public Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return new Status.Data();
        }

        public EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            return new EvaluateResult(this);
        }

        public ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }

        #endregion
    }
}
