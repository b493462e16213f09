/*
 * Prepares invoice (Fpxx) export: the class loads a decrypted public key and a logger once per
 * process and declares a native EncodeFile routine that works on caller-supplied byte buffers.
 */
using System.Windows.Forms;


using SysUtility = Alritec.Framework.Plugin.Core.Util.Utility;
using System.Runtime.InteropServices;

using Alritec.Fwkp.CommonLibrary;
using System.Security.Cryptography;
using Alritec.FTaxBase;
using log4net;
using Alritec.Framework.Plugin.Core.Util;
using Alritec.Fwkp.BusinessObject.Properties;

using Fpxx_Xml_Invioce;
using Fpxx_Xml_Head;

namespace Alritec.Fwkp.BusinessObject
{
    public class FPExport
    {
        /// <summary>
        /// Decrypted once in the static initializer; if decryption throws, any first use of
        /// FPExport fails with TypeInitializationException.
        /// </summary>
        private static string public_key = SysUtility.StringEncrypt.Instance.Decrypt(Resources.public_key);
        private static ILog log = LogUtil.GetLogger<FPExport>();

        #region
        /// <summary>
        /// Byte arrays marshal as pointers, so the caller must preallocate OutFile and info large
        /// enough.
        /// </summary>
        [DllImport("DecodeXMLFIle.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int EncodeFile(byte[] InFile, byte[] key, byte[] OutFile, byte[] info);

        public void CreateXML(Fpxx FP, bool isSD=false)
        {
        }

        internal void CreateXML_old(Fpxx FP)
        {
        }

        /// <summary>
        /// Returns null, so callers must handle a null key.
        /// </summary>
        public byte[] GetMD5_key(Fpxx fp)
        {
            return null;
        }

        /// <summary>
        /// Also returns null regardless of input.
        /// </summary>
        public string parseByte2HexStr(byte[] buf)
        {
            return null;
        }
        #endregion


        #region 电子发票平台
        public void DZFPXXExport(Fpxx fp, bool iswm, bool isAuto = true)
        {
        }
        #endregion
    }
}
