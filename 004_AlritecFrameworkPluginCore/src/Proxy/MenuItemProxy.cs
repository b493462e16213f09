using System.Collections;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Util;
using log4net;

namespace Alritec.Framework.Plugin.Core.Proxy
{
    internal sealed class MenuItemProxy : IProxy
    {
        /// <summary>
        /// Implements IProxy; returns null for any caller, function and subItems.
        /// </summary>
        public object BuildFunction(object caller, Function function, ArrayList subItems)
        {
            return null;
        }
    }
}
