namespace SimpleXML
{
    /// <summary>
    /// A name and value pair of an element.
    /// </summary>
    public class Attribute : XMLBase
    {
        private string value;

        public Attribute(string name, string value)
        {
            this.name = name;
            this.value = value ?? "";
        }

        public string Value
        {
            get { return value; }
        }

        public override string ToString()
        {
            return name + "=\"" + Escape(value) + "\"";
        }
    }
}
