using System;

namespace libEveMapNG.Data.Static
{
    /// <summary>
    /// Stores immutable information about a constellation
    /// </summary>
    [Serializable]
    public class Constellation
    {
        /// <summary>Fetches or sets the unique ID of the constellation</summary>
        public int ID { get; set; }

        /// <summary>Fetches or sets the name of the constellation</summary>
        public string Name { get; set; }

        /// <summary>Fetches the constellation with the given ID, or null if there is none</summary>
        public static Constellation GetByID(int ID)
        {
            Constellation constellation;
            StaticStore.Instance.Constellations.TryGetValue(ID, out constellation);
            return constellation;
        }
    }
}
