using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about a NPC Corporation
    /// </summary>
    [Serializable]
    public class NPCCorporation
    {
        /// <summary>Fetches or sets the unique ID for this corporation</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the faction ID this corp is a part of</summary>
        public int FactionID { get; set; }
    }
}
