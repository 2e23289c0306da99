// Stand-in for the game-API client library libeveapi and the game's API server together, both of
// which are gone. Each call reads the server's XML response from a file at the API's own path
// under the folder that the EVEAPI_RESPONSES environment variable names, and parses its rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace libeveapi
{
	/// <summary>
	/// The calls of the game's web API
	/// </summary>
	public static class EveApi
	{
		/// <summary>Names the folder that holds the server's responses</summary>
		public const string ResponsesVariable = "EVEAPI_RESPONSES";

		/// <summary>Fetches the conquerable stations</summary>
		public static ConquerableStationList GetConquerableStationList()
		{
			return new ConquerableStationList
			{
				ConquerableStations = Rows("eve/ConquerableStationList.xml.aspx").Select(row => new ConquerableStationList.ConquerableStation
				{
					StationId = Number(row, "stationID"),
					StationName = row.GetAttribute("stationName"),
					StationTypeId = Number(row, "stationTypeID"),
					SolarSystemId = Number(row, "solarSystemID"),
					CorporationId = Number(row, "corporationID"),
					CorporationName = row.GetAttribute("corporationName")
				}).ToArray()
			};
		}

		/// <summary>Fetches the alliances</summary>
		public static AllianceList GetAllianceList()
		{
			return new AllianceList
			{
				Alliances = Rows("eve/AllianceList.xml.aspx").Select(row => new AllianceList.Alliance
				{
					AllianceId = Number(row, "allianceID"),
					Name = row.GetAttribute("name"),
					ShortName = row.GetAttribute("shortName")
				}).ToArray()
			};
		}

		/// <summary>Fetches the ship jumps of each solar system</summary>
		public static JumpList GetJumpList()
		{
			return new JumpList
			{
				Jumps = Rows("map/Jumps.xml.aspx").Select(row => new JumpList.Jump
				{
					SolarSystemId = Number(row, "solarSystemID"),
					ShipJumps = Number(row, "shipJumps")
				}).ToArray()
			};
		}

		/// <summary>Fetches the kills of each solar system</summary>
		public static KillList GetKillList()
		{
			return new KillList
			{
				Kills = Rows("map/Kills.xml.aspx").Select(row => new KillList.Kill
				{
					SolarSystemId = Number(row, "solarSystemID"),
					ShipKills = Number(row, "shipKills"),
					FactionKills = Number(row, "factionKills"),
					PodKills = Number(row, "podKills")
				}).ToArray()
			};
		}

		/// <summary>Fetches the sovereignty of each solar system</summary>
		public static SovereigntyList GetSovereigntyList()
		{
			return new SovereigntyList
			{
				Sovereignties = Rows("map/Sovereignty.xml.aspx").Select(row => new SovereigntyList.Sovereignty
				{
					SolarSystemId = Number(row, "solarSystemID"),
					AllianceId = Number(row, "allianceID"),
					FactionId = Number(row, "factionID")
				}).ToArray()
			};
		}

		/// <summary>Fetches the starbases of a character's corporation</summary>
		public static StarbaseList GetStarbaseList(int userId, int characterId, string apiKey)
		{
			return new StarbaseList
			{
				Starbases = Rows("corp/StarbaseList.xml.aspx").Select(row => new StarbaseList.Starbase
				{
					ItemId = Number(row, "itemID"),
					TypeId = Number(row, "typeID"),
					LocationId = Number(row, "locationID"),
					MoonId = Number(row, "moonID"),
					State = Number(row, "state")
				}).ToArray()
			};
		}

		/// <summary>Reads the response at the path, keeps it for the response cache and returns its rows</summary>
		private static IEnumerable<XmlElement> Rows(string path)
		{
			XmlDocument response = new XmlDocument();
			response.Load(Path.Combine(Environment.GetEnvironmentVariable(ResponsesVariable), path));
			ResponseCache.Responses[path] = response;
			return response.SelectNodes("/eveapi/result/rowset/row").Cast<XmlElement>();
		}

		private static int Number(XmlElement row, string attribute)
		{
			return int.Parse(row.GetAttribute(attribute));
		}
	}

	/// <summary>
	/// The responses read from the server
	/// </summary>
	public static class ResponseCache
	{
		internal static readonly Dictionary<string, XmlDocument> Responses = new Dictionary<string, XmlDocument>();

		/// <summary>Writes the responses read so far, each under its path</summary>
		public static void Save(Stream stream)
		{
			XmlDocument cache = new XmlDocument();
			XmlElement root = (XmlElement) cache.AppendChild(cache.CreateElement("responses"));
			foreach (KeyValuePair<string, XmlDocument> response in Responses)
			{
				XmlElement element = (XmlElement) root.AppendChild(cache.CreateElement("response"));
				element.SetAttribute("path", response.Key);
				element.AppendChild(cache.ImportNode(response.Value.DocumentElement, true));
			}
			cache.Save(stream);
		}
	}
}
