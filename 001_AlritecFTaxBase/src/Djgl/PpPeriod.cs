/*
 * Records three reporting-period dates as strings without parsing or checks, so reading code must
 * handle null or malformed values.
 */
using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// PP 普通发票定期定额
	/// </summary>
	public class PpPeriod
	{
		private string _lastRepDate;//上报截止时间

		public String LastRepDate { get; set; }

		private string _lockedDate;//核准截止时间

		public String LockedDate { get; set; }

		private string _nextRepDate;//下次报税时间

		public String NextRepDate { get; set; }
	}
}
