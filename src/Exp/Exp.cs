// The interpreter core. Every type of the run-time layer is nested in this static class; this file
// holds the assignments and text conversions that the statements and the console call directly.
using System;
using System.Collections.Generic;
using System.Globalization;

internal static partial class Exp
{
    #region Assign

    /// <summary>
    /// Assigns a value to a scalar variable. Integer widens to Real, and a Real narrows to Integer
    /// only when it is whole (a For loop assigns its Real control value this way). A variable that
    /// holds an array needs a subscript.
    /// </summary>
    public static Status.Data Assign(Variable target, Instance value)
    {
        if (target.Instance.IsArray)
            return new Status.Data(Status.Code.MissingSubscripts, new Status.Field("Name", target.Name));
        return target.Instance.Set(target.Name, value);
    }

    /// <summary>
    /// Assigns to an array element when subscripts holds one value, otherwise as a scalar.
    /// subscripts is the evaluated subscript list of the statement (possibly empty).
    /// </summary>
    public static Status.Data Assign(Variable target, Instance subscripts, Instance value)
    {
        Instance element;
        Status.Data status;

        if (subscripts == null || subscripts.Count == 0)
            return Assign(target, value);

        status = target.Instance.Element(target.Name, subscripts, out element);
        if (status.IsError)
            return status;
        return element.Set(target.Name, value);
    }

    #endregion

    #region Conversions

    /// <summary>
    /// True when text can become a value of type; any text is a String.
    /// </summary>
    public static bool CanConvert(string text, BaseType type)
    {
        switch (type)
        {
            case BaseType.Integer: return CanConvertInteger(text);
            case BaseType.Real: return CanConvertReal(text);
            case BaseType.Boolean: return CanConvertBoolean(text);
            case BaseType.String: return true;
            default: return false;
        }
    }

    public static bool CanConvertBoolean(string text)
    {
        bool value;
        return parseBoolean(text, out value);
    }

    public static bool CanConvertInteger(string text)
    {
        long value;
        return parseInteger(text, out value);
    }

    public static bool CanConvertReal(string text)
    {
        double value;
        return parseReal(text, out value);
    }

    /// <summary>
    /// Converts every value of the list to an integer (Declare's array size). Only Integer values
    /// are accepted; the first other value stops the list with a subscript type mismatch.
    /// </summary>
    public static ConvertIntListResult ToIntegerList(Instance values)
    {
        ConvertIntListResult result = new ConvertIntListResult();

        for (int i = 0; i < values.Count; i++)
        {
            Instance value = values[i];
            if (value == null || value.IsArray || value.IsNull || value.Type != BaseType.Integer)
            {
                result.Status = new Status.Data(Status.Code.SubscriptTypeMismatch,
                    new Status.Field("Required Type", Status.Type.Name, "Integer"),
                    new Status.Field("Actual Type", Status.Type.Name, value == null ? "None" : value.TypeName()));
                break;
            }
            result.IntegerList.Add(value.ToInteger());
        }
        return result;
    }

    public class ConvertIntListResult
    {
        public List<long> IntegerList = new List<long>();
        public Status.Data Status = new Status.Data();
    }

    // Text forms are culture-invariant, so "2.5" reads and prints the same on every machine.
    private static bool parseInteger(string text, out long value)
    {
        return long.TryParse((text ?? "").Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
    }

    private static bool parseReal(string text, out double value)
    {
        return double.TryParse((text ?? "").Trim(),
                   NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent,
                   CultureInfo.InvariantCulture, out value)
               && !double.IsInfinity(value) && !double.IsNaN(value);
    }

    private static bool parseBoolean(string text, out bool value)
    {
        string t = (text ?? "").Trim().ToLowerInvariant();
        value = (t == "true");
        return t == "true" || t == "false";
    }

    // Reals print with up to 15 significant digits, so 0.1 + 0.2 shows as 0.3 and 3.0 as 3.
    private static string formatReal(double value)
    {
        if (value == 0.0)
            return "0";
        return value.ToString("G15", CultureInfo.InvariantCulture);
    }

    #endregion
}
