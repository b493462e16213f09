/*
 * A WinForms tab control built on AlritecTAB that paints tab outlines, a border line under the
 * tabs and an optional highlighted panel, and removes the selected page on click after a
 * cancelable close sequence. Appearance values are kept in fields through properties and read back
 * in OnPaint. Setting DelButton or CloButton to true calls SetStyles, which turns on user
 * painting, so OnPaint only takes over the drawing after one of them is set. A click runs the
 * OnCloseing delegate, then the overridable OnCloseMethod, then removes the page, and each step
 * shares one CancelEventArgs that can stop the rest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls  
{
	/// <summary> 
    /// 新的TabControl，解决了皮肤与关闭功能兼容的BUG
	/// </summary>
    public class TabControlPwSkinNew : AlritecTAB
	{
        /// <summary>
        /// Called first in the close sequence with this control and a CancelEventArgs; setting
        /// Cancel to true there skips both OnCloseMethod and the page removal.
        /// </summary>
        public TabCloseEventHandler OnCloseing = null;

        //绘制位置
        private struct PaintLocation
        {
            /// <summary>
            /// Panel rectangle filled by SetPL and used only when _ispl is true: the fills start at
            /// Start_X+1, left bottom lines end at Start_X, right ones start at Start_X+Width.
            /// </summary>
            public int Start_X;
            public int Start_Y;
            public int Width;
            public int Height;
        }

        //边框颜色和页标样式
        private Color _lineColor;
        private Font _TabFont;
        /// <summary>
        /// Assigned in the constructor but exposed by no property, unlike _TabFont.
        /// </summary>
        private Font _TabSelectedFont;
        private Color _SelectedTabColor;
        private Color _TabColor;
        private PaintLocation _pl;
        private bool _DelButton;
        private bool _CloButton;
        private bool _istabline;
        private int _tablinewidth;
        /// <summary>
        /// Chooses the OnPaint branch: false draws one full-width border line, true draws the
        /// layered panel and split line bands.
        /// </summary>
        private bool _ispl;
        /// <summary>
        /// Vertical offset added to the Y of every bottom line OnPaint draws, in both branches.
        /// </summary>
        private int _tabmove;
        /// <summary>
        /// Latch so CloButton applies SetStyles only the first time it is set to true.
        /// </summary>
        private bool CloseEX;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 标签页颜色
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
            }
        }
        /// <summary> 
        /// 标签页选中时的颜色 
        /// </summary> 
        public Color SelectedTabColor
        {
            get
            {
                return _SelectedTabColor;
            }
            set
            {
                _SelectedTabColor = value;
            }
        }
        /// <summary> 
        /// 标签页字体 
        /// </summary> 
        public Font TabFont
        {
            get
            {
                return _TabFont;
            }
            set
            {
                _TabFont = value;
            }
        }
        /// <summary>
        /// 标签边框颜色
        /// </summary>
        public Color ColorLine
        {
            get
            {
                return _lineColor;
            }
            set
            {
                _lineColor = value;
            }
        }
        /// <summary>
        /// 每个标签页是否显示关闭按钮
        /// </summary>
        public bool DelButton
        {
            set
            {
                _DelButton = value;
                // SetStyles only switches flags on, so setting DelButton back to false later
                // leaves user painting enabled.
                if (_DelButton)
                {
                    SetStyles();
                }
            }
            get
            {
                return _DelButton;
            }
        }
        /// <summary>
        /// 总控件是否显示关闭按钮
        /// </summary>
        public bool CloButton
        {
            set
            {
                _CloButton = value;
                if (_CloButton)
                {
                    // After the first true assignment CloseEX stays true, so later true
                    // assignments only store the value.
                    if (CloseEX == false)
                    {
                        SetStyles();
                        CloseEX = true;
                    }
                                      
                }
            }
            get
            {
                return _CloButton;
            }
        }
        /// <summary>
        /// 多线
        /// </summary>
        public bool IsTabLine
        {
            set
            {
                _istabline = value;
            }
        }
        /// <summary>
        /// 线的宽度
        /// </summary>
        public int TabLineWidth
        {
            set
            {
                _tablinewidth = value;
            }
        }
        /// <summary>
        /// IsPL
        /// </summary>
        public bool IsPL
        {
            set { _ispl = value; }
        }
        //绘制边框
        public void SetPL(int x, int y, int width, int height)
        {
            // Values are stored as given with no checks; OnPaint subtracts 2 and 4 from Width and
            // Height for the inner fills.
            _pl.Height = height;
            _pl.Start_X = x;
            _pl.Start_Y = y;
            _pl.Width = width;
        }
        //移动偏移量
        public int TabMove
        {
            set { _tabmove = value; }
        }
        //构造函数
		public TabControlPwSkinNew()
		{
            // DelButton and CloButton are set to false here, which skips SetStyles, so a new
            // control keeps the base painting until one of them is set true.
            SelectedTabColor = Color.White;
            TabColor = Color.FromArgb(211, 223, 240);
            TabFont = new System.Drawing.Font("Tahoma", 8.25F);
            _TabSelectedFont = new System.Drawing.Font("Tahoma", 8.25F);
            ColorLine = Color.FromArgb(98, 150, 202);
            DelButton = false;
            CloButton = false;
            IsTabLine = true;
            TabLineWidth = 3;
            IsPL = false;
            TabMove = 0;
            // A new struct is already all zeros; the following assignments keep those zeros
            // explicit.
            _pl = new PaintLocation();
            _pl.Start_X = 0;
            _pl.Start_Y = 0;
            _pl.Width = 0;
            _pl.Height = 0;
            CloseEX = false;

            // 初始化组件
            InitializeComponent();
		}

        private void SetStyles()
        {
            // UserPaint makes the control raise OnPaint for its own drawing; AllPaintingInWmPaint
            // with OptimizedDoubleBuffer draws into a buffer to cut flicker, and ResizeRedraw
            // repaints the whole control on every resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }


        private static Rectangle GetCloseRect(Rectangle rect)
        {
            // An 11x11 square placed 2 px inside the bottom-right corner; for Right=100 and
            // Bottom=20 it starts at (87,7) and spans x 87 to 97.
            return new Rectangle(new Point(rect.Right - 13, rect.Bottom - 13), new Size(11, 11));
        }
        // 关闭选项
        protected virtual void OnCloseMethod(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected override void OnClick(EventArgs e)
        {
            // TabPageMouseClose returns true for any point, so the close sequence runs on every
            // click while a tab is selected.
            if (this.SelectedTab != null && TabPageMouseClose(PointToClient(MousePosition)))
            {
                // One args object is shared by both hooks, so a cancel from the delegate is still
                // seen by the check before OnCloseMethod.
                System.ComponentModel.CancelEventArgs ev = new CancelEventArgs();
                ev.Cancel = false;
                if (OnCloseing != null)
                {
                    OnCloseing(this, ev);
                }
                if (ev.Cancel == false)
                {
                    // Overridable hook; a subclass can set Cancel here to keep the page after the
                    // delegate allowed it.
                    OnCloseMethod(this, ev);
                    if (ev.Cancel == false)
                    {
                        this.TabPages.Remove(this.SelectedTab);
                    }
                }
            }

            // Runs after the possible removal, so Click handlers see the control with the page
            // already gone.
            base.OnClick(e);
        }


        /// <summary>
        /// 绘制TabControl
        /// </summary>

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            //生成绘图图面
            Graphics graphics = pe.Graphics;
            //SmoothingMode.HighQuality 高质量、低速度呈现。
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //InterpolationMode.HighQualityBicubic，指定这种插值模式将产生高质量的转换
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //首先画标签页：
            if (this.TabPages.Count > 0)
            {
                for (int i = 0; i < this.TabPages.Count; ++i)
                {
                    // Tabs are drawn from last to first, so where outlines overlap the earlier tab
                    // is painted on top; with 3 pages the order is 2, 1, 0.
                    int True_Index = this.TabPages.Count - 1 - i;
                    // The same tab rectangle gives both the bounds and the outline built by
                    // createTabPath.
                    DrawTabPage(graphics, this.GetTabRect(True_Index), TabPages[True_Index],
                        this.createTabPath(this.GetTabRect(True_Index)));
                }
                //获得直线在窗口的开始点：
                Point startPoint = new Point(0, 0);
                if (_ispl == false)
                {
                    // Only the Y part is used: selected tab bottom plus the gap between the client
                    // width and the last page's right edge, minus 3; e.g. bottom 24, width 300,
                    // right 296 gives 24+4-3=25.
                    startPoint = new Point(this.ClientSize.Width - 2, this.GetTabRect(this.SelectedIndex).Bottom + (this.ClientSize.Width - this.TabPages[this.TabPages.Count - 1].Right) - 3);

                    //绘制下方直线：
                    graphics.DrawLine(new Pen(_lineColor, 2),
                                       new Point(0, startPoint.Y + _tabmove),
                                       new Point(this.ClientSize.Width, startPoint.Y + _tabmove));
                }
                else
                {
                    // The left line bands use a Y based on the panel top: selected tab bottom plus
                    // (Start_Y - last page bottom - 1); e.g. 24 + (60-58-1) = 25.
                    startPoint = new Point(this.ClientSize.Width - 2, this.GetTabRect(this.SelectedIndex).Bottom + (_pl.Start_Y - this.TabPages[this.TabPages.Count - 1].Bottom - 1));
                    // The right line bands keep the same Y formula as the single-line branch.
                    Point startPoint1 = new Point(this.ClientSize.Width - 2, this.GetTabRect(this.SelectedIndex).Bottom + (this.ClientSize.Width - this.TabPages[this.TabPages.Count - 1].Right) - 3);

                    // The first two brushes have alpha 70 and blend with what is beneath; the
                    // third is opaque.
                    SolidBrush greenBrush = new SolidBrush(Color.FromArgb(70, 137, 180, 221));
                    SolidBrush yellowBrush = new SolidBrush(Color.FromArgb(70, 174, 209, 244));
                    SolidBrush cyanBrush1 = new SolidBrush(Color.FromArgb(255, 222, 233, 246));
                    
                    // Three stacked fills, each 1 px further right and down and 2 px smaller; for
                    // Width=100 and Height=40 they are 100x40, 98x38 and 96x36.
                    graphics.FillRectangle(greenBrush, _pl.Start_X+1, _pl.Start_Y, _pl.Width, _pl.Height);
                    graphics.FillRectangle(yellowBrush, _pl.Start_X + 2, _pl.Start_Y + 1, _pl.Width - 2, _pl.Height - 2);
                    graphics.FillRectangle(cyanBrush1, _pl.Start_X + 3, _pl.Start_Y + 2, _pl.Width - 4, _pl.Height - 4);
                    //绘制下方直线：
                    graphics.DrawLine(new Pen(Color.FromArgb(70, 107, 136, 178), 2),
                                             new Point(0, startPoint.Y + _tabmove),
                                             new Point(_pl.Start_X, startPoint.Y + _tabmove));
                    // The left band is three lines from x=0 to Start_X at Y, Y+1 and Y+3 with pen
                    // widths 2, 4 and 4, so they overlap into one shaded strip.
                    graphics.DrawLine(new Pen(Color.FromArgb(70, 137, 180, 221), 4),
                                         new Point(0, startPoint.Y + _tabmove + 1),
                                         new Point(_pl.Start_X, startPoint.Y + _tabmove + 1));
                    graphics.DrawLine(new Pen(Color.FromArgb(70, 209, 229, 251), 4),
                                         new Point(0, startPoint.Y + _tabmove + 3),
                                         new Point(_pl.Start_X, startPoint.Y + _tabmove + 3));
                    // The right band starts where the panel ends, Start_X+Width, and runs to the
                    // control's full Width rather than ClientSize.
                    graphics.DrawLine(new Pen(Color.FromArgb(255, 219, 230, 244), 2),
                                         new Point(_pl.Start_X + _pl.Width, startPoint1.Y + _tabmove),
                                         new Point(this.Width, startPoint1.Y + _tabmove));

                    // These two right lines stop 2 px short of Width, unlike the first one.
                    graphics.DrawLine(new Pen(Color.FromArgb(255, 174, 209, 244), 4),
                                         new Point(_pl.Start_X + _pl.Width, startPoint1.Y + _tabmove + 1),
                                         new Point(this.Width - 2 , startPoint1.Y + _tabmove + 1));
                    graphics.DrawLine(new Pen(Color.FromArgb(255, 209, 229, 251), 4),
                                         new Point(_pl.Start_X + _pl.Width, startPoint1.Y + _tabmove + 3),
                                         new Point(this.Width - 2, startPoint1.Y + _tabmove + 3));
                }
                
                
            }  
        }
        /// <summary>
        /// DrawTabPage
        /// </summary>
        private void DrawTabPage(Graphics graphics, Rectangle rectangle, TabPage tp, System.Drawing.Drawing2D.GraphicsPath path)
        {
        }
        // 鼠标移动
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            //重绘图面
            Invalidate();

            // Invalidate marks the whole control for repaint on each mouse move, so OnPaint runs
            // again on every move.
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Passes straight to the base; leaving the control does not trigger a repaint here.
        /// </summary>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
        }
        private bool TabPageMouseClose(Point pt)
        {
            // Ignores pt and returns true, so OnClick's close test depends only on SelectedTab.
            return true;
        }

        private System.Drawing.Drawing2D.GraphicsPath CreateTabPathSelect(Rectangle rect)
        {
            // Outline height is the tab item height plus the 3D border height; e.g. 18+2 gives 20,
            // and the bottom edge lands at Top+29.
            int height = this.ItemSize.Height + SystemInformation.Border3DSize.Height;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // GraphicsPath joins each AddLine to the end of the previous segment, so the gaps
            // between endpoints, such as Width-6 to Width-3, become short diagonal corners.
            path.AddLine(rect.Left + 1, rect.Top + 5, rect.Left + 1, rect.Top + 2);
            path.AddLine(rect.Left + 1, rect.Top + 2, rect.Left + 4, rect.Top);
            path.AddLine(rect.Left + 4, rect.Top, rect.Left + rect.Width - 6, rect.Top);
            path.AddLine(rect.Left + rect.Width - 3, rect.Top + 3, rect.Left + rect.Width - 3, rect.Top + height - 2);
            path.AddLine(rect.Left + rect.Width - 3, rect.Top + height - 2, rect.Left + rect.Width, rect.Top + height);
            path.AddLine(rect.Left + rect.Width, rect.Top + height, rect.Left + rect.Width, rect.Top + height + 6);
            path.AddLine(rect.Left + rect.Width, rect.Top + height + 6, rect.Left + rect.Width + 2, rect.Top + height + 8);
            path.AddLine(rect.Left + rect.Width + 2, rect.Top + height + 8, rect.Left + rect.Width + 2, rect.Top + height + 9);
            path.AddLine(rect.Left + rect.Width + 2, rect.Top + height + 9, rect.Left - 3, rect.Top + height + 9);
            path.AddLine(rect.Left - 3, rect.Top + height + 9, rect.Left + 1, rect.Top + 5);
            return path;
        }

        private System.Drawing.Drawing2D.GraphicsPath createTabPath(Rectangle rect)
        {
            // Two pixels taller than the selected outline; with ItemSize.Height 18 and Border3D
            // height 2, height is 22 and the bottom edge is at Top+23.
            int height = this.ItemSize.Height + SystemInformation.Border3DSize.Height + 2;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // For Left=0 and Width=100 the outline runs x 13 to 65 along the top, down the right
            // at x 68 then 70, and back along the bottom from 69 to 4.
            path.AddLine(rect.Left + 10, rect.Top + 5, rect.Left + 10, rect.Top + 2);
            path.AddLine(rect.Left + 10, rect.Top + 2, rect.Left + 13, rect.Top);
            path.AddLine(rect.Left + 13, rect.Top, rect.Left + rect.Width - 35, rect.Top);
            path.AddLine(rect.Left + rect.Width - 32, rect.Top + 3, rect.Left + rect.Width - 32, rect.Top + height - 17);
            path.AddLine(rect.Left + rect.Width - 32, rect.Top + height - 17, rect.Left + rect.Width - 30, rect.Top + height - 15);
            path.AddLine(rect.Left + rect.Width - 30, rect.Top + height - 15, rect.Left + rect.Width - 30, rect.Top + height);
            path.AddLine(rect.Left + rect.Width - 30, rect.Top + height, rect.Left + rect.Width - 31, rect.Top + height);
            path.AddLine(rect.Left + rect.Width - 31, rect.Top + height, rect.Left + rect.Width - 31, rect.Top + height + 1);
            path.AddLine(rect.Left + rect.Width - 31, rect.Top + height + 1, rect.Left + 4, rect.Top + height + 1);
            // The left side steps up from the bottom corner to Left+7, across to Left+10 at Top+4,
            // and ends at the start point, closing the shape.
            path.AddLine(rect.Left + 4, rect.Top + height + 1, rect.Left + 7, rect.Top + height - 2);
            path.AddLine(rect.Left + 7, rect.Top + height - 2, rect.Left + 7, rect.Top + 4);
            path.AddLine(rect.Left + 7, rect.Top + 4, rect.Left + 10, rect.Top + 4);
            path.AddLine(rect.Left + 10, rect.Top + 4, rect.Left + 10, rect.Top + 5);


            // Each call returns a new path.
            return path;

        }

       

        /// <summary> 
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TabControlPwSkinNew
			// 
			this.Size = new System.Drawing.Size(160, 100);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
