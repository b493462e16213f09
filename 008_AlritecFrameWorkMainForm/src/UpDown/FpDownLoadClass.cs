/*
 * Holds invoice download state: two IInvoiceDown sources, a list of XML documents, a Skp_ReadLib
 * value, an all-downloaded flag and a begin/end index pair, all starting at their defaults;
 * starting a download flushes the invoice cache.
 */
using System.Collections.Generic;
using System.Xml;
using Alritec.Framework.Plugin.Core;
using Alritec.Fwkp.BusinessObject;
using log4net;
using log4net.Config;
using Alritec.Framework.MainForm.Function;

namespace Alritec.Framework.MainForm.UpDown
{
    class FpDownLoadClass
    {
        private IInvoiceDown dtDownInfo;
        private List<XmlDocument> listDownFpInfo;
        private IInvoiceDown xmlOper;
        private Skp_ReadLib dtSLHTemp;
        private bool bIsAllDown = false;
        private int iBegin = 0;
        private int iEnd = 0;
        #region 下载部分
        /// <summary>
        /// Starts a download run by calling Invoice.FlushInvoiceCache with false before anything
        /// else.
        /// </summary>
        public void DownloadTreadBegin()
        {
            {
                Invoice.FlushInvoiceCache(false);
            }
        }
        
        public void DownLoadBySingle(string sSLXLH)
        {
        }

        private void beginDownloadTread()
        {
        }
        #endregion
    }
}
