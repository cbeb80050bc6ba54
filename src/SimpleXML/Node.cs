using System.Text;

namespace SimpleXML
{
    /// <summary>
    /// An element: a name, its attributes and its child elements. Element text is never used by the program.
    /// </summary>
    public class Node : XMLBase
    {
        private AttributeList attributes = new AttributeList();
        private NodeList nodes = new NodeList();

        public Node(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// An element holding the given attributes and child elements.
        /// </summary>
        public Node(string name, XMLBase[] items) : this(name)
        {
            foreach (XMLBase item in items)
            {
                if (item is Attribute) attributes.Add((Attribute)item);
                else nodes.Add((Node)item);
            }
        }

        public AttributeList Attributes
        {
            get { return attributes; }
        }

        public NodeList Nodes
        {
            get { return nodes; }
            set { nodes = value ?? new NodeList(); }
        }

        /// <summary>
        /// The element as XML text, indented two blanks a level. The same tree always gives the same text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            write(sb, 0);
            return sb.ToString();
        }

        protected void write(StringBuilder sb, int level)
        {
            sb.Append(' ', level * 2).Append('<').Append(name);
            if (attributes.Count > 0) sb.Append(' ').Append(attributes.ToString());
            if (nodes.Count == 0)
            {
                sb.Append("/>\n");
                return;
            }
            sb.Append(">\n");
            foreach (Node n in nodes)
            {
                n.write(sb, level + 1);
            }
            sb.Append(' ', level * 2).Append("</").Append(name).Append(">\n");
        }
    }
}
