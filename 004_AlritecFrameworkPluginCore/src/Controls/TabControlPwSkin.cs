/*
 * Draws tabs itself on top of AlritecTAB and lets a click on a small box in the selected tab
 * remove that tab. SetStyles turns on user painting with double buffering, so OnPaint draws
 * everything: a white background, then each tab filled through a path from CreateTabPathSelect,
 * then an outline from createTabPath on top. The selected tab gets a white fill with centred black
 * text, and the other tabs get TabColor with blue text. Each appearance setter invalidates the
 * control so the change shows on the next paint. A click in the box of the selected tab removes
 * that page and then passes it to the OnCloseing delegate, but only if one is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class TabControlPwSkin : AlritecTAB
    {
        #region Fields and Properties

        #region Variable

        /// <summary>
        /// This is a plain public delegate field, not an event. If it is null, a click in the close
        /// box does nothing. When set, it receives the page after the page has already been removed
        /// from TabPages.
        /// </summary>
        public TabCloseEventHandler OnCloseing = null;

        private bool _DelButton;
        private bool _CloButton;

        private Color _lineColor;

        private Font _TabFont;

        /// <summary>
        /// This field is rebuilt on every CreateTabPathSelect call at TabFont size plus 5, so a 9pt
        /// TabFont gives 14pt.
        /// </summary>
        private Font _TabSelectedFont;

        private Color _SelectedTabColor;

        private Color _TabColor;
        private bool CloseEX = false;

        private System.ComponentModel.IContainer components;
        #endregion

        #region Appearance
        /// <summary>
        /// This setter and the other appearance setters store the value and call Invalidate, so the
        /// control repaints with it. None of them validates the value, so a null font is accepted
        /// here.
        /// </summary>
        public Color TabColor
        {
            get
            {
                return _TabColor;
            }
            set
            {
                _TabColor = value;
                this.Invalidate();
            }
        }

        public Color SelectedTabColor
        {
            get
            {
                return _SelectedTabColor;
            }
            set
            {
                _SelectedTabColor = value;
                this.Invalidate();
            }
        }

        public Font TabFont
        {
            get
            {
                return _TabFont;
            }
            set
            {
                _TabFont = value;
                this.Invalidate();
            }
        }

        public Color ColorLine
        {
            get
            {
                return _lineColor;
            }
            set
            {
                _lineColor = value;
                this.Invalidate();
            }
        }
        #endregion

        public bool DelButton
        {
            get
            {
                return _DelButton;
            }
            set
            {
                _DelButton = value;
                this.Invalidate();
            }
        }

        public bool CloButton
        {
            get
            {
                return _CloButton;
            }
            set
            {
                _CloButton = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Constructor

        public TabControlPwSkin()
        {
            // The styles are set before the defaults so user painting is in force from the start.
            // The defaults are a dark grey outline, pale blue unselected tabs, white selected
            // tabs, a 9pt font and both button flags on.
            this.SetStyles();
            this._lineColor = Color.FromArgb(64, 64, 64);
            this._TabColor = Color.FromArgb(224, 234, 255);
            this._SelectedTabColor = Color.White;
            this._TabFont = new Font("т«Іж╝ИТЙДу╗џ", 9F);
            this._DelButton = true;
            this._CloButton = true;
            InitializeComponent();
        }

        #region Styles
        /// <summary>
        /// AllPaintingInWmPaint with UserPaint makes OnPaint draw everything, with no separate
        /// background erase. OptimizedDoubleBuffer draws into an off-screen buffer to stop flicker.
        /// ResizeRedraw repaints the whole control on resize, which the outline needs because its
        /// offsets are measured from the right and bottom edges of the client area.
        /// </summary>
        private void SetStyles()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a 5x5 box near the tab's left, centred in its height. For a tab at (0,0) sized
        /// 80x20: start (0,0), width 3+2=5, X += 16-5 gives 11, Y += (20-5)/2 gives 7, so the box
        /// is (11,7,5,5).
        /// </summary>
        private static Rectangle GetCloseRect(Rectangle rect)
        {
            Point point = new Point(rect.Left, rect.Top);
            Rectangle rect2 = new Rectangle(point, new Size(3, 3));
            rect2.Width += 2;
            rect2.X += 16 - rect2.Width;
            rect2.Y += (rect.Height - rect2.Height) / 2;
            return rect2;
        }
        #endregion

        #region Event

        /// <summary>
        /// Only Cancel sets e.Cancel. OK leaves it unchanged so the close goes ahead. TabControlEx
        /// overrides this with its own prompt.
        /// </summary>
        protected virtual void OnCloseMethod(object sender, CancelEventArgs e)
        {
            if (MessageBox.Show("тЁўуа┤Т│иТЋєу╗Џу╗ждЈтфеТЂ«ТЌдТюЅуџЉтЄ╗т»┐№╝ЪУ┐Дуњ╗Т╗фТЌБу╗єТЮљС║с║ЋУЙЄтЈ»Т░И", "Т│иу╗╝Т│иу╗╝", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                e.Cancel = true;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The cast relies on a mouse click, where WinForms passes MouseEventArgs. Any other
            // EventArgs type makes it throw InvalidCastException.
            MouseEventArgs arg = (MouseEventArgs)e;
            {

                for (int i = 0; i < this.TabCount; i++)
                {
                    Rectangle r = this.GetTabRect(i);
                    // Only the selected tab's box is tested, so clicks on the box area of other
                    // tabs are ignored. The loop stops at the first hit.
                    if (i == this.SelectedIndex)
                    {
                        r = GetCloseRect(r);
                        if (r.Contains(arg.X, arg.Y))
                        {
                            if (this.OnCloseing != null)
                            {
                                TabPage t = this.TabPages[this.SelectedIndex];
                                // The page is removed before the delegate runs, and the removed
                                // page is passed in TabCloseEventArgs.
                                this.TabPages.RemoveAt(this.SelectedIndex);
                                this.OnCloseing(this, new TabCloseEventArgs(t));
                            }
                            break;
                        }
                    }
                }
            }
        }

        #region Draw

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics graphics = pe.Graphics;
            Color baseColor = Color.White;
            // A white fill covers the whole client area first, because user painting leaves no
            // system background.
            graphics.FillRectangle(new SolidBrush(baseColor), this.ClientRectangle);

            Rectangle rect2 = this.ClientRectangle;
            // Shrinking the rectangle by one pixel keeps the outline's right and bottom strokes
            // inside the control. For example, a 600x400 client area gives 599x399.
            rect2.Width--;
            rect2.Height--;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            int width = this.ItemSize.Width;
            for (int i = 0; i < base.TabCount; i++)
            {

                // The path is built from the same tab rectangle that DrawTabPage uses for the
                // text.
                DrawTabPage(graphics, this.GetTabRect(i), this.TabPages[i], CreateTabPathSelect(this.GetTabRect(i)));
            }

            // The outline is drawn last so that it lies over the tab fills.
            graphics.DrawPath(new Pen(this._lineColor), this.createTabPath(rect2));
        }

        /// <summary>
        /// The selected tab is drawn centred, on one line, trimmed with an ellipsis, in TabFont.
        /// Other tabs get a new font at TabFont's size in RGB(22,140,237), drawn from the top-left
        /// of the rectangle with no StringFormat, so long text wraps or clips inside the tab.
        /// </summary>
        private void DrawTabPage(Graphics graphics, Rectangle rectangle, TabPage tp, GraphicsPath path)
        {
            if (this.SelectedTab == tp)
            {
                graphics.FillPath(new SolidBrush(Color.White), path);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                graphics.DrawString(tp.Text, this.TabFont, new SolidBrush(Color.Black), rectangle, format);
                return;
            }
            graphics.FillPath(new SolidBrush(this.TabColor), path);
            graphics.DrawString(tp.Text, new System.Drawing.Font("т«Іж╝ИТЙДу╗џ", (float)this.TabFont.Size), new SolidBrush(Color.FromArgb(22, 140, 237)), rectangle);
        }

        #endregion

        #region Mouse Event

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Returns true when pt falls inside any tab rectangle from index 1 upward. The first tab
        /// never counts: with three tabs, only tabs 1 and 2 are tested.
        /// </summary>
        private bool TabPageMouseClose(Point pt)
        {
            for (int i = 1; i < this.TabCount; i++)
            {
                Rectangle rect = this.GetTabRect(i);
                if (rect.Contains(pt))
                    return true;
            }

            return false;
        }

        #endregion

        #region Get TabPage Path

        /// <summary>
        /// Narrows the tab by 3 and anchors every arc 11 pixels above the tab's bottom. For a tab
        /// at (0,0) sized 80x20, the width becomes 77, the arcs sit at y=9, and the right arcs
        /// start at x=59. The later arc and lines reach as low as Bottom+51 (y=71), below the tab,
        /// so the drawn result depends on clipping. CloseAllFigures closes each open figure back to
        /// its start point.
        /// </summary>
        private GraphicsPath CreateTabPathSelect(Rectangle rect)
        {
            rect.Width -= 3;
            _TabSelectedFont = new Font("т«Іж╝ИТЙДу╗џ", this._TabFont.Size + 5f);
            GraphicsPath path = new GraphicsPath();
            path.AddLeftTopArc(rect.Left, rect.Bottom - 11, 10);
            path.AddLeftBottomArc(rect.Left, rect.Bottom - 11, 10);
            path.AddRightBottomArc(rect.Right - 18, rect.Bottom - 11, 10);
            path.AddRightTopArc(rect.Right - 18, rect.Bottom - 11, 10);
            path.AddArc(rect.Right - 25, rect.Bottom + 15, 10, 10, 45, 90);
            path.AddLine(rect.Right - 22, rect.Bottom - 11, rect.Right - 36, rect.Bottom - 25);
            path.AddLine(rect.Right - 46, rect.Bottom - 25, rect.Right - 36, rect.Bottom + 6);
            path.AddLine(rect.Right - 33, rect.Bottom + 27, rect.Right - 60, rect.Bottom + 51);
            path.CloseAllFigures();

            return path;
        }

        private GraphicsPath createTabPath(Rectangle rect)
        {
            // Offsets are taken from the right edge of the client area. With the 599x399 rectangle
            // from OnPaint, the width becomes 596, so Right-202 is x=394, the curve ends at x=408,
            // y=367, and the last line runs to x=586. The call also rebuilds _TabFont at its
            // current size on every paint.
            rect.Width -= 3;
            _TabFont = new Font("т«Іж╝ИТЙДу╗џ", this._TabFont.Size);
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left, rect.Bottom - 11, rect.Left, rect.Bottom - 11);
            path.AddLineToRight(rect.Right - 202, rect.Bottom - 11);
            path.AddLine(rect.Right - 202, rect.Bottom - 11, rect.Right - 207, rect.Bottom - 11);
            path.AddBezier(rect.Right - 204, rect.Bottom - 11, rect.Right - 194, rect.Bottom - 9, rect.Right - 186, rect.Bottom - 9, rect.Right - 188, rect.Bottom - 32);
            path.AddLineToRight(rect.Right - 10, rect.Bottom - 10);
            path.CloseAllFigures();
            return path;
        }
        #endregion

        #region Dispose Override

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components = null;
                }

            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended while Name is set, and ResumeLayout(false) skips an immediate layout
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabControlPwSkin
            // 
            this.Name = "TabControlPwSkin";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
