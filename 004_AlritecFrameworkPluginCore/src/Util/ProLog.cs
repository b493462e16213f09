/*
 * Keeps static logging state: a log4net logger, one ProLogData record, a TaxCard reference, a text
 * buffer, a counter and key and vector strings. Every public method has an empty body, so calls
 * leave all of this state as initialised.
 */
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core.Util;
using log4net;
using ms = Alritec.Framework.Plugin.Core.Util.LoadFileUtil;
using NPOI.SS.Formula.Functions;
using Newtonsoft.Json;
using NPOI.HSSF.Record.Chart;

namespace Alritec.Framework.Plugin.Core.Util
{
    public static  class ProLog
    {

        /// <summary>
        /// The logger is named by ProLog's full type name.
        /// </summary>
        private static readonly ILog logtxt = LogManager.GetLogger(typeof(ProLog).FullName);
        /// <summary>
        /// This single record is created when the type is first used and is shared by all callers.
        /// </summary>
        private static ProLogData pld = new ProLogData();

        private static TaxCard taxCard = null;
        private static string log = "";
        private static int hasExecuteCmd = 0;

        private static string key = "KEY_PLACEHOLDER";
        private static string vec = "IV_PLACEHOLDER";
        private static int filesCount = 10;
        public static bool OpenFlag = false;
        
        public  static void Init()
        {

        }


        public static void End()
        {
       

        }

        public static void ExecuteCmd(string id)
        {
   
        }

        /// <summary>
        /// Every argument arrives as a string, including count, and none of them is read.
        /// </summary>
        public static void Invoice(string fpzl, string zfzt, string rq, string isQd, string count)
        {
         
        }

       
        public static void Error(string id)
        {
         

        }
    }
}
