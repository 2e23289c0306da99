using System;
using libEveMapNG.Data.Dynamic;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores information about an alliance
	/// </summary>
	[Serializable]
	public class Alliance
	{
		/// <summary>Fetches or sets the unique ID of the alliance</summary>
		public int Id { get; set; }

		/// <summary>Fetches or sets the name of the alliance</summary>
		public string Name { get; set; }

		/// <summary>Fetches or sets the short name of the alliance</summary>
		public string ShortName { get; set; }

		/// <summary>
		/// Updates the shared DynamicStore data in place: entries are added or replaced by alliance
		/// ID, never removed.
		/// </summary>
		public static void UpdateAlliances()
		{
			foreach (libeveapi.AllianceList.Alliance alliance in libeveapi.EveApi.GetAllianceList().Alliances)
				DynamicStore.Instance.ApiData.Alliances[alliance.AllianceId] =
					new Alliance { Id = alliance.AllianceId, Name = alliance.Name, ShortName = alliance.ShortName };
		}
	}
}
