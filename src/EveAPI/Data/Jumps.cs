using System;
using libEveMapNG.Data.Dynamic;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores the ship jumps of a solar system
	/// </summary>
	[Serializable]
	public class Jumps
	{
		/// <summary>Fetches or sets the ID of the solar system</summary>
		public int SolarSystemId { get; set; }

		/// <summary>Fetches or sets the number of ship jumps</summary>
		public int ShipJumps { get; set; }

		/// <summary>
		/// Updates the shared DynamicStore data in place: entries are added or replaced by solar
		/// system ID, never removed.
		/// </summary>
		public static void UpdateJumps()
		{
			foreach (libeveapi.JumpList.Jump jump in libeveapi.EveApi.GetJumpList().Jumps)
				DynamicStore.Instance.ApiData.MapJumps[jump.SolarSystemId] =
					new Jumps { SolarSystemId = jump.SolarSystemId, ShipJumps = jump.ShipJumps };
		}
	}
}
