/*
 * Offers print entry points for a DataGridView, plus an internal overload that takes the grid as
 * an untyped object; each returns true without reading its arguments.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.PrintGrid
{
	public class DataGridPrintToolsN
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining this method, so each call stays a separate method
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Print(DataGridView grid, object gridowner, string printTitle, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionForms, string configName = "")
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool PrintSerial(DataGridView grid, object gridowner, string printTitle, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionForms, bool isSerialPrint, string showText, string configName = "")
		{
			// The serial-print flag and show text have no effect; the result is true either way.
			return true;
		}

		/// <summary>
		/// The only overload that is internal, so callers outside this assembly cannot reach it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Print(object grid, object gridName, object gridowner, object printTitle, List<PrinterItems> header, List<PrinterItems> footer, bool isShowOptionForms, string configName = "")
		{
			return true;
		}
	}
}
