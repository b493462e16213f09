using System.Windows.Forms;

namespace Alritec.Framework.MainForm.Wsbg
{
    /// <summary>
    /// Static holders for the field names of taxpayer registration change data; nothing here
    /// assigns them, so each stays null until other code sets it.
    /// </summary>
    public static class BGXX_NAME
    {
        #region 具体字段名称
        /// <summary>
        /// Every slot is a shared static, so a value set once is seen by every reader in the
        /// process.
        /// </summary>
        public static string nsrsbh_name;//1.1 纳税人识别号	
        public static string nsrmc_name;//1.2 纳税人名称
        public static string ssswjgdm_name;//1.3 税务机关代码	
        public static string swjgmc_name;//1.4 税务机关名称	
        public static string yxqq_name;//1.5 有效期起 （年月日）	
        public static string nsrxz_name;//1.6 纳税人性质	
        public static string tdqy_name;//1.7 网办登记的读取权益
        public static string syncpfpqybs_name;//1.9 使用常普发票权益标识 （本企业是否已经申请使用发票）
        public static string tlysqybs_name;//1.1 	拖拦运输专票权益标识
        public static string dzfpbs_name;//1.11 	电子发票权益标识
        public static string spbmtsqy_name;//1.12	 商品编码特殊权益
        public static string qylx_name;//1.13	企业类型（转登记纳税人、小规模纳税人）
        public static string xgmzkzpbz_name;//1.15	小规模自开票权益标识
        public static string hysqdm_name;//1.16	行业申请代码
        public static string cpyqybs_name;//1.17	常普票权益标识 
        public static string cpyqssj_name;//1.18	常普票权益生效时间 
        public static string cpyjzsj_name;//1.19	常普票权益截至时间	
        public static string bmdbz_name;//1.2	 全行业-不唯一
        public static string bmdqssj_name;//1.21	不唯一起始时间	
        public static string bmdjzsj_name;//1.22	不唯一截至时间
        public static string jyqybs_name;//口零 权益标识	
        public static string jyqssj_name;//口零 权益起始时间	
        public static string jyjzsj_name;//口零 权益截至时间	
        #endregion
    }
}
