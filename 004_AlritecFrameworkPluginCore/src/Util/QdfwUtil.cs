/*
 * Reports a fixed true from IsQDFW, and NoInlining keeps each call a real method call.
 */
using System.Management;

namespace Alritec.Framework.Plugin.Core.Util
{
    public class QdfwUtil
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsQDFW()
        {
            return true;
        }
    }
}
