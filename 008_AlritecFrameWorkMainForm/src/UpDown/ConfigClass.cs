/*
 * Holds settings and result state for the UpDown classes as static fields that other code in the
 * assembly reads and writes directly. The static constructor runs once before first use. It sets
 * size and timing values, clears status flags and messages, creates empty XML documents, and loads
 * enterprise content to derive _isSPBMVersion.
 */
using Alritec.Fwkp.BusinessObject;
using Alritec.Fwkp.Fpkj.BLL;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;

namespace Alritec.Framework.MainForm.UpDown
{
    internal static class ConfigClass
    {
        internal static int nTotalFPNum = 10000;

        internal static int iPerPageNum = 50;

        internal static int upToServerZPFpNumOnePack = 10;

        internal static int upToServerHJFpNumOnePack = 10;
        internal static int overTimeToValid = 30;

        internal static int iBSCSLimit = int.MaxValue;

        internal static int iSleepTimeUnit = 30;

        /// <summary>
        /// The static constructor never assigns upList, downList or dictEnterprise, so they stay
        /// null until other code sets them.
        /// </summary>
        internal static List<Dictionary<string, object>> upList;

        internal static List<Dictionary<string, object>> downList;


        internal static bool isUpSucc;

        /// <summary>
        /// Typed as object but starts as string.Empty, so readers must cast it or call ToString.
        /// </summary>
        internal static object sUpErrorCode;

        internal static object sUpMess;



        internal static bool isDownSucc;

        internal static bool bIsUpDownBysingle;

        internal static object sDownMess;

        internal static object sDownErrorCode;

        internal static bool bIsInInterface;

        internal static Dictionary<string, object> dictEnterprise;

        internal static object _fpxl;

        internal static object _xmlUploadInfo;

        internal static object _xmlDownloadInf;

        internal static int _fpmxXZHS;

        internal static bool _isServerUpLoad;

        internal static object enterpriseContent;

        internal static bool _isSPBMVersion;

        internal static bool _isServerUPClosed;

        [MethodImpl(MethodImplOptions.NoInlining)]
		static ConfigClass()
        {
            ConfigClass.nTotalFPNum = 10000;
            ConfigClass.iPerPageNum = 50;
            ConfigClass.upToServerZPFpNumOnePack = 10;
            ConfigClass.upToServerHJFpNumOnePack = 10;
            ConfigClass.overTimeToValid = 30;
            ConfigClass.iBSCSLimit = int.MaxValue;
            ConfigClass.iSleepTimeUnit = 30;

            ConfigClass.bIsInInterface = false;

            ConfigClass.isUpSucc = false;
            ConfigClass.sUpErrorCode = string.Empty;
            ConfigClass.sUpMess = string.Empty;

            ConfigClass.isDownSucc = false;

            ConfigClass.bIsUpDownBysingle = false;
            ConfigClass.sDownMess = string.Empty;
            ConfigClass.sDownErrorCode = string.Empty;





            ConfigClass._fpxl = string.Empty;

            // Each XML holder is a new empty XmlDocument typed as object, so callers cast it
            // before loading or reading.
            ConfigClass._xmlUploadInfo = new XmlDocument();

            ConfigClass._xmlDownloadInf = new XmlDocument();

            ConfigClass._fpmxXZHS = 1000;

            ConfigClass._isServerUpLoad = false;

            ConfigClass.enterpriseContent = new ConfigBLL().GetEnterpriseContent();
            // This throws if the content is not a Dictionary<string, object> or if SPBMBBH is
            // missing, null or empty. Such an exception becomes a TypeInitializationException and
            // leaves ConfigClass unusable. A first character of V sets the flag true; any other
            // character sets it false.
            ConfigClass._isSPBMVersion = (((Dictionary<string, object>)ConfigClass.enterpriseContent)["SPBMBBH"].ToString().Substring(0, 1) == "V");
            ConfigClass._isServerUPClosed = false;
        }
    }
}
