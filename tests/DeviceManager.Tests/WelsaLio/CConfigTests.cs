using System.IO;
using WelsaLio._Config;
using Xunit;

namespace DeviceManager.Tests.WelsaLio
{
    public class CConfigTests
    {
        [Fact]
        public void ReadsHeadersAndValues_AndGivesTheDefaultForAMissingKeyOrFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Routing><Tag_1><Id>1</Id><ExecuteTag>GO</ExecuteTag></Tag_1>"
                + "<Details_1_Tag_1><Key>VR1</Key></Details_1_Tag_1></Routing>");
            using (var config = new CConfig { _FileName = file })
            {
                Assert.Equal(new[] { "Tag_1", "Details_1_Tag_1" }, config._ReadHeaders());
                Assert.Equal("GO", config._Read("Tag_1", "ExecuteTag"));
                Assert.Equal("VR1", config._Read("Details_1_Tag_1", "Key"));
                Assert.Equal("", config._Read("Tag_1", "Description"));
                Assert.Equal("0", config._Read("Tag_2", "Enabled", "0"));
            }
            File.Delete(file);

            using var missing = new CConfig { _FileName = file };
            Assert.Empty(missing._ReadHeaders());
            Assert.Equal("x", missing._Read("Tag_1", "Id", "x"));
        }
    }
}
