using System;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores information about a character of the account
	/// </summary>
	[Serializable]
	public class Character
	{
		/// <summary>Fetches or sets the unique ID of the character</summary>
		public int CharacterId { get; set; }

		/// <summary>Fetches or sets the name of the character</summary>
		public string Name { get; set; }

		/// <summary>Fetches or sets whether the character's data is imported</summary>
		public bool Selected { get; set; }
	}
}
