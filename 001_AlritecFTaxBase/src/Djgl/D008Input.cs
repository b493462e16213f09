/*
 * Plain holder of four string auto-properties, null until set, unvalidated.
 */
namespace Alritec.FTaxBase.Djgl
{
	public class D008Input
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

		public string para
		{
			get;
			set;
		}
	}
}
