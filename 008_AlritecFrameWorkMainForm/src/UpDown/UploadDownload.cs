/*
 * Declares a command class that keeps its own invoice table, plus static classes holding shared
 * state: upload settings, update-message flags and texts, a shared DataTable, and threading
 * objects for an upload worker. Because these fields are static, every caller in the assembly
 * reads and writes the same single copy. Many are typed object and must be cast before use.
 */
using System.Collections.Generic;
using System.Data;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Fwkp.BusinessObject;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using Newtonsoft.Json;
using Alritec.Framework.MainForm;


namespace Alritec.Framework.MainForm.UpDown
{
    public class PubService : AbstractCommand
    {


        /// <summary>
        /// 发票
        /// </summary>
        private FpInfoTable fpTableInfo = new FpInfoTable();

        /// <summary>
        /// 发票单张上传[磐石]
        /// </summary>
        public object[] UploadFPBySingle(object[] param) { return null; }
        /// <summary>
        /// 发票批量上传[磐石]
        /// </summary>
        /// <param name="param">param传三个参数第一个是开始日期，第二个是结束日期，第三个是未能上传的发票张数</param>
        public object[] UploadFPInPatch(object[] param) { return null; }

        /// <summary>
        /// 发票单张下载[磐石]
        /// </summary>
        public object[] DownloadFPBySingle(object[] param) { return null; }
        /// <summary>
        /// 发票批量下载[磐石]
        /// </summary>
        /// <param name="param">param传三个参数第一个是开始日期，第二个是结束日期，第三个是未能下载的发票张数</param>
        public object[] DownloadFPInPatch(object[] param) { return null; }

        /// <summary>
        /// 企业信息更新
        /// </summary>
        public object[] UpdateEnterpriseinfo(object[] param) { return null; }
    }

    internal static class Dzdzxx
    {
        /// <summary>
        /// Stays null until some caller assigns a dictionary.
        /// </summary>
        internal static Dictionary<string, object> dictDZDZ;
        internal static object ACCEPT_WEB_SERVER;
        /// <summary>
        /// Starts true, while the other flags here default to false and the counts to zero.
        /// </summary>
        internal static bool UploadNow = true;
        internal static bool IntervalFlag;
        internal static int IntervalTime;
        internal static bool AccumulateFlag;
        internal static int AccumulateNum;
    }

    internal static class UpdateMsg
    {
        internal static bool IsEnterpriseInfoShowed;
        internal static object EnterpriseInfoUpdateMsg;
        internal static bool IsSPFLUpdateShowed;
        internal static object SPFLName;
        internal static object SPFLUpdateMsg;
        internal static bool IsSPFLUpdateSucces;
        internal static bool IsJYXFSUpdateShowed;
        internal static object JYXFSUpdateMsg;
        internal static object JYXFSName;
        internal static bool IsJYXFSUpdateSucces;

        /// <summary>
        /// Runs once before any member of the class is first used. SPFLName is "" when
        /// SPFLUpdateMsg is built, so the message starts as "". Later changes to SPFLName do not
        /// change it, and the same holds for JYXFSName and JYXFSUpdateMsg.
        /// </summary>
        static UpdateMsg()
        {
            IsEnterpriseInfoShowed = false;
            EnterpriseInfoUpdateMsg = "";
            IsSPFLUpdateShowed = false;
            SPFLName = "";
            SPFLUpdateMsg = string.Concat(SPFLName, "");
            IsSPFLUpdateSucces = false;
            IsJYXFSUpdateShowed = false;
            JYXFSName = "";
            JYXFSUpdateMsg = string.Concat(JYXFSName, "");
            IsJYXFSUpdateSucces = false;
        }
    }

    internal static class FpTableInfoClass
    {
        /// <summary>
        /// Holds an empty DataTable typed as object, so readers cast it to DataTable.
        /// </summary>
        internal static object FpInfoTable = new DataTable();
    }

    internal static class PublicThread
    {
        /// <summary>
        /// Created unsignaled, so the first WaitOne blocks until Set. Each Set releases one waiter
        /// and then resets itself.
        /// </summary>
        internal static object upResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Null until some caller assigns it.
        /// </summary>
        internal static object upSleepThread;
        internal static bool isDownSleep = false;
        internal static bool isUpSleep = false;
        internal static object objLock = new object();
        internal static object upWorker = new BackgroundWorker();
    }
}
