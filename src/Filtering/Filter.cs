using System;
using libEveMapNG.Data.Static;

namespace libEveMapNG.Filtering
{
	/// <summary>
	/// A condition that a FilterList tests systems, stations and agents against
	/// </summary>
	[Serializable]
	public abstract class Filter
	{
		/// <summary>Returns whether the system passes the filter</summary>
		public abstract bool TestSystem(SolarSystem system);

		/// <summary>Returns whether the station passes the filter</summary>
		public abstract bool TestStation(Station station);

		/// <summary>Returns whether the agent passes the filter</summary>
		public abstract bool TestAgent(Agent agent);
	}
}
