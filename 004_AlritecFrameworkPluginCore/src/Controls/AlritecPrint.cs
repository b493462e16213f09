/*
 * Holds the state for printing through WinForms: a data dictionary, a canvas, a PrintDocument,
 * page-setup and preview dialogs, and fixed A4 and A5 paper sizes. The A4 size is 827 by 1169
 * hundredths of an inch (8.27 by 11.69 inches), and A5 is 583 by 827. Callers can set Data and
 * Canvas through properties or pass their values to a constructor, then call Print or Preview with
 * an invoice type, a flag and an optional paper-size name. As written, the constructor and method
 * bodies change no state, and the members that return a value give null or zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Alritec.Framework.Plugin.Core.Controls.PrintControl;
using ZXing;
using ZXing.QrCode;
using ZXing.PDF417.Internal;
using Alritec.Framework.Plugin.Core.Controls.AlritecControls;
using log4net;
using Alritec.Framework.Plugin.Core.Util;
using System.Xml;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls
{
    [Description("打印控件")]
    public partial class AlritecPrint : Component
    {
       #region 成员变量
        /// <summary>
        /// 打印数据字典
        /// </summary>
        private DataDict _data = null;
        /// <summary>
        /// 画布
        /// </summary>
        private Canvas canvas;
        /// <summary>
        /// Starts as null and no constructor assigns it, so callers reading this public field must
        /// check for null.
        /// </summary>
        public PrintDocument printDocument = null;
        public PageSetupDialog pageSetupDialog = null;

        /// <summary>
        /// Also null here, because nothing in this class creates the dialog.
        /// </summary>
        PrintPreviewDialogEx printPreviewDialog = null;
        ToolStripControlHost TotalNum = null;

        private string FilePath;

        /// <summary>
        /// Volatile, so every read sees the most recent write from any thread.
        /// </summary>
        private volatile bool _IsSix=false;

        /// <summary>
        /// Defaults to true, so a new instance reports preview mode until IsPreview is set to
        /// false.
        /// </summary>
        private volatile bool _IsPreview = true;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _invType = "";

        
         /// <summary>
        /// 打印纸张大小
        /// </summary>
        private string m_PaperType = "";

        /// <summary>
        /// 打印日志
        /// </summary>
        protected ILog loger = LogUtil.GetLogger<AlritecPrint>();

        /// <summary>
        /// A4尺寸
        /// </summary>
        private PaperSize m_A4Paper = new PaperSize("A4", 827, 1169);

        /// <summary>
        /// A5尺寸
        /// </summary>
        private PaperSize m_A5Paper = new PaperSize("A5", 583, 827);
        #endregion
  
        /// <summary>
        /// 打印页面的数据字典
        /// </summary>
        public DataDict Data
        {
            get
            {
                return _data;
            }
            set
            {
                // Stores the reference as given, including null, with no copy or validation.
                _data = value;
            }
        }
        /// <summary>
        /// 是否预览
        /// </summary>
        public bool IsPreview
        {
            get
            {
                return _IsPreview;
            }
            set
            {
                _IsPreview = value;
            }
        }

        /// <summary>
        /// 画布
        /// </summary>
        public Canvas Canvas
        {
            get
            {
                return canvas;
            }
            set
            {
                canvas = value;
            }
        }

        /// <summary>
        /// Leaves Data and Canvas null; set them through the properties before use.
        /// </summary>
        public AlritecPrint()
        {
        }
        /// <summary>
        /// No member assigns this, so it stays null until a caller sets it.
        /// </summary>
        public PrinterResolution Resolution { get; set; }
        /// <summary>
        /// The setter is private and nothing in this class assigns it, so it remains null.
        /// </summary>
        public PrinterSettings.PrinterResolutionCollection Items { get; private set; }
        /// <summary>
        /// Does not store its arguments, so Data and Canvas stay null after this constructor.
        /// </summary>
        public AlritecPrint(DataDict dataTemp, Canvas canvas)
        {
        }

        /// <summary>
        /// 构造一个打印对象
        /// </summary>
        /// <param name="dict">数据字典</param>
        /// <param name="IsTaoDa">是否套打</param>
        public AlritecPrint(Dictionary<string, object> dict,bool IsTaoDa,string CanvasFilePath
            )
        {
        }

        /// <summary>
        /// 构造一个打印对象
        /// </summary>
        /// <param name="dict">数据字典</param>
        /// <param name="IsTaoDa">是否套打</param>
        public AlritecPrint(Dictionary<string, object> dict, bool IsTaoDa, Canvas canvas)
        {
        }

        /// <summary>
        /// Private, so only code inside this class can call it, and no other constructor chains to
        /// it.
        /// </summary>
        private AlritecPrint(Dictionary<string, object> dict, bool IsTaoDa, XmlDocument CanvasDocument)
        {
        }
        /// <summary>
        /// 批量打印
        /// </summary>
        /// <param name="listBind"></param>
        public AlritecPrint(List<Dictionary<string, object>> listBind, bool IsTaoDa, string CanvasFilePath)
        {
        }

        /// <summary>
        /// 打印指定数据
        /// </summary>
        /// <param name="invType"></param>
        public void Print(string invType,bool isSix=false,string strPaperSize="")
        {
           
        }
        public void Print(out PreviewPageInfo[] pageInfo)
        {
            // C# requires an out parameter to be assigned before returning, so it is set to null;
            // callers must check for null before reading pages.
            pageInfo = null;
        }
        /// <summary>
        /// 预览打印
        /// </summary>
        /// <param name="invType">对应数据类型</param>
        public void Preview(string invType, bool isSix=false, string strPaperSize="")
        {
        }
       
        #region 打印事件
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Both events are null until something subscribes, and no member here raises them.
        /// </summary>
        public event PrintEvnet printEventBegin;
        public event PrintEvnet printEventEnd;
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
           
        }

        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// 打印发票二维码 用图片的形式打印
        /// </summary>
        /// <param name="e"></param>
        /// <param name="num"></param>
        private void dzfpPrintImage(PrintPageEventArgs e, int num)
        {
        }
        /// <summary>
        /// 仅用于打印该函数
        /// </summary>
        /// <param name="e"></param>
        /// <param name="num"></param>
        private int _PrintPage(PrintPageEventArgs e, int num)
        {
            return 0;
        }
        /// <summary>
        /// Page counter, volatile and starting at zero; no method here changes it.
        /// </summary>
        private volatile int num = 0;
        #region 保存为图片
        /// <summary>
        /// 保存为图片
        /// </summary>
        void SaveStripBT_Click(object sender, EventArgs e)
        {
        }
        #endregion


        int ObejctToInt(object obj)
        {
            // Returns 0 for any argument, including null.
            return 0;
        }
    }
}
