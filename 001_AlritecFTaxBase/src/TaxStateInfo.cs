using System;
using System.Collections.Generic;

namespace Alritec.FTaxBase
{
    /// <summary>
    /// 税控状态
    /// </summary>
    public class TaxStateInfo
    {
        /// <summary>
        /// 是否已到抄报期限（1 是）
        /// </summary>
        public int IsRepReached;

        /// <summary>
        /// 是否已汇总（1 是）
        /// </summary>
        public int ICRepInfo;

        /// <summary>
        /// 各发票种类的状态
        /// </summary>
        public List<InvTypeInfo> InvTypeInfo = new List<InvTypeInfo>();
    }

    /// <summary>
    /// 发票种类状态
    /// </summary>
    public struct InvTypeInfo
    {
        public int InvType;          //发票种类
        public int IsRepTime;        //是否已到抄报期限
        public int JSPRepInfo;       //是否已汇总
        public string LockedDate;    //锁死日期
    }

    /// <summary>
    /// 开票授权信息
    /// </summary>
    public class InvSQInfo
    {
        /// <summary>
        /// 离线上传期限日
        /// </summary>
        public int LXSSQ;
    }

    /// <summary>
    /// 发票简要明细
    /// </summary>
    public struct InvSimpleDetail
    {
        public DateTime OffTime;     //离线开具时间
    }
}
