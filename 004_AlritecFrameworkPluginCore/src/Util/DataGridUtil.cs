/*
 * Exports a DataGridView through one of three exporters, chosen by the export type ExportExcelUtil
 * reports, and re-raises each exporter's progress and completion events as its own, so a caller
 * subscribes once whatever the format. XLS goes to the XML-format exporter, LargeXLS to
 * LargeExportToExcel, Disable exports nothing, and any other value goes to CSV. Every export path
 * is given a null file name.
 */
using System;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.ExcelGrid;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Plugin.Core.Util
{
	public class DataGridUtil
	{
		public event EventHandler ExportStartingEvent;

		public event EventHandler ExportProgressingEvent;

		public event EventHandler<ExportEndedEventArgs> ExportEndedEvent;

		public void Export(DataGridView gridView)
		{
			ExcelExportType excelexptype = ExportExcelUtil.ExportExcelUtilInstance.GetExcelExpType();
			if (excelexptype != ExcelExportType.XLS)
			{
				if (excelexptype != ExcelExportType.LargeXLS)
				{
					if (excelexptype != ExcelExportType.Disable)
					{
						this.ExportCSV(gridView, null);
					}
				}
				else
				{
					this.ExportExcel(gridView, null, "Sheet1");
				}
			}
			else
			{
				this.ExportExcelXML(gridView, null, "Sheet1");
			}
		}

		private void ExportCSV(DataGridView gridView, string fileName)
		{
			ExcelUtil excelUtil = new ExcelUtil();
			excelUtil.ExportProgressingEvent += this.OnExportProgressingEvent;
			excelUtil.ExportEndedEvent += this.OnExportEndedEvent;
			excelUtil.ExportCSV(gridView, null);
		}

		private void ExportExcel(DataGridView gridView, string fileName, string sheetName)
		{
			LargeExportToExcel largeExportToExcel = new LargeExportToExcel();
			// Only the large exporter is wired to a starting event, so ExportStartingEvent fires
			// only on the LargeXLS path.
			largeExportToExcel.ExportStartingEvent += this.OnExportStartingEvent;
			largeExportToExcel.ExportProgressingEvent += this.OnExportProgressingEvent;
			largeExportToExcel.ExportEndedEvent += this.OnExportEndedEvent;
			// When StartExport returns false, StopExport is called on the same instance before it
			// goes out of scope.
			if (largeExportToExcel.StartExport(gridView, fileName, sheetName))
			{
				return;
			}
			largeExportToExcel.StopExport();
		}

		private void ExportExcelXML(DataGridView gridView, string fileName, string sheetName)
		{
			ExcelXMLUtil excelXMLUtil = new ExcelXMLUtil();
			excelXMLUtil.ExportProgressingEvent += this.OnExportProgressingEvent;
			excelXMLUtil.ExportEndedEvent += this.OnExportEndedEvent;
			excelXMLUtil.ExportExcelUsingXMLFormat(gridView, fileName, sheetName);
		}

		private void OnExportProgressingEvent(object sender, EventArgs e)
		{
			// This check skips raising the event when nobody has subscribed.
			if (this.ExportProgressingEvent != null)
			{
				this.ExportProgressingEvent(sender, e);
			}
		}

		private void OnExportStartingEvent(object sender, EventArgs e)
		{
			if (this.ExportStartingEvent != null)
			{
				this.ExportStartingEvent(sender, e);
			}
		}

		private void OnExportEndedEvent(object sender, ExportEndedEventArgs e)
		{
			if (this.ExportEndedEvent != null)
			{
				// Unlike the other forwarders, this one raises the event with a null sender, so
				// handlers cannot use sender to tell which exporter finished.
				this.ExportEndedEvent(null, e);
			}
		}
	}
}
