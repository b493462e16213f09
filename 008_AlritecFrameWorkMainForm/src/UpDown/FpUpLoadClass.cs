/*
 * Entry points for invoice upload: UploadInMainThread, UploadBySingle and UploadInPatch all lead
 * into BeginUploadMethod. When that method is not told it runs in the main thread, it stops the
 * thread registered as "FormUpLoad". UploadInMainThread first checks the global tax-card state. On
 * the first run it rewrites stored upload states, then refreshes the state record, and only
 * reaches BeginUploadMethod when server upload is switched on. GetPageNum totals the rows carrying
 * one reporting state across seven SQLite invoice tables.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Alritec.FTaxBase;
using Alritec.Framework.Dao;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
#endregion

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// 发票上行
    /// </summary>
    internal sealed class FpUpLoadClass
    {
        DateTime dtThreadBegin = new DateTime();//线程开始处理的时间
        //发票上传LIST<Xml>
        List<XmlDocument> listZPFPxmlDoc = new List<XmlDocument>();
        List<XmlDocument> listHYFPxmlDoc = new List<XmlDocument>();
        List<XmlDocument> listJDCFPxmlDoc = new List<XmlDocument>();
        List<XmlDocument> listESCFPxmlDoc = new List<XmlDocument>();
        List<XmlDocument> listPTDZxmlDoc = new List<XmlDocument>();
        /// <summary>
        /// 电子专用发票
        /// </summary>
        List<XmlDocument> listDZZYxmlDoc = new List<XmlDocument>();
        List<XmlDocument> listJSFPxmlDoc = new List<XmlDocument>();

        int nCount = 0;
        int nBegin = 0;
        int nEnd = 0;
        int iFPNum = 0;
        bool bIsUpSucc = false;//记录上传是否成功
        bool bIsRegistryWBJK = false;//是否开启外部监控
        DateTime dtAccessDB = new DateTime();//外部监控访问库的时间
        public object dzdzBll;

        private object xmlOper;
        private object fpInfo;

        #region 线程开始执行

        /// <summary>
        /// The outcome depends only on bIsInMainThread: false stops the FormUpLoad thread and true
        /// does nothing. The invoice number, code, kind and series arguments do not change that.
        /// </summary>
        private void BeginUploadMethod(bool bIsInMainThread, bool isFirst, string sfphm, string sfpdm, string sfpzl, string fpxl)
        {
            if (!bIsInMainThread)
            {
                ((FormThread)SysApp.ThreadManager.GetThread("FormUpLoad")).Stop();
            }
        }

        #endregion

        #region 从他处调用本类的发票上传的功能，开启主线程处理发票上行

        /// <summary>
        /// 开启线程进行发票上行
        /// </summary>
        /// <param name="isFirst">是否是第一次执行，true表示从主窗体入口函数执行的,false 表示新生成的发票时上传</param>
        public void UploadInMainThread(bool bIsRunInMainThread, bool isFirst)
        {
            // Tax card state "1" stops the upload thread and returns before any state rewrite,
            // record refresh or upload, whatever isFirst is.
            if (FormMain.TaxCardState == "1")
            {
                ((FormThread)SysApp.ThreadManager.GetThread("FormUpLoad")).Stop();
                return;
            }

            // The status rewrite runs before UpdateStateRecord and before BeginUploadMethod, so it
            // completes ahead of both.
            if (isFirst)
            {
                //把1和4的数据全改为3；把2的数据全改为4；
                ImportAccessToSqliteClass.UpdataTable();
                //0是成功;1是失败; 2是网络失败 ; 3是底层服务失败;4是中间数据服务器服务器失败; 5是业务平台服务器失败
            }

            SysApp.Platform.InvoiceContext.UpdateStateRecord();
            // With server upload switched off, the call ends after the state refresh. When it is
            // on, isFirst is not forwarded; false is passed instead.
            if (XMLMaterial.bIsOpenUploadInvoiceToServer)
            {
                BeginUploadMethod(bIsRunInMainThread, false, "", "", "", "");
            }

        }

        /// <summary>
        /// bIsInMainThread is passed as false, so a single-invoice call always stops the FormUpLoad
        /// thread. The batch variant below does the same.
        /// </summary>
        public void UploadBySingle(string fpdm, string fphm, string fpzl)
        {
            BeginUploadMethod(false, false, fphm, fpdm, fpzl, "");
        }

        public void UploadInPatch(string fpxl)
        {
            BeginUploadMethod(false, false, "", "", "", fpxl);
        }

        #endregion

        /// <summary>
        /// 用于上传过程中，线程长睡眠访问数据库
        /// 如果要访问数据库一定要用此函数
        /// </summary>
        /// <param name="dt"></param>
        public bool SleepMethod(DateTime dt)
        {
            // The dt argument is not read; every call sleeps 1 ms and returns true.
            Thread.Sleep(1);
            return true;
        }

        /// <summary>
        /// 根据发票状态获取表记录总数
        /// </summary>
        /// <param name="bszt"></param>
        /// <returns></returns>
        private int GetPageNum(UpdateTransMethod bszt)
        {
            // This local hides the nCount field of the same name, so the field keeps its value.
            int nCount = 0;
            // Only the ptdz_fpxx count is guarded: a failure there is logged and counting
            // continues from 0. A failure in any later query propagates to the caller.
            try
            {

                LoggerClass.WriteLog("start count invoice..." + bszt.ToString());
            
                // SQLite's count comes back as a long, so it is converted rather than cast.
                nCount = Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from ptdz_fpxx where bszt = @bszt"
                     , new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));


                LoggerClass.WriteLog("end count invoice, bszt = " + (int)bszt + ", count = " + nCount);

            }
            catch (Exception ex)
            {
                LoggerClass.WriteLog("count invoice error:" + ex.ToString());

            }

            // Each table adds its rows that have the same bszt. For example, 3 rows in ptdz_fpxx,
            // 2 in zzs_fpxx and none elsewhere give 5.
            nCount += Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from zzs_fpxx where bszt = @bszt",
               new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));


            nCount += Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from hy_fpxx where bszt = @bszt",
               new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));

            nCount += Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from ch_fpxx where bszt = @bszt",
                new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));


            //新加地方卷票上传
            nCount += Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from dfjp_fpxx where bszt = @bszt",
                new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));

            nCount += Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from dzzy_fpxx where bszt = @bszt",
                new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));

            nCount += Convert.ToInt32(SqliteHelper.Instance.ExecuteScalar(SqliteHelper.ConnectionType.PriFapiao, "select count(code) from fpjs_fpxx where bszt = @bszt",
                new System.Data.SQLite.SQLiteParameter("@bszt", (int)bszt)));
          

            return nCount;
        }


        /// <summary>
        /// 获取是否上传到服务器的状态
        /// </summary>
        /// <returns></returns>
        public bool getIsUpSuss()
        {
            return bIsUpSucc;
        }

    }
}
