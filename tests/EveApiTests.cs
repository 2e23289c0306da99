/*
 * Tests the game-API data refresh against canned XML responses written under a random temporary
 * directory, whose path the constructor puts in the EVEAPI_RESPONSES environment variable. Each
 * test puts a fresh EveAPIData into the DynamicStore singleton, runs one or more update calls on
 * it and checks which collections they fill. The tests cover the full refresh and its cache file,
 * the map, sovereignty and alliance subsets, starbase import for selected characters, and the
 * one-day age rule of ClearAPIData.
 */
using System;
using System.IO;
using libEveMapNG.Data.Dynamic;
using libEveMapNG.EveAPI;
using libEveMapNG.EveAPI.Data;
using libEveMapNG.Utility;
using Xunit;

namespace libEveMapNG.Tests
{
    public class EveApiTests
    {
        /// <summary>
        /// A new random directory for each test class instance, so the response files of one test
        /// never mix with those of another.
        /// </summary>
        private readonly string responses = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public EveApiTests()
        {
            // The variable is process-wide; the assembly attribute in StaticDataTests.cs turns off
            // parallel tests, so test instances don't overwrite it while another test runs.
            Environment.SetEnvironmentVariable("EVEAPI_RESPONSES", responses);
            Respond("eve/AllianceList.xml.aspx", "allianceID='7' name='Band' shortName='BND'");
            // Both rows are in system 1 and share corporation 5; the refresh test expects a single
            // station afterwards, the one named New, and a corporation named Owners built from
            // these rows.
            Respond("eve/ConquerableStationList.xml.aspx",
                    "stationID='61' stationName='Old' stationTypeID='21' solarSystemID='1' corporationID='5' corporationName='Owners'",
                    "stationID='62' stationName='New' stationTypeID='21' solarSystemID='1' corporationID='5' corporationName='Owners'");
            Respond("map/Jumps.xml.aspx", "solarSystemID='1' shipJumps='40'");
            Respond("map/Kills.xml.aspx", "solarSystemID='2' shipKills='3' factionKills='4' podKills='1'");
            Respond("map/Sovereignty.xml.aspx", "solarSystemID='1' allianceID='7' factionID='0'");
            Respond("corp/StarbaseList.xml.aspx", "itemID='900' typeID='16213' locationID='1' moonID='40' state='4'");
        }

        /// <summary>Writes a response of the game's API server with one row for each attribute list</summary>
        private void Respond(string path, params string[] rows)
        {
            string file = Path.Combine(responses, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // For the rows "a='1'" and "b='2'" the file holds <row a='1'/><row b='2'/> inside the
            // rowset, wrapped in the eveapi and result elements.
            File.WriteAllText(file, "<eveapi version='2'><result><rowset name='rows'><row " +
                                    string.Join("/><row ", rows) + "/></rowset></result></eveapi>");
        }

        private static EveAPIData NewApiData()
        {
            // Replacing the singleton's data empties every collection, so each check sees only
            // what the following update call adds.
            DynamicStore.Instance.ApiData = new EveAPIData();
            return DynamicStore.Instance.ApiData;
        }

        [Fact]
        public void RefreshesApiDataAndWritesResponseCache()
        {
            string cache = Path.Combine(Files.EVEMapDirectory, "ResponseCache.xml");
            // Deleting the cache first lets the later Contains check prove that this refresh wrote
            // the file.
            File.Delete(cache);
            EveAPIData data = NewApiData();
            data.UpdateAllApiData();

            Assert.Equal("BND", data.Alliances[7].ShortName);
            Assert.Equal("New", Assert.Single(data.ConquerableStations).Value.Name);
            Assert.Equal("Owners", data.Corporations[5].Name);
            Assert.Equal(40, data.MapJumps[1].ShipJumps);
            Assert.Equal(4, data.MapKills[2].FactionKills);
            Assert.Equal(7, data.MapSovereignty[1].AllianceId);
            Assert.Contains("map/Kills.xml.aspx", File.ReadAllText(cache));

            data = NewApiData();
            // Each partial update is checked by the collections it must fill and one it must leave
            // empty.
            data.UpdateMapApipData();
            Assert.Equal(new[] { data.MapJumps.Count, data.MapKills.Count, data.Alliances.Count }, new[] { 1, 1, 0 });
            data = NewApiData();
            data.UpdateSovereigntyApiData();
            Assert.Equal(new[] { data.ConquerableStations.Count, data.MapSovereignty.Count, data.MapJumps.Count }, new[] { 1, 1, 0 });
            data = NewApiData();
            data.UpdateAllianceApiData();
            Assert.Equal(new[] { data.Alliances.Count, data.MapSovereignty.Count }, new[] { 1, 0 });
        }

        [Fact]
        public void ImportsStarbasesOfSelectedCharactersOnly()
        {
            EveAPIData data = NewApiData();
            data.ApiInfo.UserId = 3;
            data.ApiInfo.ApiKey = "key";
            data.Characters.Add(8, new Character { CharacterId = 8, Name = "Pilot" });
            // The only character isn't selected yet, so no starbase may be imported.
            data.UpdateAllStarbases();
            Assert.Empty(data.Starbases);

            data.Characters[8].Selected = true;
            data.UpdateAllStarbases();
            Assert.Equal(40, data.Starbases[900].MoonID);
            Assert.Equal(1, data.Starbases[900].SolarSystemID);
        }

        [Fact]
        public void ClearsApiDataOnlyWhenOlderThanADay()
        {
            EveAPIData data = NewApiData();
            data.UpdateAllianceApiData();
            // 23 hours keeps the data and 25 hours clears it, on either side of the one-day limit.
            data.ApiLastRefresh = DateTime.Now.AddHours(-23);
            data.ClearAPIData();
            Assert.Single(data.Alliances);

            data.ApiLastRefresh = DateTime.Now.AddHours(-25);
            data.ClearAPIData();
            Assert.Empty(data.Alliances);
        }
    }
}
