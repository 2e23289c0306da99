using System;

namespace libEveMapNG.Types
{
    /// <summary>
    /// Where a system's label sits around its dot on the flat map
    /// </summary>
    [Serializable]
    public enum RelativePosition
    {
        Above,
        Below,
        Left,
        Right
    }
}
