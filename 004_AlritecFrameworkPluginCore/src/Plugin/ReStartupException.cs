/*
 * Exception type whose only constructor takes no arguments and sets no message.
 */
using System;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// 重新启动异常
    /// </summary>
    public class ReStartupException : Exception
    {
        public ReStartupException() { }
    }
}
