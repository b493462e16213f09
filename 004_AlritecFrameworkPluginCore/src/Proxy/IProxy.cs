using System.Collections;
using Alritec.Framework.Plugin.Core.Plugin;

namespace Alritec.Framework.Plugin.Core.Proxy
{
    /// <summary>
    /// Turns a Function into the UI object of its kind (menu item, toolbar item, tree node ...).
    /// </summary>
    internal interface IProxy
    {
        object BuildFunction(object caller, Function function, ArrayList subItems);
    }
}
