using System;

namespace libEveMapNG.Types
{
    /// <summary>
    /// A point in space, in metres
    /// </summary>
    [Serializable]
    public struct PointF3D
    {
        /// <summary>Fetches or sets the X coordinate</summary>
        public float X { get; set; }

        /// <summary>Fetches or sets the Y coordinate</summary>
        public float Y { get; set; }

        /// <summary>Fetches or sets the Z coordinate</summary>
        public float Z { get; set; }
    }
}
