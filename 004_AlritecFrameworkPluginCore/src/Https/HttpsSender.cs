/*
 * Declares a static HTTPS sender whose public entry points report fixed results: TestConnect and
 * SendMsg return 0 with empty or null outputs, and both error-code properties return null. All
 * state lives in static fields shared by every caller, such as server address strings, a lock
 * object, a route dictionary and two string lists, and no shown method reads or writes them. The
 * private helpers likewise return constant values without using their arguments. Send binds by
 * P/Invoke to the alritec_communityFramework_call_new export of uniAcceptFramework.dll.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Https
{
    public class HttpsSender
    {
        private static string SERVER_URL = string.Empty;
        /// <summary>
        /// 证书错误信息
        /// </summary>
        private static string CA_ERR_MESS = string.Empty;
        /// <summary>
        /// 证书错误码
        /// </summary>
        public static string GET_CA_ERR_CODE {
            // Returns null no matter what the private CA_ERR_CODE field holds.
            get { return null; }
        }
        public static string GET_CA_ERR_CODE_HEAD {
            // Returns null even though CA_ERR_CODE_HEAD is initialised to "B051".
            get { return null; }
        }

        private static TaxCard tc;
        private static string nsrsbh;
        private static string userName;
        private static ILog log = LogUtil.GetLogger<HttpsSender>();

        private static Dictionary<string, string> sendRoute = new Dictionary<string, string>();

        private static List<string> zc_func_id_in = new List<string>();
        private static List<string> zc_func_id_out = new List<string>();

        /// <summary>
        /// 5 * 1024 * 1024 gives 5,242,880 bytes; the field is public, static and writable, so any
        /// change applies to every caller.
        /// </summary>
        public static int resopnseSize = 5 * 1024 * 1024;

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="serverInfo">服务器信息,必选项：IP、PORT</param>
        /// <param name="mess">错误信息</param>
        /// <returns></returns>
        public static int TestConnect(Dictionary<string, object> serverInfo, out string mess)
        {
            // An out parameter must be assigned on every path, so mess is emptied before 0 is
            // returned.
            mess = string.Empty;

            return 0;
        }

        private static string svr_url = "";
        private static object objLock = new object();
        private static string bmbbbh = "";
        private static string BORD_NUMBER = "";

        private static string IS_SERVER_UP = "4";

        /// <summary>
        /// 发送并接收消息
        /// </summary>
        /// <param name="opType">操作类型</param>
        /// <param name="msg">具体内容</param>
        /// <returns></returns>
        public static int SendMsg(string opType, string msg, out string result)
        {
            // Callers get null in result alongside a return of 0, so they must handle null even
            // when the call reports 0.
            result = null;
            return 0;
        }

        private static string CA_ERR_CODE = "";
        private static string CA_ERR_CODE_HEAD = "B051";

        /// <summary>
        /// 发票代码
        /// </summary>
        private static string LZ_FPDM = "";
        /// <summary>
        /// 发票号码
        /// </summary>
        private static string LZ_FPHM = "";

        private static void ProcessIP(Object tMsg)
        {

        }
        /// <summary>
        /// When service is omitted it is "uploadService"; all three out values come back as null or
        /// 0.
        /// </summary>
        private static int Kps_Send(Object tMsg, Object bMsg, out byte[] rtn, out int rtn_len, out byte[] rtn_msg,
            string service = "uploadService")
        {

            rtn_msg = null;
            rtn = null;
            rtn_len = 0;

            return 0;
        }

        private static byte[] Aes_Encrypt(Object input)
        {

            return null;
        }

        private static byte[] Aes_Decrypt(Object input)
        {

            return null;
        }

        private static bool ProcessInput(ref string opType, Object bMsg, out byte[] out_bMsg, out int out_bMsg_len)
        {

            out_bMsg = null;
            out_bMsg_len = 0;
            // Reports true while handing back a null buffer with length 0.
            return true;
        }

        private static bool ProcessOutput(Object opType, Object rtn, int rtn_len, out string result, out int flag)
        {

            result = null;
            // flag is set to -1, yet the method still returns true.
            flag = -1;

            return true;
        }

        public static string GetInvSignServer()
        {

            return null;
        }

        private static bool Envolope (ref string bus_msg)
        {
            
            return true;
        }

        private static int SendSingleMsg(Object tMsg1, int tLen1, Object bMsg, int bLen, Object rbMsg, ref int rbLen, Object eMsg)
        {
            
            return 0;
        }

        /// <summary>
        /// 调用统一接口
        /// </summary>
        [DllImport("uniAcceptFramework.dll", EntryPoint = "alritec_communityFramework_call_new")]
        private static extern Int32 Send(byte[] tMsg, Int32 tLen, byte[] bMsg, Int32 bLen, byte[] rbMsg, ref Int32 rbLen, byte[] eMsg);
    }
}
