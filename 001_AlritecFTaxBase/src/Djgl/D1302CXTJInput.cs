/*
 * Carries one list of D1302Input items; the setter stores the given reference, null included.
 */
using System.Collections.Generic;

namespace Alritec.FTaxBase.Djgl
{
	public class D1302CXTJInput
	{
		private List<D1302Input> _cxtj;

		/// <summary>
		/// CXTJ
		/// </summary>
		public List<D1302Input> CXTJ
		{
			set{ _cxtj = value; }
			get{ return _cxtj; }
		}
	}
}
