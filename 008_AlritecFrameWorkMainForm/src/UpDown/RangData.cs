/*
 * Every method ignores its arguments. The three DataRow-to-dictionary methods return null, and
 * updateFPTable does nothing. getBSZTDictToLinuxKPServer returns a new empty dictionary, and the
 * two log lookups return an empty string.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Alritec.Framework.MainForm.UpDown
{
    internal class rangData
    {
        /// <summary>
        /// Callers get null here, so they must check it before indexing the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Dictionary<string, object> getDictWithStatus(DataRow dr)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public Dictionary<string, object> getDictWithFPSLH(DataRow dr)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public Dictionary<string, object> getDict(DataRow dr)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void updateFPTable(Dictionary<string, object> dict)
        {
        }

        /// <summary>
        /// Each call returns its own fresh empty instance, so callers can fill it without affecting
        /// other callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Dictionary<string, string> getBSZTDictToLinuxKPServer(DataRow dr, string bz)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            return dictionary;
        }

        /// <summary>
        /// Returns string.Empty rather than null for any fpdm and fphm pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public string getUPBSRZ(string fpdm, string fphm)
        {
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public string getDwonBSRZ(string fpdm, string fphm)
        {
            return string.Empty;
        }
    }
}
