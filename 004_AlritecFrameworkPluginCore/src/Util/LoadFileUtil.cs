/*
 * Passes a buffer through two non-inlined static methods and returns the same array unchanged.
 * DecryptDLL is the internal entry point, and Decrypt only casts its argument back to byte[].
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using log4net;
 


namespace Alritec.Framework.Plugin.Core.Util
{
    internal class LoadFileUtil
    {
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] DecryptDLL(object inputBuf)
        {
            return LoadFileUtil.Decrypt(inputBuf);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] Decrypt(object buf)
        {
            // A null buf comes back as null, and any object that is not a byte[] throws
            // InvalidCastException.
            return (byte[])buf;
        }
        
    }
}
