using System;

namespace Alritec.Framework.Plugin.Core.ExcelGrid
{
    /// <summary>
    /// End of an export: a result code (0 for success) and its message.
    /// </summary>
    public class ExportEndedEventArgs : EventArgs
    {
        public ExportEndedEventArgs(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; private set; }

        public string Message { get; private set; }
    }
}
