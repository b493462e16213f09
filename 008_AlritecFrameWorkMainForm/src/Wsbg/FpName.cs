/*
 * Holds eight invoice-type display names as public static strings that the static constructor
 * fills once, the first time the class is touched. The constructor converts the result of
 * CommonUtil.isShowTaxFrameWork with DataConvert.ConvertToBool, and uses it to choose between two
 * sets of encrypted literals. It passes each literal in the chosen set to EncryptHelper.Decrypt
 * and stores the result in the matching field. The fields remain writable afterwards, so later
 * assignments elsewhere replace the decrypted values.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.SiTax;
using Alritec.Framework.Plugin;
using Alritec.Fwkp.BusinessObject;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Services;
using Alritec.Framework.Plugin.Core.Log;
using Alritec.Framework.Plugin.Core.Util;
using Alritec.Framework.Plugin.Core.Dao;
using log4net;
using Alritec.FTaxBase;
using Newtonsoft.Json;
using Alritec.FTaxBase.Login;
using Alritec.FrameWork.MainForm.TaxServer;


namespace Alritec.FrameWork.MainForm.Wsbg
{
    /// <summary>
    /// 票种名称
    /// </summary>
    public class FpName
    {
        /// <summary>
        /// 增值税专用发票
        /// </summary>
        public static string ZYFp;

        /// <summary>
        /// 增值税普通发票
        /// </summary>
        public static string PTFp;

        /// <summary>
        /// 机动车销售统一发票
        /// </summary>
        public static string JDCFp;

        /// <summary>
        /// 增值税电子发票
        /// </summary>
        public static string DZFp;

        /// <summary>
        /// 增值税电子发票（卷票)
        /// </summary>
        public static string JSFp;

        /// <summary>
        /// 货物运输业增值税专用发票
        /// </summary>
        public static string HYFp;

        /// <summary>
        /// 二手车销售发票
        /// </summary>
        public static string ESCFp;

        /// <summary>
        /// 电子专用发票
        /// </summary>
        public static string DZZYFp;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        static FpName()
        {
            // The flag is read only once per AppDomain, so later changes to it do not refresh
            // these names. If anything in this constructor throws, the runtime wraps the exception
            // in a TypeInitializationException, and the class stays unusable for the rest of the
            // AppDomain.
            if (DataConvert.ConvertToBool(CommonUtil.isShowTaxFrameWork()))
            {
                // This branch runs when the converted flag is true, and it assigns all eight
                // fields, each from its own literal.
                ZYFp = EncryptHelper.Decrypt("bQCRouasxHtadFBSjsbu4w==");
                PTFp = EncryptHelper.Decrypt("xLSEKXr3mr7wVQQ+vG3dMg==");
                JDCFp = EncryptHelper.Decrypt("T5YF8yvXAnDqp0XkkBlp7w==");
                HYFp = EncryptHelper.Decrypt("2KSPol4ytWq2UPTm2hccKw==");
                DZFp = EncryptHelper.Decrypt("+ZBBVesXH2apH0/EuPUrhQ==");
                JSFp = EncryptHelper.Decrypt("ja5VE2W9+DN34oNPTCV81A==");
                ESCFp = EncryptHelper.Decrypt("iHEOCanWmLfKJOG5HjtfzQ==");
                DZZYFp = EncryptHelper.Decrypt("lwE48kHQBzvoCVFbXn10fsYtciCf4ebK");
            }
            else
            {
                // This branch runs when the flag converts to false, and it also assigns all eight
                // fields, so the loaded set depends only on the flag.
                ZYFp = EncryptHelper.Decrypt("Lyi9DlKvK9h/iaJnMMkctKVTf+ldJXMK");
                PTFp = EncryptHelper.Decrypt("VbGn+5XXZikcmxDSmgZ9imiYuY+hwUVP");
                JDCFp = EncryptHelper.Decrypt("RWOBZrC/9SZSydzmEOMa7JJZi3oL4+Y9");
                HYFp = EncryptHelper.Decrypt("uq8m6eRmnK57fHaHGBYZTB/qudINHsvj");
                DZFp = EncryptHelper.Decrypt("Lyi9DlKvK9jblc/Gfopjq5+p76GsqmJj");
                JSFp = EncryptHelper.Decrypt("ujV35ty3qEgqNFi2cGrOlofO/cPECKK3H5H16C3Pi032glBXvIfqCMiHkR97sR0X");
                ESCFp = EncryptHelper.Decrypt("HQv8eptbeAZq6LCF4Cb6mw==");
                DZZYFp = EncryptHelper.Decrypt("Lyi9DlKvK9gxsoIp7oQtAGwqjj/zQwRD");
            }
        }
        #endregion
    }
}
