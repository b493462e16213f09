/*
 * Holds one invoice record as ten plain string properties. Each property reads and writes its own
 * private field directly, with no conversion, checking or link to any other property. Amounts and
 * codes therefore keep whatever text the caller assigns, and any property never set stays null.
 */
namespace Alritec.FrameWork.MainForm.Wsbg
{
    public class FpModel
    {
        /// <summary>
        /// All ten backing fields start as null, so code that reads this model must handle null for
        /// any property nobody assigned.
        /// </summary>
        private string fpzl_dm;
        /// <summary>
        /// Amounts such as this one are stored as text, so they need parsing before any arithmetic,
        /// and an empty or non-numeric value is accepted here unchanged.
        /// </summary>
        private string dzzgkpxe;
        private string lxkpsx;
        private string lxkpljxe;
        private string yljkpxe_jdc;
        private string yljtpxe_jdc;
        private string fpdm;
        private string fphm;
        private string fpzt;
        private string kpjh;

        /// <summary>
        /// 发票类型代码
        /// </summary>
        public string Fpzl_dm
        {
            get { return fpzl_dm; }
            // The setter takes any string, including null or empty, and the getter hands back
            // exactly the stored reference.
            set { fpzl_dm = value; }
        }
         
        /// <summary>
        /// 电子专用发票最高开票金额
        /// </summary>
        public string Dzzgkpxe
        {
            get { return dzzgkpxe; }
            set { dzzgkpxe = value; }
        }

        /// <summary>
        /// 离线开票时限
        /// </summary>
        public string Lxkpsx
        {
            get { return lxkpsx; }
            set { lxkpsx = value; }
        }

        /// <summary>
        /// 离线累计开票金额
        /// </summary>
        public string Lxkpljxe
        {
            get { return lxkpljxe; }
            set { lxkpljxe = value; }
        }

        /// <summary>
        /// 月累计开票金额——离线
        /// </summary>
        public string Yljkpxe_jdc
        {
            get { return yljkpxe_jdc; }
            set { yljkpxe_jdc = value; }
        }

        /// <summary>
        /// 月累计退票金额——离线
        /// </summary>
        public string Yljtpxe_jdc
        {
            get { return yljtpxe_jdc; }
            set { yljtpxe_jdc = value; }
        }

        /// <summary>
        /// 发票代码
        /// </summary>
        public string Fpdm
        {
            get { return fpdm; }
            set { fpdm = value; }
        }

        /// <summary>
        /// 发票号码
        /// </summary>
        public string Fphm
        {
            get { return fphm; }
            set { fphm = value; }
        }

        /// <summary>
        /// 发票状态
        /// </summary>
        public string Fpzt
        {
            get { return fpzt; }
            set { fpzt = value; }
        }

        /// <summary>
        /// 开票介质
        /// </summary>
        public string Kpjh
        {
            get { return kpjh; }
            set { kpjh = value; }
        }
    }
}
