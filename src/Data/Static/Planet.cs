using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about a planet
    /// </summary>
    [Serializable]
    public class Planet
    {
        /// <summary>Fetches or sets the unique ID of the planet</summary>
        public int ID { get; set; }
    }
}
