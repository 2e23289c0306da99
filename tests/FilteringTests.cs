/*
 * Tests how a FilterList combines its filters under each scope, using AllowIDs, a filter that
 * passes any system, station or agent whose ID is in its list. It also checks the names that
 * Minerals.ListComposition gives for ore and ice masks.
 */
using System.Linq;
using libEveMapNG.Data.Static;
using libEveMapNG.Filtering;
using Xunit;

namespace libEveMapNG.Tests
{
    public class FilteringTests
    {
        private class AllowIDs : Filter
        {
            private readonly int[] ids;

            public AllowIDs(params int[] ids)
            {
                this.ids = ids;
            }

            public override bool TestSystem(SolarSystem system) { return ids.Contains(system.ID); }
            public override bool TestStation(Station station) { return ids.Contains(station.ID); }
            public override bool TestAgent(Agent agent) { return ids.Contains(agent.ID); }
        }

        [Fact]
        public void TestsSystemsStationsAndAgentsUnderEachScope()
        {
            StaticDataTests.FillStore();
            SolarSystem alpha = SolarSystem.GetByID(1), beta = SolarSystem.GetByID(2);
            Station withAgents = Station.GetByID(11), withoutAgents = Station.GetByID(12);
            Agent agent = withAgents.Agents[0];

            // Default scope: Alpha passes both filters but Beta fails the second, so every filter
            // has to pass; station 11 and agent 111 also pass, though their IDs aren't listed.
            FilterList systems = new FilterList { new AllowIDs(1, 2), new AllowIDs(1) };
            Assert.True(systems.TestSystem(alpha));
            Assert.False(systems.TestSystem(beta));
            Assert.True(systems.TestStation(withAgents));
            Assert.True(systems.TestAgent(agent));

            FilterList stations = new FilterList { new AllowIDs(12) };
            // Stations scope: Alpha passes through its station 12, Beta has no stations, and
            // station 11 and its agent fail.
            stations.Scope = FilterScope.Stations;
            Assert.True(stations.TestSystem(alpha));
            Assert.False(stations.TestSystem(beta));
            Assert.False(stations.TestStation(withAgents));
            Assert.False(stations.TestAgent(agent));

            FilterList agents = new FilterList { new AllowIDs(112) };
            // Agents scope: station 11 passes because it holds agent 112, station 12 has no
            // agents, and agent 111 itself fails.
            agents.Scope = FilterScope.Agents;
            Assert.True(agents.TestSystem(alpha));
            Assert.True(agents.TestStation(withAgents));
            Assert.False(agents.TestStation(withoutAgents));
            Assert.False(agents.TestAgent(agent));

            FilterList empty = new FilterList();
            Assert.True(empty.TestSystem(beta));
            empty.Scope = FilterScope.Stations;
            // An empty list passes everything by default, but under Stations scope Beta fails
            // because it has no stations, while Alpha still passes.
            Assert.False(empty.TestSystem(beta));
            Assert.True(empty.TestSystem(alpha));
        }

        [Fact]
        public void ListsOreAndIceNamesOfAMask()
        {
            // Names come back with Veldspar first, whatever order the flags are combined in; None
            // gives an empty list.
            Assert.Equal(new[] { "Veldspar", "Arkonor" }, Minerals.ListComposition(Minerals.OreTypes.Arkonor | Minerals.OreTypes.Veldspar));
            Assert.Equal(new[] { "BlueIce", "Krystallos" }, Minerals.ListComposition(Minerals.IceTypes.BlueIce | Minerals.IceTypes.Krystallos));
            Assert.Empty(Minerals.ListComposition(Minerals.OreTypes.None));
        }
    }
}
