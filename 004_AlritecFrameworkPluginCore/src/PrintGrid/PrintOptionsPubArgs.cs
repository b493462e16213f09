/*
 * Holds the options for printing a grid: title and body fonts, colors and font texts, title and
 * footer alignment, flags for borders, a total row, blank rows, sequence numbers and a footer,
 * plus page and printer settings. As written, each setter discards its value and each getter
 * returns a fixed result, so reading a property never reflects an earlier assignment.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace Alritec.Framework.Plugin.Core.PrintGrid
{
    /// <summary>
    /// Runtime serialization of a class marked this way copies its private fields, not the values
    /// its properties return.
    /// </summary>
    [Serializable]
    class PrintOptionsPubArgs
    {
        private HorizontalAlignment printTitleAlignment;    // 打印标题对齐方式
        private object titleFont;                           // 打印标题字体
        private Color titleColor;                           // 标题颜色
        private object titleFontText;                       // 标题字体

        private object bodyFont;                            // 打印正文字体
        private Color bodyColor;                            // 正文颜色
        private object bodyFontText;                        // 正文字体

        private bool isPrintBorder;                         // 边框线
        private bool isPrintCountRow;                       // 合计行
        private bool isPrintBlank;                          // 空行
        private bool isPrintSeqno;                          // 序号
        private bool isPrintFooter;                         // 页脚
        private HorizontalAlignment footerAlignment;        // 页脚形式

        private object pageSettings;                        // 页面设置参数 
        private object printSettings;                       // 打印参数设置
    
        /// <summary>
        /// Returns default(HorizontalAlignment), which is Left, whatever was assigned.
        /// </summary>
        public HorizontalAlignment PrintTitleAlignment 
        {
            set {}
            get { return new HorizontalAlignment(); }
        }

        public HorizontalAlignment FooterAlignment 
        {
            set { }
            get { return new HorizontalAlignment(); }
        }
        
        /// <summary>
        /// Always null, so code drawing with this must supply its own font.
        /// </summary>
        public Font TitleFont
        {
            set {}
            get { return null; }
        }

        /// <summary>
        /// new Color() equals Color.Empty, not Black, so IsEmpty is true on the result.
        /// </summary>
        public Color TitleColor
        {
            set {}
            get { return new Color(); }
        }
        
        public string TitleFontText 
        {
            set {}
            get { return null; }
        }

        public Font BodyFont
        {
            set {}
            get { return null; }
        }

        public Color BodyColor
        {
            set {}
            get { return new Color(); }
        }
        
        public string BodyFontText 
        {
            set {}
            get { return null; }
        }

        /// <summary>
        /// Reads true even after being set to false; the other four flags below behave the same
        /// way.
        /// </summary>
        public bool IsPrintBorder
        {
            set {}
            get { return true; }
        }

        public bool IsPrintCountRow
        {
            set {}
            get { return true; }
        }

        public bool IsPrintBlank
        {
            set {}
            get { return true; }
        }

        public bool IsPrintSeqno 
        {
            set { }
            get { return true; }
        }
        
        public bool IsPrintFooter
        {
            set {}
            get { return true; }
        }
        
        /// <summary>
        /// Null whatever was assigned, as is PrinterSettings below, so callers need a null check
        /// before using either.
        /// </summary>
        public PageSettings PageSettings
        {
            set {}
            get { return null; }
        }

        public PrinterSettings PrinterSettings 
        {
            set {}
            get { return null; }
        }
    }
}
