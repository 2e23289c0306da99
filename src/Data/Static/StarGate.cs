using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about a stargate
    /// </summary>
    [Serializable]
    public class StarGate
    {
        /// <summary>Fetches or sets the unique ID of the stargate</summary>
        public int ID { get; set; }
    }
}
