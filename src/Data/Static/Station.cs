using System;
using System.Collections.Generic;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about a station
    /// </summary>
    [Serializable]
    public class Station
    {
        /// <summary>Fetches or sets the unique ID of the station</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the ID of the solar system the station is in</summary>
        public int SolarSystemID { get; set; }

        /// <summary>Fetches or sets the agents in the station</summary>
        public List<Agent> Agents { get; set; }

        /// <summary>Fetches the station with the given ID; throws for an unknown ID</summary>
        public static Station GetByID(int ID)
        {
            return StaticStore.Instance.Stations[ID];
        }
    }
}
