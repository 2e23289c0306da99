/*
 * Combines a list of filters with a scope that decides which kind of object the filters apply to:
 * systems, stations or agents. Each Test method maps its argument to that scope. It goes down to
 * the stations or agents that a system or station contains, or up through Station.GetByID and
 * SolarSystem.GetByID to the owning station or system. A test passes when one object in scope
 * satisfies every filter in the list.
 */
using System;
using System.Collections.Generic;
using libEveMapNG.Data.Static;

namespace libEveMapNG.Filtering
{
	[Serializable]
	public class FilterList : List<Filter>
	{
		public FilterScope Scope = FilterScope.Systems;

		public bool TestSystem(SolarSystem system)
		{
			int matches = 0;
			switch (Scope)
			{
				case FilterScope.Systems:
					foreach (Filter item in this)
					{
						// Stops at the first failing filter, so matches equals Count only when all
						// filters passed. An empty list therefore passes any system.
						if (!item.TestSystem(system))
							break;
						matches++;
					}
					if (matches == Count)
						return true;
					break;
				case FilterScope.Stations:
					if (system.Stations != null)
						foreach (Station s in system.Stations)
						{
							// The count is reset for each station, so one station must pass all
							// filters. Filter A passing on one station and filter B on another
							// still gives false, and a system without stations fails.
							matches = 0;
							foreach (Filter item in this)
							{
								if (!item.TestStation(s))
									break;
								matches++;
							}
							if (matches == Count)
								return true;
						}
					break;
				case FilterScope.Agents:
					if (system.Stations != null)
						foreach (Station s in system.Stations)
						{
							if (s.Agents != null)
								foreach (Agent a in s.Agents)
								{
									matches = 0;
									foreach (Filter item in this)
									{
										if (!item.TestAgent(a))
											break;
										matches++;
									}
									if (matches == Count)
										return true;
								}
						}
					break;
			}
			// A scope outside the three cases falls through to false.
			return false;
		}

		public bool TestStation(Station station)
		{
			int matches = 0;
			switch (Scope)
			{
				case FilterScope.Systems:
					foreach (Filter item in this)
					{
						if (!item.TestSystem(SolarSystem.GetByID(station.SolarSystemID)))
							break;
						matches++;
					}
					if (matches == Count)
						return true;
					break;
				case FilterScope.Stations:
					matches = 0;
					foreach (Filter item in this)
					{
						if (!item.TestStation(station))
							break;
						matches++;
					}
					if (matches == Count)
						return true;
					break;
				case FilterScope.Agents:
					if (station.Agents != null)
						for (Int32 i = 0; i < station.Agents.Count; i++)
						{
							matches = 0;
							foreach (Filter item in this)
							{
								if (!item.TestAgent(station.Agents[i]))
									break;
								matches++;
							}
							if (matches == Count)
								return true;
						}
					break;
			}
			return false;
		}

		public bool TestAgent(Agent agent)
		{
			int matches = 0;
			switch (Scope)
			{
				case FilterScope.Systems:
					foreach (Filter item in this)
					{
						// Walks up from agent to station to system, repeating both lookups for
						// every filter.
						if (!item.TestSystem(SolarSystem.GetByID(Station.GetByID(agent.StationID).SolarSystemID)))
							break;
						matches++;
					}
					if (matches == Count)
						return true;
					break;
				case FilterScope.Stations:
					matches = 0;
					foreach (Filter item in this)
					{
						if (!item.TestStation(Station.GetByID(agent.StationID)))
							break;
						matches++;
					}
					if (matches == Count)
						return true;
					break;
				case FilterScope.Agents:
					matches = 0;
					foreach (Filter item in this)
					{
						if (!item.TestAgent(agent))
							break;
						matches++;
					}
					if (matches == Count)
						return true;
					break;
			}
			return false;
		}
	}
}
