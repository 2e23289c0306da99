using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores information about an agent
    /// </summary>
    [Serializable]
    public class Agent
    {
        /// <summary>Fetches or sets the unique ID of the agent</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the ID of the station the agent is in</summary>
        public int StationID { get; set; }
    }
}
