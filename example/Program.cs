/*
 * Fills StaticStore.Systems with five systems spread along the X axis. It prints the systems that
 * SolarSystem.GetSystemsInRange returns for a carrier around Home, then the systems that pass a
 * security filter. When a folder is passed, it refreshes the game-API data from that folder's
 * response files and prints it. The two parts share no state: the first uses only
 * StaticStore.Systems, and the second reads DynamicStore.Instance.ApiData after UpdateAllApiData
 * fills it.
 */
using System;
using System.Collections.Generic;
using libEveMapNG.Data.Dynamic;
using libEveMapNG.Data.Static;
using libEveMapNG.EveAPI;
using libEveMapNG.Filtering;
using libEveMapNG.Types;
using libEveMapNG.Utility;

namespace libEveMapNG.Example
{
	/// <summary>
	/// Shows the library at work: jump range and a filter over a few systems, then, given a folder
	/// of API responses, a refresh of the game-API data
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// JumpDrive.GetDistance divides by the same metre count, so each system prints near its
		/// lightYears entry, give or take float rounding.
		/// </summary>
		private const float LightYear = 9460730472580800f;

		/// <summary>
		/// Passes what lies in a system whose security is below a bound
		/// </summary>
		[Serializable]
		private class SecurityBelow : Filter
		{
			private readonly double bound;

			public SecurityBelow(double bound)
			{
				this.bound = bound;
			}

			public override bool TestSystem(SolarSystem system) { return system.Security < bound; }
			/// <summary>
			/// Station.GetByID throws for an ID missing from StaticStore.Instance.Stations;
			/// TestAgent reaches the system the same way, going from agent to station to system.
			/// </summary>
			public override bool TestStation(Station station) { return TestSystem(SolarSystem.GetByID(station.SolarSystemID)); }
			public override bool TestAgent(Agent agent) { return TestStation(Station.GetByID(agent.StationID)); }
		}

		public static void Main(string[] args)
		{
			string[] names = { "Home", "Near", "Safe", "Far", "Distant" };
			double[] security = { 0.1, 0.3, 0.8, -0.2, 0.0 };
			// JumpDrive.GetRange gives a carrier at level 4 a range of 6.5 × (1 + 0.25 × 4) = 13
			// ly.
			float[] lightYears = { 0, 4, 2, 12, 18 };
			for (int i = 0; i < names.Length; i++)
				StaticStore.Systems[i + 1] = new SolarSystem
				{
					ID = i + 1, Name = names[i], Security = security[i],
					Coordinates = new PointF3D { X = lightYears[i] * LightYear }
				};

			SolarSystem home = SolarSystem.GetSolarSystemByName("Home");
			Console.WriteLine("In a carrier's jump range of {0} at JDC 4:", home.Name);
			foreach (SolarSystem system in SolarSystem.GetSystemsInRange(home, 4, CapitalShips.Ship.Carrier).Values)
				Console.WriteLine("  {0} ({1:0.0} ly)", system.Name, JumpDrive.GetDistance(home, system));

			// SecurityBelow(0.5) on its own passes every system but Safe, whose 0.8 is not below
			// the bound.
			FilterList filters = new FilterList { new SecurityBelow(0.5) };
			Console.WriteLine("Systems that pass the filter of security below 0.5:");
			foreach (SolarSystem system in StaticStore.Systems.Values)
				if (filters.TestSystem(system))
					Console.WriteLine("  " + system.Name);

			if (args.Length == 0)
				return;
			// This must be set before the refresh, because EveApi reads the variable on each call
			// and loads files such as map/Jumps.xml.aspx under args[0].
			Environment.SetEnvironmentVariable(libeveapi.EveApi.ResponsesVariable, args[0]);
			EveAPIData data = DynamicStore.Instance.ApiData;
			data.UpdateAllApiData();
			Print("Alliances", data.Alliances, alliance => alliance.Name + " [" + alliance.ShortName + "]");
			Print("Conquerable stations", data.ConquerableStations, station => station.Name);
			Print("Corporations", data.Corporations, corporation => corporation.Name);
			Print("Jumps", data.MapJumps, jumps => jumps.ShipJumps + " ship jumps");
			Print("Kills", data.MapKills, kills => kills.ShipKills + " ships, " + kills.PodKills + " pods");
			Print("Sovereignty", data.MapSovereignty, sovereignty => "alliance " + sovereignty.AllianceId);
			Print("Characters", data.Characters, character => character.Name);
			Print("Starbases", data.Starbases, starbase => "type " + starbase.TypeID);
		}

		/// <summary>
		/// Prints the count first, then one line per key with the caller's text for its value.
		/// </summary>
		private static void Print<T>(string title, Dictionary<int, T> items, Func<T, string> describe)
		{
			Console.WriteLine("{0}: {1}", title, items.Count);
			foreach (KeyValuePair<int, T> item in items)
				Console.WriteLine("  {0}: {1}", item.Key, describe(item.Value));
		}
	}
}
