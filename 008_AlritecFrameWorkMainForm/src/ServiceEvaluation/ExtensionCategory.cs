using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.ExtensionCategory
{
    /// <summary>
    /// 服务绩效评价
    /// </summary>
    public class SV_EvaluationManageInfo
    {
        private List<SV_EvaluationDetailInfo> detaillist = new List<SV_EvaluationDetailInfo>();

        /// <summary>服务评价序号</summary>
        public string Fwpjxh { get; set; }
        /// <summary>联系人</summary>
        public string Lxr { get; set; }
        /// <summary>联系电话</summary>
        public string Lxdh { get; set; }
        /// <summary>评价建议</summary>
        public string Pjjy { get; set; }

        public List<SV_EvaluationDetailInfo> Detaillist
        {
            get { return detaillist; }
        }
    }

    /// <summary>
    /// 服务绩效评价明细（各题得分）
    /// </summary>
    public class SV_EvaluationDetailInfo
    {
        public int Pjfw_1 { get; set; }
        public int Fwyd_2 { get; set; }
        public int Cpwfs_3 { get; set; }
        public int Fwnr_4 { get; set; }
        public int Xsfw_5 { get; set; }
        public int Sfthw_6 { get; set; }
        public int Sfjyth_7 { get; set; }
    }

    public class ServiceEvaluationRes
    {
        public string fwpjxh { get; set; }
    }

    /// <summary>
    /// 请求报文：命令号和业务数据
    /// </summary>
    public class PostData
    {
        public string cmdId { get; set; }
        public string reqData { get; set; }
    }

    /// <summary>
    /// 请求方（开票客户端）信息
    /// </summary>
    public class str_ClientInfo
    {
        public string sKhh;
        public string sSkpId;
        public string mSkpKl;
        public string sDwmc;
        public string sDwdz;
        public string sDwdh;
        public string sHbh;
        public string sBBHM;
        public string sFpzl;
        public string CkMerchantInfo;
        public List<string> ControlCode_List;
    }

    /// <summary>
    /// 纳税人信息
    /// </summary>
    public class str_NsrxxInfo
    {
        public string KHRH;
        public string SKPID;
        public string DH;
        public string HBBH;
        public string BBHM;
        public string ZHXXInfo;
    }
}
