using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Alritec.Framework.Plugin.Core.Util;
using Common;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    /// <summary>
    /// 用于配合二维条码生成DLL 而构造的一个要传入到DLL处理的文件类型
    /// </summary>
    public class AlritecPrintAsPDF417 : AlritecPrintControl
    {
        protected string _DataBind;
        /// <summary>用于绑定的数据库列名</summary>
        public string DataBind
        {
            get { return this._DataBind; }
            set { this._DataBind = value; }
        }

        protected string _text;
        protected string _PrintText;
        private readonly List<GCHandle> _pinnedHandles = new List<GCHandle>();
        /// <summary>
        /// 要打印的字符 绑定到 _text 属性;
        /// 便于可以使用表达式进行绑定;
        /// </summary>
        [Description("要打印的字符 在打印的时候临时计算")]
        public string PrintText
        {
            get { return this._text; }
            protected set
            {
                this._text = value;
                this.OnSetText("PrintText");
            }
        }

        #region 初始化
        public AlritecPrintAsPDF417()
            : base()
        {

        }

        public AlritecPrintAsPDF417(XmlElement xmlElement)
            : base(xmlElement)
        {

        }


        #endregion
        #region 构建 XML 节点
        /// <summary>
        /// 从 基类 继承的创建 Xml
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public override XmlElement CreateXmlElement(XmlDocument xmlDoc)
        {
            XmlElement element = base.CreateXmlElement(xmlDoc);

            // 名称
            element.SetAttribute("Name", "二维码");

            return element;
        }

        /// <summary>
        /// 构建节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public override XmlElement ToXmlNode(XmlDocument xmlDoc)
        {
            XmlElement node = base.ToXmlNode(xmlDoc);
            node.SetAttribute("TypeFullName", this.GetType().FullName);     //类型

            node.SetAttribute("DataBind", this.DataBind);   //数据绑定
            node.SetAttribute("Value", this.PrintText);        //Value属性


            return node;
        }

        /// <summary>
        /// 从字典中加载配置项
        /// </summary>
        /// <param name="dict"></param>
        protected override void Load(Dictionary<string, object> dict)
        {
            base.Load(dict);
            if (dict.ContainsKey("DataBind")) this.DataBind = GetDictValue<string>(dict, "DataBind");
            if (dict.ContainsKey("Value")) this.PrintText = GetDictValue<string>(dict, "Value");
        }
        #endregion
        #region 绘制
        /// <summary>
        /// 使用二维码控制打印数据;
        /// </summary>
        /// <param name="Location"></param>
        /// <param name="graphics"></param>
        protected override void Draw(PointF Location, Graphics graphics, bool isSix)
        {
            GenericLib cOutLib = new GenericLib();
            int pinnedStart = this._pinnedHandles.Count;

            // 条形码字符串, 一般使用发票数据;
            string vODPdf417CodeString = this.PrintText;
            cOutLib.iTestMode = 0;
            cOutLib.iUseBinaryMode = 1;  //1) 二进制编码与文本编码 标记位 (二进制编码含中文字符)
            cOutLib.iRGB = 0;

            cOutLib.iImgSizeX = 10000;   // 大小
            cOutLib.iImgSizeY = 10000;   // 大小
            cOutLib.iMarginPercent = 1; // 百分之多少的边界
            cOutLib.iDiamCorrectLevel = 9;//纠错级别   0 - 9  0级别最低
            cOutLib.iCompressCode = 0;//构造压缩 vCompressCode=0（不进行构造压缩，此标记为非零值则进行压缩）
            cOutLib.iColor = 0;//构造压缩后码位中是否存储用户自定义信息  vColor=0（不存储，此标记为1则存储颜色信息）

            byte[] ss = ToUTF8(vODPdf417CodeString);
            IntPtr text = this.GetStrPtr(ss);
            if (Global.ver_no == "-2")
            {
                IntPtr photo = cOutLib.ROutODPdf417Codeing(this.GetStrPtr(Encoding.GetEncoding("gb2312").GetBytes(vODPdf417CodeString)));
                photo = cOutLib.ROutODPdf417Codeing(text);
                int aa = cOutLib.RetMatrixRowWidth();
                int SSS = cOutLib.RetMatrixRowHeight(); //取得矩阵高度;
                Bitmap bitmap = new Bitmap(aa - 1, SSS - 1);
                //捕获异常：位图格式不正确
                try
                {
                    unsafe
                    {
                        byte*[] pointer = new byte*[SSS];
                        pointer[0] = (byte*)cOutLib.GetRes(); //灰度图;
                        for (int j = 1; j <= SSS - 1; j++)
                        {
                            pointer[j] = pointer[j - 1] + aa * 3;
                        }
                        for (int i = 0; i < SSS - 1; i++)
                        {
                            for (int j = 0; j < aa - 1; j++)
                            {
                                if (pointer[i][3 * j] == 0 && pointer[i][3 * j + 1] == 0 && pointer[i][3 * j + 2] == 255)
                                {
                                    bitmap.SetPixel(j, i, Color.Black);
                                }
                                else if (pointer[i][3 * j] == 255 && pointer[i][3 * j + 1] == 255 && pointer[i][3 * j + 2] == 255)
                                {
                                    bitmap.SetPixel(j, i, Color.White);
                                }
                            }
                        }


                    }

                    float bitmapWidth = this.Width;
                    float bitmapHeight = this.Height;
                    if (aa > SSS)
                        bitmapHeight = bitmapHeight * SSS / aa;
                    else if (aa < SSS)
                        bitmapWidth = bitmapWidth * aa / SSS;
                    graphics.DrawImage(bitmap, Location.X, Location.Y, bitmapWidth, bitmapHeight);
                    bitmap.Dispose();
                }
                #region 捕获异常
                catch (System.Exception e1)
                {
                    Console.WriteLine("没有获取到图像数据!");

                }
                #endregion
            }
            else
            {
                IntPtr photo = cOutLib.PDF417Code_Create(0, 0, text, (int)this.Width, 25, 0);
                Bitmap bitmap = new Bitmap((int)this.Width, 25);
                //捕获异常：位图格式不正确
                try
                {
                    unsafe
                    {
                        byte*[] pointer = new byte*[25];
                        pointer[0] = (byte*)cOutLib.GetRes(); //数据块;

                        for (int j = 1; j <= 24; j++)
                        {
                            pointer[j] = pointer[j - 1] + (int)this.Width * 3;
                        }
                        for (int i = 0; i <= 24; i++)
                        {
                            for (int j = 0; j < (int)this.Width; j++)
                            {
                                //从获取到数据块中 来构建图形;

                                if (pointer[i][3 * j] == 0 && pointer[i][3 * j + 1] == 0 && pointer[i][3 * j + 2] == 255)
                                {
                                    bitmap.SetPixel(j, i, Color.Black);
                                }
                                else if (pointer[i][3 * j] == 255 && pointer[i][3 * j + 1] == 255 && pointer[i][3 * j + 2] == 255)
                                {
                                    bitmap.SetPixel(j, i, Color.White);
                                }
                            }
                        }


                    }

                    graphics.DrawImage(bitmap, Location.X, Location.Y, this.Width, this.Height);
                    bitmap.Dispose();
                }
                #region 捕获异常
                catch (System.Exception e1)
                {
                    Console.WriteLine("没有获取到图像数据!");
                }
                #endregion
            }
            this.FreePinnedHandles(pinnedStart);
        }

        private void FreePinnedHandles(int start)
        {
            for (int i = this._pinnedHandles.Count - 1; i >= start; i--)
            {
                this._pinnedHandles[i].Free();
                this._pinnedHandles.RemoveAt(i);
            }
        }

        /// <summary>创建对于Ptr的非托管地址接口</summary>
        /// <param name="str">状态值</param>
        /// <returns>指针</returns>
        public IntPtr GetStrPtr(byte[] str)
        {
            GCHandle gch = GCHandle.Alloc(str, GCHandleType.Pinned);
            this._pinnedHandles.Add(gch);
            IntPtr ptr = gch.AddrOfPinnedObject();
            return ptr;

        }
        #endregion
    }
}
