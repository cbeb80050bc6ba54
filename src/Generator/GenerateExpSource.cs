namespace Flowgorithm
{
    /// <summary>
    /// What a generated expression is: a computed expression, a literal value or a plain variable
    /// access. Templates see it through the "literal" and "variable" flags.
    /// </summary>
    internal enum GenerateExpSource
    {
        Expression,
        Literal,
        Variable
    }
}
