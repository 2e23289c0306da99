using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores immutable information about a region
    /// </summary>
    [Serializable]
    public class Region
    {
        /// <summary>Fetches or sets the unique ID of the region</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the name of the region</summary>
        public string Name { get; set; }
    }
}
