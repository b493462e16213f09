/*
 * Immutable event data carrying one code string, which the tree text box passes to its handlers
 * when it asks for child nodes or for a display name.
 */
using System;
namespace Alritec.Framework.Plugin.Core.Controls
{
    //事件参数内容
    /// <summary>
    /// 编码是中文名称控件选择事件
    /// </summary>
    public sealed class GetTextEventArgs : EventArgs
    {
        private readonly string startstringtext;

        /// <summary>
        /// 根据要传过来的编码，返回监听的选择编码和中文字符的
        /// </summary>
        /// <param name="startStringtext"></param>
        public GetTextEventArgs(string startStringtext)
        {
            // Stored as given, so a null code passes through unchanged.
            startstringtext = startStringtext;
        }


        /// <summary>
        /// 编码
        /// </summary>
        public string StartText
        {
            get { return startstringtext; }
        }
    } 

}
