/*
 * Plain input holder mixing string and int auto-properties; nothing is validated or derived here.
 */
namespace Alritec.FTaxBase.Djgl
{
	public class D009Input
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

		/// <summary>
		/// The int properties below default to 0 when unset, indistinguishable from an explicit
		/// zero.
		/// </summary>
		public int GoodsListFlag
		{
			get;
			set;
		}

		public int InfoKind
		{
			get;
			set;
		}

		public int InfoNumber
		{
			get;
			set;
		}

		public int InfoShowPrtDlg
		{
			get;
			set;
		}

		public string InfoTypeCode
		{
			get;
			set;
		}

		public string DYJMC
		{
			get;
			set;
		}

		public int LEFT
		{
			get;
			set;
		}

		public string QDDYFS
		{
			get;
			set;
		}

		public int TOP
		{
			get;
			set;
		}
	}
}
