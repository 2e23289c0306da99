/*
 * Represents one solar system from the static map data, with equality by ID and lookups into
 * StaticStore.Systems. Its constellation and region are resolved from their IDs on first access
 * and cached in private fields, which is why those getters must not run from parallel tasks.
 * Static helpers find a system by ID or by name, and collect the low-security systems within a
 * capital ship's jump range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using libEveMapNG.Types;

namespace libEveMapNG.Data.Static
{
	[Serializable]
	public class SolarSystem
	{
		private Constellation _constellation;
		private Region _region;

		#region Public members

		public RelativePosition FlatLabel;
		public System.Drawing.Point OrganicCoordinates;

		#endregion

		#region Header members

		public int ConstellationID { get; set; }
		public int RegionID { get; set; }
		public int ID { get; set; }
		public String Name { get; set; }
		public Double Security { get; set; }
		public String SecurityClass { get; set; }
		public PointF3D Coordinates { get; set; }

		public List<StarGate> StarGates { get; set; }
		public List<Planet> Planets { get; set; }
		public List<Station> Stations { get; set; }

		#endregion

		/// <summary>
		/// Do not call this in a parallel task!
		/// </summary>
		public Constellation Constellation
		{
			get
			{
				// Resolves once through Constellation.GetByID and reuses the cached object on
				// later reads.
				if (_constellation == null)
					_constellation = Constellation.GetByID(ConstellationID);
				return _constellation;
			}
		}

		/// <summary>
		/// Do not call this in a parallel task!
		/// </summary>
		public Region Region
		{
			get
			{
				// Linear scan over the store's regions. If no region has a matching ID, the field
				// stays null and the scan repeats on every access.
				if (_region == null)
					foreach (var region in StaticStore.Instance.Regions)
						if (region.ID == RegionID)
						{
							_region = region;
							break;
						}
				return _region;
			}
		}

		public static SolarSystem GetByID(int ID)
		{
			// Indexes StaticStore.Systems by the system ID key.
			return StaticStore.Systems[ID];
		}

		public static bool operator ==(SolarSystem a, SolarSystem b)
		{
			if (ReferenceEquals(a, b))
				return true;
			// Casting to object keeps these null checks from recursing into this operator.
			// Reaching here with a null means exactly one side is null, since two nulls already
			// returned true above.
			if ((object) a == null || (object) b == null)
				return false;
			return a.ID == b.ID;
		}

		public static bool operator !=(SolarSystem a, SolarSystem b)
		{
			return !(a == b);
		}

		public static int GetIDByName(string name)
		{
			SolarSystem system = GetSolarSystemByName(name);
			if (system == null)
				throw new Exception(String.Format("solar system {0} does not exist.", name));
			return system.ID;
		}

		public static Dictionary<int, SolarSystem> GetSystemsInRange(SolarSystem system, int JDC,
		                                                             CapitalShips.Ship shipType)
		{
			// The range depends on the JDC level and ship type. A system qualifies only with
			// security below 0.45 and a distance of at most that range, so a 0.4 system inside
			// range is kept and a 0.5 one is not. The result is keyed by system ID.
			float jumpRange = Utility.JumpDrive.GetRange(JDC, shipType);
			var containingSystems =
				StaticStore.Systems.Where(solarSystem => solarSystem.Value.Security < 0.45f &&
				                                         libEveMapNG.Utility.JumpDrive.GetDistance(
				                                         	solarSystem.Value,
				                                         	system) <= jumpRange);
			return containingSystems.ToDictionary(n => n.Value.ID, n => n.Value);
		}

		public static SolarSystem GetSolarSystemByName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			// Compares lower-cased names, so case is ignored. SingleOrDefault throws if two
			// systems match. If none match it yields a default pair whose Value is null, which is
			// returned as null.
			var result =
				StaticStore.Systems.Where(solarSystem => solarSystem.Value.Name.ToLower() == name.ToLower()).SingleOrDefault();
			return result.Value;
		}

		#region Equality

		private bool Equals(SolarSystem obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			return obj.ID == ID;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// Requires an exact type match, so an instance of a derived type never equals a
			// SolarSystem.
			if (obj.GetType() != typeof(SolarSystem))
				return false;
			return Equals((SolarSystem) obj);
		}

		public override int GetHashCode()
		{
			// The ID alone is the hash, which is consistent with equality being decided by ID
			// only.
			return ID;
		}

		#endregion
	}
}
