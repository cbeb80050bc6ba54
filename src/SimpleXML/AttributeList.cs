using System.Collections;

namespace SimpleXML
{
    /// <summary>
    /// The attributes of an element in the order they were added. Names are found regardless of case.
    /// </summary>
    public class AttributeList : ArrayList
    {
        public void Add(string name, string value)
        {
            base.Add(new Attribute(name, value));
        }

        public void Add(Attribute attribute)
        {
            base.Add(attribute);
        }

        /// <summary>
        /// The attribute of that name, or null when the element has none.
        /// </summary>
        public Attribute this[string name]
        {
            get
            {
                foreach (Attribute a in this)
                {
                    if (string.Equals(a.Name, name, System.StringComparison.OrdinalIgnoreCase)) return a;
                }
                return null;
            }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        /// <summary>
        /// The value of an attribute; an empty text when it is missing.
        /// </summary>
        public string Value(string name)
        {
            return Value(name, "");
        }

        public string Value(string name, string defaultValue)
        {
            Attribute a = this[name];
            return a == null ? defaultValue : a.Value;
        }

        public override string ToString()
        {
            string text = "";
            foreach (Attribute a in this)
            {
                text += (text.Length > 0 ? " " : "") + a.ToString();
            }
            return text;
        }
    }
}
