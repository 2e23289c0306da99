using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about a corporation's starbase
    /// </summary>
    [Serializable]
    public class Starbase
    {
        /// <summary>Fetches or sets the unique item ID of the starbase</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the type ID of the starbase</summary>
        public int TypeID { get; set; }

        /// <summary>Fetches or sets the ID of the solar system the starbase is in</summary>
        public int SolarSystemID { get; set; }

        /// <summary>Fetches or sets the ID of the moon the starbase orbits</summary>
        public int MoonID { get; set; }

        /// <summary>Fetches or sets the state of the starbase</summary>
        public int State { get; set; }
    }
}
