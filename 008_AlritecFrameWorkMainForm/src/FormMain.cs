using Alritec.Framework.Plugin.Core;

namespace Alritec.Framework.MainForm
{
    /// <summary>
    /// Base of the program's main window.
    /// </summary>
    public class FormMain : BaseForm
    {
        /// <summary>
        /// State of the tax device; "1" stops the invoice upload (FpUpLoadClass).
        /// </summary>
        public static string TaxCardState;
    }
}
