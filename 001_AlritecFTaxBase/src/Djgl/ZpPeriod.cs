using System;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// ZP 纸质发票
	/// </summary>
	public class ZpPeriod
	{
		private string _lastRepDate;//上报截止时间

		/// <summary>
		/// The dates are kept as unparsed strings, so they compare only as text; each is null when
		/// never set.
		/// </summary>
		public String LastRepDate { get; set; }

		private string _lockedDate;//核准截止时间

		public String LockedDate { get; set; }

		private string _nextRepDate;//下次报税时间

		public String NextRepDate { get; set; }
	}
}
