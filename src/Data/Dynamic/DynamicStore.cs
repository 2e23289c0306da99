using System;
using libEveMapNG.EveAPI;

namespace libEveMapNG.Data.Dynamic
{
    /// <summary>
    /// Holds the data that changes while the program runs
    /// </summary>
    [Serializable]
    public class DynamicStore
    {
        private static DynamicStore _instance;

        /// <summary>Fetches the shared store, created on first use</summary>
        public static DynamicStore Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new DynamicStore();
                return _instance;
            }
        }

        /// <summary>Fetches or sets the game-API data</summary>
        public EveAPIData ApiData { get; set; } = new EveAPIData();
    }
}
