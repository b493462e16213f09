/*
 * Carries the upload deadline, approval deadline and next filing time as strings; callers must
 * parse them, and any may be null.
 */
using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// DZ 电子发票
	/// </summary>
	public class DzPeriod
	{
		private string _lastRepDate;//上报截止时间

		public String LastRepDate { get; set; }

		private string _lockedDate;//核准截止时间

		public String LockedDate { get; set; }

		private string _nextRepDate;//下次报税时间

		public String NextRepDate { get; set; }
	}
}
