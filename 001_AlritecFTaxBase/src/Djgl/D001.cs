/*
 * Defines a request of four string fields and a reply whose status code and message are kept out
 * of JSON, so only ID and DATA are serialized.
 */
using Newtonsoft.Json;
namespace Alritec.FTaxBase.Djgl
{
	public class D001Input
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
		public string fpxx
		{
			get;
			set;
		}
	}
	public class D001Output
	{
		[JsonIgnore]
		public int CODE
		{
			get;
			set;
		}
		[JsonIgnore]
		public string MESS
		{
			get;
			set;
		}
		public string ID
		{
			get;
			set;
		}
		public string DATA
		{
			get;
			set;
		}
	}
}
