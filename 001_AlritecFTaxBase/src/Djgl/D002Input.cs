/*
 * Request record with three string fields and two integer fields; the integers stay 0 when they
 * are absent from deserialized JSON.
 */
using Newtonsoft.Json;
namespace Alritec.FTaxBase.Djgl
{
	public class D002Input
	{
		public string nsrsbh
		{
			get;
			set;
		}
		public string kpjh
		{
			get;
			set;
		}
		public string key
		{
			get;
			set;
		}
		public int InfoKind
		{
			get;
			set;
		}
		public string InfoTypeCode
		{
			get;
			set;
		}
		public int InfoNumber
		{
			get;
			set;
		}
	}
}
