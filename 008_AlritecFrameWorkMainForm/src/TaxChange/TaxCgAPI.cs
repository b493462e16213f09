/*
 * Declares P/Invoke entry points into two native libraries: TAPKFRSHClt.dll, which covers app
 * authentication, library setup and teardown, PIN login, signing, data packing, equipment ID,
 * certificate reading, card writing, logging and error text, and Alritec_URI.dll, which converts
 * certificate data. Most calls return a uint status that callers compare with zero. Output goes
 * into byte arrays that the caller allocates. Where a length is passed by ref, the native side can
 * write a new value back into it.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TaxChange
{
    public class TaxCgAPI
    {
        /// <summary>
        /// TaxCgUtils' static constructor calls this first, before it sets the log path and before
        /// RSH_DllInitialize.
        /// </summary>
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_DllAppAuth")]//应用认证
        public static extern uint RSH_DllAppAuth(string AuthCode);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_GetDllVersion")]//获取动态库版本信息
        public static extern uint RSH_GetDllVersion(byte[] DllVersion);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_DllInitialize")]//动态库初始化
        public static extern uint RSH_DllInitialize(string mchList);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_DllFinalize")]//动态库反初始化
        public static extern uint RSH_DllFinalize();
        /// <summary>
        /// Cert and EquipID are output buffers whose lengths go by ref, and iFullSymmAlgID is also
        /// passed by ref, so the library can hand all three back.
        /// </summary>
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_AppLoginVerify")]
        public static extern uint RSH_AppLoginVerify(uint iAsymAlgID, string UserPin, byte[] Cert, ref uint CertLen, byte[] EquipID, ref uint EquipIDLen, ref uint iFullSymmAlgID);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_AppSignData")]
        public static extern uint RSH_AppSignData(uint iAsymAlgID, string UserPin, byte[] InData, uint InDataLen, byte[] SignData, ref uint SignDataLen);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_AppPackData")]
        public static extern uint RSH_AppPackData(byte[] InData, uint InDataLen, byte[] OutData, ref uint OutDataLen);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_AppGetEquipID")]
        public static extern uint RSH_AppGetEquipID(byte[] EquipID, byte[] EquipIDLen);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_AppWriteCard")]
        public static extern uint RSH_AppWriteCard(uint iAsymAlgID, string UserPin, byte[] SignCert, uint SignCertLen, byte[] EnvCert,
                                                   uint EnvCertLen, byte[] CACert, uint CACertLen, byte[] KMPubkeyOrCert, uint KMPubkeyOrCertLen, byte[] EPriData, uint EPriDataLen);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_AppGetSignCert")]//获取签名证书，证书用完整的证书base64解析特征码获取
        public static extern uint RSH_AppGetSignCert(uint iAsymAlgID, byte[] Cert, byte[] CertLen);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_GetCertInfo")]//获取证书详细信息
        public static extern uint RSH_GetCertInfo(byte[] Cert, uint CertLen, uint iIndex, byte[] InfoData, ref uint InfoDataLen);
        /// <summary>
        /// Returns no status code, so a failure here gives the caller nothing to check.
        /// </summary>
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_InitLogFile")]//初始化日志
        public static extern void RSH_InitLogFile(string LogPath);
        [DllImport("TAPKFRSHClt.dll", EntryPoint = "RSH_GetErrInfo")]//获取错误信息
        public static extern string RSH_GetErrInfo(uint Ret);


        /// <summary>
        /// Comes from a separate library from the RSH_ calls. It takes raw bytes and returns the
        /// converted certificate as a string.
        /// </summary>
        [DllImport("Alritec_URI.dll", EntryPoint = "CertDataFormat")]//转换证书格式
        public static extern string CertDataFormat(byte[] strdata);
    }
}
