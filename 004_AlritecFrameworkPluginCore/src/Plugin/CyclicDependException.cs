using System;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// Thrown when the InsertAfter/InsertBefore orders of functions form a cycle.
    /// </summary>
    public class CyclicDependException : Exception
    {
        public CyclicDependException(string message) : base(message)
        {
        }
    }

    internal delegate void UpdateStatusEventHandler(bool enable);

    internal delegate void UpdateCheckableEventHandler(bool isChecked);
}
