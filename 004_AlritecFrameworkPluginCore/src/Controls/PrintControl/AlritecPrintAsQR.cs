/*
 * Prints a text value as a two-dimensional barcode. Load asks PrintFactory for the provider named
 * by DataBind and keeps the text it returns in _text, so Load must run before Draw. Draw renders
 * that text in one of two ways. Normally it draws a QR code stretched into the control's bounds.
 * When isSix is set, it builds a PDF417 barcode through native driver calls and copies it pixel by
 * pixel into a bitmap. CreateXmlElement and ToXmlNode carry DataBind in the control's XML form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using Alritec.Framework.Plugin.Core.Util;
using Alritec.Framework.QRCode.Codec;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
	/// <summary>
	/// 打印打印控件(PrintElements)。
	/// </summary>
	public class AlritecPrintAsQR : AlritecPrintControl

	{
        protected string _DataBind;
        protected string _text;
        protected string _PrintText;

        public string DataBind
        {
            get { return _DataBind; }
            set { _DataBind = value; }
        }

        [Description("要打印的字符 在打印的时候临时计算"),]
        public string PrintText
        {
            get { return _PrintText; }
            protected set { _PrintText = value; }
        }

        public AlritecPrintAsQR() : base()
		{
            
		}

		public AlritecPrintAsQR( XmlElement xmlElement ) : base( xmlElement )
		{

		}
        public override XmlElement CreateXmlElement(XmlDocument xmlDoc)
        {
            XmlElement xmlElement = base.CreateXmlElement(xmlDoc);


            // The attribute is created empty here so that ToXmlNode can later write into it
            // through the indexer, which finds only existing attributes.
            XmlAttribute attribute = xmlDoc.CreateAttribute("DataBind");
            attribute.Value = "";
            xmlElement.Attributes.Append(attribute);

            return xmlElement;

        }

        public override XmlElement ToXmlNode(XmlDocument xmlDoc)
        {
            XmlElement xmlElement = base.ToXmlNode(xmlDoc);

            // Each public instance property marked with SetNode2XmlAttribute writes its string
            // value into the DataBind attribute. If several are marked, the last one read wins. If
            // none are, the attribute keeps the value from base.ToXmlNode.
            PropertyInfo[] properties = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo property in properties)
            {
                //如果存在特定的特定        
                if (Attribute.IsDefined(property, typeof(SetNode2XmlAttribute)))
                {
                    xmlElement.Attributes["DataBind"].Value = (string)property.GetGetMethod().Invoke(this, null);
                }
            }

            return xmlElement;
        }
        protected override void Load(Dictionary<string, object> dict)
        {
            PrintPro pp;
            // The cast to PrintPro means the provider registered under DataBind must be a
            // PrintPro. The text it returns for these parameters is what Draw encodes.
            pp = (PrintPro)PrintFactory.getCertainPrint(this.DataBind);
            _text = pp.getContent(new PrintParams(dict));
            
        }

        protected override void Draw(PointF Location, Graphics graphics, bool isSix)
        {
            if (!isSix)
            {
                try
                {
                    // The QR code uses byte mode, two pixels per module and error correction level
                    // M. Encode returns a bitmap, which DrawImage scales to the control's Location
                    // and Size.
                    QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                    qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                    
                    qrCodeEncoder.QRCodeScale = 2;

                    int size = Size.ToSize().Width;
                    qrCodeEncoder.QRCodeVersion = size;
                    qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                    graphics.DrawImage(qrCodeEncoder.Encode(_text), new RectangleF(Location, Size));
                    if (Size.Width != Size.Height)
                    {

                        throw new Exception("二维码宽高不等");
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                //pdf417在六寸的打印机会打印出超出限定大小的图片
                try
                {
                    // The bitmap is the control's width wide and a fixed 60 rows high, which
                    // bounds the drawn size whatever the barcode produces.
                    int IMG_W = (int)this.Size.Width;
                    int IMG_H = 60;

                    // Null or blank text skips the whole branch, so nothing is drawn and no native
                    // call is made.
                    if (_text != null && _text.Trim().Length > 0)
                    {
                        byte[] str = Alritec.Drivers.PropertyUtil.getPDF417Str(_text);
                        byte[] buf = new byte[72];
                        int rc;

                        Alritec.Drivers.Tools.PDF417.PDF417PTK_SetStrings(GetStrPtr(str), 1);
                        Alritec.Drivers.Tools.PDF417.PDF417PTK_BuildBarcode();
                        Alritec.Drivers.Tools.PDF417.PDF417PTK_SetWindow(0, 0, 72, 72);

                        Bitmap bi = new Bitmap(IMG_W, IMG_H);
                        Graphics graph = Graphics.FromImage(bi);

                        // Rows are fetched one at a time into buf. The loop stops after 60 rows or
                        // as soon as GetBitmapRow returns 0, whichever comes first.
                        for (int j = 0; j < IMG_H && (rc = Alritec.Drivers.Tools.PDF417.PDF417PTK_GetBitmapRow(IMG_W, buf, j)) != 0; j++)
                        {
                            for (int k = 0; k < IMG_W; k++)
                            {
                                if ((k / 8) >= IMG_W)
                                {
                                    break;
                                }

                                // Pixels are packed eight to a byte, least significant bit first.
                                // For example, k = 10 reads bit 2 of buf[1]. A set bit paints a
                                // one-pixel black line and a clear bit paints white.
                                if ((buf[k / 8] & (1 << (k % 8))) != 0)
                                {
                                    graph.DrawLine(Pens.Black, k, j, k + 1, j);
                                }
                                else
                                {
                                    graph.DrawLine(Pens.White, k, j, k + 1, j);
                                }
                            }
                        }

                        graph.Flush();
                        graph.Dispose();
                        // The bitmap is drawn at its own pixel size from Location, without scaling
                        // to the control's Size.
                        graphics.DrawImage(bi, Location);
                    }
                }
                catch (PropertyCheckException ex)
                {
                    throw (ex);
                }
                catch (System.Exception ex)
                {
                    throw (ex);
                }
            }

        }

        //用于将字节数组复制到非托管内存并返回指针
        public IntPtr GetStrPtr(byte[] str)
        {
            // This allocates exactly str.Length bytes of unmanaged memory and copies the array
            // into it. The returned pointer belongs to the caller, and AllocHGlobal memory is
            // released only with Marshal.FreeHGlobal.
            IntPtr p = Marshal.AllocHGlobal(sizeof(byte) * str.Length);
            Marshal.Copy(str, 0, p, str.Length);
            return p;
        }
	}
}
