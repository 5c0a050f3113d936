/*
 * Checks that Online_CreatorDataV2 reads JSON by its wire names: DefaultIcon fills
 * List_DefaultIcon and Data fills List_CreatorData, where two empty objects still make two
 * entries.
 */
using API_Dynamic;
using CS_CommonAPI;
using Xunit;

namespace APIDynamic.Tests
{
    public class Online_CreatorDataV2Tests
    {
        [Fact]
        public void ReadsItsWireNames()
        {
            var data = C_JSON.JSONDeSerializer<Online_CreatorDataV2>("{\"Enabled\":true,\"Mode\":2,\"DefaultIcon\":[\"a.png\"],\"Data\":[{},{}]}");

            Assert.True(data.Enabled);
            Assert.Equal(2, data.Mode);
            Assert.Equal(new[] { "a.png" }, data.List_DefaultIcon);
            Assert.Equal(2, data.List_CreatorData.Count);
        }
    }
}
