/*
 * Holds three reporting-period dates for this invoice type as plain strings, so no date format is
 * enforced and unset values stay null.
 */
using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// DP 普通发票企业
	/// </summary>
	public class DpPeriod
	{
		private string _lastRepDate;//上报截止时间

		public String LastRepDate { get; set; }

		private string _lockedDate;//核准截止时间

		public String LockedDate { get; set; }

		private string _nextRepDate;//下次报税时间

		public String NextRepDate { get; set; }
	}
}
