using WelsaLio._String;
using Xunit;

namespace DeviceManager.Tests.WelsaLio
{
    public class ModStringTests
    {
        [Fact]
        public void ExtractArg_TakesQuotedAndBareTokensOneAtATimeAndGivesEmptyForAnAbsentKey()
        {
            string text = "/COMMAND:WRITE \"/PARAM:V 2 1\" /TAGS:A \"/TAGS:B C\"";

            Assert.Equal("", modString._ExtractArg(ref text, "/DEVICE", ":"));
            Assert.Equal("/COMMAND:WRITE \"/PARAM:V 2 1\" /TAGS:A \"/TAGS:B C\"", text);
            Assert.Equal("V 2 1", modString._ExtractArg(ref text, "/PARAM", ":"));
            Assert.Equal("WRITE", modString._ExtractArg(ref text, "/COMMAND", ":"));
            Assert.Equal("A", modString._ExtractArg(ref text, "/TAGS", ":"));
            Assert.Equal("B C", modString._ExtractArg(ref text, "/TAGS", ":"));
            Assert.Equal("", modString._ExtractArg(ref text, "/TAGS", ":"));
            Assert.Equal("", text);
        }
    }
}
