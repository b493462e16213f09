/*
 * A text box that draws gray placeholder text while it is empty. After the base window procedure
 * handles message 15, it paints WaterMarkString over the client area with FontWater, or with the
 * control's own font when FontWater is null.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using Alritec.Framework.Plugin.Core.Controls;
namespace Alritec.Framework.Plugin.Core
{
    /// <summary>
    /// 带水印功能的控件
    /// </summary>
    public class TextBoxWaterMark:AlritecTXT
    {
        private Font fontWater;
        /// <summary>
        /// 水印字体
        /// </summary>
        [Category("Appearance")]
        [Description("水印字体")]
        public Font FontWater
        {
            get { return fontWater; }
            set { fontWater = value; }
        }
        private string waterMarkString;
        /// <summary>
        /// 水马默认显示文字
        /// </summary>
        [Category("Appearance")]
        [Description("水印默认文字")]
        public string WaterMarkString
        {
            get { return waterMarkString; }
            set { waterMarkString = value; }
        }
        /// <summary>
        /// 重写窗体处理事件
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the placeholder is drawn on top of the control's own
            // painting.
            base.WndProc(ref m);
            if (m.Msg == 15)
            {
                //绘制水印
                if (this.Text == "")
                {
                    Graphics g = this.CreateGraphics();
                    Color color = Color.FromArgb(180, 180, 180);
                    Font font = fontWater ?? this.Font;
                    SolidBrush brush = new SolidBrush(color);
                    Rectangle rect = this.ClientRectangle;
                    // Single-line boxes get the area widened by one pixel to the left and upward;
                    // for example, a 100×20 client area becomes (-1, -1, 101, 21). Multiline boxes
                    // use the area unchanged.
                    RectangleF rectf = new RectangleF
                        (rect.X - (this.Multiline ? 0 : 1)
                        , rect.Y - (this.Multiline ? 0 : 1)
                        , rect.Width + (this.Multiline ? 0 : 1)
                        , rect.Height + (this.Multiline ? 0 : 1)
                        );
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Near; //对齐
                    // Single-line text is centered vertically; multiline text starts at the top,
                    // like typed lines.
                    format.LineAlignment = this.Multiline ? StringAlignment.Near : StringAlignment.Center; //对齐

                    g.DrawString(waterMarkString, font, brush, rectf, format);

                    // The brush and the Graphics from CreateGraphics are disposed on each paint
                    // message that draws.
                    brush.Dispose();
                    g.Dispose();
                }
            }
        }

    }
}
