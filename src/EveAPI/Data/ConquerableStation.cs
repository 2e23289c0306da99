/*
 * Pulls the conquerable station list through libeveapi and upserts each entry into the shared
 * DynamicStore API data, together with the corporation that owns the station.
 */
using System;
using libeveapi;
using libEveMapNG.Data.Dynamic;

namespace libEveMapNG.EveAPI.Data
{
	[Serializable]
	public class ConquerableStation
	{
		#region Properties

		public int Id { get; set; }
		public string Name { get; set; }
		public int StationTypeId { get; set; }
		public int SolarSystemId { get; set; }
		public int CorporationId { get; set; }

		#endregion

		public static void UpdateConquerableStations()
		{
			foreach (libeveapi.ConquerableStationList.ConquerableStation station in libeveapi.EveApi.GetConquerableStationList().ConquerableStations)
			{
				ConquerableStation conquerableStation =
					new ConquerableStation
					{
						CorporationId = station.CorporationId,
						Id = station.StationId,
						Name = station.StationName,
						SolarSystemId = station.SolarSystemId,
						StationTypeId = station.StationTypeId
					};
				// Stations are keyed by solar system ID, so when two stations share a system, the
				// one listed later replaces the earlier one.
				if (DynamicStore.Instance.ApiData.ConquerableStations.ContainsKey(conquerableStation.SolarSystemId))
					DynamicStore.Instance.ApiData.ConquerableStations[conquerableStation.SolarSystemId] =
						conquerableStation;
				else
					DynamicStore.Instance.ApiData.ConquerableStations.Add(conquerableStation.SolarSystemId,
																		  conquerableStation);
				// The owning corporation is stored under its ID. An existing entry is replaced by
				// a new object that carries only the ID and the name.
				Corporation corp =
					new Corporation { Id = station.CorporationId, Name = station.CorporationName };
				if (DynamicStore.Instance.ApiData.Corporations.ContainsKey(station.CorporationId))
					DynamicStore.Instance.ApiData.Corporations[station.CorporationId] = corp;
				else
					DynamicStore.Instance.ApiData.Corporations.Add(conquerableStation.CorporationId, corp);
			}
		}
	}
}
