using Flowgorithm;
using Xunit;

namespace FlowchartEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void ChartGivenAtStartIsShownInTheEditor()
        {
            string shown = App.Run(() => Main.Program.DisplayFunction.Name + "|" + Main.Program.Function(0).Body.Count);
            Assert.Equal("Main|1", shown);
        }
    }
}
