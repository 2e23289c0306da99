using System;
using System.Collections.Generic;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Holds the static universe data; a caller of the library fills it
    /// </summary>
    [Serializable]
    public class StaticStore
    {
        private static StaticStore _instance;

        /// <summary>Fetches the shared store, created on first use</summary>
        public static StaticStore Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new StaticStore();
                return _instance;
            }
        }

        /// <summary>Fetches or sets all solar systems keyed by ID</summary>
        public static Dictionary<int, SolarSystem> Systems { get; set; } = new Dictionary<int, SolarSystem>();

        /// <summary>Fetches or sets all regions</summary>
        public List<Region> Regions { get; set; } = new List<Region>();

        /// <summary>Fetches or sets all constellations keyed by ID</summary>
        public Dictionary<int, Constellation> Constellations { get; set; } = new Dictionary<int, Constellation>();

        /// <summary>Fetches or sets all stations keyed by ID</summary>
        public Dictionary<int, Station> Stations { get; set; } = new Dictionary<int, Station>();
    }
}
