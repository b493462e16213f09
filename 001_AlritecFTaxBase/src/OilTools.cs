/*
 * Builds, once, the shared lookup tables for oil codes: an ordered code list whose positions
 * OilInventory uses as slot indexes, a number-to-code table, its inverse code-to-number table, and
 * a code-to-rate table of doubles. All strings come from GetCodeName calls in the static
 * constructor, so every table is filled before any static member is first read. The properties
 * hand out the live collections, so a change made by any caller is seen by every later lookup,
 * including OilInventory.BuildList.
 */
using System.Collections.Generic;

namespace Alritec.FTaxBase
{
	public partial class OilTools
	{
		private static List<string> mCode;

		private static SortedList<int, string> mF2CList;

		private static SortedList<string, int> mC2FList;

		private static SortedList<string, double> mT2RList;

		/// <summary>
		/// SortedList.Add throws on a duplicate key, so if two GetCodeName calls feeding one table
		/// returned the same string, the type initializer would fail and every later use of
		/// OilTools would throw.
		/// </summary>
		static OilTools()
		{
			OilTools.mCode = new List<string>();
			OilTools.mF2CList = new SortedList<int, string>();
			OilTools.mC2FList = new SortedList<string, int>();
			OilTools.mT2RList = new SortedList<string, double>();

			// Insertion order matters here: CodeList keeps it, and an entry's position is the
			// index OilInventory uses for its slot, so adding, removing or reordering a line
			// shifts every later slot.
			OilTools.CodeList.Add((string)OilTools.GetCodeName(2964));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(2990));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3016));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3042));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3068));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3094));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3120));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3146));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3172));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3198));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3224));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3250));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3276));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3302));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3328));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3354));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3380));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3406));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3432));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3458));
			OilTools.CodeList.Add((string)OilTools.GetCodeName(3484));

			// Keys are two-digit numbers; SortedList keeps them ascending, so F2CList enumerates
			// 11, 12, ... 73 whatever the insertion order.
			OilTools.mF2CList.Add(11, (string)OilTools.GetCodeName(3510));
			OilTools.mF2CList.Add(12, (string)OilTools.GetCodeName(3552));
			OilTools.mF2CList.Add(13, (string)OilTools.GetCodeName(3594));
			OilTools.mF2CList.Add(14, (string)OilTools.GetCodeName(3636));
			OilTools.mF2CList.Add(15, (string)OilTools.GetCodeName(3678));
			OilTools.mF2CList.Add(21, (string)OilTools.GetCodeName(3720));
			OilTools.mF2CList.Add(22, (string)OilTools.GetCodeName(3762));
			OilTools.mF2CList.Add(31, (string)OilTools.GetCodeName(3804));
			OilTools.mF2CList.Add(32, (string)OilTools.GetCodeName(3846));
			OilTools.mF2CList.Add(33, (string)OilTools.GetCodeName(3888));
			OilTools.mF2CList.Add(34, (string)OilTools.GetCodeName(3930));
			OilTools.mF2CList.Add(41, (string)OilTools.GetCodeName(3972));
			OilTools.mF2CList.Add(42, (string)OilTools.GetCodeName(4014));
			OilTools.mF2CList.Add(43, (string)OilTools.GetCodeName(4056));
			OilTools.mF2CList.Add(51, (string)OilTools.GetCodeName(4098));
			OilTools.mF2CList.Add(52, (string)OilTools.GetCodeName(4140));
			OilTools.mF2CList.Add(53, (string)OilTools.GetCodeName(4182));
			OilTools.mF2CList.Add(61, (string)OilTools.GetCodeName(4224));
			OilTools.mF2CList.Add(71, (string)OilTools.GetCodeName(4266));
			OilTools.mF2CList.Add(72, (string)OilTools.GetCodeName(4308));
			OilTools.mF2CList.Add(73, (string)OilTools.GetCodeName(4350));

			// Built from the same GetCodeName arguments as F2CList, so the two tables invert each
			// other: the string F2CList gives for 31 comes from GetCodeName(3804), and C2FList on
			// that string returns 31. Keys here are strings and sort by string comparison, not by
			// number.
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3510), 11);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3552), 12);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3594), 13);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3636), 14);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3678), 15);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3720), 21);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3762), 22);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3804), 31);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3846), 32);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3888), 33);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3930), 34);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(3972), 41);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4014), 42);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4056), 43);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4098), 51);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4140), 52);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4182), 53);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4224), 61);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4266), 71);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4308), 72);
			OilTools.mC2FList.Add((string)OilTools.GetCodeName(4350), 73);

			// Keyed by the same strings as C2FList, so every code C2FList knows has a rate; for
			// example the string from GetCodeName(3804) maps to 31 in C2FList and to 1176.0 here.
			// Several codes share a rate, such as 11 through 15, which all get 1388.0.
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3510), 1388.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3552), 1388.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3594), 1388.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3636), 1388.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3678), 1388.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3720), 1246.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3762), 1176.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3804), 1176.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3846), 1176.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3888), 1176.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3930), 1176.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(3972), 1015.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4014), 1015.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4056), 1015.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4098), 1385.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4140), 1385.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4182), 1385.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4224), 1282.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4266), 1126.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4308), 1126.0);
			OilTools.mT2RList.Add((string)OilTools.GetCodeName(4350), 1126.0);
		}

		public static SortedList<int, string> F2CList
		{
			 get
			{
				return OilTools.mF2CList;
			}
		}

		/// <summary>
		/// Indexing with a string that is not a key throws KeyNotFoundException;
		/// OilInventory.BuildList checks ContainsKey first and leaves a null slot when the key is
		/// absent.
		/// </summary>
		public static SortedList<string, int> C2FList
		{
			 get
			{
				return OilTools.mC2FList;
			}
		}

		public static SortedList<string, double> T2RList
		{
			 get
			{
				return OilTools.mT2RList;
			}
		}

		/// <summary>
		/// Indexes run from 0 to 20 for the 21 entries added above; OilInventory sizes its slot
		/// list by Count.
		/// </summary>
		public static List<string> CodeList
		{
			 get
			{
				return OilTools.mCode;
			}
		}
	}
}
