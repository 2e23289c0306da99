using System;

namespace libEveMapNG.Types
{
    /// <summary>
    /// Ships fitted with a jump drive
    /// </summary>
    public static class CapitalShips
    {
        /// <summary>
        /// Types of capital ships
        /// </summary>
        [Serializable]
        public enum Ship
        {
            Titan,
            Mothership,
            Carrier,
            Dreadnought,
            JumpFreighter,
            Rorqual
        }
    }
}
