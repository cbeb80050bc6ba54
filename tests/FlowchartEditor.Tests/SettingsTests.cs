/*
 * Checks that SettingsManager reads INI text into sections and keys matched without regard to
 * case, returns typed values or the given fallback, and writes text that reads back and saves as
 * the same text.
 */
using System.Drawing;
using System.IO;
using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void IniTextIsReadByNameAndWrittenBack()
        {
            SettingsManager ini = new SettingsManager("; comment\n[Main]\nName = Pastel\n[if]\nFill = 10A0FF\nSize=12\n[IF]\nText = FF0000\n", true);

            // Two sections, not three: the comment line adds none, and [if] and [IF] count as one,
            // so the Text key under the later header is still found through "If".
            Assert.Equal(2, ini.Count);
            Assert.Equal("Pastel", ini.Get("main", "name", ""));
            Assert.Equal(Color.FromArgb(0x10, 0xA0, 0xFF).ToArgb(), ini.Get("If", "Fill", Color.Black).ToArgb());
            Assert.Equal(12, ini.Get("If", "Size", 0));
            Assert.Equal(Color.Red.ToArgb(), ini.Get("If", "Text", Color.Black).ToArgb());
            Assert.Equal(7, ini.Get("If", "Missing", 7));

            StringWriter written = new StringWriter();
            ini.SaveINI(written);
            SettingsManager again = new SettingsManager(written.ToString(), true);
            Assert.Equal(written.ToString(), save(again));
        }

        private static string save(SettingsManager ini)
        {
            StringWriter writer = new StringWriter();
            ini.SaveINI(writer);
            return writer.ToString();
        }
    }
}
