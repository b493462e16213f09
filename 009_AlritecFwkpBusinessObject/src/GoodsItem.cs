/*
 * Holds one invoice goods line as string fields behind public properties, plus internal
 * red-status, tax-inclusive and special-invoice settings. The tax-exclusive and tax-inclusive
 * prices and amounts are not stored; each read passes the stored strings and TaxRate to
 * PrintALRITEC.ReCalc and formats the result as money. Reading AmountInclTax can write Amount.
 * SetInvoiceRedStatus sets the red status and IsRed together, while the InvoiceRedStatus setter
 * changes only the status.
 */
using System;
using Alritec.FTaxBase;
using Alritec.Fwkp.CommonLibrary;

namespace Alritec.Fwkp.BusinessObject
{
    public class GoodsItem
    {
        /// <summary>
        /// Sixteen names in fixed order that match most of the private text fields below; the unit
        /// of measure has no entry, and neither do the flag, code or boolean and enum fields.
        /// </summary>
        internal string[] Params = new string[] {"SPMC", "KCE", "XTHash", "SPBH", "GGXH", "SL", "DJ", "JE", "SLV", "SE", "SPSM", "FLBM", "XSYH", "YHSM", "LSLVBS", "BMJC"};

        /// <summary>
        /// Chooses the minimum price in CheckSL_dj_je: 2 selects MIN_PRICE_2 and any other value,
        /// including the default 0, selects MIN_PRICE_1.
        /// </summary>
        private Int32 flag;

        /// <summary>
        /// Private and never assigned in this class, so getCode returns null.
        /// </summary>
        private String code;
        private String kce;
        private String spmc;
        private String xtHash;
        private String spbh;
        private String jLdw;
        private String ggxh;
        private String sL;
        private String dj;
        private String je;
        private String sLv;
        private String se;
        private String spsm;
        private bool hsjbz;
        /// <summary>
        /// Starts as the normal kind, which matches isRed starting false.
        /// </summary>
        private InvoiceRedType fphxz = InvoiceRedType.FPHXZ_TYPE_NORMAL;
        private bool isRed;
        private InvoiceType zyfpLx;
        private string flbm = "";
        /// <summary>
        /// These five fields start as "0" or empty strings, so unlike the other text fields they
        /// are never null on a new item.
        /// </summary>
        private string xsyh = "0";
        private string yhsm = "";
        private string lslvbs = "0";
        private string bmjc = "";

        /// <summary>
        /// Sets only name, description and rate, so price, quantity and amount stay null,
        /// TaxInclusive is false and SpecialInvoiceKind keeps the enum's default value.
        /// </summary>
        public GoodsItem(string spmc, string spsm, string sLv)
            : base()
        {
            this.spmc = spmc;
            this.spsm = spsm;
            this.sLv = sLv;
        }

        /// <summary>
        /// Quantity, Amount and TaxAmount stay null here, so a later AmountInclTax read may fill
        /// Amount from UnitPrice and Quantity.
        /// </summary>
        public GoodsItem(string spmc, string spsm, string sLv, string ggxh, string jLdw, string dj,
            bool hsjbz, InvoiceType zyfpLx)
            : base()
        {
            this.GoodsName = spmc;
            this.Specification = ggxh;
            this.UnitOfMeasure = jLdw;
            this.UnitPrice = dj;
            this.TaxInclusive = hsjbz;
            this.SpecialInvoiceKind = zyfpLx;
            this.GoodsDescription = spsm;
            this.sLv = sLv;
        }

        #region 参数

        public string Deduction
        {
            get { return kce; }
            set {
                kce = value;
            }
        }

        public string GoodsName
        {
            get { return spmc; }
            set {
                spmc = value;
            }
        }

        public string XTHash
        {
            get { return xtHash; }
            set {
                xtHash = value;
            }
        }

        public string GoodsCode
        {
            get { return spbh; }
            set {
                spbh = value;
            }
        }

        public string UnitOfMeasure
        {
            get { return jLdw; }
            set {
                jLdw = value;
            }
        }



        public string Specification
        {
            get { return ggxh; }
            set {
                ggxh = value;
            }
        }

        public string Quantity
        {
            get { return sL; }
            set {
                sL = value;
            }
        }

        public string UnitPrice
        {
            get { return dj; }
            set {
                dj = value;
            }
        }

        public string Amount
        {
            get { return je; }
            set {
                je = value;
            }
        }

        public string TaxRate
        {
            get { return sLv; }
            set {
                sLv = value;
            }
        }

        public string TaxAmount
        {
            get { return se; }
            set {
                se = value;
            }
        }

        public string GoodsDescription
        {
            get { return spsm; }
            set {
                spsm = value;
            }
        }

        public string CategoryCode
        {
            get { return flbm; }
            set {
                flbm = value;
            }
        }

        public string TaxPreference
        {
            get { return xsyh; }
            set {
                xsyh = value;
            }
        }

        public string PreferentialDescription
        {
            get { return yhsm; }
            set {
                yhsm = value;
            }
        }

        public string ZeroRateFlag
        {
            get { return lslvbs; }
            set {
                lslvbs = value;
            }
        }

        public string CodeShortName
        {
            get { return bmjc; }
            set {
                bmjc = value;
            }
        }

        internal Int32 Flag
        {
            get { return flag; }
            set {
                flag = value;
            }
        }

        internal String getCode()
        {
            return code;
        }

        internal bool TaxInclusive
        {
            get { return hsjbz; }
            set {
                hsjbz = value;
            }
        }

        internal bool CheckAddDataValidation(bool hsjbz)
        {
            return true;
        }

        internal bool CheckDataValidation(bool hsjbz)
        {
            return true;
        }

        internal InvoiceRedType InvoiceRedStatus
        {
            get { return fphxz; }
            set { fphxz = value; }
        }

        internal bool IsRed
        {
            get { return isRed; }
            set { isRed = value; }
        }

        /// <summary>
        /// Calls ReCalc with kind HspToSp_Dj on UnitPrice and TaxRate and formats the nullable
        /// result as money; it is recomputed on every read.
        /// </summary>
        internal String DjNotHs
        {
            get
            {
                decimal? djNotHs;
                PrintALRITEC.ReCalc(PrintALRITEC.Kind.HspToSp_Dj, UnitPrice, TaxRate, out djNotHs);
                return PrintALRITEC.SerializeMoney(djNotHs);
            }
        }

        /// <summary>
        /// Starts from DjNotHs, not UnitPrice, so the result is UnitPrice after two ReCalc steps
        /// with money formatting in between, and it can differ from UnitPrice by rounding.
        /// </summary>
        internal String UnitPriceInclTax
        {
            get
            {
                decimal? djHsp;
                PrintALRITEC.ReCalc(PrintALRITEC.Kind.SpToHsp_Dj, DjNotHs, TaxRate, out djHsp);
                return PrintALRITEC.SerializeMoney(djHsp);
            }
        }

        internal string AmountInclTax
        {
            get
            {
                decimal? jeHsp;
                // Only a null Amount is filled. For example, UnitPrice "10" and Quantity "3" store
                // the formatted product of 10 and 3 in Amount. An empty-string Amount is kept.
                if (Amount == null && !string.IsNullOrWhiteSpace(UnitPrice) && !string.IsNullOrWhiteSpace(Quantity))
                {
                    Amount = PrintALRITEC.Serialize(PrintALRITEC.Multiply(UnitPrice, Quantity, Globals.DECIMAL_DIGI_NUM_SERIALIZE));
                }
                if (Amount == null)
                {
                    // Returns an empty string, not null, when no amount can be found or built.
                    return "";
                }

                PrintALRITEC.ReCalc(PrintALRITEC.Kind.SpToHsp_Je, Amount, TaxRate, out jeHsp);
                return PrintALRITEC.SerializeMoney(jeHsp);
            }
        }
        #endregion

        internal InvoiceType SpecialInvoiceKind
        {
            get { return zyfpLx; }
            set { zyfpLx = value; }
        }

        /// <summary>
        /// Returns true when amount, rate or tax is blank. Otherwise ReCalc derives the tax from
        /// Amount and TaxRate and the check passes if, after money formatting, it is within 0.01 of
        /// TaxAmount. For example, 13.00 against a stated 13.01 passes, but against 13.02 it fails.
        /// </summary>
        private bool CheckJe_sLv_se()
        {
            if (string.IsNullOrWhiteSpace(Amount) || string.IsNullOrWhiteSpace(TaxRate) || string.IsNullOrWhiteSpace(TaxAmount))
            {
                return true;
            }

            decimal se;
            PrintALRITEC.ReCalc(PrintALRITEC.Kind.JeSlseCheck, Amount, TaxRate, TaxAmount, out se);
            return PrintALRITEC.Abs(PrintALRITEC.Subtract(PrintALRITEC.SerializeMoney(se), TaxAmount)) <= 0.01M;
        }

        /// <summary>
        /// Returns true when quantity, price or amount is blank. Otherwise the unit price that
        /// ReCalc derives from Amount and Quantity must be at least the minimum price picked by
        /// flag minus DJ_ERROR_PRECISION.
        /// </summary>
        private bool CheckSL_dj_je()
        {
            if (string.IsNullOrWhiteSpace(Quantity) || string.IsNullOrWhiteSpace(UnitPrice) || string.IsNullOrWhiteSpace(Amount))
            {
                return true;
            }

            decimal djFromJeSL;
            PrintALRITEC.ReCalc(PrintALRITEC.Kind.JeDivSlCheck, Amount, Quantity, UnitPrice, out djFromJeSL);
            return djFromJeSL >= PrintALRITEC.Subtract(flag == 2 ? Globals.MIN_PRICE_2 : Globals.MIN_PRICE_1,
                Globals.DJ_ERROR_PRECISION);
        }

        /// <summary>
        /// Stores the kind first, then derives IsRed from it, so both stay in step when this method
        /// is used.
        /// </summary>
        public void SetInvoiceRedStatus(InvoiceRedType _fphxz)
        {
            this.fphxz = _fphxz;
            // Only the two canceled kinds set IsRed to true. Every other kind clears it, including
            // a red flag set earlier.
            if (_fphxz == InvoiceRedType.FPHXZ_TYPE_CANCELED
                || _fphxz == InvoiceRedType.FPHXZ_TYPE_CANCELWITHITEM)
            {
                this.IsRed = true;
            }
            else
            {
                this.IsRed = false;
            }
        }
    }
}
