using System.Collections.Generic;

namespace Alritec.FTaxBase
{
	/// <summary>
	/// Holds one stock entry slot per position of OilTools.CodeList; a slot holds an item only when
	/// its position is also a key of OilTools.F2CList.
	/// </summary>
	public class OilInventory
	{
		private byte[] data;

		private string mSLLSH;

		private int mOPType;

		private OilInventoryItem mCache;

		private List<OilInventoryItem> mList;

		public string SLLSH
		{
			 get
			{
				return this.mSLLSH;
			}
			 set
			{
				this.mSLLSH = value;
			}
		}

		public int OPType
		{
			 get
			{
				return this.mOPType;
			}
			 set
			{
				this.mOPType = value;
				// Setting the type rebuilds the whole list, so every Value entered before is
				// dropped.
				this.lt(this.data);
			}
		}

		public OilInventoryItem OilStockCache
		{
			 get
			{
				// Built on first read from the current OPType. Changing OPType later does not
				// replace an already built cache.
				if (this.mCache == null)
				{
					this.mCache = new OilInventoryItem(this.OPType, OilTools.CodeList[this.OPType]);
				}
				return this.mCache;
			}
			 set
			{
				this.mCache = value;
			}
		}

		public List<OilInventoryItem> OilStock
		{
			 get
			{
				return this.mList;
			}
		}

		public OilInventoryItem this[int index]
		{
			 get
			{
				// The position is turned into a product code, then into its number, and that
				// number indexes mList. An empty slot yields a fresh zero item that is not stored
				// in the list.
				return (this.mList[OilTools.C2FList[OilTools.CodeList[index]]] != null) ? this.mList[OilTools.C2FList[OilTools.CodeList[index]]] : new OilInventoryItem(index, OilTools.CodeList[index]);
			}
		}

		public OilInventoryItem this[string code]
		{
			 get
			{
				// An unknown code throws KeyNotFoundException from C2FList before any fallback is
				// reached.
				return (this.mList[OilTools.C2FList[code]] != null) ? this.mList[OilTools.C2FList[code]] : new OilInventoryItem(OilTools.C2FList[code], code);
			}
		}

		public void Reset()
		{
			this.lt(this.data);
		}

		internal OilInventory(byte[] b)
		{
			this.data = (b as byte[]);
			this.Reset();
		}

		/// <summary>
		/// The argument is never read; the list shape comes only from the OilTools tables.
		/// </summary>
		private void lt(byte[] b)
		{
			// A new list replaces the old one, so callers holding the previous OilStock keep stale
			// items.
			this.mList = new List<OilInventoryItem>();
			for (int i = 0; i < OilTools.CodeList.Count; i++)
			{
				if (OilTools.F2CList.ContainsKey(i))
				{
					this.mList.Add(new OilInventoryItem(OilTools.C2FList[OilTools.F2CList[i]], OilTools.F2CList[i]));
				}
				else
				{
					this.mList.Add(null);
				}
			}
		}
	}
}
