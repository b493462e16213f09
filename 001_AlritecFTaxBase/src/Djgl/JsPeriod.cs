/*
 * Has the same three string period properties as the other period classes here, each null until
 * set and never validated.
 */
using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	public class JsPeriod
	{
		private string _lastRepDate;//上报截止时间

		public String LastRepDate { get; set; }

		private string _lockedDate;//核准截止时间

		public String LockedDate { get; set; }

		private string _nextRepDate;//下次报税时间

		public String NextRepDate { get; set; }
	}
}
