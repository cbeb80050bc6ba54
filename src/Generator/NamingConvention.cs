namespace Flowgorithm
{
    /// <summary>
    /// How chart names are rewritten before the template's Normal format is applied.
    /// </summary>
    internal enum NamingConvention
    {
        Camel,      // words joined, first letter lower case: "total_sum" gives "totalSum"
        Proper,     // words joined, every word capitalised: "total_sum" gives "TotalSum"
        Lower,      // all lower case
        Upper,      // all upper case
        NoChange    // as written in the chart
    }
}
