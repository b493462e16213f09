/*
 * Holds process-wide amount totals as public static doubles: one total and one current-month
 * amount for each of five categories, plus a season-wide and a month-wide aggregate. Nothing here
 * sums or updates them, so other code writes them directly.
 */
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
	public static class InvoiceQZD
	{
		private static readonly ILog log;

		public static double ZYPFPTotalAmount;

		public static double PTFPTotalAmount;

		public static double JDCFPTotalAmount;

		public static double DZFPTotalAmount;

		public static double JSFPTotalAmount;

		public static double AllFPCurrentSeasonTotalAmount;

		public static double ZYPFPCurrentMonthAmount;

		public static double PTFPCurrentMonthAmount;

		public static double JDCFPCurrentMonthAmount;

		public static double DZFPCurrentMonthAmount;

		public static double JSFPCurrentMonthAmount;

		public static double AllFPCurrentMonthTotalAmount;

		/// <summary>
		/// This auto-property has its own storage, separate from the AllFPCurrentSeasonTotalAmount
		/// field, so writing one leaves the other unchanged.
		/// </summary>
		public static double AllFPCurrentSeasonTotalAmount1
		{
			get;
			set;
		}

		public static double AllFPCurrentMonthTotalAmount1
		{
			get;
			set;
		}

		/// <summary>
		/// Runs once before the class is first used, fetching the logger named by the class's full
		/// name and setting every counter to zero.
		/// </summary>
		static InvoiceQZD()
		{
			InvoiceQZD.log = LogManager.GetLogger(typeof(InvoiceQZD).FullName);
			InvoiceQZD.ZYPFPTotalAmount = 0;
			InvoiceQZD.PTFPTotalAmount = 0;
			InvoiceQZD.JDCFPTotalAmount = 0;
			InvoiceQZD.DZFPTotalAmount = 0;
			InvoiceQZD.JSFPTotalAmount = 0;
			InvoiceQZD.AllFPCurrentSeasonTotalAmount = 0;
			InvoiceQZD.ZYPFPCurrentMonthAmount = 0;
			InvoiceQZD.PTFPCurrentMonthAmount = 0;
			InvoiceQZD.JDCFPCurrentMonthAmount = 0;
			InvoiceQZD.DZFPCurrentMonthAmount = 0;
			InvoiceQZD.JSFPCurrentMonthAmount = 0;
			InvoiceQZD.AllFPCurrentMonthTotalAmount = 0;
		}
	}
}
