/*
 * Gives static entry points for printing a DataGridView with a title, header and footer item
 * lists, a flag for showing a print settings dialog, and an optional configuration name. The
 * public overloads cover grid printing and serial printing with display text. The internal
 * overload takes object-typed arguments. Each method returns true straight away without reading
 * any argument, so callers always see success.
 */
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using Alritec.Framework.Plugin.Core.PrintGrid;

namespace Alritec.Framework.Plugin.Core.PrintGrid
{
    public class DataGridPrintToolsQD
    {
        #region 暂时保留方法

        /// <summary>
        /// 打印遍历方式
        /// </summary>
        /// <param name="grid">数据源grid</param>
        /// <param name="printTitle">打印标题--可为空</param>
        /// <param name="header">表头--可为空</param>
        /// <param name="footer">表尾--可为空</param>
        /// <param name="isShowOptionForms">是否弹出打印设置窗口</param>
        /// <param name="configName">保存的名字</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Print(DataGridView grid
            , object gridowner
            , string printTitle
            , List<PrinterItems> header, List<PrinterItems> footer
            , bool isShowOptionForms
            , string configName = "")
        {
            // Returns true for any input, including a null grid or null header and footer lists.
            return true;
        }

        /// <summary>
        /// 打印字符串方式
        /// </summary>
        /// <param name="grid">打印颗粒</param>
        /// <param name="printTitle">标题</param>
        /// <param name="header">表头</param>
        /// <param name="footer">表尾</param>
        /// <param name="isShowOptionForms">是否弹出设置窗口</param>
        /// <param name="isSerialPrint">是否连续打印</param>
        /// <param name="showText">打印内容的显示文本</param>
        /// <param name="configName">对应的配置名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PrintSerial(DataGridView grid
            , object gridowner
            , string printTitle
            , List<PrinterItems> header, List<PrinterItems> footer
            , bool isShowOptionForms
            , bool isSerialPrint
            , string showText
            , string configName = "")
        {
            // Both isSerialPrint and showText are ignored here, and the result is true whatever
            // they hold.
            return true;
        }


        /// <summary>
        /// 供GridUtil内使用的打印程序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Print(object grid
            , object gridName
            , object gridowner
            , object printTitle
            , List<PrinterItems> header, List<PrinterItems> footer
            , bool isShowOptionForms
            , string configName = "")
        {
            // This overload is visible only within this assembly. Its extra gridName argument
            // before the owner keeps it apart from the public Print by count and position.
            return true;
        }


        #endregion
    }
}
