using System.Drawing;
using System.IO;

namespace Flowgorithm.Properties
{
    /// <summary>
    /// Resources named the way the form designers reach them. Images without art are blank
    /// placeholders; the default chart style and the Pastel colour scheme are the embedded data
    /// files Data/Charts/default.fcht and Data/Schemes/pastel.fclr.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Placeholder { get { return new Bitmap(16, 16); } }

        internal static Bitmap Show_Left { get { return new Bitmap(16, 32); } }

        internal static Bitmap Show_Right { get { return new Bitmap(16, 32); } }

        internal static byte[] Chart_Default { get { return readData("Data/Charts/default.fcht"); } }

        internal static byte[] Scheme_Pastel { get { return readData("Data/Schemes/pastel.fclr"); } }

        private static byte[] readData(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream(name))
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
