/*
 * The three fields start as null and nothing here assigns them, and init and GetConfigData have
 * empty bodies, so calling init changes no state.
 */
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Alritec.Framework.MainForm.UpDown
{
    public class fpUpDownInit
    {
        private FpInfoTable fpTableInfo = null;
        private SystemOption sysOper = null;
        private TaxCard taxCard = null;        

        /// <summary>
        /// 界面初始化
        /// </summary>
        public void init()
        {
        }

        private void GetConfigData()
        {
        }
    }
}
