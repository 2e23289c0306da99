using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about an asteroid or ice belt
    /// </summary>
    [Serializable]
    public class Belt
    {
        /// <summary>Fetches or sets the type of belt this is</summary>
        public BeltType Type { get; set; }

        /// <summary>Fetches or sets the unique id of this belt</summary>
        public int Number { get; set; }
    }
}
