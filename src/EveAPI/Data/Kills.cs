using System;
using libEveMapNG.Data.Dynamic;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores the kills in a solar system
	/// </summary>
	[Serializable]
	public class Kills
	{
		/// <summary>Fetches or sets the ID of the solar system</summary>
		public int SolarSystemId { get; set; }

		/// <summary>Fetches or sets the number of ships killed</summary>
		public int ShipKills { get; set; }

		/// <summary>Fetches or sets the number of faction ships killed</summary>
		public int FactionKills { get; set; }

		/// <summary>Fetches or sets the number of pods killed</summary>
		public int PodKills { get; set; }

		/// <summary>
		/// Updates the shared DynamicStore data in place: entries are added or replaced by solar
		/// system ID, never removed.
		/// </summary>
		public static void UpdateKills()
		{
			foreach (libeveapi.KillList.Kill kill in libeveapi.EveApi.GetKillList().Kills)
				DynamicStore.Instance.ApiData.MapKills[kill.SolarSystemId] =
					new Kills
					{
						SolarSystemId = kill.SolarSystemId,
						ShipKills = kill.ShipKills,
						FactionKills = kill.FactionKills,
						PodKills = kill.PodKills
					};
		}
	}
}
