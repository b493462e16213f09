using System;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// ZP 纸质发票外出开具剩余份数
	/// </summary>
	public class ZpPeriodCount
	{
		private string _lastCount;//上次报税时剩余份数

		/// <summary>
		/// The counts are strings, so they must be parsed before any arithmetic; null means never
		/// set.
		/// </summary>
		public String LastCount { get; set; }

		private string _nowCount;//当前剩余份数

		public String NowCount { get; set; }
	}
}
