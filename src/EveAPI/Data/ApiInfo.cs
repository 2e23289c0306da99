using System;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Stores the credentials of a game-API account
	/// </summary>
	[Serializable]
	public class ApiInfo
	{
		/// <summary>Fetches or sets the user ID of the account</summary>
		public int UserId { get; set; }

		/// <summary>Fetches or sets the API key of the account</summary>
		public string ApiKey { get; set; }
	}
}
