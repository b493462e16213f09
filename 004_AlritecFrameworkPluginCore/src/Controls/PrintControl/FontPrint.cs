/*
 * Turns a value and a format string into styled character pieces, wraps them into lines and draws
 * them character by character. The constructor runs Init, which normalises dates and integers,
 * substitutes each value character into the format's "u" slots tagged with a class word, expands
 * "离x离" repeats and splits the result into CharPrintEvent pieces. ZheHang then packs the pieces
 * into LineZH lines by width and optional character count. DrawString draws one line, using
 * DrawChar to size, centre and optionally rotate each character by -90 degrees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public partial class AlritecPrintLabel
    {
        /// <summary>
        /// A piece of text paired with the style that DrawChar uses to size it; the one-argument
        /// constructor gives None.
        /// </summary>
        public class CharPrintEvent
        {
            private string _e;

            private CharPrintEnum _CharStyle;

            public CharPrintEvent(String e)
            {
                _e = e;
                _CharStyle = CharPrintEnum.None;
            }
            public CharPrintEvent(String e,CharPrintEnum c)
            {
                _e = e;
                _CharStyle = c;
            }
            public string e
            {
                get { return _e; }
                set { _e = value; }
            }
            public CharPrintEnum CharStyle
            {
                get { return _CharStyle; }
                set { _CharStyle = value; }
            }
        }
        public class FontPrint
        {
            /// <summary>
            /// One wrapped line. Width is summed from int-truncated character widths.
            /// </summary>
            public class LineZH
            {
                public List<CharPrintEvent> e;
                public int Width;
                public override string ToString()
                {
                    string s = "";
                    foreach (CharPrintEvent item in e)
                        s += item.e;

                    return s;
                }
            }
            
            private string _str;
            private string _farmat;
            private List<CharPrintEvent> _list;
            private string _dataBind;
            /// <summary>
            /// Init runs inside the constructor and uses only _str and _farmat, which are assigned
            /// before it.
            /// </summary>
            public FontPrint(string str,string farmat,DataType dataType,string dataBind="")
            {
                _str = str; _farmat = farmat;_list=Init(dataType);_dataBind=dataBind;
            }

            /// <summary>
            /// Builds the styled pieces. A value character followed by a class word gets that
            /// word's style, and all other text is merged into None pieces.
            /// </summary>
            private List<CharPrintEvent> Init(DataType dataType)
            {
                string str = _str;
                if (dataType == DataType.Date)
                {
                    DateTime t=new DateTime(1970,1,1);
                    int n;
                    // An all-digit value of 7 or 8 characters is read as yyyyMMdd, e.g.
                    // "20240105" becomes "2024/01/05"; shorter digit strings are tried as dates
                    // below.
                    if (int.TryParse(str, out n) && str.Length >= 7 && str.Length <= 8)
                    {
                        str = str.Insert(4, "/");
                        // The second insert is at 7 because the first slash shifted the text. A
                        // 7-digit value such as "2024105" becomes "2024/10/5".
                        str = str.Insert(6 + 1, "/");
                    }
                    else if (DateTime.TryParse(str,out t))
                    {
                       // Month and day are not zero-padded: 5 January 2024 becomes "2024/1/5".
                       str=String.Format("{0}/{1}/{2}",t.Year,t.Month,t.Day);
                    }
                }
                else if (dataType == DataType.Decimal)
                {
                    // i is 0, so the format is "{0:D0}", which only strips leading zeros, e.g.
                    // "007" becomes "7".
                    int i = 0;
                    int f;
                    if (int.TryParse(str, out f))
                        str = String.Format("{0:D"+i.ToString()+"}", f);
                }
                // Each character of the value replaces the next "u" in the format in turn, followed
                // by a word naming its class, so the format decides where the characters go.
                String Zstr=_farmat;
                int pos = 0;
                foreach (var ch in str)
                { 
                    
                    if(ch==13)
                        Zstr = ReplaceNext(Zstr, ch + @"换行", ref pos);
                    else if(Regex.IsMatch(ch.ToString(), @"^[+-]?\d*[.]?\d*$"))
                        Zstr = ReplaceNext(Zstr, ch + @"数字", ref pos);
                    else if (Regex.IsMatch(ch.ToString(), @"^[0-9A-Za-z]*$"))
                        Zstr = ReplaceNext(Zstr, ch + @"字符", ref pos);
                    else
                        Zstr = ReplaceNext(Zstr, ch + @"汉字", ref pos);
                }
                // Each "离x离" becomes x repeated x times through RegTo, e.g. "离3离" gives "333".
                str = Regex.Replace(Zstr, @"离(.{1}?)离", new MatchEvaluator(RegTo));


                List<CharPrintEvent> list = new List<CharPrintEvent>();
                String s = "";
                // Substring(i + 1, 2) needs i + 2 < str.Length, so a class word must be followed
                // by at least one more character to be recognised.
                for (int i = 0; i < str.Length; i++)
                {
                    char a = str[i];
                    CharPrintEnum cc;
                    // A character followed by one of the class words takes that word's style;
                    // any other character is left as None and collected into a plain run.
                    cc = i + 2 < str.Length ? ClassOf(str.Substring(i + 1, 2)) : CharPrintEnum.None;
                    if (cc != CharPrintEnum.None)
                    {
                        if(s!="")
                            list.Add(new CharPrintEvent(s, CharPrintEnum.None));
                        list.Add(new CharPrintEvent(a.ToString(), cc));
                        s="";
                        // Skips the two characters of the class word just consumed.
                        i += 2;
                    }
                    else
                        s += a;
                }
                if (s != "")
                    list.Add(new CharPrintEvent(s, CharPrintEnum.None));
                return list;
            }
            /// <summary>
            /// 替换匹配到的离开离里头的数字
            /// </summary>
            /// <param name="m"></param>
            /// <returns></returns>
            private string RegTo(Match m)
            {
                   // Groups[0] is the whole "离x离" match, and its middle character is parsed as the
                   // count. A non-digit middle character makes int.Parse throw.
                   return new string(m.Groups[1].ToString()[0], int.Parse(m.Groups[0].ToString().Substring(1, m.Groups[0].ToString().Length - 2)));
            }

            /// <summary>
            /// Replaces the next 'u' at or after pos and moves pos past the inserted text, so a 'u'
            /// inside it is never reused. Once no 'u' is left, further value characters are
            /// dropped.
            /// </summary>
            private static string ReplaceNext(string s, string v, ref int pos)
            {
                int i = s.IndexOf('u', pos);
                if (i < 0) return s;
                pos = i + v.Length;
                return s.Remove(i, 1).Insert(i, v);
            }

            private static CharPrintEnum ClassOf(string w)
            {
                switch (w)
                {
                    case "换行": return CharPrintEnum.Enter;
                    case "数字": return CharPrintEnum.Number;
                    case "字符": return CharPrintEnum.Char;
                    case "汉字": return CharPrintEnum.Chinese;
                    default: return CharPrintEnum.None;
                }
            }


            /// <summary>
            /// Each character is added to the current line before the break test. An Enter
            /// character always ends the line, and other characters end it once LineLenght (when
            /// positive) is reached or the int width is no longer below width. For example, with
            /// LineLenght 10 a line closes after its tenth character.
            /// </summary>
            public List<LineZH> ZheHang(float width, float SizeSpacing, float LineSpacing, Font font,Graphics gg,int LineLenght)
            {
                List<LineZH> list=new List<LineZH>();
                LineZH l = new LineZH();
                l.e = new List<CharPrintEvent>();
                list.Add(l);
                foreach (CharPrintEvent c in _list)
                {
                    foreach (char ch in c.e)
                    {
                        l.e.Add(new CharPrintEvent(ch.ToString()));
                        if (c.CharStyle != CharPrintEnum.Enter)
                        {
                            l.Width += (int)CalcFontWidth(ch.ToString(), font, gg).Width + (int)SizeSpacing / ch.ToString().Length;
                            if ((LineLenght <= 0 || l.e.Count < LineLenght) && l.Width < width)
                                continue;
                        }
                        l = new LineZH();
                        l.e = new List<CharPrintEvent>();
                        list.Add(l);
                    }

                }
                // The line opened after the last break stays empty if nothing followed it, so it
                // is removed.
                if (l.e.Count == 0) list.Remove(l);
                return list;
            }
            /// <summary>
            /// Advances x by each character's drawn width plus FontSpacing divided by the piece
            /// length, which is the full spacing for one-character pieces.
            /// </summary>
            public void DrawString(LineZH e,float FontSpacing,Font font,Brush brush,Graphics g,PointF start,bool isSix,string id)
            {
                float x = start.X;
                StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                foreach (CharPrintEvent c in e.e)
                {
                    x+=DrawChar(c, font, brush, x, start.Y, sf, g,isSix,id)+FontSpacing/c.e.Length;
                }
            }
            /// <summary>
            /// Sizes the character by style, with w starting at font.Height. With height 20, a
            /// Chinese character becomes 40×40 with advance 40. Char keeps its measured size, so
            /// 10×20 gives advance 10. Number becomes 40×40. None turns a measured 10×20 into 30×40
            /// and is shifted down 5, giving advance 35.
            /// </summary>
            private float DrawChar(CharPrintEvent c,Font font, Brush brush, float x, float y,StringFormat sf,Graphics g,bool isSix,string id)
            {
                float w = font.Height;
                SizeF s=g.MeasureString(c.e, font, new Point(0, 0), StringFormat.GenericTypographic);
                // The rotation centre is fixed from the initial w, before Char sets w to 0.
                PointF p = new PointF(x + w / 2, y + w / 2);
                switch (c.CharStyle)
                {
                    case CharPrintEnum.Chinese:
                        s.Height = s.Width = w;
                        break;
                    case CharPrintEnum.Number:
                        s.Width = s.Height;
                        break;
                    case CharPrintEnum.Char:
                        // For Char no padding is added, so the advance is the measured width.
                        w = 0;
                        break;
                    default:
                        break;
                }

                s.Width += w;
                s.Height += w;
                g.TranslateTransform(p.X, p.Y);
                // Only a style exactly equal to Italic skips the -90 rotation used when isSix is
                // set.
                g.RotateTransform(font.Style == FontStyle.Italic ? 0 : (isSix ? -90 : 0));
                g.TranslateTransform(-p.X, -p.Y);
                float i = 0;
                // When the padded box is taller than the font, the glyph is shifted along the
                // shorter side by half the difference, and that shift is added to the returned
                // advance.
                if (s.Height - font.Height > 0)
                {
                    if (s.Width < s.Height)
                    {
                        i = (s.Height - s.Width) / 2;
                        g.TranslateTransform(0, i);
                    }
                    else
                    {
                        i = (s.Width-s.Height)/2;
                        g.TranslateTransform(i, 0);
                    }
                }
                g.DrawString(c.e, font, brush, p.X, p.Y, sf);
                // ResetTransform sets g back to identity, clearing this character's rotation and
                // shift, and also any transform g carried before the call.
                g.ResetTransform();
                return s.Width+i;
            }
        }
        /// <summary>
        /// Styles used by DrawChar for sizing. Enter marks a forced line break in ZheHang.
        /// </summary>
        public enum CharPrintEnum
        { 
            None,Char,Number,Chinese,Enter
        }
    }
}
