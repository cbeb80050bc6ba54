namespace Flowgorithm
{
    /// <summary>
    /// Where a mapped name comes from: a function, a parameter of the function, a Declare in it,
    /// or nowhere known (a name used but never declared).
    /// </summary>
    internal enum NameSource
    {
        Unknown,
        Function,
        Parameter,
        Declare
    }
}
