/*
 * Fills a fixed invoice print-preview layout from plain fields. A caller sets the public
 * underscore fields, queues item rows with AddWare and then calls BindData, which copies
 * everything into the designer-built AlritecLBL labels. Rows stay in WareList as eight-string
 * arrays until ClearWareList empties them, so repeated binds reuse the same rows. BindData first
 * blanks the seven row slots and repaints the InvoicePanelLt frame. It then writes the header
 * text, totals, rows, party details and title, and last sets the visibility of label2 and
 * lab_fpdm. Header and party labels whose field is null keep whatever text they already had.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 打印预览用的发票控件。
    /// </summary>
    public class InvoiceLittle : System.Windows.Forms.UserControl
    {
        // Fields
        public string _KPR;
        public string _KPRQ;
        /// <summary>
        /// Both totals are written only when _AmountTotal is non-zero; a zero amount leaves the two
        /// total labels and the three capital-amount labels untouched.
        /// </summary>
        public decimal _TaxTotal;
        public decimal _AmountTotal;
        public string _BZ;
        public string _FHR;
        public string _FPDM;
        public string _FPHM;
        /// <summary>
        /// When not null it replaces the title label's text, and the title text then decides
        /// whether label2 is shown.
        /// </summary>
        public string _FPLX;
        public string _GFDZDH;
        public string _GFMC;
        public string _GFSH;
        public string _GFYHZH;
        /// <summary>
        /// Queued item rows. Each array holds, by index, SPMC, GGXH, DW, SL, DJ, JE, SE, SLV, and
        /// BindData reads indexes 0 to 7 in that order, so every array needs at least eight
        /// entries.
        /// </summary>
        private System.Collections.Generic.List<string[]> WareList;
        public string _SKR;
        public string _XFDZDH;
        public string _XFMC;
        public string _XFSH;
        public string _XFYHZH;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only child that is not a label; ClearSheet repaints it at the start of each
        /// BindData.
        /// </summary>
        private Alritec.Framework.Plugin.Core.Controls.InvoicePanelLt invoicePanelLt1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL KPRQ;

        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL lab_title;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL lab_hj_dx;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label25;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL KPR;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label28;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label17;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label27;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label26;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label21;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label20;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label19;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL lab_hj_jshj;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label18;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label13;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label16;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label8;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label9;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label10;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label11;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL TaxTotal;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL AmountTotal;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label12;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label24;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label30;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label32;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label29;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label22;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label31;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label23;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SPMC5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GGXH5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DW3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SL1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL DJ1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL JE1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SE1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV1;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV2;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV4;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV3;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV7;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV6;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SLV5;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL XFMC;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL XFSH;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GFMC;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GFSH;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GFYHZH;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL GFDZDH;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL XFDZDH;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL XFYHZH;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL BZ;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL SKR;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL FHR;
        /// <summary>
        /// Public so callers can reach these labels directly; BindData still overwrites lab_fpdm's
        /// text and visibility on every call.
        /// </summary>
        public Alritec.Framework.Plugin.Core.Controls.AlritecLBL lab_fphm;
        public Alritec.Framework.Plugin.Core.Controls.AlritecLBL lab_fpdm;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label3;
        public Alritec.Framework.Plugin.Core.Controls.AlritecLBL lab_hj_xx;
        private Alritec.Framework.Plugin.Core.Controls.AlritecLBL label2;
        // Methods
        public InvoiceLittle()
        {
            this.InitializeComponent();
            // Set after InitializeComponent, so it replaces any font that the resource step
            // applied to this control.
            this.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Regular);
            this._KPR = "开票：";
            this._KPRQ = "开票日期：";
            this._TaxTotal = 0M;
            this._AmountTotal = 0M;
            // BindData's visibility check parses only the text after the first full-width colon,
            // so both a bare code and one carrying this prefix work there.
            this._FPDM = "发票代码：";
            this._FPHM = "发票号码：";
            // Created here, so AddWare, ClearWareList and BindData can rely on a non-null list
            // from construction on.
            this.WareList = new System.Collections.Generic.List<string[]>();
        }
        
        /// <summary>
        /// Blanks all 56 row cells (7 rows by 8 columns), so a bind with fewer rows than the last
        /// one leaves no stale rows; header, party and total labels are not touched.
        /// </summary>
        private void LableWhite()
        {
            this.SPMC1.Text = "";
            this.SPMC2.Text = "";
            this.SPMC3.Text = "";
            this.SPMC4.Text = "";
            this.SPMC5.Text = "";
            this.SPMC6.Text = "";
            this.SPMC7.Text = "";
            this.GGXH1.Text = "";
            this.GGXH2.Text = "";
            this.GGXH3.Text = "";
            this.GGXH4.Text = "";
            this.GGXH5.Text = "";
            this.GGXH6.Text = "";
            this.GGXH7.Text = "";
            this.DW1.Text = "";
            this.DW2.Text = "";
            this.DW3.Text = "";
            this.DW4.Text = "";
            this.DW5.Text = "";
            this.DW6.Text = "";
            this.DW7.Text = "";
            this.SL1.Text = "";
            this.SL2.Text = "";
            this.SL3.Text = "";
            this.SL4.Text = "";
            this.SL5.Text = "";
            this.SL6.Text = "";
            this.SL7.Text = "";
            this.DJ1.Text = "";
            this.DJ2.Text = "";
            this.DJ3.Text = "";
            this.DJ4.Text = "";
            this.DJ5.Text = "";
            this.DJ6.Text = "";
            this.DJ7.Text = "";
            this.JE1.Text = "";
            this.JE2.Text = "";
            this.JE3.Text = "";
            this.JE4.Text = "";
            this.JE5.Text = "";
            this.JE6.Text = "";
            this.JE7.Text = "";
            this.SE1.Text = "";
            this.SE2.Text = "";
            this.SE3.Text = "";
            this.SE4.Text = "";
            this.SE5.Text = "";
            this.SE6.Text = "";
            this.SE7.Text = "";
            this.SLV1.Text = "";
            this.SLV2.Text = "";
            this.SLV3.Text = "";
            this.SLV4.Text = "";
            this.SLV5.Text = "";
            this.SLV6.Text = "";
            this.SLV7.Text = "";
        }

        /// <summary>
        /// Refresh forces an immediate repaint of the frame panel, so changes to its DataLoca or
        /// size show up before the labels are filled.
        /// </summary>
        private void ClearSheet()
        {
            this.invoicePanelLt1.Refresh();
        }

        /// <summary>
        /// Formats numbers to 14 decimals with group separators, then trims trailing zeros and the
        /// point. For example 2.5 gives "2.5" and 1234 gives "1,234". Amount and tax trim the
        /// same way, so 100 gives "100".
        /// </summary>
        public void AddWare(string SPMC, string GGXH, string DW, double SL, double DJ, double JE, double SLV, double SE)
        {
            // SE goes into slot 6 and SLV into slot 7, the reverse of the parameter order, which
            // matches what BindData reads. SLV is a fraction. 0.07*100.0 comes out slightly above
            // 7 as a double, but Convert.ToDecimal keeps at most 15 significant digits, so the
            // value becomes 7 and the cell reads "7%".
            this.WareList.Add(new string[] { 
                SPMC, GGXH, DW, Convert.ToDecimal(SL).ToString("n14").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }), Convert.ToDecimal(DJ).ToString("n14").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }), Convert.ToDecimal(JE).ToString("n14").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }), Convert.ToDecimal(SE).ToString("n14").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }), Convert.ToDecimal(SLV * 100.0).ToString("n14").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }) + "%"
             });
        }

        /// <summary>
        /// Stores the strings as given, in the same slot order with SE before SLV. No trimming or
        /// percent sign is added, so callers supply finished display text.
        /// </summary>
        public void AddWare(string SPMC, string GGXH, string DW, string SL, string DJ, string JE, string SE, string SLV)
        {
            this.WareList.Add(new string[] { SPMC, GGXH, DW, SL, DJ, JE, SE, SLV });
        }

        /// <summary>
        /// Rows otherwise pile up across AddWare calls; call this before queuing the rows of a new
        /// invoice.
        /// </summary>
        public void ClearWareList()
        {
            this.WareList.Clear();
        }

        /// <summary>
        /// Run this after the fields and rows are set. It can be called again to refresh, but only
        /// the row cells are reset first, so header labels from an earlier bind survive whenever
        /// the new field is null.
        /// </summary>
        public void BindData()
        {
            this.LableWhite();
            this.ClearSheet();
            // A null field skips its label; an empty string still writes the prefix alone.
            if (this._KPR != null)
            {
                this.KPR.Text = "开票人：" + this._KPR;
            }
            if (this._SKR != null)
            {
                this.SKR.Text = "收款人：" + this._SKR;
            }
            if (this._FHR != null)
            {
                this.FHR.Text = "复核人：" + this._FHR;
            }
            if (this._KPRQ != null)
            {
                this.KPRQ.Text = "开票日期：" + this._KPRQ;
            }
            if (this._FPDM != null)
            {
                this.lab_fpdm.Text = "发票代码：" + this._FPDM;
            }
            if (this._FPHM != null)
            {
                this.lab_fphm.Text = "发票号码：" + this._FPHM;
            }
            // A zero amount skips this whole block, including the AmountTotal and TaxTotal labels.
            if (this._AmountTotal != 0M)
            {
                // Round-trips through the trimmed "n14" string, which limits d to 14 decimals. For
                // example, 1234.5 gives "1,234.50000000000000", trims to "1,234.5" and parses back
                // to 1234.5.
                decimal d = Convert.ToDecimal(this._AmountTotal.ToString("n14").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }));
                // beyondCents is whatever lies beyond the cents; zero means at most two
                // decimals.
                decimal beyondCents = d - MiscUtil.Round(d, 2M);
                if (beyondCents == 0M)
                {
                    string text = MiscUtil.LargeAmountToString(d);
                    // Left-pads with zeros so that, whenever text has at most 10 characters, the
                    // padded text plus the "00" suffix is 12 characters; a 6-character text gets 4
                    // zeros. Longer text gets no padding.
                    char[] chArray = new char[Math.Max(0, (14 - text.Length) - 4)];
                    for (int i = 0; i < chArray.Length; i++)
                    {
                        chArray[i] = '0';
                    }
                    text = new string(chArray) + text + "00";
                    // The "########0.00" pattern always prints two decimals and no group
                    // separators: 1234.5 shows as 1234.50 and 0.5 as 0.50.
                    this.lab_hj_xx.Text = "合计：￥" + this._AmountTotal.ToString("########0.00");
                    this.lab_hj_dx.Text = "￥" + text;
                    this.lab_hj_jshj.Text = "价税合计(大写)：" + MiscUtil.LargeAmountToString(d);
                }
                else
                {
                    string zeroSuffix;
                    // new decimal(0, 0, 0, false, 1) is zero with one decimal place, and decimal
                    // equality compares values, so this tests whether d is a whole multiple of
                    // 1000.
                    decimal remainder = d % 1000M;
                    if (remainder.Equals(new decimal(0, 0, 0, false, 1)))
                    {
                        zeroSuffix = "0";
                    }
                    else
                    {
                        zeroSuffix = "";
                    }
                    // Only the integer part, taken by Math.Floor, goes into this string;
                    // lab_hj_jshj below still receives the full d.
                    string digits = MiscUtil.LargeAmountToString(Math.Floor(d)) + zeroSuffix;
                    // 0x10 minus the length minus 3 pads digits to 13 characters when it has at
                    // most 13; for example, 5 digits get 8 zeros.
                    char[] padding = new char[Math.Max(0, (0x10 - digits.Length) - 3)];
                    for (int j = 0; j < padding.Length; j++)
                    {
                        padding[j] = '0';
                    }
                    digits = new string(padding) + digits;
                    this.lab_hj_xx.Text = "合计：￥" + this._AmountTotal.ToString("########0.00");
                    this.lab_hj_dx.Text = "￥" + digits;
                    this.lab_hj_jshj.Text = "价税合计(大写)：" + MiscUtil.LargeAmountToString(d);
                }
                // These format the raw fields rather than d and round to two places: 1234.567
                // shows as 1234.57.
                this.AmountTotal.Text = this._AmountTotal.ToString("########0.00");
                this.TaxTotal.Text = this._TaxTotal.ToString("########0.00");
            }
            // Row k goes to the label set numbered k+1.
            for (int k = 0; this.WareList != null && (k < this.WareList.Count); k++)
            {
                // Stops the loop once k reaches 7 when there are more than eight rows, or 8 when
                // there are at most eight. Since the switch has only cases 0 to 6, at most seven
                // rows are shown and later rows are dropped silently. Setting k to Count ends the
                // loop after the increment.
                if ((((k + 1) > 7) && (this.WareList.Count > 8)) || (((k + 1) > 8) && (this.WareList.Count <= 8)))
                {
                    k = this.WareList.Count;
                }
                else
                {
                    // Each continue jumps straight to the next k, so only one label set is written
                    // per row.
                    switch (k)
                    {
                        case 0:
                            this.SPMC1.Text = this.WareList[k][0];
                            this.GGXH1.Text = this.WareList[k][1];
                            this.DW1.Text = this.WareList[k][2];
                            this.SL1.Text = this.WareList[k][3];
                            this.DJ1.Text = this.WareList[k][4];
                            this.JE1.Text = this.WareList[k][5];
                            this.SE1.Text = this.WareList[k][6];
                            this.SLV1.Text = this.WareList[k][7];
                            continue;

                        case 1:
                            this.SPMC2.Text = this.WareList[k][0];
                            this.GGXH2.Text = this.WareList[k][1];
                            this.DW2.Text = this.WareList[k][2];
                            this.SL2.Text = this.WareList[k][3];
                            this.DJ2.Text = this.WareList[k][4];
                            this.JE2.Text = this.WareList[k][5];
                            this.SE2.Text = this.WareList[k][6];
                            this.SLV2.Text = this.WareList[k][7];
                            continue;

                        case 2:
                            this.SPMC3.Text = this.WareList[k][0];
                            this.GGXH3.Text = this.WareList[k][1];
                            this.DW3.Text = this.WareList[k][2];
                            this.SL3.Text = this.WareList[k][3];
                            this.DJ3.Text = this.WareList[k][4];
                            this.JE3.Text = this.WareList[k][5];
                            this.SE3.Text = this.WareList[k][6];
                            this.SLV3.Text = this.WareList[k][7];
                            continue;

                        case 3:
                            this.SPMC4.Text = this.WareList[k][0];
                            this.GGXH4.Text = this.WareList[k][1];
                            this.DW4.Text = this.WareList[k][2];
                            this.SL4.Text = this.WareList[k][3];
                            this.DJ4.Text = this.WareList[k][4];
                            this.JE4.Text = this.WareList[k][5];
                            this.SE4.Text = this.WareList[k][6];
                            this.SLV4.Text = this.WareList[k][7];
                            continue;

                        case 4:
                            this.SPMC5.Text = this.WareList[k][0];
                            this.GGXH5.Text = this.WareList[k][1];
                            this.DW5.Text = this.WareList[k][2];
                            this.SL5.Text = this.WareList[k][3];
                            this.DJ5.Text = this.WareList[k][4];
                            this.JE5.Text = this.WareList[k][5];
                            this.SE5.Text = this.WareList[k][6];
                            this.SLV5.Text = this.WareList[k][7];
                            continue;

                        case 5:
                            this.SPMC6.Text = this.WareList[k][0];
                            this.GGXH6.Text = this.WareList[k][1];
                            this.DW6.Text = this.WareList[k][2];
                            this.SL6.Text = this.WareList[k][3];
                            this.DJ6.Text = this.WareList[k][4];
                            this.JE6.Text = this.WareList[k][5];
                            this.SE6.Text = this.WareList[k][6];
                            this.SLV6.Text = this.WareList[k][7];
                            continue;

                        case 6:
                            this.SPMC7.Text = this.WareList[k][0];
                            this.GGXH7.Text = this.WareList[k][1];
                            this.DW7.Text = this.WareList[k][2];
                            this.SL7.Text = this.WareList[k][3];
                            this.DJ7.Text = this.WareList[k][4];
                            this.JE7.Text = this.WareList[k][5];
                            this.SE7.Text = this.WareList[k][6];
                            this.SLV7.Text = this.WareList[k][7];
                            continue;
                    }
                }
            }
            // Party, bank and remark fields are copied without any prefix, unlike the header
            // labels above.
            if (this._XFMC != null)
            {
                this.XFMC.Text = this._XFMC;
            }
            if (this._XFSH != null)
            {
                this.XFSH.Text = this._XFSH;
            }
            if (this._GFMC != null)
            {
                this.GFMC.Text = this._GFMC;
            }
            if (this._GFSH != null)
            {
                this.GFSH.Text = this._GFSH;
            }
            if (this._GFYHZH != null)
            {
                this.GFYHZH.Text = this._GFYHZH;
            }
            if (this._GFDZDH != null)
            {
                this.GFDZDH.Text = this._GFDZDH;
            }
            if (this._XFDZDH != null)
            {
                this.XFDZDH.Text = this._XFDZDH;
            }
            if (this._XFYHZH != null)
            {
                this.XFYHZH.Text = this._XFYHZH;
            }
            if (this._BZ != null)
            {
                this.BZ.Text = this._BZ;
            }
            if (this._FPLX != null)
            {
                this.lab_title.Text = this._FPLX;
            }
            // Compares the label's current text, so a title that is still the designer value also
            // counts when _FPLX is null.
            if (this.lab_title.Text.Trim() == "发 票")
            {
                this.label2.Visible = true;
            }
            else
            {
                this.label2.Visible = false;
            }
            // The null test comes first, which keeps Substring off a null _FPDM. IndexOf gives -1
            // when there is no full-width colon, so Substring(0) takes the whole string. The label
            // shows only when the MiscUtil.String2Int result prints with ten or more characters.
            if (this._FPDM == null || MiscUtil.String2Int(this._FPDM.Substring(this._FPDM.IndexOf("：") + 1)).ToString().Length < 10)
            {
                this.lab_fpdm.Visible = false;
            }
            else
            {
                this.lab_fpdm.Visible = true;
            }
        }

        /// <summary>
        /// Disposes the designer container; the child labels go through base.Dispose, which
        /// disposes the controls in the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every label, applies each one's resource entry under the key passed to
        /// ApplyResources, gives most of them black text, and adds them to Controls between
        /// SuspendLayout and ResumeLayout so no layout runs while controls are added.
        /// invoicePanelLt1 is added first, which gives it index 0, the front of the z-order, and
        /// its Transparent BackColor lets the labels behind it show through.
        /// </summary>
        private void InitializeComponent()
        {
            // No .resx ships with the project, so the resource layout is skipped.
            System.ComponentModel.ComponentResourceManager resources = new NoResxResourceManager();
            this.invoicePanelLt1 = new Alritec.Framework.Plugin.Core.Controls.InvoicePanelLt();
            this.KPRQ = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_title = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_hj_dx = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label25 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.KPR = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label28 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label17 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label27 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label26 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label21 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label20 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label19 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_hj_jshj = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label18 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label13 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label16 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label8 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label9 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label10 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label11 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.TaxTotal = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.AmountTotal = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label12 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label24 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label30 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label32 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label29 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label22 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label31 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label23 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SPMC5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GGXH5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DW3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SL1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.DJ1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.JE1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SE1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV4 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV7 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV6 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SLV5 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.XFMC = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.XFSH = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GFMC = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GFSH = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GFYHZH = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.GFDZDH = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.XFDZDH = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.XFYHZH = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.BZ = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SKR = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.FHR = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_fphm = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_fpdm = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label3 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.lab_hj_xx = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.label2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
            this.SuspendLayout();
            resources.ApplyResources(this.invoicePanelLt1, "invoicePanelLt1");
            this.invoicePanelLt1.BackColor = System.Drawing.Color.Transparent;
            this.invoicePanelLt1.Style = 0;
            this.invoicePanelLt1.Name = "invoicePanelLt1";
            resources.ApplyResources(this.KPRQ, "KPRQ");
            this.KPRQ.Name = "KPRQ";
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Name = "label1";
            resources.ApplyResources(this.lab_title, "lab_title");
            this.lab_title.Name = "lab_title";
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label5.Name = "label5";
            resources.ApplyResources(this.lab_hj_dx, "lab_hj_dx");
            this.lab_hj_dx.Name = "lab_hj_dx";
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label25.Name = "label25";
            resources.ApplyResources(this.KPR, "KPR");
            this.KPR.Name = "KPR";
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label28.Name = "label28";
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label17.Name = "label17";
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label27.Name = "label27";
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label26.Name = "label26";
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label21.Name = "label21";
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label20.Name = "label20";
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label19.Name = "label19";
            resources.ApplyResources(this.lab_hj_jshj, "lab_hj_jshj");
            this.lab_hj_jshj.Name = "lab_hj_jshj";
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label18.Name = "label18";
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label16.Name = "label16";
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label8.Name = "label8";
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Name = "label4";
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Name = "label9";
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label10.Name = "label10";
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label11.Name = "label11";
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.Name = "label7";
            resources.ApplyResources(this.TaxTotal, "TaxTotal");
            this.TaxTotal.Name = "TaxTotal";
            resources.ApplyResources(this.AmountTotal, "AmountTotal");
            this.AmountTotal.Name = "AmountTotal";
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label24.Name = "label24";
            resources.ApplyResources(this.label30, "label30");
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label30.Name = "label30";
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label32.Name = "label32";
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label6.Name = "label6";
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label22.Name = "label22";
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label31.Name = "label31";
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label23.Name = "label23";
            resources.ApplyResources(this.SPMC1, "SPMC1");
            this.SPMC1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC1.Name = "SPMC1";
            resources.ApplyResources(this.SPMC2, "SPMC2");
            this.SPMC2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC2.Name = "SPMC2";
            resources.ApplyResources(this.SPMC3, "SPMC3");
            this.SPMC3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC3.Name = "SPMC3";
            resources.ApplyResources(this.SPMC4, "SPMC4");
            this.SPMC4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC4.Name = "SPMC4";
            resources.ApplyResources(this.SPMC6, "SPMC6");
            this.SPMC6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC6.Name = "SPMC6";
            resources.ApplyResources(this.SPMC7, "SPMC7");
            this.SPMC7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC7.Name = "SPMC7";
            resources.ApplyResources(this.SPMC5, "SPMC5");
            this.SPMC5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SPMC5.Name = "SPMC5";
            resources.ApplyResources(this.GGXH1, "GGXH1");
            this.GGXH1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH1.Name = "GGXH1";
            resources.ApplyResources(this.GGXH2, "GGXH2");
            this.GGXH2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH2.Name = "GGXH2";
            resources.ApplyResources(this.GGXH3, "GGXH3");
            this.GGXH3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH3.Name = "GGXH3";
            resources.ApplyResources(this.GGXH4, "GGXH4");
            this.GGXH4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH4.Name = "GGXH4";
            resources.ApplyResources(this.GGXH7, "GGXH7");
            this.GGXH7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH7.Name = "GGXH7";
            resources.ApplyResources(this.GGXH6, "GGXH6");
            this.GGXH6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH6.Name = "GGXH6";
            resources.ApplyResources(this.GGXH5, "GGXH5");
            this.GGXH5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GGXH5.Name = "GGXH5";
            resources.ApplyResources(this.DW1, "DW1");
            this.DW1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW1.Name = "DW1";
            resources.ApplyResources(this.DW2, "DW2");
            this.DW2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW2.Name = "DW2";
            resources.ApplyResources(this.DW4, "DW4");
            this.DW4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW4.Name = "DW4";
            resources.ApplyResources(this.DW5, "DW5");
            this.DW5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW5.Name = "DW5";
            resources.ApplyResources(this.DW6, "DW6");
            this.DW6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW6.Name = "DW6";
            resources.ApplyResources(this.DW7, "DW7");
            this.DW7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW7.Name = "DW7";
            resources.ApplyResources(this.DW3, "DW3");
            this.DW3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DW3.Name = "DW3";
            resources.ApplyResources(this.SL7, "SL7");
            this.SL7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL7.Name = "SL7";
            resources.ApplyResources(this.SL6, "SL6");
            this.SL6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL6.Name = "SL6";
            resources.ApplyResources(this.SL5, "SL5");
            this.SL5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL5.Name = "SL5";
            resources.ApplyResources(this.SL4, "SL4");
            this.SL4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL4.Name = "SL4";
            resources.ApplyResources(this.SL3, "SL3");
            this.SL3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL3.Name = "SL3";
            resources.ApplyResources(this.SL2, "SL2");
            this.SL2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL2.Name = "SL2";
            resources.ApplyResources(this.SL1, "SL1");
            this.SL1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SL1.Name = "SL1";
            resources.ApplyResources(this.DJ7, "DJ7");
            this.DJ7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ7.Name = "DJ7";
            resources.ApplyResources(this.DJ6, "DJ6");
            this.DJ6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ6.Name = "DJ6";
            resources.ApplyResources(this.DJ5, "DJ5");
            this.DJ5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ5.Name = "DJ5";
            resources.ApplyResources(this.DJ4, "DJ4");
            this.DJ4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ4.Name = "DJ4";
            resources.ApplyResources(this.DJ3, "DJ3");
            this.DJ3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ3.Name = "DJ3";
            resources.ApplyResources(this.DJ2, "DJ2");
            this.DJ2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ2.Name = "DJ2";
            resources.ApplyResources(this.DJ1, "DJ1");
            this.DJ1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DJ1.Name = "DJ1";
            resources.ApplyResources(this.JE7, "JE7");
            this.JE7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE7.Name = "JE7";
            resources.ApplyResources(this.JE6, "JE6");
            this.JE6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE6.Name = "JE6";
            resources.ApplyResources(this.JE5, "JE5");
            this.JE5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE5.Name = "JE5";
            resources.ApplyResources(this.JE4, "JE4");
            this.JE4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE4.Name = "JE4";
            resources.ApplyResources(this.JE3, "JE3");
            this.JE3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE3.Name = "JE3";
            resources.ApplyResources(this.JE2, "JE2");
            this.JE2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE2.Name = "JE2";
            resources.ApplyResources(this.JE1, "JE1");
            this.JE1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.JE1.Name = "JE1";
            resources.ApplyResources(this.SE7, "SE7");
            this.SE7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE7.Name = "SE7";
            resources.ApplyResources(this.SE6, "SE6");
            this.SE6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE6.Name = "SE6";
            resources.ApplyResources(this.SE5, "SE5");
            this.SE5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE5.Name = "SE5";
            resources.ApplyResources(this.SE4, "SE4");
            this.SE4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE4.Name = "SE4";
            resources.ApplyResources(this.SE3, "SE3");
            this.SE3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE3.Name = "SE3";
            resources.ApplyResources(this.SE2, "SE2");
            this.SE2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE2.Name = "SE2";
            resources.ApplyResources(this.SE1, "SE1");
            this.SE1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SE1.Name = "SE1";
            resources.ApplyResources(this.SLV1, "SLV1");
            this.SLV1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV1.Name = "SLV1";
            resources.ApplyResources(this.SLV2, "SLV2");
            this.SLV2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV2.Name = "SLV2";
            resources.ApplyResources(this.SLV4, "SLV4");
            this.SLV4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV4.Name = "SLV4";
            resources.ApplyResources(this.SLV3, "SLV3");
            this.SLV3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV3.Name = "SLV3";
            resources.ApplyResources(this.SLV7, "SLV7");
            this.SLV7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV7.Name = "SLV7";
            resources.ApplyResources(this.SLV6, "SLV6");
            this.SLV6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV6.Name = "SLV6";
            resources.ApplyResources(this.SLV5, "SLV5");
            this.SLV5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SLV5.Name = "SLV5";
            resources.ApplyResources(this.XFMC, "XFMC");
            this.XFMC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.XFMC.Name = "XFMC";
            resources.ApplyResources(this.XFSH, "XFSH");
            this.XFSH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.XFSH.Name = "XFSH";
            resources.ApplyResources(this.GFMC, "GFMC");
            this.GFMC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GFMC.Name = "GFMC";
            resources.ApplyResources(this.GFSH, "GFSH");
            this.GFSH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GFSH.Name = "GFSH";
            resources.ApplyResources(this.GFYHZH, "GFYHZH");
            this.GFYHZH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GFYHZH.Name = "GFYHZH";
            resources.ApplyResources(this.GFDZDH, "GFDZDH");
            this.GFDZDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GFDZDH.Name = "GFDZDH";
            resources.ApplyResources(this.XFDZDH, "XFDZDH");
            this.XFDZDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.XFDZDH.Name = "XFDZDH";
            resources.ApplyResources(this.XFYHZH, "XFYHZH");
            this.XFYHZH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.XFYHZH.Name = "XFYHZH";
            resources.ApplyResources(this.BZ, "BZ");
            this.BZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BZ.Name = "BZ";
            resources.ApplyResources(this.SKR, "SKR");
            this.SKR.Name = "SKR";
            resources.ApplyResources(this.FHR, "FHR");
            this.FHR.Name = "FHR";
            resources.ApplyResources(this.lab_fphm, "lab_fphm");
            this.lab_fphm.Name = "lab_fphm";
            resources.ApplyResources(this.lab_fpdm, "lab_fpdm");
            this.lab_fpdm.Name = "lab_fpdm";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.lab_hj_xx, "lab_hj_xx");
            this.lab_hj_xx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lab_hj_xx.Name = "lab_hj_xx";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.invoicePanelLt1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.KPRQ);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lab_hj_dx);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.KPR);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lab_hj_jshj);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TaxTotal);
            this.Controls.Add(this.AmountTotal);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.SPMC1);
            this.Controls.Add(this.SPMC2);
            this.Controls.Add(this.SPMC3);
            this.Controls.Add(this.SPMC4);
            this.Controls.Add(this.SPMC6);
            this.Controls.Add(this.SPMC7);
            this.Controls.Add(this.SPMC5);
            this.Controls.Add(this.GGXH1);
            this.Controls.Add(this.GGXH2);
            this.Controls.Add(this.GGXH3);
            this.Controls.Add(this.GGXH4);
            this.Controls.Add(this.GGXH7);
            this.Controls.Add(this.GGXH6);
            this.Controls.Add(this.GGXH5);
            this.Controls.Add(this.DW1);
            this.Controls.Add(this.DW2);
            this.Controls.Add(this.DW4);
            this.Controls.Add(this.DW5);
            this.Controls.Add(this.DW6);
            this.Controls.Add(this.DW7);
            this.Controls.Add(this.DW3);
            this.Controls.Add(this.SL7);
            this.Controls.Add(this.SL6);
            this.Controls.Add(this.SL5);
            this.Controls.Add(this.SL4);
            this.Controls.Add(this.SL3);
            this.Controls.Add(this.SL2);
            this.Controls.Add(this.SL1);
            this.Controls.Add(this.DJ7);
            this.Controls.Add(this.DJ6);
            this.Controls.Add(this.DJ5);
            this.Controls.Add(this.DJ4);
            this.Controls.Add(this.DJ3);
            this.Controls.Add(this.DJ2);
            this.Controls.Add(this.DJ1);
            this.Controls.Add(this.JE7);
            this.Controls.Add(this.JE6);
            this.Controls.Add(this.JE5);
            this.Controls.Add(this.JE4);
            this.Controls.Add(this.JE3);
            this.Controls.Add(this.JE2);
            this.Controls.Add(this.JE1);
            this.Controls.Add(this.SE7);
            this.Controls.Add(this.SE6);
            this.Controls.Add(this.SE5);
            this.Controls.Add(this.SE4);
            this.Controls.Add(this.SE3);
            this.Controls.Add(this.SE2);
            this.Controls.Add(this.SE1);
            this.Controls.Add(this.SLV1);
            this.Controls.Add(this.SLV2);
            this.Controls.Add(this.SLV4);
            this.Controls.Add(this.SLV3);
            this.Controls.Add(this.SLV7);
            this.Controls.Add(this.SLV6);
            this.Controls.Add(this.SLV5);
            this.Controls.Add(this.XFMC);
            this.Controls.Add(this.XFSH);
            this.Controls.Add(this.GFMC);
            this.Controls.Add(this.GFSH);
            this.Controls.Add(this.GFYHZH);
            this.Controls.Add(this.GFDZDH);
            this.Controls.Add(this.XFDZDH);
            this.Controls.Add(this.XFYHZH);
            this.Controls.Add(this.BZ);
            this.Controls.Add(this.SKR);
            this.Controls.Add(this.FHR);
            this.Controls.Add(this.lab_fphm);
            this.Controls.Add(this.lab_fpdm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lab_hj_xx);
            this.Name = "InvoiceLittle";
            this.ResumeLayout(false);
        }
    }
}
