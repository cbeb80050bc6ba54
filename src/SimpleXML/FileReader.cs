/*
 * Turns one XML text into a tree of Node objects and attributes by recursive descent over a single
 * string, with the text and the cursor pos as state shared by every reader method. Parse resets
 * that state, skips the prolog, reads the root with readElement, which calls itself for each child
 * element, and then skips the epilogue. Each step moves pos past what it used and throws
 * FormatException on bad input. Parse catches that exception and turns it into ErrorText, so
 * Document is only replaced when a whole parse succeeds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SimpleXML
{
    /// <summary>
    /// Reads the XML that Node and Document write: an optional declaration, comments, elements with
    /// quoted attributes (entity and character references included), self-closing elements and
    /// white space between them. Element text is skipped. An element name may hold blanks, as the
    /// clipboard's root names do. After a parse, Document is the top element, whatever its name.
    /// </summary>
    public class FileReader
    {
        /// <summary>
        /// Holds the last tree that parsed successfully; until then it is an element with an empty
        /// name.
        /// </summary>
        private Document document = new Document("");
        private string errorText = "";
        /// <summary>
        /// The text being read and the index of the next character in it; every helper below reads
        /// from pos and moves it forward.
        /// </summary>
        private string text;
        private int pos;

        public Document Document
        {
            get { return document; }
        }

        public string ErrorText
        {
            get { return errorText; }
        }

        public bool Parse(TextReader reader)
        {
            return Parse(reader.ReadToEnd());
        }

        public bool Parse(string xml)
        {
            // A null text is read as empty and then fails at expect('<') with "Expected <".
            text = xml ?? "";
            pos = 0;
            errorText = "";
            try
            {
                skipMisc();
                // The tree is built apart from the document field, so a failed parse keeps the
                // previous Document.
                Document root = new Document("");
                readElement(root);
                skipMisc();
                // Only one root is allowed: anything other than white space, comments or
                // declarations after it is an error.
                if (pos < text.Length) throw new FormatException("Text after the root element");
                document = root;
                return true;
            }
            catch (FormatException ex)
            {
                // pos is where reading stopped; for example "<a>" with no end tag gives "Element a
                // is not closed at character 3".
                errorText = ex.Message + " at character " + pos;
                return false;
            }
        }

        // skips white space, the declaration, processing instructions, comments and a DOCTYPE
        private void skipMisc()
        {
            while (true)
            {
                while (pos < text.Length && (char.IsWhiteSpace(text[pos]) || text[pos] == '\uFEFF')) pos++;
                // "<!--" must be tested before "<!", since a comment also starts with "<!" and
                // would otherwise end at its first '>'.
                if (at("<?")) skipPast("?>");
                else if (at("<!--")) skipPast("-->");
                else if (at("<!")) skipPast(">");
                else return;
            }
        }

        private bool at(string s)
        {
            // When fewer characters are left than s holds, the lengths differ and the result is
            // false.
            return string.CompareOrdinal(text, pos, s, 0, s.Length) == 0;
        }

        private void skipPast(string end)
        {
            int i = text.IndexOf(end, pos, StringComparison.Ordinal);
            if (i < 0) throw new FormatException("Missing " + end);
            pos = i + end.Length;
        }

        private void expect(char c)
        {
            if (pos >= text.Length || text[pos] != c) throw new FormatException("Expected " + c);
            pos++;
        }

        private void skipSpace()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private string readName()
        {
            int start = pos;
            while (pos < text.Length && !char.IsWhiteSpace(text[pos]) && "=/>\"'<".IndexOf(text[pos]) < 0) pos++;
            if (pos == start) throw new FormatException("Expected a name");
            return text.Substring(start, pos - start);
        }

        private void readElement(Node node)
        {
            expect('<');
            string name = readName();
            // Each word that has no '=' after it is added to the element name with one blank, so
            // "<Flow  chart x='1'>" gives the name "Flow chart" and one attribute x.
            while (true)
            {
                skipSpace();
                if (pos >= text.Length) throw new FormatException("Unexpected end");
                if (text[pos] == '/' || text[pos] == '>') break;
                string word = readName();
                skipSpace();
                if (pos < text.Length && text[pos] == '=')
                {
                    pos++;
                    skipSpace();
                    node.Attributes.Add(word, readValue());
                }
                else
                {
                    name += " " + word;
                }
            }
            node.name = name;
            // The loop only breaks on '/' or '>', so pos is still inside the text here.
            if (text[pos] == '/')
            {
                pos++;
                expect('>');
                return;
            }
            pos++;
            while (true)
            {
                // Text between tags is skipped by jumping to the next '<'.
                int lt = text.IndexOf('<', pos);
                if (lt < 0) throw new FormatException("Element " + name + " is not closed");
                pos = lt;
                if (at("<!--")) skipPast("-->");
                else if (at("<![CDATA[")) skipPast("]]>");
                else if (at("<?")) skipPast("?>");
                else if (at("</"))
                {
                    int gt = text.IndexOf('>', pos);
                    // The end tag must match the joined name exactly, case included, after
                    // trimming: "<a b>" closes with "</a b>" but not "</a  b>".
                    if (gt < 0 || text.Substring(pos + 2, gt - pos - 2).Trim() != name) throw new FormatException("Element " + name + " is not closed");
                    pos = gt + 1;
                    return;
                }
                else
                {
                    Node child = new Node("");
                    readElement(child);
                    node.Nodes.Add(child);
                }
            }
        }

        private string readValue()
        {
            if (pos >= text.Length || (text[pos] != '"' && text[pos] != '\'')) throw new FormatException("Expected a quoted value");
            char quote = text[pos++];
            // A value ends at the next quote of the same kind, so the other kind may appear inside
            // it.
            int end = text.IndexOf(quote, pos);
            if (end < 0) throw new FormatException("Value is not closed");
            string raw = text.Substring(pos, end - pos);
            pos = end + 1;
            return unescape(raw);
        }

        private static string unescape(string raw)
        {
            if (raw.IndexOf('&') < 0) return raw;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < raw.Length; i++)
            {
                // An '&' with no later ';' is kept as a literal character.
                int semi = raw[i] == '&' ? raw.IndexOf(';', i) : -1;
                if (semi < 0)
                {
                    sb.Append(raw[i]);
                    continue;
                }
                string entity = raw.Substring(i + 1, semi - i - 1);
                switch (entity)
                {
                    case "amp": sb.Append('&'); break;
                    case "lt": sb.Append('<'); break;
                    case "gt": sb.Append('>'); break;
                    case "quot": sb.Append('"'); break;
                    case "apos": sb.Append('\''); break;
                    default:
                        // "&#x41;" is read as hex and "&#65;" as decimal, and both give "A";
                        // "&#10;" gives the newline that Escape writes.
                        if (entity.StartsWith("#x") || entity.StartsWith("#X"))
                            sb.Append(char.ConvertFromUtf32(int.Parse(entity.Substring(2), NumberStyles.HexNumber)));
                        else if (entity.StartsWith("#"))
                            sb.Append(char.ConvertFromUtf32(int.Parse(entity.Substring(1), CultureInfo.InvariantCulture)));
                        else
                            throw new FormatException("Unknown entity &" + entity + ";");
                        break;
                }
                // The loop's i++ then steps past the ';'.
                i = semi;
            }
            return sb.ToString();
        }
    }
}
