using System;

namespace libEveMapNG.Data.Dynamic
{
    /// <summary>
    /// Stores information about jump
    /// </summary>
    [Serializable]
    public class Route
    {
        /// <summary>The cynosural beacon used for this jump</summary>
        public CynoBeacon Beacon;

        /// <summary>A bridge with another solar system that allows to move faster</summary>
        public JumpBridge Bridge;

        /// <summary>The fuel cost of this jump</summary>
        public int FuelCost;

        /// <summary>The type of jump</summary>
        public JumpType Jump;

        /// <summary>solar system id</summary>
        public int SolarSystemID;
    }
}
