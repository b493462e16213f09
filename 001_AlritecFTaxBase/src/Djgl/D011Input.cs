/*
 * Plain holder of five string auto-properties, each null until assigned, with no checks.
 */
namespace Alritec.FTaxBase.Djgl
{
	public class D011Input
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

		public string fpdm
		{
			get;
			set;
		}

		public string fphm
		{
			get;
			set;
		}
	}
}
