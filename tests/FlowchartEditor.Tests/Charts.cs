using System.IO;

namespace FlowchartEditor.Tests
{
    /// <summary>
    /// Chart files in the program's own format, written for the tests.
    /// </summary>
    internal static class Charts
    {
        /// <summary>
        /// A whole file with one function of the given body, plus any other functions' XML.
        /// </summary>
        public static string Chart(string name, string type, string variable, string body, string otherFunctions = "")
        {
            return "<?xml version=\"1.0\"?>\n<flowgorithm fileversion=\"4.2\">\n<attributes>\n<attribute name=\"name\" value=\"Test\"/>\n" +
                "<attribute name=\"authors\" value=\"Tests\"/>\n<attribute name=\"about\" value=\"\"/>\n</attributes>\n" +
                Function(name, type, variable, "", body) + otherFunctions + "</flowgorithm>\n";
        }

        public static string Function(string name, string type, string variable, string parameters, string body)
        {
            return "<function name=\"" + name + "\" type=\"" + type + "\" variable=\"" + variable + "\">\n<parameters>" + parameters +
                "</parameters>\n<body>\n" + body + "\n</body>\n</function>\n";
        }

        public static string Write(string name, string text)
        {
            string path = App.TempFile(name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
