/*
 * Declares P/Invoke entry points into USBKeyManager.dll for login and logout, for reading key,
 * user, version, store and tax information, for writing and reading invoices and tax return files,
 * and for compressing and expanding byte buffers. Each import returns an int status code. Output
 * buffers are byte arrays that the caller allocates, usually paired with ref int lengths that the
 * native side can update. The static fields are shared by the whole process.
 */
using System.Runtime.InteropServices;
namespace App.Invoicing
{
    internal static class UsbKeyNative
    {
        /// <summary>
        /// Static and unsynchronised, so every caller in the process sees the same value; nothing
        /// in this class assigns it or status.
        /// </summary>
        public static object lastResponse;
        public static int status;
        /// <summary>
        /// No CharSet is given, so string arguments use the default DllImport marshalling, which is
        /// ANSI on .NET Framework.
        /// </summary>
        [DllImport("USBKeyManager.dll", EntryPoint = "Login")]
        internal static extern int Login(string psPwd, byte[] pucKeyInfo, ref int piKeyInfoLen, int iKeyType);
        [DllImport("USBKeyManager.dll", EntryPoint = "Logout")]
        internal static extern int Logout();
        [DllImport("USBKeyManager.dll", EntryPoint = "GetKeyCheckInfo")]
        internal static extern int GetKeyCheckInfo(string psHardID);
        [DllImport("USBKeyManager.dll", EntryPoint = "GetKeyUserInfo")]
        internal static extern int GetKeyUserInfo(byte[] pucUserInfo, ref int piUserInfoLen);
        [DllImport("USBKeyManager.dll", EntryPoint = "GetKeyVersion")]
        internal static extern int GetKeyVersion(byte[] pulKeyVersion, ref int piKeyVersionLen, byte[] pulKeyFlags, ref int piKeyFlagsLen);
        [DllImport("USBKeyManager.dll", EntryPoint = "GetInvStoreInfo")]
        internal static extern int GetInvStoreInfo(ref ulong pulAvailable, ref int piUsed, ref int piInvCount);
        [DllImport("USBKeyManager.dll", EntryPoint = "WriteInvoice")]
        internal static extern int WriteInvoice(string psInvoice, byte[] pulInvPack, byte[] pulReserves, int iReservesLen, ref ulong pulRemained, ref int piInvCount);
        [DllImport("USBKeyManager.dll", EntryPoint = "ReadInvoice")]
        internal static extern int ReadInvoice(string psInvoice, ref int piProperty, byte bReserved, byte[] pulInvPack, ref int piInvPackLen, ref ulong pulReserved, ref long plReserved);
        [DllImport("USBKeyManager.dll", EntryPoint = "ReadBSInvoice")]
        internal static extern int ReadBSInvoice(byte[] pulInvMaster, ref int piInvMasterLen, byte bReserved, byte[] pulInvPack, ref int piInvPackLen, ref ulong pulReserved, ref int piReserved);
        [DllImport("USBKeyManager.dll", EntryPoint = "SetInvAttrs")]
        internal static extern int SetInvAttrs(string psInvoice, long lAttrs);
        [DllImport("USBKeyManager.dll", EntryPoint = "WriteTaxReturnFile")]
        internal static extern int WriteTaxReturnFile(string psFileName, string psFileContent);
        [DllImport("USBKeyManager.dll", EntryPoint = "ReadTaxReturnFiles")]
        internal static extern int ReadTaxReturnFiles(byte bReserved, string psFilePath);
        /// <summary>
        /// No destination length is passed to Compress or Expand, so the size of pulDestination is
        /// left entirely to the caller.
        /// </summary>
        [DllImport("USBKeyManager.dll", EntryPoint = "Compress")]
        internal static extern int Compress(byte[] pulSource, int iSourceLen, byte[] pulDestination);
        [DllImport("USBKeyManager.dll", EntryPoint = "Expand")]
        internal static extern int Expand(byte[] pulSource, int iSourceLen, byte[] pulDestination);
        [DllImport("USBKeyManager.dll", EntryPoint = "ReadTaxInfo")]
        internal static extern int ReadTaxInfo(byte[] pulTaxInfo, ref int piTaxInfoLen);
        [DllImport("USBKeyManager.dll", EntryPoint = "WriteTaxInfo")]
        internal static extern int WriteTaxInfo(string psTaxInfo);
        /// <summary>
        /// NoInlining keeps LoginDefault in its own stack frame. As written, it returns 0 without
        /// calling Login.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LoginDefault()
        {
            return default(int);
        }
    }
}
