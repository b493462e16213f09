/*
 * Log query window. Its controls come from an XML layout and are bound by name when the form is
 * built. The chosen date range and level filters become one parameter dictionary, which passes
 * through the BLL and DAL layers into a paged query; the result set becomes the grid's data
 * source. Delete removes each selected row by its ID and level, then queries the remembered page
 * again. The fields _iPageNO and _iPageSize carry the last page between search, paging and delete.
 * The flag wholeSet lets the "all" box and the five level boxes change each other without undoing
 * the user's own changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core;
using Alritec.Fwkp.Rzgl.IBLL;
using Alritec.Framework.Plugin.Core.Util;
using log4net;


namespace Alritec.Fwkp.Rzgl.Form
{
    /// <summary>
    /// 日志查询
    /// </summary>
    public class RZCX : DockForm
    {
        /// <summary>
        /// None of these controls is created in code. Initialize fills each field from
        /// xmlComponentLoader1, so they stay null until the constructor has run.
        /// </summary>
        private System.Windows.Forms.Label Ssrqq;
        private System.Windows.Forms.DateTimePicker SsrqqDTP;
        private System.Windows.Forms.DateTimePicker SssqzDTP;
        private System.Windows.Forms.Label Sssqz;
        private System.Windows.Forms.CheckBox TodayCheck;
        private System.Windows.Forms.CheckBox WeeklyCheck;
        private System.Windows.Forms.GroupBox DateSerchGroup;
        private System.Windows.Forms.GroupBox LevelSerchGroup;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton CancelBtn;
        private System.Windows.Forms.ToolStripButton DeleteBtn;
        private System.Windows.Forms.ToolStripButton SerchBtn;
        private System.Windows.Forms.CheckBox AllSelectBox;
        private System.Windows.Forms.CheckBox DebugBox;
        private System.Windows.Forms.CheckBox InfoBox;
        private System.Windows.Forms.CheckBox WarnBox;
        private System.Windows.Forms.CheckBox ErrorBox;
        private System.Windows.Forms.CheckBox FatalBox;
        private System.Windows.Forms.Panel panel1;
        private AlritecDataGrid alritecDataGrid1;

        /// <summary>
        /// 平均一页多少行
        /// </summary>
        public int AvePageNum = 10;

        /// <summary>
        /// 记录按照日志等级显示设置，解决全选按钮整体影响其他按钮bug
        /// </summary>
        private Boolean wholeSet = true;

        /// <summary>
        /// RzglGuanLi:IRZCX IBLL的变量
        /// </summary>
        private IRZCX RzglGuanLi = new Alritec.Fwkp.Rzgl.BLL.Rzcx();

        /// <summary>
        /// 页号
        /// </summary>
        private int _iPageNO = 0;

        /// <summary>
        /// 页数
        /// </summary>
        private int _iPageSize = 0;

        /// <summary>
        /// Each handler that catches an exception writes its message here before handing the
        /// exception to ExceptionHandler.
        /// </summary>
        private ILog loger = LogUtil.GetLogger<RZCX>();

        /// <summary>
        /// Column definitions for the grid. Each entry maps "Label" (header text), "Property" (the
        /// data column to bind), "Type", and optional alignment keys. RZCX_Load fills the list and
        /// assigns it to ColumeHead.
        /// </summary>
        List<Dictionary<string, string>> list = new List<Dictionary<string, string>>(); 

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造方法，初始化控件
        /// </summary>
        public RZCX()
        {
            // This has to run in the constructor because RZCX_Load and every handler use the
            // controls that Initialize binds.
            Initialize();
        }

        /// <summary>
        /// 加载RZCX_Load事件，设置初始数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RZCX_Load(object sender, EventArgs e)
        {
            try
            {
                //设置“时间区间”默认选中
                SsrqqDTP.Value = System.DateTime.Now;
                // Both pickers start on today, so the manual date range first covers a single day.
                SssqzDTP.Value = System.DateTime.Now;
                //设置日志等级默认全部checked
                AllSelectBox.Checked = true;
                // Checking AllSelectBox first already cascades to these five boxes through its
                // handler when wholeSet is true. These assignments make all five end up checked in
                // every case.
                FatalBox.Checked = true;
                ErrorBox.Checked = true;
                WarnBox.Checked = true;
                InfoBox.Checked = true;
                DebugBox.Checked = true;

                //初始化自定义grid列标题               
                Dictionary<string, string> dict;


                // Only this column sets Align and HeadAlign. The other three columns rely on the
                // grid's defaults.
                dict = new Dictionary<string, string>();
                dict.Add("Label", "日志记录时间");
                dict.Add("Property", "LogDate");
                dict.Add("Type", "Text");
                dict.Add("Align", "MiddleLeft");
                dict.Add("HeadAlign", "MiddleLeft");

                list.Add(dict);

                dict = new Dictionary<string, string>();
                dict.Add("Label", "日志级别");
                dict.Add("Property", "Log_Level");
                dict.Add("Type", "Text");

                list.Add(dict);

                dict = new Dictionary<string, string>();
                dict.Add("Label", "日志内容");
                dict.Add("Property", "Message");
                dict.Add("Type", "Text");

                list.Add(dict);

                dict = new Dictionary<string, string>();
                dict.Add("Label", "日志异常信息");
                dict.Add("Property", "Exception");
                dict.Add("Type", "Text");
                list.Add(dict);
                
                // ColumeHead takes the whole list at once, so all four entries must be added
                // before this assignment.
                alritecDataGrid1.ColumeHead = list;

                // The date column shows only yyyy-MM-dd. If the grid has no column named LogDate,
                // the indexer returns null and this line throws; the outer catch then handles it.
                alritecDataGrid1.Columns["LogDate"].DefaultCellStyle.Format = "yyyy-MM-dd";

                //设置DataGrid的选择模式为整行选择
                alritecDataGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                //设置DataGrid的多选模式为启用多选模式
                alritecDataGrid1.MultiSelect = true;

                try
                {
                    // The first query always asks for page 1 with AvePageNum rows (10). These
                    // values then become the remembered page for Search and Delete.
                    _iPageNO = 1;
                    _iPageSize = AvePageNum;
                    //先进行当前查询
                    ChaXunDate(_iPageNO, _iPageSize, 1);
                    //设置“删除”按钮的可用属性
                    SetBtnEnabled();
                }
                catch (BaseException ex)
                {
                    loger.Error(ex.Message);
                    ExceptionHandler.HandleError(ex);
                }
                catch (Exception ex)
                {
                    loger.Error(ex.Message);
                    ExceptionHandler.HandleError(ex);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleError(ex);
            }
        }

        /// <summary>
        /// 按组合条件查询“查询”按钮,调用【ChaXunDate】实现查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerchBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the remembered page and size. For example, after paging to page 3, a new
                // search with changed filters asks again for page 3.
                ChaXunDate(_iPageNO, _iPageSize, 1);
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

        }

        /// <summary>
        /// 跳转页面，并调用ChaXunDate(e.PageNO, e.PageSize);实现查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alritecDataGrid1_GoToPageEvent(object sender, GoToPageEventArgs e)
        {
            try
            {
                // The grid's pager supplies the new page number and size. ChaXunDate stores them,
                // so later searches stay on that page.
                ChaXunDate(e.PageNO, e.PageSize, 1);
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
        }


        /// <summary>
        /// “取消”按钮事件，关闭当前窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

        }

        /// <summary>
        ///单击行时发生。即：当DataGrid中的行值发生变化时判断并设置删除按钮是否可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alritecDataGrid1_DataGridRowClickEvent(object sender, DataGridRowEventArgs e)
        {
            // Each row click checks the grid again and switches Delete on or off to match the
            // current selection.
            try
            {
                //设置“删除”按钮的可用属性
                SetBtnEnabled();
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
        }


        /// <summary>
        /// 点击“删除”按钮时需要先判断“是否选择分类信息”或“无记录”时都需要进行提示。然后才调用【DoDelete】执行删除操作，并调用ChaXunDate(_iPageNO, _iPageSize);实现查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DeleteBtn_Click(object sender, EventArgs e)
        {
            
            try
            {
                // Captures the selected rows before the delete. The refresh query that follows
                // rebinds the grid and replaces these rows.
                DataGridViewSelectedRowCollection SelectRows = alritecDataGrid1.SelectedRows;
                DoDelete(SelectRows);
                // Reloads the same page with the same filters, so the deleted rows disappear from
                // view.
                ChaXunDate(_iPageNO, _iPageSize, 1);
                // Run after the refresh because the rebound grid may have no rows or no selection
                // left.
                SetBtnEnabled();
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

        }

        /// <summary>
        /// 按组合条件查询
        /// </summary>
        /// <param name="page">页号</param>
        /// <param name="num">跳转页</param>
        /// <param name="TiaojianChaXun">查询条件</param>
        public void ChaXunDate(int page, int num, int TiaojianChaXun)
        {
            try
            {
                // A new dictionary is made on each call, so no keys from an earlier query carry
                // over. The five *VALUE keys always hold the level names as strings, next to the
                // 1/0 flags added below.
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Clear();
                dict.Add("FATALVALUE", "FATAL");
                dict.Add("ERRORVALUE", "ERROR");
                dict.Add("WARNVALUE", "WARN");
                dict.Add("INFOVALUE", "INFO");
                dict.Add("DEBUGVALUE", "DEBUG");
                // Stored before the query runs, so Search and Delete reuse this page even when the
                // query fails.
                _iPageNO = page;
                _iPageSize = num;
                AlritecDataSet rzData;
                
                //按日期进行查询
                if (!TodayCheck.Checked && !WeeklyCheck.Checked)
                {
                    // A manual range applies only when neither quick range is checked. The time of
                    // day from the pickers is dropped by the date-only format.
                    dict.Add("QSSJ", SsrqqDTP.Value.ToString("yyyy-MM-dd"));
                    dict.Add("ZZSJ", SssqzDTP.Value.ToString("yyyy-MM-dd"));
                }
                //当天
                else if (TodayCheck.Checked)
                {
                    // Today's date is both the start and the end, so the range is a single day.
                    dict.Add("QSSJ", DateTime.Now.ToString("yyyy-MM-dd"));
                    dict.Add("ZZSJ", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                //一周
                else if (WeeklyCheck.Checked)
                {
                    // The start is seven days back from today's date and the end is today.
                    dict.Add("QSSJ", DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                    dict.Add("ZZSJ", DateTime.Now.ToString("yyyy-MM-dd"));
                }

                //按日志等级显示
                //全部
                if (AllSelectBox.Checked)
                {
                    // When "all" is checked, every flag is 1, whatever state the single boxes are
                    // in.
                    dict.Add("FATAL", 1);
                    dict.Add("ERROR", 1);
                    dict.Add("WARN", 1);
                    dict.Add("INFO", 1);
                    dict.Add("DEBUG", 1);
                }
                else
                {
                    //FATAL
                    if (FatalBox.Checked)
                    {
                        // Each level sends 1 when checked and 0 when unchecked. For example, with
                        // WARN and DEBUG unchecked the flags are FATAL=1, ERROR=1, WARN=0, INFO=1,
                        // DEBUG=0.
                        dict.Add("FATAL", 1);
                    }
                    else
                    {
                        dict.Add("FATAL", 0);
                    }
                    //ERROR
                    if (ErrorBox.Checked)
                    {
                        dict.Add("ERROR", 1);
                    }
                    else
                    {
                        dict.Add("ERROR", 0);
                    }
                    //WARN
                    if (WarnBox.Checked)
                    {
                        dict.Add("WARN", 1);
                    }
                    else
                    {
                        dict.Add("WARN", 0);
                    }
                    //INFO
                    if (InfoBox.Checked)
                    { 
                       dict.Add("INFO", 1);
                    
                    }
                    else
                    {
                        dict.Add("INFO", 0);
                       
                    }
                    //DEBUG
                    if (DebugBox.Checked)
                    {
                        dict.Add("DEBUG", 1);                    
                    }
                    else
                    {
                        dict.Add("DEBUG", 0);                    
                    }
                }
                // The result goes straight to the grid. It is null if the data layer caught an
                // exception.
                rzData = RzglGuanLi.SelectPage(page, num, TiaojianChaXun, dict);
                alritecDataGrid1.DataSource = rzData;
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }


        }

        /// <summary>
        /// 删除选中的日志
        /// </summary>
        /// <param name="SelectRows">选中行数</param>
        /// <returns>bool: 删除成功为true,失败为false</returns>
        private bool DoDelete(DataGridViewSelectedRowCollection SelectRows)
        {
            try
            {
                // With no selection the method returns false and shows no message.
                if (SelectRows.Count < 1)
                    return false;

                if (this.alritecDataGrid1.SelectedRows.Count <= 0)
                {
                    MessageManager.ShowMsgBox("FPZF-000001");
                    return false;
                }
                // Each selected row is deleted on its own, using its ID and Log_Level cells. The
                // bound data must have an ID column even though no column head defines one.
                // Convert.ToString turns a null or DBNull cell into an empty string.
                foreach (DataGridViewRow Row in SelectRows)
                {
                    string id;
                    string level;

                    //获得ID
                    id = Convert.ToString(Row.Cells["ID"].Value);
                    //获得log_level
                    level = Convert.ToString(Row.Cells["Log_Level"].Value);

                    RzglGuanLi.Delete(id, level);
                }
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            // Repaints the form. This runs both after a normal delete loop and after a handled
            // exception.
            Refresh();

            return true;

        }


        /// <summary>
        /// “选择全部”复选框的checkd事件，判断是否现在全部.
        ///checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        ///   WholeSet是标记checkBox:"选择全部"是否被人工选
        ///中还是 被其余checkBox影响选中.true，是WholeSet;
        /// false,不是WholeSet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllSelectBox_CheckedChanged(object sender, EventArgs e)
        {
            // When wholeSet is true, the user changed "all" directly, so the change spreads to
            // every level box. When it is false, a level box unchecked "all"; the other boxes are
            // left alone and the flag is reset.
            if (wholeSet)
            {
                if (AllSelectBox.Checked)
                {
                    // Each box that actually changes raises its own handler, which calls setBox.
                    // Because "all" is already checked, no further change follows.
                    FatalBox.Checked = true;
                    ErrorBox.Checked = true;
                    InfoBox.Checked = true;
                    DebugBox.Checked = true;
                    WarnBox.Checked = true;
                }
                else
                {
                    // The level handlers run while "all" is already unchecked, so they do not
                    // touch wholeSet.
                    FatalBox.Checked = false;
                    ErrorBox.Checked = false;
                    InfoBox.Checked = false;
                    DebugBox.Checked = false;
                    WarnBox.Checked = false;
                }
            }
            else
            {
                // Resetting the flag lets the user's next click on "all" spread to the level boxes
                // again.
                this.wholeSet = true;
            }
        }

        /// <summary>
        /// “日志等级”复选框的checkd事件，判断是否全部选中，
        /// 调用setBox
        /// checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        ///   WholeSet是标记checkBox:"选择全部"是否被人工选
        ///中还是 被其余checkBox影响选中.true，是WholeSet;
        /// false,不是WholeSet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FatalBox_CheckedChanged(object sender, EventArgs e)
        {
            // Example: all six boxes are checked and the user unchecks Fatal. wholeSet becomes
            // false and "all" is unchecked. The "all" handler skips its cascade, so Error, Warn,
            // Info and Debug stay checked, and the flag returns to true.
            if (!FatalBox.Checked)
            {
                // The flag is cleared only when "all" is checked. Setting Checked to false on a
                // box that is already unchecked raises no event, so a cleared flag would otherwise
                // stay false and block the next cascade from "all".
                if (AllSelectBox.Checked)
                { 
                    this.wholeSet = false;
                }
                this.AllSelectBox.Checked = false;
            }
            // When a box is checked again, setBox may re-check "all". With wholeSet true, that
            // re-check cascades, but all five boxes are already checked, so nothing changes.
            setBox();
        }


        /// <summary>
        /// “日志等级”复选框的checkd事件，判断是否全部选中，
        /// 调用setBox
        /// checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        ///   WholeSet是标记checkBox:"选择全部"是否被人工选
        ///中还是 被其余checkBox影响选中.true，是WholeSet;
        /// false,不是WholeSet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as the Fatal handler, applied to the Error box.
            if (!ErrorBox.Checked)
            {
                if (AllSelectBox.Checked)
                {
                    this.wholeSet = false;
                }
                this.AllSelectBox.Checked = false;
            }
            setBox();
        }
        /// <summary>
        /// “日志等级”复选框的checkd事件，判断是否全部选中，
        /// 调用setBox
        /// checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        ///   WholeSet是标记checkBox:"选择全部"是否被人工选
        ///中还是 被其余checkBox影响选中.true，是WholeSet;
        /// false,不是WholeSet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as the Fatal handler, applied to the Info box.
            if (!InfoBox.Checked)
            {
                if (AllSelectBox.Checked)
                {
                    this.wholeSet = false;
                }
                this.AllSelectBox.Checked = false;
            }
            setBox();
        }
        /// <summary>
        /// “日志等级”复选框的checkd事件，判断是否全部选中，
        /// 调用setBox
        /// checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        ///   WholeSet是标记checkBox:"选择全部"是否被人工选
        ///中还是 被其余checkBox影响选中.true，是WholeSet;
        /// false,不是WholeSet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WarnBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as the Fatal handler, applied to the Warn box.
            if (!WarnBox.Checked)
            {
                if (AllSelectBox.Checked)
                {
                    this.wholeSet = false;
                }
                this.AllSelectBox.Checked = false;
            }
            setBox();
        }
        /// <summary>
        /// “日志等级”复选框的checkd事件，判断是否全部选中，
        /// 调用setBox
        /// checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        ///   WholeSet是标记checkBox:"选择全部"是否被人工选
        ///中还是 被其余checkBox影响选中.true，是WholeSet;
        /// false,不是WholeSet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DebugBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Same steps as the Fatal handler, applied to the Debug box.
            if (!DebugBox.Checked)
            {
                if (AllSelectBox.Checked)
                {
                    this.wholeSet = false;
                }
                this.AllSelectBox.Checked = false;
            }
            setBox();
        }


        /// <summary>
        /// 判断是否AllSelectBox全部选中
        /// checkBox。
        /// FatalBox.Checked,ErrorBox.Checked,WarnBox.Checked,
        /// InfoBox.Checked,DebugBox.Checked被选中时，"选择全部"
        ///被选中;
        /// </summary>
        public void setBox()
        {
            // This only ever sets "all" to true. Unchecking "all" is done by the level handlers.
            if (FatalBox.Checked && ErrorBox.Checked && WarnBox.Checked
                && InfoBox.Checked && DebugBox.Checked)
            {
                AllSelectBox.Checked = true;
            }
        }


        /// <summary>
        /// “当天”复选框的checkd事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TodayCheck_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Today and Week are kept mutually exclusive. The pickers are disabled because
            // ChaXunDate ignores them while either quick range is checked.
            if (TodayCheck.Checked)
            {
                // This raises the Week handler. With Week now unchecked and Today checked, neither
                // of its branches runs.
                WeeklyCheck.Checked = false;
                this.SsrqqDTP.Enabled = false;
                this.SssqzDTP.Enabled = false;
            }
            else if (!TodayCheck.Checked && !WeeklyCheck.Checked)
            {
                // The pickers are enabled again only when both quick ranges are off, which is the
                // case where ChaXunDate reads them.
                this.SsrqqDTP.Enabled = true;
                this.SssqzDTP.Enabled = true;
            }
        }

        /// <summary>
        /// “一周”复选框的checkd事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeeklyCheck_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (WeeklyCheck.Checked)
            {
                // This mirrors the Today handler. Unchecking Today here changes nothing else,
                // because Week is checked.
                TodayCheck.Checked = false;
                this.SsrqqDTP.Enabled = false;
                this.SssqzDTP.Enabled = false;
            }
            else if (!TodayCheck.Checked && !WeeklyCheck.Checked)
            {
                this.SsrqqDTP.Enabled = true;
                this.SssqzDTP.Enabled = true;
            }
        }


        /// <summary>
        /// 判断DataGrid中行数量
        /// </summary>
        /// <returns>bool:为true就是行数大于0,为false就是行数小于或等于0</returns>

        public bool GetCurrentRowNum()
        {
            try
            {
                if (alritecDataGrid1.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

            return true;
        }

        /// <summary>
        /// 设定“删除”按钮是否可用的事件
        /// </summary>
        public void SetBtnEnabled()
        {
            try
            {
                // An empty grid disables Delete without checking the selection.
                if (!GetCurrentRowNum())
                {
                    this.DeleteBtn.Enabled = false;
                    return;
                }

                DataGridViewSelectedRowCollection dgvRows = this.alritecDataGrid1.SelectedRows;

                // One selected row or more is enough to enable Delete.
                if (this.alritecDataGrid1.SelectedRows.Count >= 1)
                {
                    this.DeleteBtn.Enabled = true;
                }
                else
                {
                    this.DeleteBtn.Enabled = false;
                }

            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
        }

        #region
        /// <summary>
        /// 加载组件
        /// </summary>
        private Alritec.Framework.Plugin.Core.Controls.XmlComponentLoader xmlComponentLoader1;

        /// <summary>
        /// 设置清理资源
        /// </summary>
        /// <param name="disposing">设置是否清理资源，清理true,反之false</param>
        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit dispose, then lets the base form dispose its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.xmlComponentLoader1 = new Alritec.Framework.Plugin.Core.Controls.XmlComponentLoader();
            this.SuspendLayout();
            // 
            // xmlComponentLoader1
            // 
            this.xmlComponentLoader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlComponentLoader1.Location = new System.Drawing.Point(0, 0);
            this.xmlComponentLoader1.Name = "xmlComponentLoader1";
            this.xmlComponentLoader1.Size = new System.Drawing.Size(292, 266);
            this.xmlComponentLoader1.TabIndex = 0;
            this.xmlComponentLoader1.XMLPath = "..\\Config\\Components\\Alritec.Fwkp.Rzgl.RZCX\\Alritec.Fwkp.Rzgl.RZCX.xml";
            // 
            // RZCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.xmlComponentLoader1);
            this.Name = "RZCX";
            this.Text = "日志查询";
            this.Load += new System.EventHandler(this.RZCX_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 初始化控件，主要是初始化xmlComponentLoader1
        /// </summary>
        void Initialize()
        {
            // InitializeComponent creates the loader and sets its XMLPath. Each lookup below finds
            // a control by name, so the names must match the ones in that XML file.
            InitializeComponent();
            this.SerchBtn = xmlComponentLoader1.GetControlByName<ToolStripButton>("SerchBtn");
            // The handlers are attached here, after the lookup, because the controls come from the
            // XML and not from designer code.
            this.SerchBtn.Click += new System.EventHandler(this.SerchBtn_Click);

            this.DeleteBtn = xmlComponentLoader1.GetControlByName<ToolStripButton>("DeleteBtn");
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);

            this.CancelBtn = xmlComponentLoader1.GetControlByName<ToolStripButton>("CancelBtn");
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);

            this.alritecDataGrid1 = this.xmlComponentLoader1.GetControlByName<AlritecDataGrid>("alritecDataGrid1");
            this.alritecDataGrid1.GoToPageEvent += new EventHandler<GoToPageEventArgs>(alritecDataGrid1_GoToPageEvent);
            this.alritecDataGrid1.DataGridRowClickEvent += new EventHandler<Alritec.Framework.Plugin.Core.Controls.DataGridRowEventArgs>(alritecDataGrid1_DataGridRowClickEvent);

            this.AllSelectBox = this.xmlComponentLoader1.GetControlByName<CheckBox>("AllSelectBox");
            // Because these handlers are attached in the constructor, the Checked values set in
            // RZCX_Load already raise them.
            this.AllSelectBox.CheckedChanged += new System.EventHandler(this.AllSelectBox_CheckedChanged);
            this.FatalBox = this.xmlComponentLoader1.GetControlByName<CheckBox>("FatalBox");
            this.FatalBox.CheckedChanged += new EventHandler(this.FatalBox_CheckedChanged);
            this.ErrorBox = this.xmlComponentLoader1.GetControlByName<CheckBox>("ErrorBox");
            this.ErrorBox.CheckedChanged += new EventHandler(this.ErrorBox_CheckedChanged);
            this.InfoBox = this.xmlComponentLoader1.GetControlByName<CheckBox>("InfoBox");
            this.InfoBox.CheckedChanged += new EventHandler(this.InfoBox_CheckedChanged);
            this.WarnBox = this.xmlComponentLoader1.GetControlByName<CheckBox>("WarnBox");
            this.WarnBox.CheckedChanged += new EventHandler(this.WarnBox_CheckedChanged);
            this.DebugBox = this.xmlComponentLoader1.GetControlByName<CheckBox>("DebugBox");
            this.DebugBox.CheckedChanged += new EventHandler(this.DebugBox_CheckedChanged);

            // The Today and Week handlers keep the two boxes exclusive and switch the date pickers
            // on or off.
            this.TodayCheck = this.xmlComponentLoader1.GetControlByName<CheckBox>("TodayCheck");
            TodayCheck.CheckedChanged += new EventHandler(this.TodayCheck_CheckedChanged);
            this.WeeklyCheck = this.xmlComponentLoader1.GetControlByName<CheckBox>("WeeklyCheck");
            WeeklyCheck.CheckedChanged += new EventHandler(this.WeeklyCheck_CheckedChanged);

            // The pickers get no handlers. ChaXunDate reads their values only when neither quick
            // range is checked.
            this.SsrqqDTP = this.xmlComponentLoader1.GetControlByName<DateTimePicker>("SsrqqDTP");
            this.SssqzDTP = this.xmlComponentLoader1.GetControlByName<DateTimePicker>("SssqzDTP");
        }

        #endregion
    }
}
