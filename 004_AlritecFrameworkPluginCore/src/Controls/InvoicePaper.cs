/*
 * A Windows Forms control that lays out an invoice form from labels, multi-column combo boxes, a
 * text box and a data grid, and paints a grid of boxes and rules behind them. The constructor
 * first builds and positions the child controls, then sets the drawing origin and colour that
 * painting reads. Painting fills a white background, draws lines offset from DataLoca, and centres
 * the control's Text on top. Callers fill the public child controls directly and push amount and
 * tax totals through SetJeSe, which updates two labels and the three read-only total properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    public class InvoicePaper : UserControl
    {
       #region   控件定义
        private System.ComponentModel.IContainer components;
        public AlritecTXT txt_bz;
        public AlritecLBL lab_kprq;
        private AlritecLBL label1;
        public AlritecLBL lab_title;
        private AlritecLBL label5;
        private AlritecLBL lab_hj_jshj_dx;
        private AlritecLBL lab_bz;
        private AlritecLBL lab_kpr;
        private AlritecLBL label28;
        private AlritecLBL label27;
        private AlritecLBL label26;
        private AlritecLBL label21;
        private AlritecLBL label20;
        private AlritecLBL label19;
        private AlritecLBL lab_hj_jshj;
        private AlritecLBL label18;
        private AlritecLBL label13;
        private AlritecLBL label8;
        private AlritecLBL lab_mmq;
        private AlritecLBL label9;
        private AlritecLBL label10;
        private AlritecLBL label11;
        public AlritecLBL lab_Tax;
        public AlritecLBL lab_Amount;
        private AlritecLBL label12;
        public CustomStyleDataGrid dgv_spmx;
        public AlritecLBL lab_fphm;
        public AlritecLBL lab_fpdm;
        private AlritecLBL label3;
        private AlritecLBL label29;
        private AlritecLBL label24;
        private AlritecLBL label23;
        private AlritecLBL label7;
        private AlritecLBL label17;
        private AlritecLBL label30;
        private AlritecLBL label31;
        private AlritecLBL label32;
        public AlritecMultiCombox com_gfzh;
        public AlritecMultiCombox com_gfsbh;
        public AlritecMultiCombox com_xfzh;
        public AlritecMultiCombox com_xfdzdh;
        public AlritecMultiCombox com_xfsbh;
        public AlritecMultiCombox com_xfmc;
        public AlritecMultiCombox com_gfdzdh;
        public AlritecMultiCombox com_gfmc;
        public AlritecMultiCombox com_skr;
        public AlritecMultiCombox com_fhr;
        private AlritecLBL label2;
        public AlritecLBL lab_hj_xx;
        #endregion
        #region 发票明细信息
        /// <summary>
        /// Written only by SetJeSe; all three read 0 until it is first called.
        /// </summary>
        double _HJJE;
        double _HJSE;
        double _HJJeSe;
        #endregion


        #region  发票打印变量定义
        float W;  //发票的宽度
        float H;  //发票的高度

        /// <summary>
        /// Origin for every offset in DrawLines. Child controls use their own absolute Location, so
        /// moving this shifts the drawn grid but not the controls.
        /// </summary>
        public PointF DataLoca;   //数据表区域坐标。
        float Hpad = 5;       //留白

        //组合框区域占用大小
        float WA;
        float WB;
        float HA;
        float HB;
        Font _font;
        /// <summary>
        /// Pen colour for DrawLines. InitializeComponent sets it to blue, but InitInvoice runs
        /// afterwards and sets red, so red is what gets drawn.
        /// </summary>
        Color _color;
        #endregion 

        #region  初始化
        public InvoicePaper()
        {
            // Order matters: InitInvoice must run after InitializeComponent, or the blue assigned
            // at the end of InitializeComponent would win.
            InitializeComponent();
            InitInvoice();  //初始化发票
        }

        private void InitInvoice()
        {
            //设置
            W = 8 / 2.54f * 100;                        //发票纸宽8寸
            H = 5.5f / 2.54f * 100;                      //发票纸高5.5寸
            // Millimetres to pixels at 96 DPI, rounded by Convert.ToInt32: 14 mm gives 52.91, so
            // 53; 4 mm gives 15.12, so 15.
            DataLoca = new PointF(Convert.ToInt32(14 / 25.4f * 96), 
                Convert.ToInt32(4 / 25.4f * 96));              //数据表起点 xmm , ymm

            _font = new Font("KaiTi", 10);
            _color = Color.Red;
        }
        #endregion

        public double HJJE
        {
            get { return _HJJE; }
        }
        public double HJSE
        {
            get { return _HJSE; }
        }

        public double HJJeSe
        {
            get { return _HJJeSe; }
        }
        /// <summary>
        /// Both values go through decimal only for "F2" formatting, so 100 and 13 show as "100.00"
        /// and "13.00", and HJJeSe becomes 113. A NaN or infinite input makes Convert.ToDecimal
        /// throw OverflowException before the fields change.
        /// </summary>
        public void SetJeSe(double JEHJ, double SEHJ)
        {
            this.lab_Amount.Text = Convert.ToDecimal(JEHJ).ToString("F2");
            this.lab_Tax.Text = Convert.ToDecimal(SEHJ).ToString("F2");
            this._HJJE = Convert.ToDouble(JEHJ);
            this._HJSE = Convert.ToDouble(SEHJ);
            this._HJJeSe = this._HJJE + this._HJSE;
        }
        #region  绘图
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Inset by 1 px on the left and 2 px on top, and 4 px narrower and shorter than the
            // control, so a thin margin stays unpainted.
            e.Graphics.FillRectangle(Brushes.White, (float)1.0, (float)2.0,
                Width - 4.0f, Height - 4.0f);

            DrawLines(g);
            PaintButtonText(g);
           
        }
        /// <summary>
        /// Every coordinate is DataLoca plus a fixed pixel offset. With the origin (53, 15), the
        /// first box starts at (480, 25) and is 62 by 22. The vertical rules run 174 px down, and
        /// the last horizontal rule spans 650 px at offset 160.
        /// </summary>
        private void DrawLines(Graphics g)
        {
            if (g == null)
                return;

            using (Pen pen = new Pen(_color))
            {
                //发票代码所在长方形
                g.DrawRectangle(pen, DataLoca.X + 427, DataLoca.Y + 10, 62, 22);

                //发票号码所在长方形
                g.DrawRectangle(pen, DataLoca.X + 427, DataLoca.Y + 34, 62, 22);

                //开票日期所在长方形
                g.DrawRectangle(pen, DataLoca.X + 427, DataLoca.Y + 58, 62, 22);

                //外边框和小长方形里面竖线
                g.DrawLine(pen, NewPointF(DataLoca, 136, 0), NewPointF(DataLoca, 136, 174));
                g.DrawLine(pen, NewPointF(DataLoca, 171, 0), NewPointF(DataLoca, 171, 174));
                g.DrawLine(pen, NewPointF(DataLoca, 355, 0), NewPointF(DataLoca, 355, 174));
                g.DrawLine(pen, NewPointF(DataLoca, 390, 0), NewPointF(DataLoca, 390, 174));
                g.DrawLine(pen, NewPointF(DataLoca, 427, 0), NewPointF(DataLoca, 427, 174));
                g.DrawLine(pen, NewPointF(DataLoca, 489, 0), NewPointF(DataLoca, 489, 174));

                //外边框和小长方形里面横线
                g.DrawLine(pen, NewPointF(DataLoca, 355, 21), NewPointF(DataLoca, 489, 21));
                g.DrawLine(pen, NewPointF(DataLoca, 355, 45), NewPointF(DataLoca, 489, 45));
                g.DrawLine(pen, NewPointF(DataLoca, 355, 69), NewPointF(DataLoca, 489, 69));
                g.DrawLine(pen, NewPointF(DataLoca, 0, 160), NewPointF(DataLoca, 650, 160));
            }
        }

        private PointF NewPointF(PointF orient, float X, float Y)
        {
            return new PointF(orient.X + X, orient.Y + Y);
        }

        /// <summary>
        /// Casting truncates toward zero, so 52.9 becomes 52.
        /// </summary>
        private Point ToPoint(PointF orient)
        {
            return new Point((int)orient.X, (int)orient.Y);
        }

        /// <summary>
        /// Draws the control's own Text with its Font and ForeColor, centred both ways in the
        /// client area after the lines, so the text sits on top of them.
        /// </summary>
        private void PaintButtonText(Graphics graph)
        {
            if (graph == null)
                return;

            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                graph.DrawString(Text, Font, brush, ClientRectangle, format);
            }
        }

        private void DrawRotatedText(Graphics g, string _text,
            float _angle, PointF _PointCenter)
        {
            if (g == null)
                return;
        }
        #endregion


        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        
        /// <summary>
        /// Creates each child, sets its pixel position and properties while layout is suspended,
        /// adds all of them to Controls, then resumes layout once. The _color assignment at the end
        /// is overwritten by InitInvoice.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_bz = new Alritec.Framework.Plugin.Core.Controls.AlritecTXT();
            this.com_gfzh = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_gfsbh = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_xfzh = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_xfdzdh = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_xfsbh = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_xfmc = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_gfdzdh = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_gfmc = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_skr = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.com_fhr = new Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox();
            this.lab_Amount = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_Tax = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.dgv_spmx = new Alritec.Framework.Plugin.Core.Controls.CustomStyleDataGrid();
            this.lab_fpdm = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_fphm = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_kprq = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_title = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label10 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label11 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label12 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label13 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label17 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label18 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label19 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label20 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label21 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label23 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label24 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label26 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label27 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label28 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label29 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label30 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label31 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label32 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label8 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_hj_jshj = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_hj_jshj_dx = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_hj_xx = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_bz = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_kpr = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_mmq = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.dgv_spmx.SuspendLayout();
            this.com_fhr.SuspendLayout();
            this.com_skr.SuspendLayout();
            this.com_gfmc.SuspendLayout();
            this.com_gfdzdh.SuspendLayout();
            this.com_xfmc.SuspendLayout();
            this.com_xfsbh.SuspendLayout();
            this.com_xfdzdh.SuspendLayout();
            this.com_xfzh.SuspendLayout();
            this.com_gfsbh.SuspendLayout();
            this.com_gfzh.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_bz
            // 
            this.txt_bz.AllowTextDrapDrop = false;
            this.txt_bz.AutoFillMode = false;
            this.txt_bz.AutoRedMode = false;
            this.txt_bz.AutoSelectMode = true;
            this.txt_bz.AutoValidate = false;
            this.txt_bz.BackgroundColor = System.Drawing.Color.Transparent;
            this.txt_bz.BackgroundColorWhenReadOnly = System.Drawing.Color.Transparent;
            this.txt_bz.BorderStyle = Alritec.Framework.Plugin.Core.Controls.AlritecTXTBorderStyle.None;
            this.txt_bz.BorderWidth = 1;
            this.txt_bz.Comment1 = "开票人";
            this.txt_bz.Comment2 = "INVOICER";
            this.txt_bz.Comment3 = "复核人";
            this.txt_bz.Comment4 = "REVIEWER";
            this.txt_bz.Comment5 = "收款人";
            this.txt_bz.Comment6 = "PAYEE";
            this.txt_bz.Comment7 = "销货单位";
            this.txt_bz.Comment8 = "SELLER";
            this.txt_bz.Data = "";
            this.txt_bz.Display = true;
            this.txt_bz.EditFormatText = "";
            this.txt_bz.EditStyle = Alritec.Framework.Plugin.Core.Controls.EditStyle.TextBox;
            this.txt_bz.EditValue = "";
            this.txt_bz.FormatText = "";
            this.txt_bz.Formattype = Alritec.Framework.Plugin.Core.Controls.FormatStyle.General;
            this.txt_bz.Location = new System.Drawing.Point(50, 114);
            this.txt_bz.MaxLength = 42;
            this.txt_bz.MultiLine = false;
            this.txt_bz.Name = "txt_bz";
            this.txt_bz.PasswordChar = '\0';
            this.txt_bz.ReadOnly = false;
            this.txt_bz.RequiredTip = false;
            this.txt_bz.ScrollBars = false;
            this.txt_bz.ShowComment = true;
            this.txt_bz.ShowRedMark = false;
            this.txt_bz.ShowRenewComment = false;
            this.txt_bz.Size = new System.Drawing.Size(69, 21);
            this.txt_bz.TabIndex = 83;
            this.txt_bz.TabStop = false;
            // 
            // com_gfzh
            // 
            this.com_gfzh.Active = null;
            this.com_gfzh.AllowSpecial = false;
            this.com_gfzh.BindfileName = "";
            this.com_gfzh.BindkeyName = "DFDSRURUBCSPZS";
            this.com_gfzh.Binding = null;
            this.com_gfzh.BindInstance = null;
            this.com_gfzh.BindPropertyName = "";
            this.com_gfzh.Border = true;
            this.com_gfzh.Display = true;
            this.com_gfzh.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_gfzh.EditText = "";
            this.com_gfzh.EditValue = "";
            this.com_gfzh.InvalidText = "";
            this.com_gfzh.InvalidValue = "";
            this.com_gfzh.Location = new System.Drawing.Point(271, 73);
            this.com_gfzh.MaxDropDownItems = 7;
            this.com_gfzh.Name = "com_gfzh";
            this.com_gfzh.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_gfzh.RequiredTip = false;
            this.com_gfzh.ShowComment = false;
            this.com_gfzh.ShowRenewComment = false;
            this.com_gfzh.Size = new System.Drawing.Size(170, 23);
            this.com_gfzh.TabIndex = 82;
            this.com_gfzh.TabStop = false;
            // 
            // com_gfsbh
            // 
            this.com_gfsbh.Active = null;
            this.com_gfsbh.AllowSpecial = false;
            this.com_gfsbh.BindfileName = "";
            this.com_gfsbh.BindkeyName = "";
            this.com_gfsbh.Binding = null;
            this.com_gfsbh.BindInstance = null;
            this.com_gfsbh.BindPropertyName = "";
            this.com_gfsbh.Border = true;
            this.com_gfsbh.Display = true;
            this.com_gfsbh.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_gfsbh.EditText = "";
            this.com_gfsbh.EditValue = "";
            this.com_gfsbh.InvalidText = "";
            this.com_gfsbh.InvalidValue = "";
            this.com_gfsbh.Location = new System.Drawing.Point(271, 52);
            this.com_gfsbh.MaxDropDownItems = 7;
            this.com_gfsbh.Name = "com_gfsbh";
            this.com_gfsbh.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_gfsbh.RequiredTip = false;
            this.com_gfsbh.ShowComment = false;
            this.com_gfsbh.ShowRenewComment = false;
            this.com_gfsbh.Size = new System.Drawing.Size(170, 23);
            this.com_gfsbh.TabIndex = 82;
            this.com_gfsbh.TabStop = false;
            // 
            // com_xfzh
            // 
            this.com_xfzh.Active = null;
            this.com_xfzh.AllowSpecial = false;
            this.com_xfzh.BindfileName = "";
            this.com_xfzh.BindkeyName = "KPXMFKDWYHHJZH";
            this.com_xfzh.Binding = null;
            this.com_xfzh.BindInstance = null;
            this.com_xfzh.BindPropertyName = "";
            this.com_xfzh.Border = true;
            this.com_xfzh.Display = true;
            this.com_xfzh.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_xfzh.EditText = "";
            this.com_xfzh.EditValue = "";
            this.com_xfzh.InvalidText = "";
            this.com_xfzh.InvalidValue = "";
            this.com_xfzh.Location = new System.Drawing.Point(51, 73);
            this.com_xfzh.MaxDropDownItems = 7;
            this.com_xfzh.Name = "com_xfzh";
            this.com_xfzh.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_xfzh.RequiredTip = false;
            this.com_xfzh.ShowComment = false;
            this.com_xfzh.ShowRenewComment = false;
            this.com_xfzh.Size = new System.Drawing.Size(170, 23);
            this.com_xfzh.TabIndex = 82;
            this.com_xfzh.TabStop = false;
            // 
            // com_xfdzdh
            // 
            this.com_xfdzdh.Active = null;
            this.com_xfdzdh.AllowSpecial = false;
            this.com_xfdzdh.BindfileName = "";
            this.com_xfdzdh.BindkeyName = "KPXMFKDWDHDZ";
            this.com_xfdzdh.Binding = null;
            this.com_xfdzdh.BindInstance = null;
            this.com_xfdzdh.BindPropertyName = "";
            this.com_xfdzdh.Border = true;
            this.com_xfdzdh.Display = true;
            this.com_xfdzdh.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_xfdzdh.EditText = "";
            this.com_xfdzdh.EditValue = "";
            this.com_xfdzdh.InvalidText = "";
            this.com_xfdzdh.InvalidValue = "";
            this.com_xfdzdh.Location = new System.Drawing.Point(51, 94);
            this.com_xfdzdh.MaxDropDownItems = 7;
            this.com_xfdzdh.Name = "com_xfdzdh";
            this.com_xfdzdh.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_xfdzdh.RequiredTip = false;
            this.com_xfdzdh.ShowComment = false;
            this.com_xfdzdh.ShowRenewComment = false;
            this.com_xfdzdh.Size = new System.Drawing.Size(170, 23);
            this.com_xfdzdh.TabIndex = 82;
            this.com_xfdzdh.TabStop = false;
            // 
            // com_xfsbh
            // 
            this.com_xfsbh.Active = null;
            this.com_xfsbh.AllowSpecial = false;
            this.com_xfsbh.BindfileName = "";
            this.com_xfsbh.BindkeyName = "";
            this.com_xfsbh.Binding = null;
            this.com_xfsbh.BindInstance = null;
            this.com_xfsbh.BindPropertyName = "";
            this.com_xfsbh.Border = true;
            this.com_xfsbh.Display = true;
            this.com_xfsbh.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_xfsbh.EditText = "";
            this.com_xfsbh.EditValue = "";
            this.com_xfsbh.InvalidText = "";
            this.com_xfsbh.InvalidValue = "";
            this.com_xfsbh.Location = new System.Drawing.Point(51, 52);
            this.com_xfsbh.MaxDropDownItems = 7;
            this.com_xfsbh.Name = "com_xfsbh";
            this.com_xfsbh.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_xfsbh.RequiredTip = false;
            this.com_xfsbh.ShowComment = false;
            this.com_xfsbh.ShowRenewComment = false;
            this.com_xfsbh.Size = new System.Drawing.Size(170, 23);
            this.com_xfsbh.TabIndex = 82;
            this.com_xfsbh.TabStop = false;
            // 
            // com_xfmc
            // 
            this.com_xfmc.Active = null;
            this.com_xfmc.AllowSpecial = true;
            this.com_xfmc.BindfileName = "";
            this.com_xfmc.BindkeyName = "KPXMFKDWMC";
            this.com_xfmc.Binding = null;
            this.com_xfmc.BindInstance = null;
            this.com_xfmc.BindPropertyName = "";
            this.com_xfmc.Border = true;
            this.com_xfmc.Display = true;
            this.com_xfmc.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_xfmc.EditText = "";
            this.com_xfmc.EditValue = "";
            this.com_xfmc.InvalidText = "";
            this.com_xfmc.InvalidValue = "";
            this.com_xfmc.Location = new System.Drawing.Point(51, 31);
            this.com_xfmc.MaxDropDownItems = 7;
            this.com_xfmc.Name = "com_xfmc";
            this.com_xfmc.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_xfmc.RequiredTip = false;
            this.com_xfmc.RequiredType = Alritec.Framework.Plugin.Core.Controls.RequiredType.Normal;
            this.com_xfmc.ShowComment = false;
            this.com_xfmc.ShowRenewComment = false;
            this.com_xfmc.Size = new System.Drawing.Size(390, 23);
            this.com_xfmc.TabIndex = 82;
            this.com_xfmc.TabStop = false;
            // 
            // com_gfdzdh
            // 
            this.com_gfdzdh.Active = null;
            this.com_gfdzdh.AllowSpecial = true;
            this.com_gfdzdh.BindfileName = "";
            this.com_gfdzdh.BindkeyName = "KPXMGFDWDHDZ";
            this.com_gfdzdh.Binding = null;
            this.com_gfdzdh.BindInstance = null;
            this.com_gfdzdh.BindPropertyName = "";
            this.com_gfdzdh.Border = true;
            this.com_gfdzdh.Display = true;
            this.com_gfdzdh.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_gfdzdh.EditText = "";
            this.com_gfdzdh.EditValue = "";
            this.com_gfdzdh.InvalidText = "";
            this.com_gfdzdh.InvalidValue = "";
            this.com_gfdzdh.Location = new System.Drawing.Point(271, 94);
            this.com_gfdzdh.MaxDropDownItems = 7;
            this.com_gfdzdh.Name = "com_gfdzdh";
            this.com_gfdzdh.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_gfdzdh.RequiredTip = false;
            this.com_gfdzdh.RequiredType = Alritec.Framework.Plugin.Core.Controls.RequiredType.Normal;
            this.com_gfdzdh.ShowComment = false;
            this.com_gfdzdh.ShowRenewComment = false;
            this.com_gfdzdh.Size = new System.Drawing.Size(170, 23);
            this.com_gfdzdh.TabIndex = 82;
            this.com_gfdzdh.TabStop = false;
            // 
            // com_gfmc
            // 
            this.com_gfmc.Active = null;
            this.com_gfmc.AllowSpecial = true;
            this.com_gfmc.BindfileName = "";
            this.com_gfmc.BindkeyName = "KPXMGFDWMC";
            this.com_gfmc.Binding = null;
            this.com_gfmc.BindInstance = null;
            this.com_gfmc.BindPropertyName = "";
            this.com_gfmc.Border = true;
            this.com_gfmc.Display = true;
            this.com_gfmc.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_gfmc.EditText = "";
            this.com_gfmc.EditValue = "";
            this.com_gfmc.InvalidText = "";
            this.com_gfmc.InvalidValue = "";
            this.com_gfmc.Location = new System.Drawing.Point(271, 31);
            this.com_gfmc.MaxDropDownItems = 7;
            this.com_gfmc.Name = "com_gfmc";
            this.com_gfmc.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_gfmc.RequiredTip = false;
            this.com_gfmc.RequiredType = Alritec.Framework.Plugin.Core.Controls.RequiredType.Normal;
            this.com_gfmc.ShowComment = false;
            this.com_gfmc.ShowRenewComment = false;
            this.com_gfmc.Size = new System.Drawing.Size(390, 23);
            this.com_gfmc.TabIndex = 82;
            this.com_gfmc.TabStop = false;
            // 
            // com_skr
            // 
            this.com_skr.Active = null;
            this.com_skr.AllowSpecial = false;
            this.com_skr.BindfileName = "";
            this.com_skr.BindkeyName = "";
            this.com_skr.Binding = null;
            this.com_skr.BindInstance = null;
            this.com_skr.BindPropertyName = "";
            this.com_skr.Border = true;
            this.com_skr.Display = true;
            this.com_skr.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_skr.EditText = "";
            this.com_skr.EditValue = "";
            this.com_skr.InvalidText = "";
            this.com_skr.InvalidValue = "";
            this.com_skr.Location = new System.Drawing.Point(318, 183);
            this.com_skr.MaxDropDownItems = 7;
            this.com_skr.Name = "com_skr";
            this.com_skr.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_skr.RequiredTip = false;
            this.com_skr.RequiredType = Alritec.Framework.Plugin.Core.Controls.RequiredType.Compulsory;
            this.com_skr.ShowComment = false;
            this.com_skr.ShowRenewComment = false;
            this.com_skr.Size = new System.Drawing.Size(75, 23);
            this.com_skr.TabIndex = 82;
            this.com_skr.TabStop = false;
            // 
            // com_fhr
            // 
            this.com_fhr.Active = null;
            this.com_fhr.AllowSpecial = true;
            this.com_fhr.BindfileName = "";
            this.com_fhr.BindkeyName = "";
            this.com_fhr.Binding = null;
            this.com_fhr.BindInstance = null;
            this.com_fhr.BindPropertyName = "";
            this.com_fhr.Border = true;
            this.com_fhr.Display = true;
            this.com_fhr.DisplayStyle = Alritec.Framework.Plugin.Core.Controls.MultiComboxStyle.Text;
            this.com_fhr.EditText = "";
            this.com_fhr.EditValue = "";
            this.com_fhr.InvalidText = "";
            this.com_fhr.InvalidValue = "";
            this.com_fhr.Location = new System.Drawing.Point(51, 183);
            this.com_fhr.MaxDropDownItems = 7;
            this.com_fhr.Name = "com_fhr";
            this.com_fhr.NowProvider = Alritec.Framework.Plugin.Core.Controls.AlritecMultiCombox.ProviderType.Special;
            this.com_fhr.RequiredTip = false;
            this.com_fhr.ShowComment = false;
            this.com_fhr.ShowRenewComment = false;
            this.com_fhr.Size = new System.Drawing.Size(125, 23);
            this.com_fhr.TabIndex = 82;
            this.com_fhr.TabStop = false;
            // 
            // lab_Amount
            // 
            this.lab_Amount.BackColor = System.Drawing.Color.Transparent;
            this.lab_Amount.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_Amount.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_Amount.ForeColor = System.Drawing.Color.Red;
            this.lab_Amount.Location = new System.Drawing.Point(426, 135);
            this.lab_Amount.Name = "lab_Amount";
            this.lab_Amount.Size = new System.Drawing.Size(54, 20);
            this.lab_Amount.TabIndex = 80;
            this.lab_Amount.Text = "0.00";
            this.lab_Amount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_Tax
            // 
            this.lab_Tax.BackColor = System.Drawing.Color.Transparent;
            this.lab_Tax.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_Tax.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_Tax.ForeColor = System.Drawing.Color.Red;
            this.lab_Tax.Location = new System.Drawing.Point(506, 135);
            this.lab_Tax.Name = "lab_Tax";
            this.lab_Tax.Size = new System.Drawing.Size(55, 20);
            this.lab_Tax.TabIndex = 78;
            this.lab_Tax.Text = "0.00";
            this.lab_Tax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv_spmx
            // 
            this.dgv_spmx.AllowDrop = true;
            this.dgv_spmx.AllowUserToAddRows = false;
            this.dgv_spmx.AllowUserToResizeColumns = false;
            this.dgv_spmx.AllowUserToResizeRows = false;
            this.dgv_spmx.BackColor = System.Drawing.Color.White;
            this.dgv_spmx.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgv_spmx.Border = Alritec.Framework.Plugin.Core.Controls.SkinStyle.Normal;
            this.dgv_spmx.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.dgv_spmx.BorderStyle = Alritec.Framework.Plugin.Core.Controls.SkinStyle.Normal;
            this.dgv_spmx.CellBorderColor = System.Drawing.SystemColors.ControlLight;
            this.dgv_spmx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_spmx.FocusColumnHeaderBackColor1 = System.Drawing.SystemColors.Control;
            this.dgv_spmx.FocusColumnHeaderBackColor2 = System.Drawing.Color.Empty;
            this.dgv_spmx.FocusColumnHeaderForeColor = System.Drawing.Color.Empty;
            this.dgv_spmx.HorizontalScrollBarUsable = false;
            this.dgv_spmx.Location = new System.Drawing.Point(49, 156);
            this.dgv_spmx.Name = "dgv_spmx";
            this.dgv_spmx.RowHeadersWidth = 34;
            this.dgv_spmx.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            this.dgv_spmx.RowHeight = 21;
            this.dgv_spmx.Scroller = Alritec.Framework.Plugin.Core.Controls.ScrollType.VerticleScroller;
            this.dgv_spmx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_spmx.Size = new System.Drawing.Size(592, 20);
            this.dgv_spmx.TabIndex = 27;
            this.dgv_spmx.TabStop = false;
            this.dgv_spmx.VerticalScrollBarUsable = false;
            // 
            // lab_fpdm
            // 
            this.lab_fpdm.AutoSize = true;
            this.lab_fpdm.BackColor = System.Drawing.Color.Transparent;
            this.lab_fpdm.Font = new System.Drawing.Font("宋体", 10F);
            this.lab_fpdm.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_fpdm.ForeColor = System.Drawing.Color.Blue;
            this.lab_fpdm.Location = new System.Drawing.Point(449, 9);
            this.lab_fpdm.Name = "lab_fpdm";
            this.lab_fpdm.Size = new System.Drawing.Size(40, 13);
            this.lab_fpdm.TabIndex = 6;
            this.lab_fpdm.Text = "01234";
            this.lab_fpdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_fphm
            // 
            this.lab_fphm.AutoSize = true;
            this.lab_fphm.BackColor = System.Drawing.Color.Transparent;
            this.lab_fphm.Font = new System.Drawing.Font("宋体", 10F);
            this.lab_fphm.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_fphm.ForeColor = System.Drawing.Color.Blue;
            this.lab_fphm.Location = new System.Drawing.Point(461, 43);
            this.lab_fphm.Name = "lab_fphm";
            this.lab_fphm.Size = new System.Drawing.Size(28, 13);
            this.lab_fphm.TabIndex = 6;
            this.lab_fphm.Text = "567";
            this.lab_fphm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_kprq
            // 
            this.lab_kprq.AutoSize = true;
            this.lab_kprq.BackColor = System.Drawing.Color.Transparent;
            this.lab_kprq.Font = new System.Drawing.Font("宋体", 10F);
            this.lab_kprq.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_kprq.ForeColor = System.Drawing.Color.Blue;
            this.lab_kprq.Location = new System.Drawing.Point(461, 77);
            this.lab_kprq.Name = "lab_kprq";
            this.lab_kprq.Size = new System.Drawing.Size(105, 13);
            this.lab_kprq.TabIndex = 6;
            this.lab_kprq.Text = "2006年01月05日";
            this.lab_kprq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_title
            // 
            this.lab_title.Font = new System.Drawing.Font("宋体", 16F);
            this.lab_title.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_title.Location = new System.Drawing.Point(127, 12);
            this.lab_title.Name = "lab_title";
            this.lab_title.RTextAlign = Alritec.Framework.Plugin.Core.Controls.RMLabelTextAlign.BottomCenter;
            this.lab_title.Size = new System.Drawing.Size(322, 35);
            this.lab_title.TabIndex = 53;
            this.lab_title.Text = "发    票    联";
            this.lab_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForBackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(420, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(9, 22);
            this.label1.TabIndex = 79;
            this.label1.Text = "¥";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.ForBackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(418, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "　开票日期：    年  月  日";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.ForBackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(418, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "　发票号码：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.ForBackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(418, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "　发票代码：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.ForBackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(8, 132);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 12);
            this.label13.TabIndex = 51;
            this.label13.Text = "备注一：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 9F);
            this.label17.ForBackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(8, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 24);
            this.label17.TabIndex = 71;
            this.label17.Text = "地 址、\r\n电    话：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 9F);
            this.label18.ForBackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(8, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 24);
            this.label18.TabIndex = 71;
            this.label18.Text = "纳 税 人\r\n识 别 号：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F);
            this.label19.ForBackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(8, 35);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 12);
            this.label19.TabIndex = 71;
            this.label19.Text = "名    称：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label2.ForBackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(8, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "　示例单位名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F);
            this.label20.ForBackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(8, 78);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 24);
            this.label20.TabIndex = 71;
            this.label20.Text = "地 址、\r\n电    话：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F);
            this.label21.ForBackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(8, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 36);
            this.label21.TabIndex = 71;
            this.label21.Text = "纳 税 人\r\n识 别 号：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F);
            this.label23.ForBackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(210, 53);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 12);
            this.label23.TabIndex = 67;
            this.label23.Text = "(密码区)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F);
            this.label24.ForBackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(709, 165);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(54, 12);
            this.label24.TabIndex = 51;
            this.label24.Text = "备注三：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F);
            this.label26.ForBackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(684, 38);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(84, 12);
            this.label26.TabIndex = 58;
            this.label26.Text = "                  ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 9F);
            this.label27.ForBackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(684, 20);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 12);
            this.label27.TabIndex = 58;
            this.label27.Text = "                  ";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 9F);
            this.label28.ForBackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(709, 70);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(54, 12);
            this.label28.TabIndex = 51;
            this.label28.Text = "备注五：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 9F);
            this.label29.ForBackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(709, 94);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(54, 12);
            this.label29.TabIndex = 51;
            this.label29.Text = "备注六：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForBackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(8, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "发 票 联：\r\n(此联不作\r\n  报销凭证）";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 9F);
            this.label30.ForBackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(8, 112);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(42, 24);
            this.label30.TabIndex = 71;
            this.label30.Text = "开 户 行\r\n及 账 号：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F);
            this.label31.ForBackColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(8, 114);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(42, 24);
            this.label31.TabIndex = 71;
            this.label31.Text = "开 户 行\r\n及 账 号：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 9F);
            this.label32.ForBackColor = System.Drawing.Color.Transparent;
            this.label32.Location = new System.Drawing.Point(734, 183);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(25, 24);
            this.label32.TabIndex = 71;
            this.label32.Text = "开\r\n票\r\n人";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForBackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(299, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 24);
            this.label5.TabIndex = 71;
            this.label5.Text = "复 核：\r\n收 款 人：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForBackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(709, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 12);
            this.label7.TabIndex = 51;
            this.label7.Text = "备注七：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.ForBackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(8, 158);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 24);
            this.label8.TabIndex = 51;
            this.label8.Text = "货物或\r\n应税劳务\r\n名    称";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_hj_jshj
            // 
            this.lab_hj_jshj.BackColor = System.Drawing.Color.Transparent;
            this.lab_hj_jshj.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_hj_jshj.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_hj_jshj.ForeColor = System.Drawing.Color.Red;
            this.lab_hj_jshj.Location = new System.Drawing.Point(426, 157);
            this.lab_hj_jshj.Name = "lab_hj_jshj";
            this.lab_hj_jshj.Size = new System.Drawing.Size(120, 20);
            this.lab_hj_jshj.TabIndex = 80;
            this.lab_hj_jshj.Text = "0.00";
            this.lab_hj_jshj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_hj_jshj_dx
            // 
            this.lab_hj_jshj_dx.AutoSize = true;
            this.lab_hj_jshj_dx.BackColor = System.Drawing.Color.Transparent;
            this.lab_hj_jshj_dx.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_hj_jshj_dx.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_hj_jshj_dx.ForeColor = System.Drawing.Color.Blue;
            this.lab_hj_jshj_dx.Location = new System.Drawing.Point(49, 201);
            this.lab_hj_jshj_dx.Name = "lab_hj_jshj_dx";
            this.lab_hj_jshj_dx.Size = new System.Drawing.Size(12, 16);
            this.lab_hj_jshj_dx.TabIndex = 44;
            this.lab_hj_jshj_dx.Text = "0";
            this.lab_hj_jshj_dx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_hj_xx
            // 
            this.lab_hj_xx.AutoSize = true;
            this.lab_hj_xx.BackColor = System.Drawing.Color.Transparent;
            this.lab_hj_xx.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_hj_xx.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_hj_xx.ForeColor = System.Drawing.Color.Blue;
            this.lab_hj_xx.Location = new System.Drawing.Point(132, 41);
            this.lab_hj_xx.Name = "lab_hj_xx";
            this.lab_hj_xx.Size = new System.Drawing.Size(0, 12);
            this.lab_hj_xx.TabIndex = 44;
            this.lab_hj_xx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_bz
            // 
            this.lab_bz.BackColor = System.Drawing.Color.Transparent;
            this.lab_bz.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_bz.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_bz.Location = new System.Drawing.Point(49, 140);
            this.lab_bz.Name = "lab_bz";
            this.lab_bz.Size = new System.Drawing.Size(113, 20);
            this.lab_bz.TabIndex = 83;
            this.lab_bz.Text = "0";
            this.lab_bz.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lab_kpr
            // 
            this.lab_kpr.BackColor = System.Drawing.Color.Transparent;
            this.lab_kpr.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_kpr.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_kpr.ForeColor = System.Drawing.Color.Blue;
            this.lab_kpr.Location = new System.Drawing.Point(733, 194);
            this.lab_kpr.Name = "lab_kpr";
            this.lab_kpr.Size = new System.Drawing.Size(65, 12);
            this.lab_kpr.TabIndex = 44;
            this.lab_kpr.Text = "示例";
            // 
            // lab_mmq
            // 
            this.lab_mmq.BackColor = System.Drawing.Color.Transparent;
            this.lab_mmq.Font = new System.Drawing.Font("宋体", 9F);
            this.lab_mmq.ForBackColor = System.Drawing.Color.Transparent;
            this.lab_mmq.Location = new System.Drawing.Point(270, 20);
            this.lab_mmq.Name = "lab_mmq";
            this.lab_mmq.Size = new System.Drawing.Size(4, 34);
            this.lab_mmq.TabIndex = 84;
            this.lab_mmq.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // CustomPrintPaper
            // 
            this.Controls.Add(this.com_skr);
            this.Controls.Add(this.com_fhr);
            this.Controls.Add(this.com_gfzh);
            this.Controls.Add(this.com_gfsbh);
            this.Controls.Add(this.com_xfzh);
            this.Controls.Add(this.com_xfdzdh);
            this.Controls.Add(this.com_xfsbh);
            this.Controls.Add(this.com_xfmc);
            this.Controls.Add(this.com_gfdzdh);
            this.Controls.Add(this.com_gfmc);
            this.Controls.Add(this.lab_fphm);
            this.Controls.Add(this.lab_kprq);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.lab_Amount);
            this.Controls.Add(this.lab_Tax);
            this.Controls.Add(this.dgv_spmx);
            this.Controls.Add(this.txt_bz);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lab_fpdm);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lab_hj_jshj);
            this.Controls.Add(this.lab_hj_jshj_dx);
            this.Controls.Add(this.lab_hj_xx);
            this.Controls.Add(this.lab_bz);
            this.Controls.Add(this.lab_kpr);
            this.Controls.Add(this.lab_mmq);
            this.Name = "CustomPrintPaper";
            this.Size = new System.Drawing.Size(651, 218);
            this.dgv_spmx.ResumeLayout(false);
            this.com_fhr.ResumeLayout(false);
            this.com_skr.ResumeLayout(false);
            this.com_gfmc.ResumeLayout(false);
            this.com_gfdzdh.ResumeLayout(false);
            this.com_xfmc.ResumeLayout(false);
            this.com_xfsbh.ResumeLayout(false);
            this.com_xfdzdh.ResumeLayout(false);
            this.com_xfzh.ResumeLayout(false);
            this.com_gfsbh.ResumeLayout(false);
            this.com_gfzh.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            _color = Color.Blue;

        }
    }
}
