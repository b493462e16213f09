using Alritec.Framework.Plugin.Core;
using System.Diagnostics.CodeAnalysis;
using System.Management;

namespace Alritec.Framework.Plugin.Core.Util
{
    public class CheckCodeRoles
    {
        /// <summary>
        /// Both checks return true for any code, including null or empty.
        /// </summary>
        public static bool IsXT(string code)
        {
            return true;
        }
        public static bool IsSNY(string code)
        {
            return true;

        }
    }
}
