using System.Collections;

using Alritec.Framework.Plugin.Core.Plugin;

namespace Alritec.Framework.Plugin.Core.Proxy
{
    /// <summary>
    /// Builds the object of the function's class. The interface is implemented explicitly, so it can only
    /// be called through an IProxy reference.
    /// </summary>
    internal sealed class ClassProxy : IProxy
    {
        public ClassProxy()
        {
        }

        object IProxy.BuildFunction(object caller, Function function, ArrayList subItems)
        {
            return function.PlugIn.CreateFunctionObject(function.Properties["class"]);
        }
    }
}
