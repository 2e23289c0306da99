using libEveMapNG.Data.Dynamic;
using libEveMapNG.Data.Static;

namespace libEveMapNG.EveAPI.Data
{
	/// <summary>
	/// Imports the starbases of a character's corporation
	/// </summary>
	public static class Starbases
	{
		/// <summary>
		/// Updates the shared DynamicStore data in place: entries are added or replaced by item ID,
		/// never removed.
		/// </summary>
		public static void ImportUpdateStarbases(ApiInfo apiInfo, int characterId)
		{
			foreach (libeveapi.StarbaseList.Starbase starbase in libeveapi.EveApi.GetStarbaseList(apiInfo.UserId, characterId, apiInfo.ApiKey).Starbases)
				DynamicStore.Instance.ApiData.Starbases[starbase.ItemId] =
					new Starbase
					{
						ID = starbase.ItemId,
						TypeID = starbase.TypeId,
						SolarSystemID = starbase.LocationId,
						MoonID = starbase.MoonId,
						State = starbase.State
					};
		}
	}
}
