/*
 * Turns a flags value of ore or ice types into the names of the flags that are set.
 */
using System;
using System.Collections.Generic;

namespace libEveMapNG.Filtering
{
	public class Minerals
	{
		public static List<String> ListComposition(OreTypes ores)
		{
			List<String> result = new List<string>();
			// Checks every enum member except None and keeps those whose bit is set in the
			// argument. For example, Veldspar | Pyroxeres, value 5, gives Veldspar and Pyroxeres,
			// in ascending value order.
			foreach (OreTypes ore in Enum.GetValues(typeof(OreTypes)))
				if ((ore != OreTypes.None) && ((ore & ores) == ore))
					result.Add(ore.ToString());
			return result;
		}

		public static List<String> ListComposition(IceTypes ices)
		{
			List<String> result = new List<string>();
			foreach (IceTypes Ice in Enum.GetValues(typeof(IceTypes)))
				if ((Ice != IceTypes.None) && ((Ice & ices) == Ice))
					result.Add(Ice.ToString());
			return result;
		}

		/// <summary>
		/// Each member is a distinct power of two, so any combination of ice types fits in one
		/// value.
		/// </summary>
		[Flags]
		public enum IceTypes
		{
			None = 0,
			BlueIce = 1,
			ClearIcicle = 2,
			WhiteGlaze = 4,
			GlacialMass = 8,
			EnrichedClearIcicle = 16,
			PristineWhiteGlaze = 32,
			SmoothGlacialMass = 64,
			ThickBlueIce = 128,
			GlareCrust = 256,
			DarkGlitter = 512,
			Gelidus = 1024,
			Krystallos = 2048
		}

		[Flags]
		public enum OreTypes
		{
			None = 0,
			Veldspar = 1,
			Scordite = 2,
			Pyroxeres = 4,
			Plagioclase = 8,
			Jaspet = 16,
			Gneiss = 32,
			Kernite = 64,
			Omber = 128,
			Spodumain = 256,
			Hemorphite = 512,
			Hedbergite = 1024,
			DarkOchre = 2048,
			Crokite = 4096,
			Bistot = 8192,
			Mercoxit = 16384,
			Arkonor = 32768
		}
	}
}
