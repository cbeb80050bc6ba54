using System.Text;

namespace SimpleXML
{
    /// <summary>
    /// The common base of an element and an attribute, so that both can be handed to a Node together.
    /// Names are kept exactly as written; look-ups by name ignore case.
    /// </summary>
    public abstract class XMLBase
    {
        protected internal string name;

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Escapes a value for an attribute: the markup characters and the white space that a reader
        /// would otherwise fold into a blank, so that newlines survive a round trip.
        /// </summary>
        internal static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\'': sb.Append("&apos;"); break;
                    case '\n': sb.Append("&#10;"); break;
                    case '\r': sb.Append("&#13;"); break;
                    case '\t': sb.Append("&#9;"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
