using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// PT 定额发票外出开具剩余份数
	/// </summary>
	public class PtPeriodCount
	{
		private string _lastCount;//上次报税时剩余份数

		/// <summary>
		/// The counts are kept as text; a non-numeric or null value is accepted as it stands.
		/// </summary>
		public String LastCount { get; set; }

		private string _nowCount;//当前剩余份数

		public String NowCount { get; set; }
	}
}
