global using StaticUtils;

namespace StaticUtils
{
    /// <summary>
    /// Case mapping and comparison of names and keys with the invariant culture, so that a look-up
    /// gives the same result on every machine.
    /// </summary>
    public static class ASCII
    {
        public static string LCase(string text)
        {
            return text == null ? "" : text.ToLowerInvariant();
        }

        public static string UCase(string text)
        {
            return text == null ? "" : text.ToUpperInvariant();
        }

        public static bool EqualsNoCase(string a, string b)
        {
            return string.Equals(a ?? "", b ?? "", System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the two texts are the same without their outer blanks and regardless of case.
        /// </summary>
        public static bool TrimEquals(string a, string b)
        {
            return EqualsNoCase((a ?? "").Trim(), (b ?? "").Trim());
        }
    }
}
