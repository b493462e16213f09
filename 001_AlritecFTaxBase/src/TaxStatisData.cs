/*
 * Holds a list of per-invoice-type statistics for the current month, with lookups by invoice type,
 * by type id and by index, plus a count. As written, every lookup returns null whatever its
 * argument, and only Count reads the list.
 */
using System.Collections.Generic;

namespace Alritec.FTaxBase
{
    /// <summary>
    /// 当月开票统计
    /// </summary>
    public class TaxStatisData
    {
        /// <summary>
        /// Created empty, so Count is 0 until entries are added.
        /// </summary>
        List<InvAmountTaxStati> invStatisList = new List<InvAmountTaxStati>();

        internal TaxStatisData()
        {
        }

        /// <summary>
        /// 根据发票种类获得统计类
        /// </summary>
        internal InvAmountTaxStati GetStatByInvoiceType(InvoiceType invType)
        {
            return null;
        }

        /// <summary>
        /// 根据发票种类唯一标示获取统计类
        /// </summary>
        /// <param name="invty"></param>
        /// <returns></returns>
        public InvAmountTaxStati InvTypeStatData(int invty)
        {
            return null;
        }

        /// <summary>
        /// 获取指定发票种类的统计信息
        /// </summary>
        public InvAmountTaxStati this[int index]
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获取发票统计列表中的数量
        /// </summary>
        public int Count
        {
            get
            {
                return this.invStatisList.Count;
            }
        }
    }
}
