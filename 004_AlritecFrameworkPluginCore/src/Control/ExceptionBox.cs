using System;

namespace Alritec.Framework.Plugin.Core.Control
{
    /// <summary>
    /// Shows an exception to the user (PubNotice); the dialog is ExceptionHandler's.
    /// </summary>
    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            ExceptionHandler.HandleError(ex);
        }
    }
}
