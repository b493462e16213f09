using System.Windows.Forms;

namespace com
{
    /// <summary>
    /// 发票信息
    /// </summary>
    class InvoiceInfo
    {
        /// <summary>
        /// 类型代码；
        /// </summary>
        public string typeCode;

        /// <summary>
        /// 号码
        /// </summary>
        public string runNumber;

        /// <summary>
        /// 税务登记证号
        /// </summary>
        public string com_xfzh;

        /// <summary>
        /// 销方电话地址
        /// </summary>
        public string lab_xfdzdh;

        /// <summary>
        /// 销方名称
        /// </summary>
        public string lab_xfmc;

        /// <summary>
        /// 销方识别号
        /// </summary>
        public string lxfsh;

        /// <summary>
        /// 窗口名称
        /// </summary>
        public string wndName;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string taxpayerName;

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string taxpayerID;

        /// <summary>
        /// 纳税人地址、电话
        /// </summary>
        public string taxpayerPhone;

        /// <summary>
        /// 开户行及账号
        /// </summary>
        public string bankNumber;

        /// <summary>
        /// 备注信息 
        /// </summary>
        public string noteText;
    }

    /// <summary>
    /// One goods row for the invoice grid. insertGoodMethod writes only the name, quantity and unit
    /// price.
    /// </summary>
    class GoodInfo
    {
        /// <summary>
        /// 货物编码
        /// </summary>
        public string goodCode;

        /// <summary>
        /// 名称
        /// </summary>
        public string goodName;

        /// <summary>
        /// 数量
        /// </summary>
        public double goodNumber;

        /// <summary>
        /// 单价
        /// </summary>
        public double goodPrice;

        /// <summary>
        /// 税率
        /// </summary>
        public double goodTax;

        /// <summary>
        /// 税额
        /// </summary>
        public double goodTaxAmount;

        /// <summary>
        /// 金额
        /// </summary>
        public double goodTotalAmount;

        /// <summary>
        /// 规格型号
        /// </summary>
        public string goodType;

        /// <summary>
        /// 计量单位
        /// </summary>
        public string priceUnit;

        /// <summary>
        /// 发票行性质 
        /// 0：正常行、1：折扣行、2：被折扣行"
        /// </summary>
        public int taxSign;


    }
}
