using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    /// <summary>生成Code128条码</summary>
    public class Code128
    {
        private DataTable m_Code128;
        private uint m_Height;
        private Font m_ValueFont;
        private byte m_Magnify;

        /// <summary>条码编码的种类</summary>
        public enum Encode
        {
            /// <summary>[条码编码]Code128A</summary>
            Code128A = 0,
            /// <summary>[条码编码]Code128B</summary>
            Code128B = 1,
            /// <summary>[条码编码]Code128C</summary>
            Code128C = 2,
            /// <summary>[条码编码]EAN128</summary>
            EAN128 = 3,
        }

        /// <summary>条码高度</summary>
        public uint Height
        {
            get { return this.m_Height; }
            set { this.m_Height = value; }
        }
        /// <summary>条码值英文字体</summary>
        public Font ValueFont
        {
            get { return this.m_ValueFont; }
            set { this.m_ValueFont = value; }
        }
        /// <summary>放大倍数</summary>
        public byte Magnify
        {
            get { return this.m_Magnify; }
            set { this.m_Magnify = value; }
        }
        /// <summary>构造器初始化</summary>
        public Code128()
        {
        }

        /// <summary>指定条码种类生成对应的条码值及位图</summary>
        /// <param name="p_Text">条码值</param>
        /// <param name="p_Code">Code128的编码方式</param>
        /// <returns>条码位图</returns>
        public Bitmap GetCodeImage(string p_Text, Encode p_Code)
        {
            string _ViewText = "";
            int _SetID = 0;	//条码中的字符集类型。1为A，2为B，3为C
            if (p_Code != Encode.EAN128)
            {
                _ViewText = p_Text;
            }

            p_Text = this.GetValue(p_Code, p_Text, ref _SetID) + this.GetValue((33 + (_SetID - 1) * 16 + _SetID - 1 + 2) % 103);
            Bitmap _Bitmap = this.GetImage(p_Text);
            GetViewText(_Bitmap, _ViewText);

            return _Bitmap;
        }

        /// <summary>根据Code条形码类型生成条码值</summary>
        /// <param name="p_Code">条码的类型</param>
        /// <param name="p_Value">值</param>
        /// <param name="p_SetID">条码中的字符集类型。1为A，2为B，3为C</param>
        /// <returns>生成后的条码值</returns>
        private string GetValue(Encode p_Code, string p_Value, ref int p_SetID)
        {
            int _Length;
            int _Index;
            int _TmpParam;
            string _RightValue;

            switch (p_Code)
            {
                #region Code128A
                case Encode.Code128A:
                    if (p_SetID != 1)
                        return GetValue(99) + GetValue(101) + GetValue((33 + (1 - 1) * 16 + 1 - 1 + p_SetID) % 103);
                    else
                    {
                        p_Value = p_Value.ToUpper();
                        _Length = p_Value.Length;
                        _Index = 0;
                        while (_Index < _Length)
                        {
                            //数字字符同时超过4个的环节
                            if (_Index < _Length - 3 && Char.IsDigit(p_Value[_Index]) && Char.IsDigit(p_Value[_Index + 1]) && Char.IsDigit(p_Value[_Index + 2]) && Char.IsDigit(p_Value[_Index + 3]))
                            {
                                if ((_Index + 4) == _Length)
                                {
                                    _RightValue = p_Value.Substring(_Index, 4);
                                    _Index += 4;
                                }
                                else
                                {
                                    if (Char.IsDigit(p_Value[_Index + 4]))
                                    {
                                        _RightValue = "";
                                        while (_Index < _Length && Char.IsDigit(p_Value[_Index]))
                                        {
                                            _RightValue += p_Value[_Index];
                                            _Index += 1;
                                        }
                                        _TmpParam = _RightValue.Length % 2;
                                        if (_TmpParam != 0)
                                        {
                                            //如果不是偶数的长度则添加转换字符Code128C开始字符
                                            p_Value = p_Value.Insert(_Index - _TmpParam, this.GetValue(2));
                                            _Index += 1;
                                        }

                                        p_SetID = 3;
                                        while (_RightValue != "")
                                        {
                                            p_Value = p_Value.Insert(_Index, this.GetValue(Convert.ToInt32(_RightValue.Substring(0, 2))));
                                            _RightValue = _RightValue.Remove(0, 2);
                                            _Index += 1;
                                        }

                                        if (_Index != _Length)
                                        {
                                            p_Value = p_Value.Insert(_Index, this.GetValue(102)); p_Value = p_Value.Insert(_Index + 1, this.GetValue(p_SetID));
                                            _Index += 2;
                                            _Length += 2;
                                        }
                                        _Length = p_Value.Length;
                                        continue;
                                    }
                                    else
                                    {
                                        _RightValue = p_Value.Substring(_Index, 2);
                                        _Index += 2;
                                    }
                                }
                            }
                            else
                            {
                                _RightValue = Convert.ToString(p_Value[_Index]);
                                _Index += 1;
                            }
                            p_Value = p_Value.Insert(_Index - _RightValue.Length, this.GetValue(Convert.ToInt32(_RightValue[0]) - 32));
                            _Index += 1;
                            _Length = p_Value.Length;
                        }
                        break;
                    }
                #endregion

                #region Code128B
                case Encode.Code128B:
                    if (p_SetID != 2)
                        return GetValue(100) + GetValue(101) + GetValue((33 + (2 - 1) * 16 + 2 - 1 + p_SetID) % 103);
                    else
                    {
                        _Length = p_Value.Length;
                        _Index = 0;
                        while (_Index < _Length)
                        {
                            //数字字符同时超过4个的环节
                            if (_Index < _Length - 3 && Char.IsDigit(p_Value[_Index]) && Char.IsDigit(p_Value[_Index + 1]) && Char.IsDigit(p_Value[_Index + 2]) && Char.IsDigit(p_Value[_Index + 3]))
                            {
                                if ((_Index + 4) == _Length)
                                {
                                    _RightValue = p_Value.Substring(_Index, 4);
                                    _Index += 4;
                                }
                                else
                                {
                                    if (Char.IsDigit(p_Value[_Index + 4]))
                                    {
                                        _RightValue = "";
                                        while (_Index < _Length && Char.IsDigit(p_Value[_Index]))
                                        {
                                            _RightValue += p_Value[_Index];
                                            _Index += 1;
                                        }
                                        _TmpParam = _RightValue.Length % 2;
                                        if (_TmpParam != 0)
                                        {
                                            p_Value = p_Value.Insert(_Index - _TmpParam, this.GetValue(2));
                                            _Index += 1;
                                        }

                                        p_SetID = 3;
                                        while (_RightValue != "")
                                        {
                                            p_Value = p_Value.Insert(_Index, this.GetValue(Convert.ToInt32(_RightValue.Substring(0, 2))));
                                            _RightValue = _RightValue.Remove(0, 2);
                                            _Index += 1;
                                        }

                                        if (_Index != _Length)
                                        {
                                            p_Value = p_Value.Insert(_Index, this.GetValue(102)); p_Value = p_Value.Insert(_Index + 1, this.GetValue(p_SetID));
                                            _Index += 2;
                                            _Length += 2;
                                        }
                                        _Length = p_Value.Length;
                                        continue;
                                    }
                                    else
                                    {
                                        _RightValue = p_Value.Substring(_Index, 2);
                                        _Index += 2;
                                    }
                                }
                            }
                            else
                            {
                                _RightValue = Convert.ToString(p_Value[_Index]);
                                _Index += 1;
                            }
                            p_Value = p_Value.Insert(_Index - _RightValue.Length, this.GetValue(Convert.ToInt32(_RightValue[0]) - 32));
                            _Index += 1;
                            _Length = p_Value.Length;
                        }
                        break;
                    }
                #endregion

                #region Code128C
                case Encode.Code128C:
                    if (p_SetID != 3)
                    {
                        string tmpValue;
                        if (p_SetID == 1)
                            tmpValue = GetValue(99);
                        else
                            tmpValue = GetValue(100);
                        p_SetID = 3;
                        return tmpValue + GetValue((33 + (3 - 1) * 16 + 3 - 1 + p_SetID) % 103);
                    }
                    else
                    {
                        _Length = p_Value.Length;
                        _Index = 0;
                        if (_Length % 2 != 0) //如果字符长度为奇数则末尾增加"0"
                        {
                            p_Value += "0";
                            _Length += 1;
                        }
                        while (_Index < _Length)
                        {
                            p_Value = p_Value.Insert(_Index, this.GetValue(Convert.ToInt32(p_Value.Substring(_Index, 2))));
                            _Index += 3;
                            _Length +=1;
                        }
                        _Length = p_Value.Length;
                        break;
                    }
                #endregion

                #region EAN128
                case Encode.EAN128:
                    if (p_SetID != 3)
                    {
                        string tmpValue;
                        if (p_SetID == 1)
                            tmpValue = this.GetValue(99);
                        else
                            tmpValue = this.GetValue(100);
                        p_SetID = 3;
                        tmpValue += this.GetValue(102);
                        return tmpValue + this.GetValue((33 + (3 - 1) * 16 + 3 - 1 + p_SetID) % 103);
                    }
                    else
                    {
                        _Length = p_Value.Length;
                        _Index = 0;
                        while (_Index < _Length)
                        {
                            p_Value = p_Value.Insert(_Index, this.GetValue(Convert.ToInt32(p_Value.Substring(_Index, 2))));
                            _Index += 3;
                            _Length += 1;
                        }
                        _Length = p_Value.Length;
                        break;
                    }
                #endregion

                default: break;
            }
            return p_Value;
        }

        /// <summary>通过字符集ID获取对用的字符串</summary>
        /// <param name="p_CodeId">字符集ID</param>
        /// <returns>对应字符集ID的字符串</returns>
        private string GetValue(int p_CodeId)
        {
            return Convert.ToString(Convert.ToChar(Convert.ToInt32(m_Code128.Rows[p_CodeId][0])));
        }

        /// <summary>根据字符串得到条码图片</summary>
        /// <param name="p_Text">生成图片字符串</param>
        /// <returns>生成的条码位图</returns>
        private Bitmap GetImage(string p_Text)
        {
            int _Width = 2 + 11 * (p_Text.Length + 1) + 13;
            Bitmap _Bitmap = new Bitmap(_Width, (int)Height);
            Graphics _Graphics = Graphics.FromImage(_Bitmap);
            _Graphics.CompositingQuality = CompositingQuality.HighQuality;
            _Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            _Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            _Graphics.FillRectangle(Brushes.White, 0, 0, _Width, (int)this.Height);
            _Bitmap.MakeTransparent(Color.White);

            Pen _GraphPen = new Pen(Color.FromArgb(255, 0, 0, 0));

            int _CodeValue = 0;
            int _Index = 0;
            int _i, _j;
            string _CodeString;
            while (_Index < (p_Text.Length - 1))
            {
                _CodeString = m_Code128.Rows[Convert.ToInt32(p_Text[_Index])][1].ToString();
                _CodeValue = Convert.ToInt32(_CodeString.Substring((p_Text[p_Text.Length - 1] == 106) ? 24 : 22), 2);
                for (_j = 0; _j < _CodeValue; _j++)
                    for (_i = 8; _i >= 0; _i--)
                        if ((Convert.ToInt32(_CodeString.Substring(_i, 1)) == 1) && ((_j % 3) == 0))
                        {
                            GraphicsPath _LinePath = new GraphicsPath();
                            _LinePath.AddLines(new Point[] {new Point(-2 + 11 + 1 + (_Index - 1) * 11 + _j, -2), 
							    new Point(-2 + 11 + 1 + (_Index - 1) * 11 + _j  + 1, -2), 
						  	    new Point(-2 + 11 + 1 + (_Index - 1) * 11 + _j  + 1, (int)this.Height - 2), 
							    new Point(-2 + 11 + 1 + (_Index - 1) * 11 + _j, (int)this.Height - 2), 
							  });
                            _Graphics.DrawPath(_GraphPen, _LinePath);
                        }
                _Index++;
            }

            GraphicsPath _GraphicsPath = new GraphicsPath();
            _GraphicsPath.AddLines(new Point[] {
			    new Point(2, 0), 
			    new Point(2, (int)this.Height - 1), 
			    new Point(_Width - 2 - 1, (int)this.Height - 1), 
			    new Point(_Width - 2 - 1, 0)
		    });
            _Graphics.DrawPath(_GraphPen, _GraphicsPath);

            _GraphPen.Dispose();
            _Graphics.Dispose();

            return _Bitmap;
        }

        private void GetViewText(Bitmap p_Bitmap, string p_ViewText)
        {
        }

        /// <summary>打印时候使用的条形码输出流</summary>
        /// <param name="p">打印值</param>
        /// <returns></returns>
        internal System.Drawing.Image GetCodeImage(string p)
        {
            return null;
        }
    }
}
