using System;
using libEveMapNG.Data.Static;
using libEveMapNG.Types;

namespace libEveMapNG.Utility
{
    /// <summary>
    /// Jump drive ranges and distances in light years
    /// </summary>
    public static class JumpDrive
    {
        /// <summary>Metres in one light year</summary>
        private const double MetresPerLightYear = 9460730472580800.0;

        /// <summary>
        /// Fetches the jump range of a ship, the base range plus 25% of it for each level of Jump
        /// Drive Calibration
        /// </summary>
        public static float GetRange(int JDC, CapitalShips.Ship ship)
        {
            float baseRange;
            switch (ship)
            {
                case CapitalShips.Ship.Titan:
                    baseRange = 3.5f;
                    break;
                case CapitalShips.Ship.Mothership:
                    baseRange = 4.0f;
                    break;
                case CapitalShips.Ship.Carrier:
                    baseRange = 6.5f;
                    break;
                default:
                    baseRange = 5.0f;
                    break;
            }
            return baseRange * (1 + 0.25f * JDC);
        }

        /// <summary>
        /// Fetches the straight-line distance between two systems
        /// </summary>
        public static double GetDistance(SolarSystem a, SolarSystem b)
        {
            double x = a.Coordinates.X - (double) b.Coordinates.X;
            double y = a.Coordinates.Y - (double) b.Coordinates.Y;
            double z = a.Coordinates.Z - (double) b.Coordinates.Z;
            return Math.Sqrt(x * x + y * y + z * z) / MetresPerLightYear;
        }
    }
}
