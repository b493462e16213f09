using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Alritec.FTaxBase;

namespace Alritec.Fwkp.BusinessObject
{
    /// <summary>
    /// 参数信息
    /// </summary>
    internal struct PARAMS
    {
        /// <summary>
        /// Amounts are kept as strings, so this is the text form of zero with two decimals,
        /// matching JE_DECIMALS. Every member here is static, so a PARAMS instance carries no data
        /// and all code shares these values.
        /// </summary>
        internal static String ZERO = "0.00";
        /// <summary>
        /// 纳税人识别号可录入的最大字符数
        /// </summary>
        internal static int NSSBH_MAX_LEN = 20;



        /// <summary>
        /// 销售方名称可录入最大长度
        /// </summary>
        internal static int XFMC_MAX_LEN = 100;

        /// <summary>
        /// 购买方单位名称可录入最大长度
        /// </summary>
        internal static int GFMC_MAX_LEN = 100;

        /// <summary>
        /// 购买方单位地址可录入最大长度
        /// </summary>
        internal static int GFDZDH_MAX_LEN = 100;

        /// <summary>
        /// 购买方开户银行账号可录入最大长度
        /// </summary>
        internal static int GFYHZH_MAX_LEN = 100;

        /// <summary>
        /// 电子发票最大明细行数
        /// </summary>
        internal static int DZFP_MAX_LINE = 2000;

        /// <summary>
        /// 机税发票最大明细行数
        /// </summary>
        internal static int JSFP_MAX_LINE = 8;


        /// <summary>
        /// 防伪税控开具的旧版发票明细行数
        /// </summary>
        internal static int OLD_MAX_LINE = 246;

        /// <summary>
        /// 防伪税控开具的旧版发票明细(编码行)行数
        /// </summary>
        internal static int OLD_MAX_LINE_FLBM = 145;

        /// <summary>
        /// 防伪税控开具的新版发票明细行数
        /// </summary>
        internal static int NEW_MAX_LINE = 9999;

        /// <summary>
        /// Line limit used for the newer layout when lines carry classification codes. It is
        /// deliberately kept separate from NEW_MAX_LINE, so the two can differ.
        /// </summary>
        internal static int NEW_MAX_LINE_FLBM = 10009;

        /// <summary>
        /// A smaller line cap that sits beside NEW_MAX_LINE. Changing one does not change the
        /// other.
        /// </summary>
        internal static int NEW_MAX_LINE_UPDATE = 2000;

        /// <summary>
        /// Maximum length of the JQBH field.
        /// </summary>
        internal static int JQBH_MAX_LEN = 12;
        /// <summary>
        /// 售货单位名称栏最大字符数
        /// </summary>
        internal static int SHRMC_MAX_LEN = 80;
        /// <summary>
        /// 收货人名称栏最大字符数
        /// </summary>
        internal static int FHRMC_MAX_LEN = 80;
        /// <summary>
        /// 启运地、经由、目的地栏最大字符数
        /// </summary>
        internal static int QYD_JY_DDD_MAX_LEN = 90;
        /// <summary>
        /// 运输货物信息栏最大字符数
        /// </summary>
        internal static int YSHWXX_MAX_LEN = 200;
        /// <summary>
        /// 车次栏最大字符数
        /// </summary>
        internal static int CZCH_MAX_LEN = 30;
        /// <summary>
        /// 承运单位栏最大字符数
        /// </summary>
        internal static int CCDW_MAX_LEN = 8;
        /// <summary>
        /// 身份证号码或组织机构代码栏最大字符数
        /// </summary>
        internal static int SFZHM_ZZJGDM_MAX_LEN = 20;
        /// <summary>
        /// 车牌类型栏最大字符数
        /// </summary>
        internal static int CLLX_MAX_LEN = 40;
        /// <summary>
        /// 厂牌型号栏最大字符数
        /// </summary>
        internal static int CPXH_MAX_LEN = 60;
        /// <summary>
        /// 产地栏最大字符数
        /// </summary>
        internal static int CD_MAX_LEN = 32;
        /// <summary>
        /// 合格证号栏最大字符数
        /// </summary>
        internal static int HGZH_MAX_LEN = 50;
        /// <summary>
        /// 进口证明书号栏最大字符数
        /// </summary>
        internal static int JKZMSH_MAX_LEN = 36;
        /// <summary>
        /// 商检单号可录入的最大字符数
        /// </summary>
        internal static int SJDH_MAX_LEN = 32;
        /// <summary>
        /// 发动机号码栏最大字符数
        /// </summary>
        internal static int FDJHM_MAX_LEN = 50;
        /// <summary>
        /// 车辆识别代码/车架号码栏最大字符数
        /// </summary>
        internal static int CLSBDM_CJHM_MAX_LEN = 23;
        /// <summary>
        /// 生产厂家栏最大字符数
        /// </summary>
        internal static int SCCJ_MAX_LEN = 80;


        /// <summary>
        /// 电话可录入的最大字符数
        /// </summary>
        internal static int DH_MAX_LEN = 40;

        /// <summary>
        /// 地址可录入的最大字符数
        /// </summary>
        internal static int DZ_MAX_LEN = 80;

        /// <summary>
        /// 开户银行可录入的最大字符数
        /// </summary>
        internal static int KHYH_MAX_LEN = 80;

        /// <summary>
        /// 开户行账号可录入的最大字符数
        /// </summary>
        internal static int ZH_MAX_LEN = 40;

        /// <summary>
        /// 计量单位可录入的最大字符数
        /// </summary>
        internal static int DW_MAX_LEN = 8;

        /// <summary>
        /// 客运发票乘车人数可录入的最大字符数
        /// </summary>
        internal static int XCRS_MAX_LEN = 12;

        /// <summary>
        /// 销方地址可录入最大长度
        /// </summary>
        internal static int XFDZDH_MAX_LEN = 100;

        /// <summary>
        /// 销方银行账号可录入最大长度
        /// </summary>
        internal static int XFYHZH_MAX_LEN = 100;

        /// <summary>
        /// 备注可录入的最大字符数
        /// </summary>
        internal static int BZ_MAX_LEN = 230;

        /// <summary>
        /// 开票人可录入的最大字符数
        /// </summary>
        internal static int KPR_MAX_LEN = 20;

        /// <summary>
        /// 收款人可录入的最大字符数
        /// </summary>
        internal static int SKR_MAX_LEN = 20;

        /// <summary>
        /// 复核人可录入的最大字符数
        /// </summary>
        internal static int FHR_MAX_LEN = 20;

        /// <summary>
        /// 商品名称可录入的最大字符数
        /// </summary>
        internal static int SPMC_MAX_LEN = 92;

        /// <summary>
        /// 费用项目可录入的最大字符数
        /// </summary>
        internal static int FYXM_MAX_LINE = 18;

        /// <summary>
        /// 航运费用项目名称可录入最大长度
        /// </summary>
        internal static int HY_FYXM_MAX_LEM_10 = 12;

        /// <summary>
        /// 航运费用项目名称可录入行数标题线所在行数
        /// </summary>
        internal static int HY_FYXM_LINE_FLAG = 10;

        /// <summary>
        /// 计量单位可录入的最大字符数
        /// </summary>
        internal static int JLDW_MAX_LEN = 22;

        /// <summary>
        /// 规格型号可录入的最大字符数
        /// </summary>
        internal static int GGXH_MAX_LEN = 40;
        /// <summary>
        /// These four messages write the limit as a literal. If the amount limit changes, the text
        /// here must be updated with it. 999999999999.99 has 12 integer digits and 2 decimals.
        /// </summary>
        internal static string HJ_JE_ERR = "合计金额不能大于999999999999.99";
        internal static string JE_ERR = "金额不能大于999999999999.99";
        internal static string SE_ERR = "税额不能大于999999999999.99";
        internal static string SE_HJ_ERR = "税额合计不能大于999999999999.99";
        /// <summary>
        /// Unit price may have up to 15 decimals within 20 characters in total.
        /// </summary>
        internal static int DJ_MAX_DECIMALS = 15;
        internal static int DJ_MAX_LEN = 20;

        /// <summary>
        /// Quantity follows the same 15-decimal, 20-character rule as unit price, so keep the two
        /// pairs in step.
        /// </summary>
        internal static int SL_MAX_DECIMALS = 15;
        internal static int SL_MAX_LEN = 20;
        /// <summary>
        /// Integer part shared by quantity and unit price. For example, 11 integer digits plus a
        /// point leaves 8 of the 20 characters for decimals, fewer than the 15 that DJ_MAX_DECIMALS
        /// and SL_MAX_DECIMALS allow.
        /// </summary>
        internal static int SL_DJ_INTEGER_MAX_LEN = 11;

        /// <summary>
        /// Amounts are held to 2 decimals. This must agree with ZERO and with the limit in the
        /// amount error messages.
        /// </summary>
        internal static int JE_DECIMALS = 2;
        /// <summary>
        /// Maximum length of an amount field, including its decimals.
        /// </summary>
        internal static int JE_MAX_LEN = 18;

        internal static int JSHJ_MAX_LEN = -1;
        /// <summary>
        /// Tax amount uses the same 18-character length as amount.
        /// </summary>
        internal static int SE_MAX_LEN = 18;

        /// <summary>
        /// The discount rate keeps 5 decimals.
        /// </summary>
        internal static int ZKLV_DECIMALS = 5;
        /// <summary>
        /// The tax rate keeps 3 decimals, for example 0.130. Rate strings in the lists below are
        /// compared as text, so their precision matters.
        /// </summary>
        internal static int SLV_DECIMALS = 3;

        /// <summary>
        /// 购方单位代码最大长度
        /// </summary>
        internal static int ESC_gfdm_MAX_LEN = 22;
        /// <summary>
        /// 购方单位地址最大长度
        /// </summary>
        internal static int ESC_gfdz_MAX_LEN = 80;
        /// <summary>
        /// 购方单位电话最大长度
        /// </summary>
        internal static int ESC_gfdh_MAX_LEN = 20;
        /// <summary>
        /// 销方单位名称最大长度
        /// </summary>
        internal static int ESC_xfmc_MAX_LEN = 72;
        /// <summary>
        /// 销方单位代码最大长度
        /// </summary>
        internal static int ESC_xfdm_MAX_LEN = 22;
        /// <summary>
        /// 销方单位地址最大长度
        /// </summary>
        internal static int ESC_xfdz_MAX_LEN = 80;
        /// <summary>
        /// 销方单位电话最大长度
        /// </summary>
        internal static int ESC_xfdh_MAX_LEN = 20;
        /// <summary>
        /// 厂牌整车型号（保险汽车提子）最大长度
        /// </summary>
        internal static int ESC_cpzh_MAX_LEN = 20;
        /// <summary>
        /// 登记整车型号（保险汽车提子）最大长度
        /// </summary>
        internal static int ESC_djzh_MAX_LEN = 20;
        /// <summary>
        /// 车辆类型（保险汽车提子）最大长度
        /// </summary>
        internal static int ESC_cllx_MAX_LEN = 40;
        /// <summary>
        /// 车架号（保险汽车提子）最大长度
        /// </summary>
        internal static int ESC_cjh_MAX_LEN = 23;
        /// <summary>
        /// 厂牌型号（保险汽车提子和成品油提子）最大长度
        /// </summary>
        internal static int ESC_cpxh_MAX_LEN = 60;
        /// <summary>
        /// 采购商名称（成品油提子）最大长度
        /// </summary>
        internal static int ESC_cgsmc_MAX_LEN = 80;
        /// <summary>
        /// 经营名称（成品油提子）最大长度
        /// </summary>
        internal static int ESC_jymc_MAX_LEN = 80;
        /// <summary>
        /// 经营纳税人识别号（成品油提子）最大长度
        /// </summary>
        internal static int ESC_jysh_MAX_LEN = 20;
        /// <summary>
        /// 经营单位地址（成品油提子）最大长度
        /// </summary>
        internal static int ESC_jydz_MAX_LEN = 80;
        /// <summary>
        /// 经营单位银行账号（成品油提子）最大长度
        /// </summary>
        internal static int ESC_jyyhzh_MAX_LEN = 120;
        /// <summary>
        /// 经营单位电话（成品油提子）最大长度
        /// </summary>
        internal static int ESC_jydh_MAX_LEN = 20;
        /// <summary>
        /// 生产名称（成品油提子）最大长度
        /// </summary>
        internal static int ESC_scmc_MAX_LEN = 80;
        /// <summary>
        /// 生产单位纳税人识别号（成品油提子）最大长度
        /// </summary>
        internal static int ESC_scsh_MAX_LEN = 20;
        /// <summary>
        /// 生产单位银行账号（成品油提子）最大长度
        /// </summary>
        internal static int ESC_scyhzh_MAX_LEN = 120;
        /// <summary>
        /// 生产单位地址（成品油提子）最大长度
        /// </summary>
        internal static int ESC_scdz_MAX_LEN = 80;
        /// <summary>
        /// 生产单位电话（成品油提子）最大长度
        /// </summary>
        internal static int ESC_scdh_MAX_LEN = 20;

        /// <summary>
        /// 备注（成品油提子）最大长度
        /// </summary>
        internal static int ESC_bz_MAX_LEN = 230;
        /// <summary>
        /// 开票人（成品油提子）最大长度
        /// </summary>
        internal static int ESC_kpr_MAX_LEN = 20;
        /// <summary>
        /// 分类编码（成品油提子）最大长度
        /// </summary>
        internal static int ESC_flbm_MAX_LEN = 19;
        /// <summary>
        /// 销售优惠（成品油提子）最大长度
        /// </summary>
        internal static int ESC_xsyh_MAX_LEN = 4;
        /// <summary>
        /// 征税编码（成品油提子）最大长度
        /// </summary>
        internal static int ESC_zxbm_MAX_LEN = 20;
        /// <summary>
        /// 优惠声明（成品油提子）最大长度
        /// </summary>
        internal static int ESC_yhsm_MAX_LEN = 50;
        /// <summary>
        /// 金菜（成品油提子）最大长度
        /// </summary>
        internal static int ESC_jc_MAX_LEN = 10;
        /// <summary>
        /// 零税率标识（成品油提子）最大长度
        /// </summary>
        internal static int ESC_lslbs_MAX_LEN = 4;

        /// <summary>
        /// Fixed goods name for the summary line that stands in for the detail lines moved to a
        /// list.
        /// </summary>
        internal static String XHQD_SPMC = "省略";
        /// <summary>
        /// 金额为负的清单行约定的商品名称
        /// </summary>
        internal static String XHQD_SPMC_RED = "";
        /// <summary>
        /// Label for the original-price total line on a list.
        /// </summary>
        internal static String QD_YJHJ_MC = "原价合计:";
        /// <summary>
        /// Label for the discount total line on a list. It pairs with QD_YJHJ_MC.
        /// </summary>
        internal static String QD_ZKHJ_MC = "折扣合计:";
        /// <summary>
        /// Heading text placed before supplementary notes on matched detail items.
        /// </summary>
        internal static String DBTS_HEAD = "以下信息为对标明细项目的补充:";
        /// <summary>
        /// Note text for the difference-based tax mode.
        /// </summary>
        internal static String CEZS_BZ = "差额征收";
        /// <summary>
        /// "方正"类印票类型对应的商品名称尾部固定内容
        /// </summary>
        public static Dictionary<InvoiceType, String> YPLX_SPMC_TAIL = new Dictionary<InvoiceType, String>
        {
            { InvoiceType.SNY, "" },
            { InvoiceType.SNY_DDZG, "" },
            { InvoiceType.RLY, "" },
            { InvoiceType.RLY_DDZG, "" }
        };

        // 清单里的商品名称
        internal static String SPMC_QD = "商品";

        /// <summary>
        /// Default unit names. They are compared as exact strings, so a change here must match
        /// stored data.
        /// </summary>
        internal static String XT_JLDW_1 = "台";
        internal static String XT_JLDW_2 = "吨";
        /// <summary>
        /// Unit name used for the YPLX kind of invoice.
        /// </summary>
        internal static String YPLX_JLDW = "个";
        /// <summary>
        /// Allowed units for the CPY kind of invoice. The empty last entry allows a blank unit.
        /// </summary>
        internal static String[] CPY_JLDW = { "台", "套", "" };
        /// <summary>
        /// The tax-rate lists below start empty and are shared by the whole process. Any check
        /// against them accepts nothing until they are filled, so they must be filled before
        /// invoices are validated. The _HS_ lists are kept apart from their plain counterparts.
        /// </summary>
        internal static List<String> ZYFP_SLV_LIST = new List<String>();
        /// <summary>
        /// Counterpart of ZYFP_SLV_LIST for the same invoice kind.
        /// </summary>
        internal static List<String> ZYFP_SLV_HS_LIST = new List<String>();
        /// <summary>
        /// Counterpart of PTFP_SLV_LIST for the same invoice kind.
        /// </summary>
        internal static List<String> PTFP_SLV_HS_LIST = new List<String>();
        /// <summary>
        /// Tax rates for the HYFP kind of invoice.
        /// </summary>
        internal static List<String> HYFP_SLV_LIST = new List<String>();
        /// <summary>
        /// Tax rates for the JDC kind of invoice.
        /// </summary>
        internal static List<String> JDC_SLV_LIST = new List<String>();
        /// <summary>
        /// Tax rates for the PTFP kind of invoice.
        /// </summary>
        internal static List<String> PTFP_SLV_LIST = new List<String>();
        /// <summary>
        /// Tax rates for the JSFP kind of invoice.
        /// </summary>
        internal static List<String> JSFP_SLV_LIST = new List<String>();
        /// <summary>
        /// Tax rates for the DZFP kind of invoice.
        /// </summary>
        internal static List<String> DZFP_SLV_LIST = new List<String>();
        /// <summary>
        /// Counterpart of DZFP_SLV_LIST for the same invoice kind.
        /// </summary>
        internal static List<String> DZFP_SLV_HS_LIST = new List<String>();
        /// <summary>
        /// Tax rates for the DZZYFP kind of invoice.
        /// </summary>
        internal static List<String> DZZYFP_SLV_LIST = new List<String>();
        /// <summary>
        /// Counterpart of DZZYFP_SLV_LIST for the same invoice kind.
        /// </summary>
        internal static List<String> DZZYFP_SLV_HS_LIST = new List<String>();
        /// <summary>
        /// 传统专用发票卷(所有)
        /// </summary>
        internal static List<String> ZYFP_DZZY_SLV_LIST = new List<String>();
        /// <summary>
        /// 传统专用发票卷(所有)对应的数值
        /// </summary>
        internal static List<String> ZYFP_DZZY_SLV_HS_LIST = new List<String>();

        //获取SDK库中的税率值的最大值
        internal static string KSLV_CHECK_MAX = "0.18";

        //获取SDK库中的税率值的最小值
        internal static string KSLV_CHECK_MIN = "0";
    }
}
