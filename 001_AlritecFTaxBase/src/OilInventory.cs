using System.Collections.Generic;

namespace Alritec.FTaxBase
{
	/// <summary>
	/// Holds one stock entry slot per position of OilTools.CodeList; a slot holds an item only when
	/// the code at that position is also a key of OilTools.C2FList.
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
				this.BuildList(this.data);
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
				// The position indexes mList directly. An empty slot yields a fresh zero item that
				// is not stored in the list.
				return (this.mList[index] != null) ? this.mList[index] : new OilInventoryItem(index, OilTools.CodeList[index]);
			}
		}

		public OilInventoryItem this[string code]
		{
			 get
			{
				// An unknown code throws KeyNotFoundException from C2FList before any fallback is
				// reached.
				int number = OilTools.C2FList[code];
				int pos = OilTools.CodeList.IndexOf(code);
				return (this.mList[pos] != null) ? this.mList[pos] : new OilInventoryItem(number, code);
			}
		}

		public void Reset()
		{
			this.BuildList(this.data);
		}

		internal OilInventory(byte[] b)
		{
			this.data = b;
			this.Reset();
		}

		/// <summary>
		/// The argument is never read; the list shape comes only from the OilTools tables.
		/// </summary>
		private void BuildList(byte[] b)
		{
			// A new list replaces the old one, so callers holding the previous OilStock keep stale
			// items.
			this.mList = new List<OilInventoryItem>();
			for (int i = 0; i < OilTools.CodeList.Count; i++)
			{
				if (OilTools.C2FList.ContainsKey(OilTools.CodeList[i]))
				{
					this.mList.Add(new OilInventoryItem(OilTools.C2FList[OilTools.CodeList[i]], OilTools.CodeList[i]));
				}
				else
				{
					this.mList.Add(null);
				}
			}
		}
	}
}
