/*
 * Carries one record of string values arranged in groups, where most groups hold a current value,
 * an _old value and a _show form of each, and many also hold a _name entry. Every property only
 * reads or writes its own backing field, with no checks, conversion or change tracking. This means
 * callers alone decide when the current and old slots are filled and how they are compared. No
 * field has an initialiser and the constructor is empty, so every value starts as null until a
 * caller sets it.
 */
using log4net;
using Alritec.Framework.MainForm.Wsbg;
using System.Web;

namespace Alritec.Framework.MainForm.Wsbg
{
    /// <summary>
    /// A plain mutable holder with no link between the slots of a group, so setting a current value
    /// never touches its _old or _show partner. Each instance keeps its own fields, and nothing is
    /// static.
    /// </summary>
    public class BGXXModel
    {
        //纳税人识别号
        private string nsrsbh_name;
        /// <summary>
        /// In this group and in each group like it below, the raw value, its _show form and the two
        /// old counterparts are four separate strings. Nothing here keeps a _show value in step
        /// with its raw value, so a caller that changes one must also set the other.
        /// </summary>
        private string nsrsbh;
        private string nsrsbh_show;
        private string nsrsbh_old;
        private string nsrsbh_show_old;

        //企业名称
        private string nsrmc_name;
        /// <summary>
        /// Follows the same five-slot shape as the group above: a _name entry, the current value,
        /// its _show form, and old copies of both.
        /// </summary>
        private string nsrmc;
        private string nsrmc_show;
        private string nsrmc_old;
        private string nsrmc_show_old;

        //税务机关代码字典
        private string ssswjgdm_name;
        //税务机关代码
        private string ssswjgdm;
        /// <summary>
        /// Display form of the current value; it can differ from the raw value beside it, or be
        /// null while the raw value is set, because no code here derives one from the other.
        /// </summary>
        private string ssswjgdm_show;
        //税务机关代码
        private string ssswjgdm_old;
        private string ssswjgdm_show_old;


        //税务机关名称
        private string swjgmc_name;
        /// <summary>
        /// Same five-slot layout, with the raw value, the _show form and their _old copies all set
        /// independently by callers.
        /// </summary>
        private string swjgmc;
        private string swjgmc_show;
        //税务机关名称
        private string swjgmc_old;
        private string swjgmc_show_old;

        //企业性质
        private string nsrxz_name;
        /// <summary>
        /// In this group and the ones that follow, the _old slot is declared before _show, the
        /// reverse of the groups above. Declaration order has no effect on behaviour, since each
        /// field is reached only through its own property.
        /// </summary>
        private string nsrxz;
        private string nsrxz_old;
        private string nsrxz_show;
        private string nsrxz_show_old;

        //是否属于特定企业
        private string tdqy_name;
        /// <summary>
        /// This flag and the flags in the next groups are plain strings, not booleans, so any text,
        /// an empty string or null is accepted as-is.
        /// </summary>
        private string tdqy;
        private string tdqy_old;
        private string tdqy_show;
        private string tdqy_show_old;

        //是否属于成品油批发企业
        private string syncpfpqybs_name;
        private string syncpfpqybs;
        private string syncpfpqybs_old;
        private string syncpfpqybs_show;
        private string syncpfpqybs_show_old;

        //是否属于铁路运输企业
        private string tlysqybs_name;
        private string tlysqybs;
        private string tlysqybs_old;
        private string tlysqybs_show;
        private string tlysqybs_show_old;

        //是否属于电子发票试点企业
        private string dzfpbs_name;
        /// <summary>
        /// Same five-slot layout; both the current value and its old copy are stored as given, with
        /// no normalisation of case or whitespace.
        /// </summary>
        private string dzfpbs;
        private string dzfpbs_old;
        private string dzfpbs_show;
        private string dzfpbs_show_old;

        //是否属于商品编码使用企业
        private string spbmtsqy_name;
        private string spbmtsqy;
        private string spbmtsqy_old;
        private string spbmtsqy_show;
        private string spbmtsqy_show_old;

        //企业类型
        private string qylx_name;
        private string qylx;
        private string qylx_old;
        private string qylx_show;
        private string qylx_show_old;

        //小规模自开专票标志
        private string xgmzkzpbz_name;
        /// <summary>
        /// The last group declared with a _name slot; the groups after it keep only four slots.
        /// </summary>
        private string xgmzkzpbz;
        private string xgmzkzpbz_old;
        private string xgmzkzpbz_show;
        private string xgmzkzpbz_show_old;

        //成品油企业标志
        private string cpyqybz_old;
        /// <summary>
        /// Unlike the groups above, this group has no _name field and no matching property, so
        /// there is no name entry for it to read.
        /// </summary>
        private string cpyqybz;
        private string cpyqybz_show_old;
        private string cpyqybz_show;
       
        //成品油企业开始时间
        private string  cpyqssj_old;
        /// <summary>
        /// Time values are kept as unparsed strings; the model checks neither format nor order
        /// against the matching end value.
        /// </summary>
        private string  cpyqssj;
        private string cpyqssj_show_old;
        private string cpyqssj_show;

         //成品油企业结束时间
        private string  cpyjzsj_old;
        /// <summary>
        /// Stored as text like the value above it; comparing or sorting these as dates requires
        /// parsing them outside this class.
        /// </summary>
        private string  cpyjzsj;
        private string cpyjzsj_show_old;
        private string cpyjzsj_show;

        //白名单标志
        private string bmdbz_old;
        /// <summary>
        /// Four-slot group with no _name entry, built the same way as the group declared just
        /// above.
        /// </summary>
        private string bmdbz;
        private string bmdbz_show_old;
        private string bmdbz_show;

        //白名单开始时间
        private string bmdqssj_old;
        /// <summary>
        /// Another unparsed time string, accepted in any format and held as given, along with its
        /// _show and _old copies.
        /// </summary>
        private string bmdqssj;
        private string bmdqssj_show_old;
        private string bmdqssj_show;

        //白名单结束时间
        private string bmdjzsj_old;
        /// <summary>
        /// Holds its value without any checks, exactly as the other time strings in this class do.
        /// </summary>
        private string bmdjzsj;
        private string bmdjzsj_show_old;
        private string bmdjzsj_show;

        /// <summary>
        /// A single slot with no _old, _show or _name counterpart, so it holds only one current
        /// value.
        /// </summary>
        private string zs;

        private string jyqybs_old;
        /// <summary>
        /// Here the display slot of the old value is named _old_show, the reverse of the _show_old
        /// order used earlier. Any code that reaches these members by name, such as reflection or
        /// data binding, must use this spelling for the last three groups.
        /// </summary>
        private string jyqybs_old_show;
        private string jyqybs;
        private string jyqybs_show;

        /// <summary>
        /// Same four-slot layout with the _old_show naming, holding an unparsed time string.
        /// </summary>
        private string jyqyqssj_old;
        private string jyqyqssj_old_show;
        private string jyqyqssj;
        private string jyqyqssj_show;

        /// <summary>
        /// Last group, again named with _old_show, and as unchecked as the time strings above.
        /// </summary>
        private string jyqyjzsj_old;
        private string jyqyjzsj_old_show;
        private string jyqyjzsj;
        private string jyqyjzsj_show;

        /// <summary>
        /// Every property from here on is a bare pass-through. The getter returns the field
        /// unchanged, including null, and the setter stores the reference it is given. Property
        /// names match their fields apart from the leading capital letter.
        /// </summary>
        public string Nsrsbh_name { get => nsrsbh_name; set => nsrsbh_name = value; }
        public string Nsrsbh { get => nsrsbh; set => nsrsbh = value; }
        public string Nsrsbh_show { get => nsrsbh_show; set => nsrsbh_show = value; }
        public string Nsrsbh_old { get => nsrsbh_old; set => nsrsbh_old = value; }
        public string Nsrsbh_show_old { get => nsrsbh_show_old; set => nsrsbh_show_old = value; }
        public string Nsrmc_name { get => nsrmc_name; set => nsrmc_name = value; }
        public string Nsrmc { get => nsrmc; set => nsrmc = value; }
        public string Nsrmc_show { get => nsrmc_show; set => nsrmc_show = value; }
        public string Nsrmc_old { get => nsrmc_old; set => nsrmc_old = value; }
        public string Nsrmc_show_old { get => nsrmc_show_old; set => nsrmc_show_old = value; }
        public string Ssswjgdm_name { get => ssswjgdm_name; set => ssswjgdm_name = value; }
        public string Ssswjgdm { get => ssswjgdm; set => ssswjgdm = value; }
        public string Ssswjgdm_show { get => ssswjgdm_show; set => ssswjgdm_show = value; }
        public string Ssswjgdm_old { get => ssswjgdm_old; set => ssswjgdm_old = value; }
        public string Ssswjgdm_show_old { get => ssswjgdm_show_old; set => ssswjgdm_show_old = value; }
        public string Swjgmc_name { get => swjgmc_name; set => swjgmc_name = value; }
        public string Swjgmc { get => swjgmc; set => swjgmc = value; }
        public string Swjgmc_show { get => swjgmc_show; set => swjgmc_show = value; }
        public string Swjgmc_old { get => swjgmc_old; set => swjgmc_old = value; }
        public string Swjgmc_show_old { get => swjgmc_show_old; set => swjgmc_show_old = value; }
        public string Nsrxz_name { get => nsrxz_name; set => nsrxz_name = value; }
        public string Nsrxz { get => nsrxz; set => nsrxz = value; }
        public string Nsrxz_old { get => nsrxz_old; set => nsrxz_old = value; }
        public string Nsrxz_show { get => nsrxz_show; set => nsrxz_show = value; }
        public string Nsrxz_show_old { get => nsrxz_show_old; set => nsrxz_show_old = value; }
        public string Tdqy_name { get => tdqy_name; set => tdqy_name = value; }
        public string Tdqy { get => tdqy; set => tdqy = value; }
        public string Tdqy_old { get => tdqy_old; set => tdqy_old = value; }
        public string Tdqy_show { get => tdqy_show; set => tdqy_show = value; }
        public string Tdqy_show_old { get => tdqy_show_old; set => tdqy_show_old = value; }
        public string Syncpfpqybs_name { get => syncpfpqybs_name; set => syncpfpqybs_name = value; }
        public string Syncpfpqybs { get => syncpfpqybs; set => syncpfpqybs = value; }
        public string Syncpfpqybs_old { get => syncpfpqybs_old; set => syncpfpqybs_old = value; }
        public string Syncpfpqybs_show { get => syncpfpqybs_show; set => syncpfpqybs_show = value; }
        public string Syncpfpqybs_show_old { get => syncpfpqybs_show_old; set => syncpfpqybs_show_old = value; }
        public string Tlysqybs_name { get => tlysqybs_name; set => tlysqybs_name = value; }
        public string Tlysqybs { get => tlysqybs; set => tlysqybs = value; }
        public string Tlysqybs_old { get => tlysqybs_old; set => tlysqybs_old = value; }
        public string Tlysqybs_show { get => tlysqybs_show; set => tlysqybs_show = value; }
        public string Tlysqybs_show_old { get => tlysqybs_show_old; set => tlysqybs_show_old = value; }
        public string Dzfpbs_name { get => dzfpbs_name; set => dzfpbs_name = value; }
        public string Dzfpbs { get => dzfpbs; set => dzfpbs = value; }
        public string Dzfpbs_old { get => dzfpbs_old; set => dzfpbs_old = value; }
        public string Dzfpbs_show { get => dzfpbs_show; set => dzfpbs_show = value; }
        public string Dzfpbs_show_old { get => dzfpbs_show_old; set => dzfpbs_show_old = value; }
        public string Spbmtsqy_name { get => spbmtsqy_name; set => spbmtsqy_name = value; }
        public string Spbmtsqy { get => spbmtsqy; set => spbmtsqy = value; }
        public string Spbmtsqy_old { get => spbmtsqy_old; set => spbmtsqy_old = value; }
        public string Spbmtsqy_show { get => spbmtsqy_show; set => spbmtsqy_show = value; }
        public string Spbmtsqy_show_old { get => spbmtsqy_show_old; set => spbmtsqy_show_old = value; }
        public string Qylx_name { get => qylx_name; set => qylx_name = value; }
        public string Qylx { get => qylx; set => qylx = value; }
        public string Qylx_old { get => qylx_old; set => qylx_old = value; }
        public string Qylx_show { get => qylx_show; set => qylx_show = value; }
        public string Qylx_show_old { get => qylx_show_old; set => qylx_show_old = value; }
        public string Xgmzkzpbz_name { get => xgmzkzpbz_name; set => xgmzkzpbz_name = value; }
        public string Xgmzkzpbz { get => xgmzkzpbz; set => xgmzkzpbz = value; }
        public string Xgmzkzpbz_old { get => xgmzkzpbz_old; set => xgmzkzpbz_old = value; }
        public string Xgmzkzpbz_show { get => xgmzkzpbz_show; set => xgmzkzpbz_show = value; }
        public string Xgmzkzpbz_show_old { get => xgmzkzpbz_show_old; set => xgmzkzpbz_show_old = value; }
        /// <summary>
        /// These properties have no _name member, matching the fields of the four-slot groups they
        /// expose.
        /// </summary>
        public string Cpyqybz_old { get => cpyqybz_old; set => cpyqybz_old = value; }
        public string Cpyqybz { get => cpyqybz; set => cpyqybz = value; }
        public string Cpyqybz_show_old { get => cpyqybz_show_old; set => cpyqybz_show_old = value; }
        public string Cpyqybz_show { get => cpyqybz_show; set => cpyqybz_show = value; }
        public string Cpyqssj_old { get => cpyqssj_old; set => cpyqssj_old = value; }
        public string Cpyqssj { get => cpyqssj; set => cpyqssj = value; }
        public string Cpyqssj_show_old { get => cpyqssj_show_old; set => cpyqssj_show_old = value; }
        public string Cpyqssj_show { get => cpyqssj_show; set => cpyqssj_show = value; }
        public string Cpyjzsj_old { get => cpyjzsj_old; set => cpyjzsj_old = value; }
        public string Cpyjzsj { get => cpyjzsj; set => cpyjzsj = value; }
        public string Cpyjzsj_show_old { get => cpyjzsj_show_old; set => cpyjzsj_show_old = value; }
        public string Cpyjzsj_show { get => cpyjzsj_show; set => cpyjzsj_show = value; }
        public string Bmdbz_old { get => bmdbz_old; set => bmdbz_old = value; }
        public string Bmdbz { get => bmdbz; set => bmdbz = value; }
        public string Bmdbz_show_old { get => bmdbz_show_old; set => bmdbz_show_old = value; }
        public string Bmdbz_show { get => bmdbz_show; set => bmdbz_show = value; }
        public string Bmdqssj_old { get => bmdqssj_old; set => bmdqssj_old = value; }
        public string Bmdqssj { get => bmdqssj; set => bmdqssj = value; }
        public string Bmdqssj_show_old { get => bmdqssj_show_old; set => bmdqssj_show_old = value; }
        public string Bmdqssj_show { get => bmdqssj_show; set => bmdqssj_show = value; }
        public string Bmdjzsj_old { get => bmdjzsj_old; set => bmdjzsj_old = value; }
        public string Bmdjzsj { get => bmdjzsj; set => bmdjzsj = value; }
        public string Bmdjzsj_show_old { get => bmdjzsj_show_old; set => bmdjzsj_show_old = value; }
        public string Bmdjzsj_show { get => bmdjzsj_show; set => bmdjzsj_show = value; }
        /// <summary>
        /// The only property with no paired old or display member.
        /// </summary>
        public string Zs { get => zs; set => zs = value; }
        public string Jyqybs_old { get => jyqybs_old; set => jyqybs_old = value; }
        /// <summary>
        /// Property names keep the _old_show order of their fields, so a caller that expects
        /// Jyqybs_show_old will not find such a member.
        /// </summary>
        public string Jyqybs_old_show { get => jyqybs_old_show; set => jyqybs_old_show = value; }
        public string Jyqybs { get => jyqybs; set => jyqybs = value; }
        public string Jyqybs_show { get => jyqybs_show; set => jyqybs_show = value; }
        public string Jyqyqssj_old { get => jyqyqssj_old; set => jyqyqssj_old = value; }
        public string Jyqyqssj_old_show { get => jyqyqssj_old_show; set => jyqyqssj_old_show = value; }
        public string Jyqyqssj { get => jyqyqssj; set => jyqyqssj = value; }
        public string Jyqyqssj_show { get => jyqyqssj_show; set => jyqyqssj_show = value; }
        public string Jyqyjzsj_old { get => jyqyjzsj_old; set => jyqyjzsj_old = value; }
        public string Jyqyjzsj_old_show { get => jyqyjzsj_old_show; set => jyqyjzsj_old_show = value; }
        public string Jyqyjzsj { get => jyqyjzsj; set => jyqyjzsj = value; }
        public string Jyqyjzsj_show { get => jyqyjzsj_show; set => jyqyjzsj_show = value; }

        /// <summary>
        /// Parameterless and empty, so a new instance has every field set to null. A caller must
        /// set each value it needs before reading it.
        /// </summary>
        public BGXXModel() { }
    }
}
