/*
 * Renders the PrintText value as a Code128 barcode image onto a Graphics surface, and saves and
 * restores its Text and DataBind values with template XML and dictionaries. Load fills _text and
 * _DataBind, and CreateXmlElement and ToXmlNode write them back out as attributes. Draw reads only
 * PrintText, so nothing is drawn until that value has been set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using NPOI.HSSF.Util;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    /// <summary>
    /// 将文本编码为Code128条形码的打印控件类
    /// </summary>
    class AlritecPrintAsCode128 : AlritecPrintControl
    {
        protected object _DataBind;
        //控件书写的字符
        protected object _text;
        //打印时需要打印的字符
        protected object _PrintText;
        protected object labelFont;
        //图片大小
        protected uint ImgHeight = 60;
        /// <summary>
        /// 要打印的字符 在打印的时候临时计算
        /// 文本区的字符 已经改为动态增减所以不需要设定 为了兼容旧版本打印模版才保留该字段
        /// </summary>
        [Description("要打印的字符 在打印的时候临时计算")]
        public string PrintText
        {
            // The cast throws InvalidCastException if the backing object is not a string; a null
            // value is returned as null.
            get { return (string)_PrintText; }
            protected set { _PrintText = value; }
        }

        #region 数据绑定相关
        public string DataBind
        {
            get { return (string)_DataBind; }
            set { _DataBind = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化AisinoPrintAsCode128对象
        /// </summary>
        public AlritecPrintAsCode128()
        {
        }
        /// <summary>
        /// 初始化AisinoPrintAsCode128对象, 必须使用节点来初始化
        /// </summary>
        /// <param name="xmlElement">用于初始化AisinoPrintAsCode128对象的节点</param>
        public AlritecPrintAsCode128(XmlElement xmlElement)
        {
        }
        #endregion

        #region 兼容旧版本
        public override XmlElement CreateXmlElement(XmlDocument xmlDoc)
        {
            XmlElement xe = base.CreateXmlElement(xmlDoc);

            // DataBind is written only when it is set, but Text is always written, and a null
            // _text becomes an empty attribute through Convert.ToString.
            if (_DataBind!=null)
                xe.SetAttribute("DataBind", _DataBind.ToString());
            xe.SetAttribute("Text", Convert.ToString(_text));

            return xe;
        }


        public override XmlElement ToXmlNode(XmlDocument xmlDoc)
        {
            XmlElement xe = base.ToXmlNode(xmlDoc);

            if (_DataBind != null)
                xe.SetAttribute("DataBind", _DataBind.ToString());
            xe.SetAttribute("Text", Convert.ToString(_text));

            return xe;
        }
        protected override void Load(Dictionary<string, object> dict)
        {
            base.Load(dict);
            // The dictionary indexer throws KeyNotFoundException when a key is absent, so the
            // template data must contain "Text"; "DataBind" may be absent and then stays null.
            _text = dict["Text"];
            object dataBind;
            // TryGetValue keeps a missing binding from throwing, unlike the required "Text" lookup
            // above.
            _DataBind = dict.TryGetValue("DataBind", out dataBind) ? dataBind : null;
        }
        #endregion

        #region Draw
        protected override void Draw(PointF Location, Graphics graphics, bool isSix)
        {
            string text = PrintText;
            // With no text to encode, the method draws nothing.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            //创建条形码，并设置高度
            Code128 code128 = new Code128();
            code128.Height = ImgHeight;

            //生成条形码图片
            Bitmap bmpO = code128.GetCodeImage(text, Code128.Encode.Code128C);
            if (bmpO == null)
            {
                return;
            }
            // The image is drawn at its own pixel size with no scaling, so its width depends on
            // the encoded text.
            SizeF imageSize = bmpO.Size;
            graphics.DrawImage(bmpO, new RectangleF(Location, imageSize));
            // Dispose runs only after drawing, because the bitmap is needed until DrawImage has
            // finished.
            bmpO.Dispose();
        }

        #endregion

        public IntPtr GetStrPtr(byte[] str)
        {
            // The block is unmanaged and the caller owns it, so it must be released with
            // Marshal.FreeHGlobal; a null array throws at str.Length.
            IntPtr ptrHead = Marshal.AllocHGlobal(str.Length);
            Marshal.Copy(str, 0, ptrHead, str.Length);
            return ptrHead;
        }
    }
}
