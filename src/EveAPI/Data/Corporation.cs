using System;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores information about a player corporation
	/// </summary>
	[Serializable]
	public class Corporation
	{
		/// <summary>Fetches or sets the unique ID of the corporation</summary>
		public int Id { get; set; }

		/// <summary>Fetches or sets the name of the corporation</summary>
		public string Name { get; set; }
	}
}
