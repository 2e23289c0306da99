/*
 * Builds a four-system universe in the static stores and tests system lookup by ID and name, the
 * links to constellation and region, ID-based equality and the jump-range search. Every test
 * refills the shared static stores, which is why the assembly attribute here turns off parallel
 * runs for all tests in the assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using libEveMapNG.Data.Static;
using libEveMapNG.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace libEveMapNG.Tests
{
    public class StaticDataTests
    {
        /// <summary>
        /// Metres in one light-year, so a system's coordinate is its distance in light-years
        /// multiplied by this value, along the X axis.
        /// </summary>
        private const float LightYear = 9460730472580800f;

        /// <summary>
        /// Fills the store with four systems: Alpha at the origin with two stations, Beta 6.8 ly away,
        /// Gamma in high security 1 ly away and Delta 20 ly away.
        /// </summary>
        internal static void FillStore()
        {
            // New collections each time, so a test never sees systems left by an earlier one.
            StaticStore.Systems = new Dictionary<int, SolarSystem>();
            StaticStore.Instance.Regions = new List<Region> { new Region { ID = 100, Name = "Outer" } };
            StaticStore.Instance.Constellations = new Dictionary<int, Constellation> { { 10, new Constellation { ID = 10, Name = "Ring" } } };
            StaticStore.Instance.Stations = new Dictionary<int, Station>
            {
                { 11, new Station { ID = 11, SolarSystemID = 1, Agents = new List<Agent> { new Agent { ID = 111, StationID = 11 }, new Agent { ID = 112, StationID = 11 } } } },
                { 12, new Station { ID = 12, SolarSystemID = 1 } }
            };
            // Only Alpha gets stations; the other systems keep a null Stations list.
            AddSystem(1, "Alpha", 0.2, 0, StaticStore.Instance.Stations.Values.ToList());
            AddSystem(2, "Beta", 0.3, 6.8f, null);
            AddSystem(3, "Gamma", 0.9, 1, null);
            AddSystem(4, "Delta", 0.1, 20, null);
        }

        private static void AddSystem(int id, string name, double security, float lightYears, List<Station> stations)
        {
            StaticStore.Systems.Add(id, new SolarSystem
            {
                ID = id, Name = name, Security = security, ConstellationID = 10, RegionID = 100, Stations = stations,
                Coordinates = new PointF3D { X = lightYears * LightYear }
            });
        }

        [Fact]
        public void LooksUpSystems()
        {
            FillStore();
            SolarSystem alpha = SolarSystem.GetByID(1);
            Assert.Equal("Alpha", alpha.Name);
            // Name lookup ignores case and returns the stored instance; empty or unknown names
            // give null, while GetIDByName throws and GetByID raises KeyNotFoundException.
            Assert.Same(alpha, SolarSystem.GetSolarSystemByName("aLPHA"));
            Assert.Null(SolarSystem.GetSolarSystemByName(""));
            Assert.Null(SolarSystem.GetSolarSystemByName("Nowhere"));
            Assert.Equal(2, SolarSystem.GetIDByName("BETA"));
            Assert.Throws<Exception>(() => SolarSystem.GetIDByName("Nowhere"));
            Assert.Throws<KeyNotFoundException>(() => SolarSystem.GetByID(99));
            Assert.Equal("Ring", alpha.Constellation.Name);
            Assert.Equal("Outer", alpha.Region.Name);
            // An ID missing from the stores yields a null Constellation or Region rather than an
            // exception.
            Assert.Null(new SolarSystem { ConstellationID = 99, RegionID = 99 }.Constellation);
            Assert.Null(new SolarSystem { RegionID = 99 }.Region);

            // A system with only ID 1 set equals Alpha, so equality rests on the ID alone.
            SolarSystem copy = new SolarSystem { ID = 1 };
            Assert.True(alpha == copy);
            Assert.True(alpha.Equals(copy));
            Assert.True(alpha != SolarSystem.GetByID(2));
            Assert.False(alpha.Equals(null));
        }

        [Fact]
        public void FindsLowSecuritySystemsInJumpRange()
        {
            FillStore();
            SolarSystem alpha = SolarSystem.GetByID(1);
            // Range 0 returns only the start system. With range 4 a Titan reaches Beta at 6.8 ly,
            // while Gamma (1 ly away but at security 0.9) and Delta (20 ly away) are left out.
            Assert.Equal(new[] { 1 }, SolarSystem.GetSystemsInRange(alpha, 0, CapitalShips.Ship.Titan).Keys);
            Assert.Equal(new[] { 1, 2 }, SolarSystem.GetSystemsInRange(alpha, 4, CapitalShips.Ship.Titan).Keys.OrderBy(id => id));
            // A Carrier at range 0 likewise gets only Alpha.
            Assert.Equal(new[] { 1 }, SolarSystem.GetSystemsInRange(alpha, 0, CapitalShips.Ship.Carrier).Keys);
        }
    }
}
