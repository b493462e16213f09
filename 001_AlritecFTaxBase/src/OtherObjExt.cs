/*
 * Serializable wrapper exposing a list of OtherObject entries through a read-only property.
 */
using System;
using System.Collections.Generic;

namespace Alritec.FTaxBase
{
	[Serializable]
	public class OtherObjExt
	{
		private List<OtherObject> mDllList;

		public List<OtherObject> dlllist
		{
			 get
			{
				return this.mDllList;
			}
		}
	}
}
