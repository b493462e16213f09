using System;

namespace Alritec.FTaxBase
{
    /// <summary>
    /// 申请发票卷
    /// </summary>
    public class InvVolumeApp
    {
        /// <summary>
        /// 发票种类
        /// </summary>
        public byte InvType;          //发票种类

        /// <summary>
        /// 发票卷限次
        /// </summary>
        public long InvLimit;          //发票卷限次

        /// <summary>
        /// 购票日期
        /// </summary>
        public DateTime BuyDate;        //购票日期

        /// <summary>
        /// 可开始开票起始日期
        /// </summary>
        public DateTime SaledDate;      //可开始开票起始日期

        /// <summary>
        /// 发票代码
        /// </summary>
        public String TypeCode;           //发票代码

        /// <summary>
        /// 8位发票代码的前8位
        /// </summary>
        public UInt32 HeadCode;          //8位发票代码的前8位

        /// <summary>
        /// 发票份数
        /// </summary>
        public Int32 Number;          //发票份数

        /// <summary>
        /// 申请份数
        /// </summary>
        public Int32 BuyNumber;          //申请份数

        /// <summary>
        /// 发票卷状态
        /// </summary>
        public char Status;           //发票卷状态
    }
}
