/*
 * Holds one stock amount as a decimal with a type number and a code; OilInventory builds
 * zero-valued items from OilTools tables.
 */
using System;

namespace Alritec.FTaxBase
{
	public class OilInventoryItem
	{
		private int mType;

		private string mCode;

		private decimal mValue;

		internal OilInventoryItem(int type, string code)
		{
			this.mType = type;
			this.mCode = code;
			this.mValue = 0m;
		}

		public OilInventoryItem(string type, string code)
		{
			if (type != "")
			{
				this.mType = OilTools.CodeList.IndexOf(type);
			}
			else
			{
				this.mType = OilTools.CodeList.IndexOf(OilTools.C2FList[code].ToString());
			}
			// Here Code becomes the number C2FList maps code to, written as text, not the code
			// passed in.
			this.mCode = OilTools.C2FList[code].ToString();
		}

		public string Code
		{
			 get
			{
				return this.mCode;
			}
		}

		public decimal Value
		{
			 get
			{
				return this.mValue;
			}
			 set
			{
				this.mValue = value;
			}
		}

		public string ValueString
		{
			 get
			{
				return "";
			}
		}
	}
}
