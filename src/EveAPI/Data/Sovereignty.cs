using System;
using libEveMapNG.Data.Dynamic;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores who holds sovereignty over a solar system
	/// </summary>
	[Serializable]
	public class Sovereignty
	{
		/// <summary>Fetches or sets the ID of the solar system</summary>
		public int SolarSystemId { get; set; }

		/// <summary>Fetches or sets the ID of the alliance holding sovereignty</summary>
		public int AllianceId { get; set; }

		/// <summary>Fetches or sets the ID of the faction holding sovereignty</summary>
		public int FactionId { get; set; }

		/// <summary>
		/// Updates the shared DynamicStore data in place: entries are added or replaced by solar
		/// system ID, never removed.
		/// </summary>
		public static void UpdateSovereignty()
		{
			foreach (libeveapi.SovereigntyList.Sovereignty sovereignty in libeveapi.EveApi.GetSovereigntyList().Sovereignties)
				DynamicStore.Instance.ApiData.MapSovereignty[sovereignty.SolarSystemId] =
					new Sovereignty
					{
						SolarSystemId = sovereignty.SolarSystemId,
						AllianceId = sovereignty.AllianceId,
						FactionId = sovereignty.FactionId
					};
		}
	}
}
