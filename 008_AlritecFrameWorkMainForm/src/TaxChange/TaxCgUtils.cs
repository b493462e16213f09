/*
 * Sets up the native tax certificate library once, in a static constructor that runs on the first
 * use of TaxCgUtils. It authenticates the application, points native logging at the application's
 * startup directory and then initializes the library with the "TAPDLL" directory. Each step that
 * has a return code shows that code in a message box when it is nonzero. No step stops the ones
 * that follow.
 */
using System;
using System.Windows.Forms;
using System.Web;
using Alritec.FrameWork.MainForm.Wsbg;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace TaxChange
{
    public class TaxCgUtils
    {
        private static ILog loger;
        static TaxCgUtils()
        {
            loger = LogUtil.GetLogger<WsbgClientAndServer>();
            uint ret = 0;
            string authCode = "AUTH_CODE_PLACEHOLDER";
            ret = TaxCgAPI.RSH_DllAppAuth(authCode);
            // A failed authentication is only reported, and logging and initialization still run
            // afterwards.
            if (ret != 0)
            {
                MessageBox.Show("RSH_DllAppAuth，返回值：" + ret.ToString());
            }
            string logPath = Application.StartupPath;//日志存放目录
            TaxCgAPI.RSH_InitLogFile(logPath);//初始化日志输出位置
            string tcDllPath = "TAPDLL";//调用外部程序dll文件存放位置
            // The directory name is passed as the mchList argument.
            ret = TaxCgAPI.RSH_DllInitialize(tcDllPath);
            //初始化
            if (ret != 0)
            {
                MessageBox.Show("RSH_DllInitialize，返回值：" + ret.ToString());
            }
        }
        public static TCCertInfo GetCertDetail(string userPin, string ClientId, string ClientSecret)
        {
            return default(TCCertInfo);
        }

        public static string UrlEncode(string str)
        {
            return null;
        }

        public static int ReSignCertData(string src, int opType, TCCertInfo cert, String otime, String random,
            string userPin, out string packData, out string signData)
        {
            packData = signData = null;

            return 0;
        }

        public static int WriteCard(string UserPin, string SignCert, string EnvCert, string CACert, string KMPubkeyOrCert, string EPriData)
        {
            return 0;
        }

        private static string GetInfo(object certBuf, uint certBufLen, uint index)
        {
            return null;
        }
    }
}
