using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about a moon
    /// </summary>
    [Serializable]
    public class Moon
    {
        /// <summary>Fetches or sets the unique number of this moon</summary>
        public int Number { get; set; }
    }
}
