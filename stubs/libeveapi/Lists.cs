// Part of the stand-in for the game-API client library libeveapi: the lists that its calls return.
namespace libeveapi
{
	/// <summary>The conquerable stations</summary>
	public class ConquerableStationList
	{
		public ConquerableStation[] ConquerableStations { get; set; }

		public class ConquerableStation
		{
			public int StationId { get; set; }
			public string StationName { get; set; }
			public int StationTypeId { get; set; }
			public int SolarSystemId { get; set; }
			public int CorporationId { get; set; }
			public string CorporationName { get; set; }
		}
	}

	/// <summary>The alliances</summary>
	public class AllianceList
	{
		public Alliance[] Alliances { get; set; }

		public class Alliance
		{
			public int AllianceId { get; set; }
			public string Name { get; set; }
			public string ShortName { get; set; }
		}
	}

	/// <summary>The ship jumps of each solar system</summary>
	public class JumpList
	{
		public Jump[] Jumps { get; set; }

		public class Jump
		{
			public int SolarSystemId { get; set; }
			public int ShipJumps { get; set; }
		}
	}

	/// <summary>The kills of each solar system</summary>
	public class KillList
	{
		public Kill[] Kills { get; set; }

		public class Kill
		{
			public int SolarSystemId { get; set; }
			public int ShipKills { get; set; }
			public int FactionKills { get; set; }
			public int PodKills { get; set; }
		}
	}

	/// <summary>The sovereignty of each solar system</summary>
	public class SovereigntyList
	{
		public Sovereignty[] Sovereignties { get; set; }

		public class Sovereignty
		{
			public int SolarSystemId { get; set; }
			public int AllianceId { get; set; }
			public int FactionId { get; set; }
		}
	}

	/// <summary>The starbases of a corporation</summary>
	public class StarbaseList
	{
		public Starbase[] Starbases { get; set; }

		public class Starbase
		{
			public int ItemId { get; set; }
			public int TypeId { get; set; }
			public int LocationId { get; set; }
			public int MoonId { get; set; }
			public int State { get; set; }
		}
	}
}
