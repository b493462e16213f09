/*
 * Static database-update entry points for upload and download. Every body is empty, so each call
 * returns at once without reading or changing ConfigClass state.
 */
using Alritec.FTaxBase;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Alritec.Framework.MainForm.UpDown
{
    internal static class UpdateDBTrans
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateDB()
        {
        }

        /// <summary>
        /// bDZXD is never read, so true and false behave the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateDBByDown(bool bDZXD)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateDBByDownloadMethod()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateUpBSRZ()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateDownBSRZ()
        {
        }
    }
}
