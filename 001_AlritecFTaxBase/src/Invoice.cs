using System;

namespace Alritec.FTaxBase
{
    /// <summary>
    /// 发票业务入口，持有共用的税控卡
    /// </summary>
    public class Invoice
    {
        private static Invoice mInstance = new Invoice();

        private Invoice()
        {
        }

        public static Invoice GetInstance()
        {
            return mInstance;
        }

        /// <summary>
        /// 共用的税控卡（TaxCard.CreateInstance）
        /// </summary>
        public TaxCard TaxCard
        {
            get
            {
                return TaxCard.CreateInstance(CTaxCardType.TAXCARD_BUTT);
            }
        }

        /// <summary>
        /// 取税控时钟
        /// </summary>
        public DateTime SyncTime()
        {
            return this.TaxCard.TaxClock;
        }
    }
}
