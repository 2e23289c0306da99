using System;

namespace libEveMapNG.Filtering
{
	/// <summary>
	/// What a FilterList tests its filters against
	/// </summary>
	[Serializable]
	public enum FilterScope
	{
		Systems,
		Stations,
		Agents
	}
}
