using System.Text;

namespace SimpleXML
{
    /// <summary>
    /// A whole XML text: the document is its root element.
    /// </summary>
    public class Document : Node
    {
        public Document(string rootName) : base(rootName)
        {
        }

        public void Add(Node child)
        {
            Nodes.Add(child);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\"?>\n");
            write(sb, 0);
            return sb.ToString();
        }
    }
}
