using System;

namespace Alritec.FTaxBase
{
	public partial class OilTools
	{
		/// <summary>
		/// The oil code names sit in a hidden string table that this source does not have; it is
		/// not decoded here, so the tables cannot be built and the type fails to initialise.
		/// </summary>
		private static object GetCodeName(int id)
		{
			throw new NotSupportedException("OilTools: hidden code-name table " + id + " is not available.");
		}
	}
}
