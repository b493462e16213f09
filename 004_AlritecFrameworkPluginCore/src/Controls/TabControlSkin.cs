/*
 * Draws a tab strip by hand, with user painting and double buffering turned on. Every paint fills
 * each tab header as a rectangle in ColorActivateB, writes its centered, ellipsis-trimmed title
 * and places a small close image near its right edge. Moving the mouse with no button pressed, or
 * leaving the control, records the pointer and forces a repaint. A click either passes through to
 * the base control or, when CloseEX is set, asks LoaderManager to remove the child form keyed by
 * the selected tab's text. The tint colors are settable properties seeded in the constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class TabControlSkin : AlritecTAB
    {
        public TabCloseEventHandler OnCloseing;
        #region 属性
        private Color _lineColor;

        public System.Drawing.Color ColorLine
        {
            get { return this._lineColor; }
            set { this._lineColor = value; }
        }

        private Color _ColorDefaultA;

        public System.Drawing.Color ColorDefaultA
        {
            get { return this._ColorDefaultA; }
            set { this._ColorDefaultA = value; }
        }

        private Color _ColorDefaultB;

        public System.Drawing.Color ColorDefaultB
        {
            get { return this._ColorDefaultB; }
            set { this._ColorDefaultB = value; }
        }

        private Color _ColorActivateA;

        public System.Drawing.Color ColorActivateA
        {
            get { return this._ColorActivateA; }
            set { this._ColorActivateA = value; }
        }
        private Color _ColorActivateB;

        public System.Drawing.Color ColorActivateB
        {
            get { return this._ColorActivateB; }
            set { this._ColorActivateB = value; }
        }
        #endregion 属性

        private System.ComponentModel.IContainer components;

        public TabControlSkin()
            : base()
        {
            // UserPaint lets OnPaint below take over drawing; AllPaintingInWmPaint with
            // OptimizedDoubleBuffer stops flicker from separate background erases; ResizeRedraw
            // repaints the whole control whenever its size changes.
            this.SetStyles();

            this._lineColor = Color.FromArgb(177, 198, 232);
            this._ColorDefaultA = Color.FromArgb(244, 248, 255);
            this._ColorDefaultB = Color.FromArgb(217, 228, 243);
            this._ColorActivateA = Color.FromArgb(238, 248, 251);
            this._ColorActivateB = Color.FromArgb(135, 195, 227);
        }

        private void SetStyles()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        static readonly int Radius = 6;
        /// <summary>
        /// 关闭区域
        /// </summary>
        static Rectangle GetCloseRect(Rectangle rect)
        {
            // Places a 15x15 box 5 pixels in from the tab's right edge and 7 pixels below its top;
            // for a tab at (10, 0) sized 100x25 that gives x = 110 - 20 = 90, y = 7.
            return new Rectangle(
                rect.Right - 5 - 15,
                rect.Top + 7,
                15, 15);
        }

        protected virtual void OnCloseMethod(object sender, CancelEventArgs e)
        {
            // Clearing CloseEX means the next click goes to the base handler instead of removing a
            // form.
            CloseEX = false;//事件无效
        }

        bool CloseEX = false;

        #region orverwrite Event
        protected override void OnClick(EventArgs e)
        {
            if (CloseEX)
            {
                // The selected tab's caption is the key passed to RemoveChildForm, so which form
                // is removed depends on the tab text.
                LoaderManager.Instance.RemoveChildForm(this.SelectedTab.Text);
            }
            else
            {
                base.OnClick(e);
            }
        }
        #endregion
        #region 绘图
        protected override void OnPaint(PaintEventArgs pe)
        {
            // With no pages GetTabRect(0) would throw, so painting falls back to the base control.
            if (this.TabPages.Count == 0)
            {
                base.OnPaint(pe);
                return;
            }

            Graphics g = pe.Graphics;
            Rectangle tabRect;

            tabRect = this.GetTabRect(0);
            // Tab 0 is drawn in the strip like the others, in its own filled rectangle.
            Rectangle outsideRect = new Rectangle(tabRect.Left, 0,
                tabRect.Width, tabRect.Height + 4);

            // The page body below the strip, using the first tab's height as the top offset; its
            // path is built but not drawn.
            Rectangle borderRect = new Rectangle(0, tabRect.Height,
                this.Width - 5, this.Height - tabRect.Height - 4);

            GraphicsPath paths = this.CreateTabPath(borderRect);
            DrawTabPage(g, outsideRect, TabPages[0], null);

            for (int i = 1; i < this.TabPages.Count; i++)
            {
                tabRect = this.GetTabRect(i);
                // Later tabs get headers 2 pixels taller than their tab rectangles, against 4 for
                // tab 0, so the first header reaches slightly lower.
                outsideRect = new Rectangle(
                    tabRect.Left, 0,
                    tabRect.Width, tabRect.Height + 2
                );
                DrawTabPage(g, outsideRect, TabPages[i], null);
            }

            // Calling the base last lets anything it paints, including Paint event subscribers,
            // land on top of the custom headers.
            base.OnPaint(pe);
        }


        private void DrawTabPage(Graphics graphics, Rectangle rectangle, TabPage tp, System.Drawing.Drawing2D.GraphicsPath path)
        {
            SolidBrush sb;
            #region 全部画成选项卡
            // Every call from OnPaint passes null, so each header is rebuilt as a path from its
            // rectangle and filled in the same ColorActivateB, whether or not the tab is selected.
            if (path == null)
            {
                path = this.CreateTabPath(rectangle);
                sb = new SolidBrush(_ColorActivateB);
                graphics.FillPath(sb, path);
                sb.Color = _lineColor;
                sb.Dispose();
            }
            #endregion 全部画成选项卡

            #region 选项卡的标题内容
            //画选项卡的标题内容
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            // Assigning FormatFlags replaces the NoWrap passed to the constructor, leaving NoClip
            // and LineLimit, so the title may overflow the header and only whole lines are shown.
            format.FormatFlags = StringFormatFlags.NoClip | StringFormatFlags.LineLimit;

            sb = new SolidBrush(tp.ForeColor);
            graphics.DrawString(tp.Text, tp.Font, sb, rectangle, format);
            sb.Dispose();
            #endregion 选项卡的标题内容

            #region 画当前表的关闭按钮
            //画当前表的关闭按钮
            graphics.DrawImage(global::Alritec.Framework.Plugin.Core.Properties.Resources.closeSmall, GetCloseRect(rectangle));
            #endregion
        }
        #endregion


        Point mouth_point = default(Point);

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The last pointer location is kept across events; OnMouseLeave resets it to the
            // default point (0, 0).
            mouth_point = e.Location;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                case MouseButtons.None:
                    // Only hover movement with no button held triggers a full repaint; dragging
                    // with any button leaves the surface as is.
                    this.Invalidate();
                    break;
                default:
                    break;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouth_point = default(Point);
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 当前点是否执行选项卡关闭事件
        /// </summary>
        private bool TabPageMouseClose(Point pt)
        {
            return true;
        }


        private System.Drawing.Drawing2D.GraphicsPath CreateTabPathSelect(Rectangle rect)
        {
            return null;
        }
        private System.Drawing.Drawing2D.GraphicsPath CreateTabPath(Rectangle rect)
        {
            System.Drawing.Drawing2D.GraphicsPath path =
                new System.Drawing.Drawing2D.GraphicsPath();

            // Adds the top, right and bottom edges; CloseFigure then joins the bottom-left corner
            // back to the top-left, so the path is the full rectangle outline with square corners.
            path.AddLine(rect.Left, rect.Top,
                rect.Right, rect.Top);
            path.AddLine(rect.Right, rect.Top,
                rect.Right, rect.Bottom);
            path.AddLine(rect.Right, rect.Bottom,
                rect.Left, rect.Bottom);
            path.CloseFigure();
            return path;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
