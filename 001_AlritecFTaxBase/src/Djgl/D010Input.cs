/*
 * Plain holder of eight string auto-properties stored exactly as given.
 */
namespace Alritec.FTaxBase.Djgl
{
	public class D010Input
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

		public string dzsyh
		{
			get;
			set;
		}

		public string kpsxh
		{
			get;
			set;
		}

		/// <summary>
		/// kprq is a raw string; no format is parsed or enforced here.
		/// </summary>
		public string kprq
		{
			get;
			set;
		}
	}
}
