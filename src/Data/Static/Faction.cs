using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores immutable information about a faction
    /// </summary>
    [Serializable]
    public class Faction
    {
        /// <summary>Fetches or sets the unique ID of the faction</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the name of the faction</summary>
        public string Name { get; set; }
    }
}
