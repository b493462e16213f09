/*
 * Draws a strip of chevron-shaped menu nodes along the bottom edge of the control, with two scroll
 * arrows and an expand button as child buttons. Load reads node captions, IDs and images from an
 * XML file and passes each one to NodeAdd, which stores them in a sorted dictionary keyed by
 * insertion index. OnPaint lays out and draws the visible nodes from that dictionary and a set of
 * shared fields: _curPos (first visible index), _pageSize (visible count), _curSizeMove and
 * _turnPos (spacing shift) and _isExpand. The click handlers, the timer tick and OnResize only
 * change those fields and call Invalidate, so all layout happens in the next paint. NodeAdd does
 * not repaint by itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Properties;
using System.Linq;


namespace Alritec.Framework.Plugin.Core.Controls
{
    using Control = System.Windows.Forms.Control;
    /// <summary>
    /// 工具条组件
    /// </summary>
    public class AlritecToolBar : Control
    {
        /// <summary>
        /// The key is the insertion index, so keys stay 0..Count-1 with no gaps; NodeAdd and
        /// OnPaint rely on this when they read items with the indexer as if it were a list
        /// position.
        /// </summary>
        SortedDictionary<int, ToolBarItem> _sortedItems;

        #region 构造函数
        /// <summary>
        /// 官方初始化窗体中方法
        /// </summary>
        public AlritecToolBar()
        {
            // These styles make each repaint a single buffered OnPaint call, and they repaint the
            // whole control when it is resized.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // InitializeComponent has to run first because InitializeControls sets
            // timer1.Interval, and timer1 is created there.
            InitializeComponent();
            InitializeControls();
        }
        #endregion

        #region 窗体初始化
        private Button leftButton;       //左侧滚动按钮
        private Button rightButton;      //右侧滚动按钮
        private Button expandButton;	//展开菜单按钮

        /// <summary>
        /// Index in _sortedItems of the leftmost visible node; each scroll click moves it by one.
        /// </summary>
        private int _curPos;
        /// <summary>
        /// Number of nodes drawn. OnResize sets it to the slot count, and OnPaint recomputes it and
        /// clamps it to the item count.
        /// </summary>
        private int _pageSize;
        private int _nodeWidth;
        private int _nodeSpace;

        /// <summary>
        /// 非官方方法，但是类构造器调用
        /// </summary>
        private void InitializeControls()
        {
            timer1.Interval = 25;
            leftButton = new Button();
            // A Y of Height places the button just below the visible area; it stays hidden until
            // OnPaint moves it to Height - 19 and shows it.
            leftButton.Location = new Point(19, Height - 0);
            leftButton.FlatStyle = FlatStyle.Flat;
            leftButton.FlatAppearance.BorderSize = 0;
            leftButton.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            leftButton.Image = Resources.arrowLeft;
            leftButton.ImageAlign = ContentAlignment.MiddleCenter;
            leftButton.Size = new Size(19, 19);
            leftButton.ForeColor = Color.FromArgb(1, 89, 179);
            leftButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(110, 184, 246);
            leftButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(26, 121, 231);
            leftButton.Visible = false;
            // Both scroll buttons share tpButton_Click, which tells them apart by reference.
            leftButton.Click += new EventHandler(this.tpButton_Click);
            Controls.Add(leftButton);

            rightButton = new Button();
            rightButton.Location = new Point(Width - 21, Height - 0);
            rightButton.FlatStyle = FlatStyle.Flat;
            rightButton.FlatAppearance.BorderSize = 0;
            rightButton.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            rightButton.Image = Resources.arrowRight;
            rightButton.ImageAlign = ContentAlignment.MiddleCenter;
            rightButton.Size = new Size(19, 19);
            rightButton.ForeColor = Color.FromArgb(1, 89, 179);
            rightButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(110, 184, 246);
            rightButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(26, 121, 231);
            rightButton.Visible = false;
            rightButton.Click += new EventHandler(this.tpButton_Click);
            Controls.Add(rightButton);

            expandButton = new Button();
            expandButton.Location = new Point(Width - 40, Height - 20);
            expandButton.FlatStyle = FlatStyle.Flat;
            expandButton.FlatAppearance.BorderSize = 0;
            expandButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            expandButton.Image = Resources.arrowDown;
            expandButton.ImageAlign = ContentAlignment.MiddleCenter;
            expandButton.Size = new Size(19, 19);
            expandButton.Click += new EventHandler(this.expandButton_Click);
            expandButton.Visible = false;
            Controls.Add(expandButton);

            _sortedItems = new SortedDictionary<int, ToolBarItem>();
            // These are the same starting values that tpButton_Click restores; _curPixMove is kept
            // at 96 plus _curSizeMove.
            _curSizeMove = 10;
            _curPixMove = 96 + _curSizeMove;

            _isExpand = false;
        }

        /// <summary>
        /// 官方初始化事件窗体方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AlritecToolBar
            // 
            this.Name = "AlritecToolBar";
            this.ResumeLayout(false);
        }
        #endregion

        #region 点击事件
        /// <summary>
        /// 展开按钮点击事件
        /// </summary>
        /// <param name="sender">菜单构建集合</param>
        /// <param name="e">系统事件</param>
        private void expandButton_Click(object sender, EventArgs e)
        {
            // This only flips the flag. While expanded, OnPaint stops deriving _pageSize from the
            // width and shows the expand button.
            _isExpand = !_isExpand;
            Invalidate();
        }

        /// <summary>
        /// 左右滚动按钮点击事件
        /// </summary>
        /// <param name="sender">菜单构建集合</param>
        /// <param name="e">系统事件</param>
        private void tpButton_Click(object sender, EventArgs e)
        {
            // The left arrow lowers _curPos and the right arrow raises it; OnPaint shows the left
            // arrow only while _curPos > 0 and the right one only while items follow the page.
            if ((sender as Button) == leftButton)
            {
                --_curPos;
            }
            else if ((sender as Button) == rightButton)
            {
                ++_curPos;
            }
            // Restores the starting spacing offset (10, so 106 pixels) that OnPaint and the timer
            // build on, so every scroll redraws from the same layout.
            _curSizeMove = 10;
            _curPixMove = 96 + _curSizeMove;
            Invalidate();
        }
        #endregion

        #region 公有成员
        /// <summary>
        /// 子节点清除
        /// </summary>
        private void ClearControls()
        {
            // This also removes the scroll and expand buttons, because they are held in the same
            // Controls collection.
            Controls.Clear();
        }

        /// <summary>
        /// 菜单工具条生成事件
        /// </summary>
        /// <param name="xmlPath">菜单编写的XML文件路径</param>
        public void Load(string xmlPath)
        {
            XmlDocument xmlMenus = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the file loads.
            xmlMenus.XmlResolver = null;
            try
            {
                xmlMenus.Load(xmlPath);
                XmlElement menus = xmlMenus.DocumentElement;
                // Clearing happens only after the file has parsed, so an unreadable file leaves
                // the old items in place. A bad node later in the loop leaves the list partly
                // rebuilt.
                _sortedItems.Clear();
                String menuID;
                String menuText;
                Bitmap menuImage;
                for (XmlNode node = menus.FirstChild; node != null; node = node.NextSibling)
                {
                    // Comments and other non-element nodes carry no attributes and are skipped.
                    if (node.NodeType != XmlNodeType.Element)
                        continue;
                    // If an attribute is missing, the indexer returns null and this throws. The
                    // catch below reports that as a load failure.
                    menuID = node.Attributes["MenuID"].InnerText;
                    menuText = node.Attributes["Text"].InnerText;
                    // The Image attribute is a resource name. GetObject gives null when no
                    // resource has that name, and the fallback image is used in that case.
                    menuImage = (Bitmap)Resources.ResourceManager.GetObject(node.Attributes["Image"].InnerText, Resources.Culture);
                    if (menuImage == null)
                        menuImage = Resources.none;
                    // NodeAdd drops nodes whose Text repeats an earlier one, so the first node
                    // with a given caption is the one kept.
                    NodeAdd(menuText, menuID, menuImage);
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException. Because the exception is
                // rethrown, _isExpand is not reset and no repaint is requested after a failure.
                string errMsg = "Loading menu caption failed: \r\n";
                throw (new Exception(errMsg + ex.Message, ex));
            }
            _isExpand = false;
            Invalidate();
        }

        /// <summary>
        /// 图标节点装入管理
        /// </summary>
        /// <param name="text">菜单名称</param>
        /// <param name="menuID">菜单ID</param>
        /// <param name="image">菜单图片</param>
        public void NodeAdd(string text, string menuID, Bitmap image)
        {
            ToolBarItem resItem = null;
            // This indexes by position, which works only because keys run 0..Count-1. The search
            // is linear on Text, so a duplicate caption is ignored even if its menuID or image is
            // different.
            for (int i = 0; i < _sortedItems.Count; ++i)
            {
                if (_sortedItems[i].Text == text)
                {
                    resItem = _sortedItems[i];
                    break;
                }
            }
            if (resItem == null)
            {
                ToolBarItem item = new ToolBarItem { Text = text, MenuID = menuID, Bitmap = image };
                // Using Count as the new key appends the item and keeps the keys contiguous.
                _sortedItems.Add(_sortedItems.Count, item);
            }
        }
        #endregion

        #region 通用绘制方法
        /// <summary>
        /// 目前窗体上单节点
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            // Each node slot is 96 pixels wide; for example, a Width of 1000 gives 10 slots.
            return Width / 96;
        }
        #endregion

        #region 绘制
        //滚动条滚动位置
        private int _curSizeMove;
        /// <summary>
        /// Spacing state shared with timer1_Tick and tpButton_Click. _curSizeMove is the pixel
        /// offset, and _curPixMove is kept at 96 plus that offset.
        /// </summary>
        private int _curPixMove;

        //转折点位置
        private int _turnPos;

        //间距变化控制
        private int _fromX;
        /// <summary>
        /// Set on each paint by whether every item fits on the page; only _fromX is read, to choose
        /// where the expanded-mode patch is drawn.
        /// </summary>
        private int _toX;

        //变换到展开窗体的控制
        private bool _isExpand;

        /// <summary>
        /// 官方继承方法
        /// </summary>
        /// <param name="pe">系统渲染参数</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Every collapsed repaint sets _pageSize from the width: 10 or more slots less one,
            // fewer than 10 gives 11, and it is then clamped to the item count below.
            if (!_isExpand)
            {
                //减去左右滚动栏的控制
                if (GetPageSize() >= 10)
                {
                    _pageSize = GetPageSize() - 1;
                }
                else
                {
                    _pageSize = 11;
                }
            }

            //设置左边滚动区
            if (_curPos > 0)
            {
                // The arrow sits in the bottom-left corner, 19 pixels square, to the right of a
                // 19-pixel margin.
                leftButton.Location = new Point(19, Height - 19);
                leftButton.Visible = true;
            }
            else
            {
                leftButton.Visible = false;
            }

            //读取节点菜单数量
            if (_sortedItems.Count < _pageSize)
            {
                // Example: 10 slots give 9, but with 5 items only 5 are drawn, and the loop below
                // never reads past the last key.
                _pageSize = _sortedItems.Count;
            }

            //控制节点指示标的透明和颜色区
            using (Pen pen = new Pen(Color.FromArgb(200, 200, 200)))
            {
                for (int i = 0; i < Width; ++i)
                {
                    // The bottom row runs from black at the left edge to gray at the right. For
                    // Width 200, pixel 100 gets level 100.
                    pen.Color = Color.FromArgb((200 * i / Width), (200 * i / Width), (200 * i / Width));
                    pe.Graphics.DrawLine(pen, i, Height - 1, i + 1, Height - 1);
                }
            }

            //循环控制渲染
            int stepX = 0;
            // Drawn right to left: stepX starts at 0 and drops by about 96 per node, so nodes are
            // placed to the left of _turnPos, the last slot of the page.
            _turnPos = (GetPageSize() * 96) - 96 - _curSizeMove;
            // Drawn from the last visible index down to _curPos. For Width 1000 and _curSizeMove
            // 10, _turnPos is 960 - 96 - 10 = 854, so the last node starts at x 854, the one
            // before it at 758, and so on.
            for (int i = _curPos + _pageSize - 1; i >= _curPos; --i)
            {
                //节点渲染y轴
                int stepY = Height - 21;
                //节点起始点
                Point[] values = new Point[1] { new Point(_turnPos + stepX, 0) };
                //节点绘图
                pe.Graphics.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Device, System.Drawing.Drawing2D.CoordinateSpace.Page, values);
                //定义渲染笔
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(240, 246, 255)))
                using (Pen triagPen = new Pen(Color.FromArgb(210, 210, 210), 1f))
                {
                    // The first visible node gets no 21-pixel left indent, so the row starts flush
                    // at its slot.
                    int leftWidth = 21;
                    int centWidth = 42;
                    int rightWidth = 17;
                    if (i == _curPos)
                    {
                        leftWidth = 0;
                    }
                    if (i == _curPos + _pageSize - 1)
                    {
                        rightWidth = 0;
                    }

                    //节点绘图区
                    Point[] pointF = { new Point(values[0].X + 1 + leftWidth, stepY + 1), new Point(values[0].X + 34 + leftWidth, stepY + 1), new Point(values[0].X + 42 + leftWidth, stepY + 10),
                        new Point(values[0].X + 34 + leftWidth, stepY + 19),new Point(values[0].X + 1 + leftWidth, stepY + 19),new Point(values[0].X + 9 + leftWidth, stepY + 10) };
                    // The six points form a chevron 42 wide and 18 high that points right,
                    // starting leftWidth pixels into the slot.
                    pe.Graphics.FillPolygon(brush, pointF);
                    pe.Graphics.DrawLines(triagPen, pointF);
                }

                //当前节点指标的颜色区
                FillRectangleWithMultiColors(pe.Graphics, new Rectangle(values[0].X, stepY - 10, 42, 39), new Color[] { Color.White, Color.White, Color.FromArgb(143, 181, 240), Color.FromArgb(143, 181, 240) }, new float[] { 0.0f, 0.5f, 0.75f, 1.0f }, 90);
                //定义节点级文字描述
                using (Font serifFont = new Font("宋体", 9.5f))
                {
                    // The caption is centred within the 42-pixel node width using its measured
                    // size.
                    SizeF size = pe.Graphics.MeasureString(this._sortedItems[i].Text, serifFont);
                    pe.Graphics.DrawString(this._sortedItems[i].Text, serifFont, SystemBrushes.ControlText, values[0].X + ((42 - size.Width) / 2), (float)stepY - 2);
                }
                //定义节点级图片描述
                if (this._sortedItems[i].Bitmap != null)
                    pe.Graphics.DrawImage(this._sortedItems[i].Bitmap, values[0].X + 9, stepY + 1);

                //定义指标转折点
                if (i == (_curPos + _pageSize) - (2 + _curSizeMove) && _curSizeMove < 28)
                {
                    // At the turn index the step is 96 minus the offset instead of 96, and the
                    // offset grows by one up to 28. Because _turnPos is recalculated, every node
                    // drawn after this point also moves one pixel left. The new offset persists
                    // into later paints.
                    stepX -= (96 - _curSizeMove);
                    ++_curSizeMove;
                    _turnPos = (GetPageSize() * 96) - 96 - _curSizeMove;
                }
                else
                {
                    stepX -= 96;
                }
            }

            //右滚动选择区
            if (_curPos + _pageSize < _sortedItems.Count)
            {
                // The right arrow is shown only while items remain beyond the page, in the
                // bottom-right 19-pixel corner.
                rightButton.Visible = true;
                rightButton.Location = new Point(Width - 19, Height - 19);
            }
            else
            {
                rightButton.Visible = false;
            }


            //菜单指示图标展开按钮区
            expandButton.Location = new Point(Width - 40, Height - 20);
            // The comparison runs after clamping, so the two are equal only when every item fits
            // on one page.
            if (_sortedItems.Count != _pageSize)
            {
                _fromX = 0;
                _toX = 21;
            }
            else
            {
                _fromX = 23;
                _toX = 0;
            }
            if (!_isExpand)
            {
                expandButton.Visible = false;
            }
            else
            {
                expandButton.Visible = true;

                // The patch is drawn only when the page reaches the last item. It sits at the left
                // (x 14 to 21) when everything fits, and under the expand button otherwise.
                if (_curPos + _pageSize >= _sortedItems.Count)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(250, 250, 250)))
                    using (Pen pen = new Pen(Color.FromArgb(208, 208, 208)))
                    {
                        //控制指标框随节点变化，和数量少时展开选择图标会有影响
                        if(_fromX == 23)
                        {
                            pe.Graphics.FillRectangle(brush, new Rectangle(15, Height - 1, 5, 2));
                            pe.Graphics.DrawLine(pen, 14, Height - 1, 21, Height - 1);
                        }
                        else
                        {
                            pe.Graphics.FillRectangle(brush, new Rectangle(Width - 41, Height - 1, 21, 2));
                            pe.Graphics.DrawLine(pen, Width - 41, Height - 1, Width - 20, Height - 1);
                        }
                    }
                }
            }
            pe.Dispose();
        }

        /// <summary>
        /// 拖动时间处理器，控制节点左右时间
        /// </summary>
        /// <param name="sender">构建工具条集合</param>
        /// <param name="e">系统自动生成事件</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Starting from 10 and 106, a tick takes the second branch and moves them to 11 and
            // 107, widening the offset by one pixel per tick and repainting.
            if (_curPixMove < 96)
            {
                _curPixMove += ((96 - _curSizeMove) / 8);
            }
            else
            {
                ++_curSizeMove;
                _curPixMove = 96 + _curSizeMove;
            }
            Invalidate();
        }

        /// <summary>
        /// 背景新的渲染控制
        /// </summary>
        /// <param name="pevent">系统渲染事件</param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
        #endregion

        #region 窗体重绘控制
        /// <summary>
        /// 窗体重绘控制
        /// </summary>
        /// <param name="e">系统事件</param>
        protected override void OnResize(EventArgs e)
        {
            // Setting _pageSize here is only a starting value, because OnPaint recomputes it.
            // ResID is renumbered in ascending key order, so it matches each item's position.
            _pageSize = GetPageSize();
            int resid = 0;
            foreach (ToolBarItem item in _sortedItems.Values)
            {
                item.ResID = resid;
                resid++;

            }
            Invalidate();
        }

        /// <summary>
        /// 指示标的渲染方法
        /// </summary>
        /// <param name="g">System.Drawing.Graphics</param>
        /// <param name="rectangle">位置大小</param>
        /// <param name="backColors">集合颜色</param>
        /// <param name="positions">颜色偏移</param>
        /// <param name="angle">倾角</param>
        public static void FillRectangleWithMultiColors(Graphics g, Rectangle rectangle, Color[] backColors, float[] positions, float angle)
        {
            if (backColors == null || positions == null)
            {
                throw new Exception("backColors and positions can't be null.");
            }

            if ((backColors.Length != positions.Length) || (backColors.Length < 2))
            {
                throw new ArgumentException("Color and position arrays have different lengths.");
            }

            Rectangle rect = rectangle;
            // The gradient line runs through the rectangle's centre at the given angle and is as
            // long as the diagonal. For 42x39 at 90 degrees, the length is about 57.3, so it runs
            // vertically about 28.7 pixels above and below y + 19. Positions 0 and 1 therefore lie
            // outside the rectangle.
            float length = (float)Math.Sqrt(rect.Width * rect.Width + rect.Height * rect.Height);
            float x = rect.X + rect.Width / 2;
            float y = rect.Y + rect.Height / 2;
            float dx = (float)(length * Math.Cos(Math.PI * angle / 180) / 2.0);
            float dy = (float)(length * Math.Sin(Math.PI * angle / 180) / 2.0);

            // The two-color constructor is overridden by the blend below, which needs positions
            // that start at 0 and end at 1.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(x - dx, y - dy), new PointF(x + dx, y + dy), backColors[0], backColors[1]))
            {
                System.Drawing.Drawing2D.ColorBlend blend = new System.Drawing.Drawing2D.ColorBlend();
                blend.Colors = backColors;
                blend.Positions = positions;
                brush.InterpolationColors = blend;

                Rectangle backRectangle = rectangle;   // must fill all to cover border
                g.FillRectangle(brush, backRectangle);
            }
        }
        #endregion

        #region 自定义资源回收
        /// <summary>
        /// 资源回收
        /// </summary>
        /// <param name="disposing">回收标记</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container owns timer1, which was created with it. The child buttons are
                    // disposed by the base Control.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components;

        private Timer timer1;
    }
}
