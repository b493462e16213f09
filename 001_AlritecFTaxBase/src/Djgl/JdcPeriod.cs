/*
 * Stores the three period deadlines for this invoice type as unvalidated strings, so the format is
 * whatever the caller assigns.
 */
using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// JC 机动车销售统一发票
	/// </summary>
	public class JdcPeriod
	{
		private string _lastRepDate;//上报截止时间

		public String LastRepDate { get; set; }

		private string _lockedDate;//核准截止时间

		public String LockedDate { get; set; }

		private string _nextRepDate;//下次报税时间

		public String NextRepDate { get; set; }
	}
}
