using System.Collections;

namespace SimpleXML
{
    /// <summary>
    /// The child elements of an element, in document order.
    /// </summary>
    public class NodeList : ArrayList
    {
        public void Add(Node node)
        {
            base.Add(node);
        }

        public void Append(NodeList other)
        {
            base.AddRange(other);
        }

        public new Node this[int index]
        {
            get { return (Node)base[index]; }
        }

        /// <summary>
        /// The first child of that name (regardless of case), or null when there is none.
        /// </summary>
        public Node this[string name]
        {
            get
            {
                foreach (Node n in this)
                {
                    if (string.Equals(n.Name, name, System.StringComparison.OrdinalIgnoreCase)) return n;
                }
                return null;
            }
        }
    }
}
