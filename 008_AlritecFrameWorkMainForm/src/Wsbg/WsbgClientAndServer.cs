/*
 * Keeps shared state for a tax-information change exchange built on XmlDocument messages, and
 * exposes static methods around it. Every field is static, so all callers in the process read and
 * overwrite one copy of the counters, flags, strings and HYSQModel lists, and the order of their
 * writes decides what each caller sees. As written, the document builders return null, the analyze
 * and write methods leave their arguments unchanged, and ZQCBQK returns true.
 */
using Alritec.Framework.Plugin.Core.Util;
using Alritec.FTaxBase;
using log4net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TaxChange;
using Alritec.Framework.MainForm.Wsbg;
using Alritec.Framework.Plugin.Core;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;

namespace Alritec.FrameWork.MainForm.Wsbg
{
    public class WsbgClientAndServer
    {
        private static ILog loger = LogUtil.GetLogger<WsbgClientAndServer>();
        public static int bgxx_number = 0;
        public static int bgxx_nmuber_qycstb = 0;
        /// <summary>
        /// The factory runs once, when the class is first used, and every caller then shares that
        /// one TaxCard instance.
        /// </summary>
        public static TaxCard taxCard = TaxCardFactory.CreateTaxCard();
        public static string hysqdm_name = "";
        public static string hysqdm = "";
        public static string hysqmc = "";
        public static string hysqdm_old = "";
        public static string hysqmc_old = "";
        public static string fwqsj = "";
        /// <summary>
        /// The current, temporary and old lists start empty rather than null, so callers can add to
        /// them or iterate them without a null check.
        /// </summary>
        public static List<HYSQModel> hysqxxList = new List<HYSQModel>();
        public static List<HYSQModel> hysqxxList_Temp = new List<HYSQModel>();
        public static List<HYSQModel> hysqxxList_old = new List<HYSQModel>();

        /// <summary>
        /// These mirror the three lists above for the QYCSTB case, and they also start empty.
        /// </summary>
        public static List<HYSQModel> hysqxxList_QYCSTB = new List<HYSQModel>();
        public static List<HYSQModel> hysqxxList_Temp_QYCSTB = new List<HYSQModel>();
        public static List<HYSQModel> hysqxxList_old_QYCSTB = new List<HYSQModel>();
        /// <summary>
        /// DeFlag has no initializer, so it starts as null, unlike the strings above, which start
        /// empty.
        /// </summary>
        public static string DeFlag;
        public static bool DeFPFlag = false;
        public static bool XTSZ_WSBG = false;
        public static bool QYCSTB = false;
        /// <summary>
        /// XGMZP_FLAG also starts as null rather than empty.
        /// </summary>
        public static string XGMZP_FLAG;
        public static string XZHYPZ = "";
        public static bool Bspbz = false;
        public static bool Zjztwlfp = false;
        public static bool FjFinished = false;
        public static bool Cpyzjzt = false;
        public static bool shbg = false;
        public static string ynsrsbh = "";
        #region 15重大变更（跨省迁移）相关变量
        public static bool zsbg = false;
        public static string CODE_ZS = string.Empty;
        public static string MESSAGE_ZS = string.Empty;
        public static string CERT1_ZS = string.Empty;
        public static string CERT2_ZS = string.Empty;
        public static string ENVELOPE_ZS = string.Empty;
        public static string KMSCERT_ZS = string.Empty;
        public static string CSSCERT_ZS = string.Empty;
        public static string src_ZS = "";
        public static string zssjs = "";
        public static string zsfwqsj = "";
        public static bool zsdownload_IS = false;
        public static string userPinAgin = "";
        public static string uName = "";
        public static string narsbh_new = "";
        public static string sqxx_old = "";
        public static bool XJSPJG_Success = false;
        public static bool XBSPJG_Success = false;
        public static bool XZSJG_Success = false;
        /// <summary>
        /// ReadZS is the only flag in this region that starts as true; the other flags here start
        /// as false.
        /// </summary>
        public static bool ReadZS = true;
        #endregion
        public static string ClientID = "";
        public static string ClientSecret = "";
        /// <summary>
        /// bspSJS starts as true, while zsbg_ss below has no initializer and starts as null.
        /// </summary>
        public static bool bspSJS = true;
        public static string result_zsbg = "";
        public static string result_zsbgOnly = "";
        public static string bsp_message = "";
        public static string zsbg_ss;

        public static string TZQSLSQBS = "";
        public static string KKJTZQSL_JZSJ = "";

        public static XmlDocument SendToServerFirstXML()
        {
            // Returns null, so callers must handle the case where no document comes back.
            return null;
        }

        public static XmlDocument SendToServerFirstXMLZS()
        {
            return null;
        }

        /// <summary>
        /// The ref parameters are never reassigned, so callers keep the model and list they passed
        /// in.
        /// </summary>
        public static void AnalyzeOptionFormServer(XmlDocument xmlDoc, ref BGXXModel bgxxModel, ref List<FpModel> fpModelList)
        {

        }

        public static void AnalyzeFromServer_BGXX(XmlDocument xmlDoc, ref BGXXModel bgxxModel, ref List<FpModel> fpModelList)
        {

        }

        /// <summary>
        /// None of the five ref arguments is changed, so bUp, sSQXX and sSCFS keep the caller's
        /// values.
        /// </summary>
        public static void AnalyzeFromServer_BGXX_QYCSTB(XmlDocument xmlDoc, ref BGXXModel bgxxModel, ref List<FpModel> fpModelList, ref bool bUp, ref string sSQXX, ref string sSCFS)
        {

        }

        /// <summary>
        /// bInterface defaults to false but is not read, and the method returns null.
        /// </summary>
        public static XmlDocument FormXMLByModel(BGXXModel bgxxConfirmModel, List<FpModel> FpConfirmModelList, bool bInterface = false)
        {
            return null;
        }

        public static XmlDocument FormXMLByModel_ZS(BGXXModel bgxxConfirmModel, List<FpModel> FpConfirmModelList)
        {
            return null;
        }

        /// <summary>
        /// The document is not read and the shared tax card is left untouched.
        /// </summary>
        public static void WriteTaxcard(XmlDocument xmlDoc)
        {

        }

        public static void XmlFromServer_ZS(XmlDocument xmlDoc)
        {

        }
        public static XmlDocument ConfirmToServerXMLBSP()
        {
            return null;
        }

        public static void WriteTaxcardBSP(XmlDocument xmlDoc)
        {

        }

        /// <summary>
        /// Returns true whatever the shared state holds.
        /// </summary>
        public static bool ZQCBQK()
        {
            return true;
        }

        /// <summary>
        /// Returns null, as getBBHJSP below also does.
        /// </summary>
        public static string getBSPbh()
        {
            return null;
        }

        public static string getBBHJSP()
        {
            return null;
        }
        public static void ConfirmZS()
        {

        }

        public static string GetZSPwss()
        {
            return null;
        }

        /// <summary>
        /// Neither result nor bInterface is read, and the method returns null.
        /// </summary>
        public static XmlDocument SendToServerResultXML_ZS(string result, bool bInterface = false)
        {
            return null;
        }
    }
}
