/*
 * Plain holder of five string auto-properties; sendcode and senddata pass through unvalidated,
 * null until set.
 */
namespace Alritec.FTaxBase.Djgl
{
	public class D012Input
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

		public string sendcode
		{
			get;
			set;
		}

		public string senddata
		{
			get;
			set;
		}
	}
}
