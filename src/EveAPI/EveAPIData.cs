/*
 * Holds the EVE API data cached at runtime: per-ID dictionaries of corporations, stations,
 * alliances, sovereignty, kills, jumps, characters and starbases, each created empty on the first
 * read of its property. The Update methods call the static updaters of the data classes, which
 * write into the shared DynamicStore instance, and then persist libeveapi's response cache to a
 * file in the map directory. ClearAPIData drops the dictionaries once the stored refresh time is
 * more than 24 hours old. After that, the next property read starts again from an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using libEveMapNG.Data.Dynamic;
using libEveMapNG.Types;
using libEveMapNG.Utility;
using Files = libEveMapNG.Utility.Files;
using libEveMapNG.Data.Static;

namespace libEveMapNG.EveAPI
{
	[Serializable]
	public class EveAPIData
	{
		/// <summary>
		/// Gets or sets the api last refresh.
		/// </summary>
		public DateTime ApiLastRefresh { get; set; }

		/// <summary>
		/// Appended directly to Files.EVEMapDirectory, so the leading backslash supplies the
		/// separator and the directory value is expected without a trailing one.
		/// </summary>
		private const string responseCacheFilename = "\\ResponseCache.xml";
		private EveAPI.Data.ApiInfo apiinfo;
		private Dictionary<int, EveAPI.Data.Corporation> corporations;
		private Dictionary<int, EveAPI.Data.ConquerableStation> conquerables;
		private Dictionary<int, EveAPI.Data.Alliance> alliances;
		private Dictionary<int, EveAPI.Data.Sovereignty> mapSovereignty;
		private Dictionary<int, EveAPI.Data.Kills> kills;
		private Dictionary<int, EveAPI.Data.Jumps> mapJumps;
		private Dictionary<int, Data.Character> characters;
		private Dictionary<int, libEveMapNG.Data.Static.Starbase> starbases;

		/// <summary>
		/// Creates the ApiInfo on first read and keeps returning that same object.
		/// </summary>
		public Data.ApiInfo ApiInfo
		{
			get
			{
				if (apiinfo != null)
					return apiinfo;
				apiinfo = new EveAPI.Data.ApiInfo();
				return apiinfo;
			}
		}

		/// <summary>
		/// Holds list of all corporations
		/// </summary>
		public Dictionary<int, EveAPI.Data.Corporation> Corporations
		{
			get
			{
				if (corporations != null)
					return corporations;
				corporations = new Dictionary<int, Data.Corporation>();
				return corporations;
			}
		}

		/// <summary>
		/// Holds all Conquerable Stations
		/// </summary>
		public Dictionary<int, EveAPI.Data.ConquerableStation> ConquerableStations
		{
			get
			{
				if (conquerables != null)
					return conquerables;
				conquerables = new Dictionary<int, Data.ConquerableStation>();
				return conquerables;
			}
		}

		/// <summary>
		/// Holds all Alliances
		/// </summary>
		public Dictionary<int, EveAPI.Data.Alliance> Alliances
		{
			get
			{
				if (alliances != null)
					return alliances;
				alliances = new Dictionary<int, Data.Alliance>();
				return alliances;
			}
		}

		/// <summary>
		/// Holds all Sovereignty of all Systems
		/// </summary>
		public Dictionary<int, EveAPI.Data.Sovereignty> MapSovereignty
		{
			get
			{
				if (mapSovereignty != null)
					return mapSovereignty;
				mapSovereignty = new Dictionary<int, Data.Sovereignty>();
				return mapSovereignty;
			}
		}

		/// <summary>
		/// Holds all Kills of all Systems
		/// </summary>
		public Dictionary<int, EveAPI.Data.Kills> MapKills
		{
			get
			{
				if (kills != null)
					return kills;
				kills = new Dictionary<int, Data.Kills>();
				return kills;
			}
		}

		/// <summary>
		/// Holds all Jumps of all Systems
		/// </summary>
		public Dictionary<int, EveAPI.Data.Jumps> MapJumps
		{
			get
			{
				if (mapJumps != null)
					return mapJumps;
				mapJumps = new Dictionary<int, Data.Jumps>();
				return mapJumps;
			}
		}

		/// <summary>
		/// Holds all characters
		/// </summary>
		public Dictionary<int, EveAPI.Data.Character> Characters
		{
			get
			{
				if (characters != null)
					return characters;
				characters = new Dictionary<int, Data.Character>();
				return characters;
			}
		}

		/// <summary>
		/// Holds all starbases
		/// </summary>
		public Dictionary<int, libEveMapNG.Data.Static.Starbase> Starbases
		{
			get
			{
				if (starbases != null)
					return starbases;
				starbases = new Dictionary<int, libEveMapNG.Data.Static.Starbase>();
				return starbases;
			}
		}

		/// <summary>
		/// Clears runtime data, but only if it's old enough.
		/// </summary>
		public void ClearAPIData()
		{
			// Wipe API memory AFAP.
			if (DynamicStore.Instance.ApiData.ApiLastRefresh.AddHours(24) < DateTime.Now)
			{
				// wipe it all!
				corporations = null;
				// The age check reads the timestamp of DynamicStore.Instance.ApiData rather than
				// this object's own. For example, a refresh 25 hours ago clears the data and one
				// 23 hours ago leaves it in place. The nulled dictionaries are recreated empty by
				// their getters on the next access, while apiinfo survives the wipe.
				conquerables = null;
				alliances = null;
				mapSovereignty = null;
				kills = null;
				mapJumps = null;
				characters = null;
				starbases = null;
			}
		}

		/// <summary>
		/// Runs every updater in turn. If one throws, the later updaters and the cache save are
		/// skipped.
		/// </summary>
		public void UpdateAllApiData()
		{
			Data.Alliance.UpdateAlliances();
			Data.ConquerableStation.UpdateConquerableStations();
			Data.Jumps.UpdateJumps();
			Data.Kills.UpdateKills();
			Data.Sovereignty.UpdateSovereignty();


			// FileMode.Create overwrites any earlier cache file, so only the latest response cache
			// is kept on disk.
			using (FileStream fs = new FileStream(Files.EVEMapDirectory + responseCacheFilename, FileMode.Create))
			{
				libeveapi.ResponseCache.Save(fs);
			}
		}

		/// <summary>
		/// Refreshes only the jump and kill counts before saving the cache.
		/// </summary>
		public void UpdateMapApipData()
		{
			Data.Jumps.UpdateJumps();
			Data.Kills.UpdateKills();

			using (FileStream fs = new FileStream(Files.EVEMapDirectory + responseCacheFilename, FileMode.Create))
			{
				libeveapi.ResponseCache.Save(fs);
			}
		}

		/// <summary>
		/// Updates stations and sovereignty, in the same order as UpdateAllApiData, then saves the
		/// cache.
		/// </summary>
		public void UpdateSovereigntyApiData()
		{
			libEveMapNG.EveAPI.Data.ConquerableStation.UpdateConquerableStations();
			libEveMapNG.EveAPI.Data.Sovereignty.UpdateSovereignty();

			using (FileStream fs = new FileStream(Files.EVEMapDirectory + responseCacheFilename, FileMode.Create))
			{
				libeveapi.ResponseCache.Save(fs);
			}
		}

		public void UpdateAllianceApiData()
		{
			libEveMapNG.EveAPI.Data.Alliance.UpdateAlliances();

			using (FileStream fs = new FileStream(Files.EVEMapDirectory + responseCacheFilename, FileMode.Create))
			{
				libeveapi.ResponseCache.Save(fs);
			}
		}

		/// <summary>
		/// Imports starbases only for characters marked Selected, passing each one's CharacterId.
		/// Unlike the other update methods, it does not save the response cache.
		/// </summary>
		public void UpdateAllStarbases()
		{
			foreach (KeyValuePair<int, Data.Character> item in this.Characters)
			{
				if (!item.Value.Selected)
					continue;
				libEveMapNG.EveAPI.Data.Starbases.ImportUpdateStarbases(this.apiinfo, item.Value.CharacterId);
			}
		}
	}
}
