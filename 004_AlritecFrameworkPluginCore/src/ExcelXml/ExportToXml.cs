/*
 * Exports the rows and columns of a DataGridView in one of two forms: comma-separated text written
 * to a caller-supplied stream, or an .xlsx workbook saved to a file path. Both paths write the
 * header texts first, then walk every row and cell, turning each cell into text from its Value or
 * its EditedFormattedValue. ExportProgressingEvent fires after each row and once more at the end,
 * so a listener can count rows. Only the CSV path also raises ExportEndedEvent. The grid given to
 * the constructor is read live during each call, not copied.
 */
using Alritec.Framework.Plugin.Core.Util;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using log4net;
using System.Data;

namespace Alritec.Framework.Plugin.Core.ExcelXml
{
    /// <summary>
    /// 导出数据到CSV、Excel
    /// </summary>
    public class ExportToXml
    {
        //DataGridView数据控件
        private DataGridView _dataGridViewControl;

        //导出事件
        public event EventHandler ExportStartingEvent;//开始导出
        /// <summary>
        /// Raised with a null sender and empty args after every exported row and once after the
        /// export completes.
        /// </summary>
        public event EventHandler ExportProgressingEvent;//正在导出
        /// <summary>
        /// Raised only by ConvertToCSV, after the stream has been closed.
        /// </summary>
        public event EventHandler<ExcelGrid.ExportEndedEventArgs> ExportEndedEvent; // 导出结束


        /// <summary>
        /// 构造函数，数据源为DataGridView
        /// </summary>
        /// <param name="dv"></param>
        public ExportToXml(DataGridView dv)
        {
            _dataGridViewControl = dv;
        }

        /// <summary>
        /// Writes one GB2312-encoded line per grid row, header texts first, and ends each line with
        /// CR LF. The argument is cast with as, so anything that is not a Stream becomes null and
        /// the first Write throws. The stream is closed here, so the caller must not use it
        /// afterwards.
        /// </summary>
        public void ConvertToCSV(object _stream)
        {
            Stream sw = _stream as Stream;
            int trows, tcols;

            trows = _dataGridViewControl.Rows.Count;
            tcols = _dataGridViewControl.Columns.Count;
            #region 写入标题

            StringBuilder sbtitle = new StringBuilder();
            for (int iCol = 0; iCol < tcols; iCol++)
            {
                if (iCol > 0)
                    sbtitle.Append(",");
                sbtitle.Append(_dataGridViewControl.Columns[iCol].HeaderText.Trim());
            }
            byte[] bytetitle = Encoding.GetEncoding("gb2312").GetBytes(sbtitle.ToString());
            sw.Write(bytetitle, 0, bytetitle.Length);
            // Bytes 0x0D 0x0A end the header line, and each data row is ended the same way below.
            sw.Write(new byte[] { 0x0d, 0x0a }, 0, 2);
            #endregion



            for (int iRow = 0; iRow < trows; iRow++)
            {
                StringBuilder sb = new StringBuilder();
                #region 生成每行数据
                for (int iCol = 0; iCol < tcols; iCol++)
                {

                    if (iCol > 0)
                        sb.Append(",");
                    string strText;
                    // Fields are not quoted, so commas inside values are replaced by underscores;
                    // a null Value gives an empty field. DateTime values are printed as
                    // year-month-day without leading zeros, and other types use the grid's
                    // formatted text.
                    if (_dataGridViewControl.Rows[iRow].Cells[iCol].Value == null)
                        strText = (_dataGridViewControl.Rows[iRow].Cells[iCol].Value + "").Replace(",", "_");
                    else if (_dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue.GetType() == typeof(string))
                        strText = (_dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue + "").Replace(",", "_");
                    else
                        strText = this._dataGridViewControl.Rows[iRow].Cells[iCol].Value.GetType() == typeof(DateTime) ?
                            ((DateTime)this._dataGridViewControl.Rows[iRow].Cells[iCol].Value).ToString("yyyy-M-d") + "" : (this._dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue is string ? (this._dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue + "").Replace(",", "_") : (this._dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue + "").Replace(",", "_"));

                    sb.Append(strText);

                }
                #endregion

                byte[] byteline = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                sw.Write(byteline, 0, byteline.Length);
                sw.Write(new byte[] { 0x0d, 0x0a }, 0, 2);


                ///导出进度
                if (this.ExportProgressingEvent != null)
                    ExportProgressingEvent(null, EventArgs.Empty);
            }
            // The stream is closed before the final progress and ended events. The ended event
            // reports code 0 and "Success".
            sw.Close();
            if (this.ExportProgressingEvent != null)
                ExportProgressingEvent(null, EventArgs.Empty);
            ExcelGrid.ExportEndedEventArgs eee = new ExcelGrid.ExportEndedEventArgs(0, "Success");
            if (this.ExportEndedEvent != null)
                ExportEndedEvent(null, eee);
        }


        /// <summary>
        /// 转化为EXCEL
        /// </summary>
        /// <param name="sFilePath"></param>
        public void ConvertToExcel(string sFilePath, string sheetName)
        {
            // Builds an .xlsx workbook with the header texts in row 0 and grid row i in sheet row
            // i+1. It then freezes the first row and column, sizes the columns and saves to
            // sFilePath. Unlike the CSV path it raises progress events only, no ExportEndedEvent.
            ILog log = LogUtil.GetLogger<ExportToXml>();
            DateTime d1 = DateTime.Now;
            NPOI.XSSF.UserModel.XSSFWorkbook wkb52 = new XSSFWorkbook();
            var sheet = wkb52.CreateSheet(sheetName);

            IRow titlerow = sheet.CreateRow(0);
            int trows, tcols;
            trows = _dataGridViewControl.Rows.Count;
            tcols = _dataGridViewControl.Columns.Count;

            bool bisCreate = true;

            #region 写入标题


            for (int iCol = 0; iCol < tcols; iCol++)
            {
                titlerow.CreateCell(iCol).SetCellValue(_dataGridViewControl.Columns[iCol].HeaderText.Trim());
            }
            #endregion

            for (int iRow = 0; iRow < trows; iRow++)

            {
                #region 生成每行数据

                bisCreate = true;
                IRow row = sheet.CreateRow(iRow + 1);

                for (int iCol = 0; iCol < tcols; iCol++)
                {
                    ICell cell = row.CreateCell(iCol);
                    string strText = "";

                    int formattype;

                    // Columns 0, 9 and 14 get format index 0x31. Every other column cycles through
                    // 0xE, 0xF and 0x10 by column index modulo 3; for example column 4 gives 0xE +
                    // 1 = 0xF.
                    if (cell.ColumnIndex != 0 && cell.ColumnIndex != 9 && cell.ColumnIndex != 14)
                        formattype = 0xe + cell.ColumnIndex % 3;
                    else formattype = 0x31;

                    IDataFormat format = wkb52.CreateDataFormat();
                    short dataFormat = format.GetFormat("yyyy-mm-dd");

                    // DataFormat is set twice, and the later value from formattype is the one that
                    // stays.
                    cell.CellStyle.DataFormat = dataFormat;
                    cell.CellStyle.DataFormat = (short)formattype;



                    // A non-null row header value leaves the whole row without values, though its
                    // cells are still created and formatted. bisCreate is reset for each row at
                    // the top of the loop.
                    if (_dataGridViewControl.Rows[iRow].HeaderCell.Value != null)
                        bisCreate = false;

                    if (bisCreate)
                    {
                        #region 写入值

                        if (_dataGridViewControl.Rows[iRow].Cells[iCol].Value == null)
                        {
                            // A null cell stays empty; continue skips only this cell and moves on
                            // to the next column.
                            continue;
                        }
                        else if (_dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue.GetType() == typeof(string))
                            strText = _dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue + "";
                        else
                            strText = this._dataGridViewControl.Rows[iRow].Cells[iCol].Value.GetType() == typeof(DateTime) ?
                                ((DateTime)this._dataGridViewControl.Rows[iRow].Cells[iCol].Value).ToString("yyyy-M-d") + "" : (this._dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue is string ? this._dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue + "" : this._dataGridViewControl.Rows[iRow].Cells[iCol].EditedFormattedValue + "");

                        // Text longer than 32765 characters is cut to its first 32764; for
                        // example, a 40000-character value keeps characters 0 to 32763.
                        if (strText != null && strText.Length > 32765)
                        {
                            strText = strText.Substring(0, 32764);
                        }
                        cell.SetCellValue(strText);

                        #endregion
                    }

                }
                #endregion


                ///导出进度
                if (this.ExportProgressingEvent != null)
                    ExportProgressingEvent(null, EventArgs.Empty);
            }

            // Freezes the header row and the first column so both stay visible while scrolling.
            sheet.CreateFreezePane(1, 1);

            //自动列宽
            for (int i = 0; i <= tcols; i++)
            {
                // A failure in AutoSizeColumn is logged and the loop continues, so one column
                // cannot stop the export.
                try
                {
                    sheet.AutoSizeColumn(i);
                }
                catch (Exception)
                {
                    log.Error("导出EXCEL自动调整列宽错误");
                }
                var columnWidth = sheet.GetColumnWidth(i);
                // Widths are in 1/256 of a character. The code adds five characters and caps the
                // result at 255, so an auto width of 20 characters (5120) becomes 25 characters
                // (6400).
                sheet.SetColumnWidth(i, Math.Min(columnWidth + 5 * 256, 255 * 256));
            }


            //创建Excel
            if (trows != 0 || tcols != 0)
            {
                using (FileStream fileStream = File.Create(sFilePath))
                {
                    wkb52.Write(fileStream);

                }

            }

            wkb52 = null;

            if (this.ExportProgressingEvent != null)
                ExportProgressingEvent(null, EventArgs.Empty);

        }


    }
}
