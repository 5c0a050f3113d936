/*
 * Reads and writes the game-mode service's game list through C_JSON with Online_GameDataV2,
 * checking that the wire names map onto its members and survive a round trip.
 */
using CS_CommonAPI;
using UC_Dynamic;
using Xunit;

namespace Mystic_Light.Tests
{
    /// <summary>
    /// The game list of the game-mode service, read and written as MainData.GetGameData_GameMode and
    /// SetGameData_GameMode do (MainData itself holds WPF-typed fields and does not load under Mono).
    /// </summary>
    public class Online_GameDataV2Tests
    {
        /// <summary>
        /// "Option" appears with two shapes: at the top it lists titled options, and inside a game
        /// entry it holds a list of flags; "SOption" is the game's list of option indexes.
        /// </summary>
        const string Reply = "{\"Enabled\":true,\"DefaultIcon\":[\"d.png\"],"
            + "\"Option\":[{\"Title\":\"Sound\",\"Description\":\"s\"},{\"Title\":\"Mystic Light\",\"Description\":\"m\"}],"
            + "\"Data\":[{\"GUID\":\"g1\",\"Platform\":2,\"RegName\":\"r\",\"FullPath\":\"p\",\"File\":\"f.exe\",\"Display\":\"Game\","
            + "\"Icon\":\"i.png\",\"Description\":\"x\",\"Type\":1,\"SOption\":[0,1],\"Enabled\":true,\"Installed\":true,\"Option\":[false,true]}]}";

        static Online_GameDataV2 Read(string json)
        {
            return C_JSON.JSONDeSerializer<Online_GameDataV2>(json);
        }

        [Fact]
        public void ReadsTheServiceReplyByItsWireNames()
        {
            var data = Read(Reply);

            Assert.True(data.Enabled);
            Assert.Equal(new[] { "d.png" }, data.List_DefaultIcon);
            // "Mystic Light" is the second option in the reply, so its index is 1.
            Assert.Equal(1, data.List_Option.FindIndex(x => x.Title == "Mystic Light"));
            var game = Assert.Single(data.List_GameData);
            Assert.Equal("g1", game.GUID);
            Assert.Equal(new[] { 0, 1 }, game.SupportOption);
            Assert.Equal(new[] { false, true }, game.Option);
        }

        [Fact]
        public void WritesEveryMemberBackUnderItsWireName()
        {
            var json = C_JSON.JSONSerializer(Read(Reply));

            Assert.Contains("\"SOption\":[0,1]", json);
            // Serializing what was read, then reading and serializing again, must give the same
            // text, so no member is lost or renamed on the way back.
            Assert.Equal(json, C_JSON.JSONSerializer(Read(json)));
            foreach (var name in new[] { "Enabled", "DefaultIcon", "Option", "Data", "Title", "Description", "GUID", "Platform", "RegName", "FullPath", "File", "Display", "Icon", "Type", "Installed" })
                Assert.Contains("\"" + name + "\":", json);
        }
    }
}
