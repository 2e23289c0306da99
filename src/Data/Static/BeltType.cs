using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Types of asteroid belts
    /// </summary>
    [Serializable]
    public enum BeltType
    {
        /// <summary>
        /// Explicit values keep stored numbers stable if members are reordered.
        /// </summary>
        Asteroid = 0,
        Ice = 1
    }
}
