using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using App.Invoicing;

namespace Alritec.FTaxBase
{
    //税控接口调用
    public partial class TaxCard
    {
        /// <summary>
        /// Static, so every instance shares this flag, and it starts out true. No shown member
        /// reads or changes it.
        /// </summary>
        private static bool clockConfig = true;//系统时间标记
        /// <summary>
        /// Static and starts as an empty string rather than null. Code that reads it before any
        /// assignment gets "", so length checks are safe without a null check.
        /// </summary>
        private static string RemainTaxClockToOBD = string.Empty;//传递给OBD的剩余税控时钟
        /// <summary>
        /// Static and never assigned in the shown code, so it stays null. SearchOilInventory and
        /// OilReadFromDev do not fill it either, because both always return null.
        /// </summary>
        private static OilInventory OilData;//从税控收到的油品信息，指针
        #region 变量
        /// <summary>
        /// Tick count of the last clock set. It starts at 0, which means no clock has been set yet.
        /// SetTaxCardClock and SetCardClock do not update it.
        /// </summary>
        private long lastClockTicks = 0;//上次设置时间
        /// <summary>
        /// Number of clock-set attempts, starting at 0. No shown member increments it, so any limit
        /// compared against it never triggers.
        /// </summary>
        private int SYSSetClockCounter = 0; //时钟设置次数
        /// <summary>
        /// The VIN of the device seen when it was opened. Compare it with a freshly read VIN to
        /// tell whether the device was swapped. It is null until assigned.
        /// </summary>
        private string nowVIN;//当前VIN，用于与税控判断税控盘是否变更
        /// <summary>
        /// Four separate static record pools, one per kind of record. Static means all TaxCard
        /// instances share the same collections. InitDataPool and GetDataPool do not touch them,
        /// and GetDataPool always returns null instead of any of these pools.
        /// </summary>
        private static RecordCollection jbpool = new RecordCollection();
        private static RecordCollection rbpool = new RecordCollection();
        private static RecordCollection ybpool = new RecordCollection();
        private static RecordCollection fbpool = new RecordCollection();

        /// <summary>
        /// Three separate static lock objects. Code that needs more than one of them must always
        /// take them in the same order, or two threads can deadlock. They are readonly, so the lock
        /// identity never changes.
        /// </summary>
        private static readonly object syncRootA = new object();
        private static readonly object syncRootB = new object();
        private static readonly object syncRootC = new object();

        /// <summary>
        /// It is null until assigned. Append only after creating it.
        /// </summary>
        private StringBuilder reason;

        /// <summary>
        /// Static copies of the device version bytes, shared across instances. Both stay null
        /// unless assigned. Treat null as "not recorded" and do not index into them.
        /// </summary>
        private static byte[] _TaxControllerVersion;//登录超低版本当时的税控盘版本号
        private static byte[] _TaxControllerVersionForLowToHigh;//低版本中登录高版本的税控盘版本号

        /// <summary>
        /// Tick count used for offline timing, starting at 0.
        /// </summary>
        int _OfflineTaxCardTicks = 0;
        /// <summary>
        /// Both password flags start false. The second one applies only to the separate
        /// repair-entry password path, so setting one does not set the other.
        /// </summary>
        bool IsPasswordRight = false;
        bool isPwdRightForRepair = false;//专用于后备箱锁停驶入口的密码输入
        /// <summary>
        /// Map from certificate owner to registration code. It is null until created, so check it
        /// before lookup or add.
        /// </summary>
        Dictionary<string, string> mCertOwner_RegCode = null;
        //存储登记编码
        string retRegCode;
        /// <summary>
        /// Holds the last registration code returned by QueryRegCode. QueryRegCode does not set it,
        /// so it stays null.
        /// </summary>
        string queryRegCode;

        //控盘机类型
        private CTaxCardType mTaxCardType;

        //待处理发票数量
        internal int pendingInvCount;
        //离线发票数量
        internal int offlineInvCount;
        //是否已加载
        internal bool isLoaded;

        #endregion

        /// <summary>
        /// Native export from a vendor DLL. The DLL must be next to the executable or on the search
        /// path, or the first call throws DllNotFoundException. The result is written through a
        /// single ref byte, and keyLen should match the length of keyName.
        /// </summary>
        [DllImport("AddedRealTax.dll", EntryPoint = "CheckAlritecKey")]
        private static extern int CheckAlritecKey(string keyName, ushort keyLen, ref byte result);

        /// <summary>
        /// Win32 FindWindow. It returns IntPtr.Zero when no window matches. Passing null for either
        /// argument acts as a wildcard for that argument.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Win32 GetWindowLong, declared as returning IntPtr. On 64-bit processes the 32-bit
        /// GetWindowLong cannot return full pointer values, but style flags such as GWL_STYLE still
        /// fit.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Cdecl calling convention, unlike the other imports, which use the default Winapi
        /// (stdcall on x86). A mismatched convention unbalances the stack on x86.
        /// </summary>
        [DllImport("TraceMgrDLL.dll", EntryPoint = "VerifyProcess", CallingConvention = CallingConvention.Cdecl)]
        private static extern int VerifyProcess();

        /// <summary>
        /// Public native entry for changing the certificate password. Strings are marshalled with
        /// the default ANSI charset, so characters outside the current code page may be lost.
        /// </summary>
        [DllImport("CertSecurity.dll", EntryPoint = "ChangeCertPwd")]
        public static extern int ChangeCertPwd(string oldPassword, string newPassword);

        /// <summary>
        /// Empty add and remove accessors, so subscribing stores nothing and the event is never
        /// raised. Handlers attached here are never called.
        /// </summary>
        public event EventHandler ChangeDateEvent
        {
            add
            {
            }
            remove
            {
            }
        }

        #region 属性
        //平台授权
        public PubSvrPlatformAuth PubSvrPlatformAuth_DZFP
        {
            get
            {
                // Always returns null. Callers must null-check before reading members of the
                // result.
                return null;
            }
        }
        //平台授权
        public PubSvrPlatformAuth PubSvrPlatformAuth_DZZP
        {
            get
            {
                // Always returns null, same as PubSvrPlatformAuth_DZFP.
                return null;
            }
        }
        //税控稽查授权
        public TaxRateAuth HisRateAuth
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        //企业优惠政策类型
        public List<string> CPYAuthList
        {
            get
            {
                // Always returns null. The setter discards the assigned value, so a later get
                // still returns null.
                return null;
            }
            set
            {
            }
        }
        public string RecordCheck
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        //发票扩展类型
        public int InvEleKindCode
        {
            get
            {
                // Always returns 0.
                return 0;
            }
        }
        //证书中销方纳税人识别号是否等于当前销方识别号
        public bool CertEqualOldTaxCode
        {
            get
            {
                // Always returns true, so OldTaxCode is never consulted as a mismatch.
                return true;
            }
        }
        //旧的销方纳税人识别号
        public string OldTaxCode
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 子软件版本
        /// </summary>
        public string SubSoftVersion
        {
            get
            {
                // Always returns null. The setter discards the value.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// DZFPFlag属性
        /// </summary>
        public string DZFPFlag
        {
            get
            {
                // Always returns null. The setter discards the value.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 存放服务器URL,分机构模式支持多个URL,用;隔开.
        /// </summary>
        public string ServerURL
        {
            get
            {
                // Always returns null. Splitting it on ';' for multiple URLs would throw, so check
                // for null first. The setter discards the value.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// true为进行发票大容量标识,false为未进行发票大容量标识
        /// </summary>
        public bool IsLargeStorage
        {
            get
            {
                // Always returns true.
                return true;
            }
        }
        /// <summary>
        /// true为进行二级发票扩展标识,false为未进行二级发票扩展标识
        /// </summary>
        public bool IsLargeInvDetail
        {
            get
            {
                // Always returns true.
                return true;
            }
        }
        /// <summary>
        /// 8位压缩税号
        /// </summary>
        public string CompressCode
        {
            get
            {
                // Always returns null. The setter discards the value, and GetCompressTaxCode does
                // not set it.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 税控卡生效日期
        /// </summary>
        public string CardEffectDate
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 税控卡启用日期
        /// </summary>
        public DateTime CardBeginDate
        {
            get
            {
                // Always returns DateTime.MinValue (0001-01-01). Compare against that value to
                // detect "no date".
                return new DateTime();
            }
        }
        //证书密码
        public string CertPassWord
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        //Is使用证书
        public bool IsUseCert
        {
            get
            {
                // Always returns true, so callers always take the certificate path.
                return true;
            }
        }
        //开票点是否为sdk演示系统
        public bool IsTrain
        {
            get
            {
                // Always returns true, so every caller sees the training/demo mode.
                return true;
            }
        }
        //税控状态
        public TaxStateInfo StateInfo
        {
            get
            {
                return TaxDevice.StateInfo;
            }
        }
        //开票员信息
        public InvSQInfo SQInfo
        {
            get
            {
                return TaxDevice.SQInfo;
            }
        }
        //授权企业类型
        public SQXXLIST QYLX
        {
            get
            {
                return TaxDevice.QYLX;
            }
        }
        /// <summary>
        /// 税控卡是否打开
        /// </summary>
        public bool IsTaxOpen
        {
            get
            {
                // Always returns true, regardless of whether TaxCardOpen or TaxCardClose was
                // called.
                return true;
            }
        }
        /// <summary>
        /// 控盘机模式
        /// </summary>
        public CTaxCardMode TaxMode
        {
            get
            {
                return TaxDevice.Mode;
            }
            set
            {
                TaxDevice.Mode = value;
            }
        }

        /// <summary>
        /// 区域代码
        /// </summary>
        public string RegionCode
        {
            get
            {
                // Always returns null.
                return null;
            }
        }


        /// <summary>
        /// 税控调用返回值
        /// </summary>
        public int RetCode
        {
            get
            {
                return TaxDevice.RetCode;
            }
            set
            {
                TaxDevice.RetCode = value;
            }
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrCode
        {
            get
            {
                // Always returns null, even after a call that reports failure.
                return null;
            }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TaxCode
        {
            get
            {
                return TaxDevice.TaxCode;
            }
        }
        /// <summary>
        /// 税控机单位编码
        /// </summary>
        public int Machine
        {
            get
            {
                // Always returns 0.
                return 0;
            }
        }
        /// <summary>
        /// 企业注册码
        /// </summary>
        public string CorpCode
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 登记注册类型代码
        /// </summary>
        public string RegType
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 简易征收标记 True为是
        /// </summary>
        public bool EasyLevy
        {
            get
            {
                // Always returns true.
                return true;
            }
        }
        /// <summary>
        /// 法人姓名
        /// </summary>
        public string CorpAgent
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 专票税率权限信息
        /// </summary>
        public TaxRateAuthorize TaxRateAuthorize
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Corporation
        {
            get
            {
                // Always returns null. The setter discards the value, and the same holds for
                // BankAccount, Address and Telephone below.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 公司银行卡号
        /// </summary>
        public string BankAccount
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 公司地址
        /// </summary>
        public string Address
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 公司电话
        /// </summary>
        public string Telephone
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 纳税人类型
        /// </summary>
        public ECardType ECardType
        {
            get
            {
                // Returns the zero value of ECardType, as does SetFinancialMode.
                return default(ECardType);
            }
        }
        /// <summary>
        /// 系统月
        /// </summary>
        public int SysMonth
        {
            get
            {
                // SysMonth and SysYear both always return 0. Building a DateTime from them throws
                // ArgumentOutOfRangeException, because month and year must be at least 1.
                return 0;
            }
        }
        /// <summary>
        /// 系统年
        /// </summary>
        public int SysYear
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 系统时间
        /// </summary>
        public DateTime TaxClock
        {
            get
            {
                return TaxDevice.Clock;
            }
        }
        /// <summary>
        /// 是否旧版维护卡
        /// </summary>
        public bool IsOldHZFW
        {
            get
            {
                // Always returns true.
                return true;
            }
        }
        /// <summary>
        /// 报税提醒日期
        /// </summary>
        public DateTime RepDate
        {
            get
            {
                // RepDate and LastRepDate always return DateTime.MinValue. Date arithmetic such as
                // AddDays with a negative value on them throws.
                return new DateTime();
            }
        }
        /// <summary>
        /// 报税日
        /// </summary>
        public int TaxDay
        {
            get
            {
                // Always returns 0, which is not a valid day of the month.
                return 0;
            }
        }
        /// <summary>
        /// The private setter discards the value, and the getter always returns 0.
        /// </summary>
        private int SetTaxDay
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// LockDay and LockMonth always return 0.
        /// </summary>
        private int LockDay
        {
            get
            {
                return 0;
            }
        }
        private int LockMonth
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 上次报税日期
        /// </summary>
        public DateTime LastRepDate
        {
            get
            {
                return new DateTime();
            }
        }
        /// <summary>
        /// 上次报税年
        /// </summary>
        public int LastRepDateYear
        {
            get
            {
                // Both LastRepDateYear and LastRepDateMonth always return 0.
                return 0;
            }
        }
        /// <summary>
        /// 上次报税月
        /// </summary>
        public int LastRepDateMonth
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// 密文版本
        /// </summary>
        public string CipherVersion
        {
            get
            {
                // Always returns null.
                return null;
            }
        }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftVersion
        {
            get
            {
                // Always returns null. The setter discards the value.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 税控盘软件授权码
        /// </summary>
        public string Reserve
        {
            get
            {
                // Always returns null. The setter discards the value.
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// 驱动状态
        /// </summary>
        private DrvState GetDrvState
        {
            get
            {
                // Returns the zero value of DrvState, the same as GetDriverState.
                return default(DrvState);
            }
        }
        /// <summary>
        /// 发票税价计税方法_其他
        /// </summary>
        public string FXSJJDC
        {
            get
            {
                // All five FXSJ properties always return null.
                return null;
            }
        }
        /// <summary>
        /// 发票税价计税方法_二手
        /// </summary>
        public string FXSJESC
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 发票税价计税方法_电站
        /// </summary>
        public string FXSJDZ
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 发票税价计税方法_电站
        /// </summary>
        public string FXSJDZZP
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// 发票税价计税方法_旧机动车
        /// </summary>
        public string FXSJJT
        {
            get
            {
                return null;
            }
        }
        #endregion
        #region 构造函数

        public TaxCard(CTaxCardType Type = CTaxCardType.TAXCARD_BUTT)
        {
            this.mTaxCardType = Type;
        }
        #endregion
        #region 方法
        //单例模式 取保证税控卡类的唯一一个入口
        static TaxCard mTaxCardInstance = null;
        /// <summary>
        /// 获得客票税率类型集合
        /// </summary>
        /// <returns></returns>
        public List<string> GetXTSlv()
        {
            // Always returns null, not an empty list. Check for null before enumerating.
            return null;
        }
        /// <summary>
        /// 软件重启后，根据缓存数据重新进入发票打印状态
        /// </summary>
        /// <param name="p">缓存中保存的密码参数</param>
        /// <param name="YFresult">返回的数据</param>
        /// <returns>税控盘出错信息</returns>
        public int ReStartTaxCard(int p, out byte[] YFresult)
        {
            // The out buffer is always null, and the return is always -1.
            YFresult = null;
            return -1;
        }
        /// <summary>
        /// 重新启动税控卡
        /// </summary>
        /// <returns>返回税控出错信息</returns>
        public int ReStartTaxCardForSHBG()
        {
            // Always returns 0, unlike ReStartTaxCard(), which returns -1. Callers that treat 0 as
            // success will see different outcomes from the two restart calls.
            return 0;
        }

        /// <summary>
        /// 重新启动税控卡
        /// </summary>
        /// <returns>返回税控出错信息</returns>
        public int ReStartTaxCard()
        {
            // Always returns -1.
            return -1;
        }
        /// <summary>
        /// 税控卡类对象唯一入口
        /// </summary>
        /// <param name="Type">控盘机类型</param>
        /// <returns>TaxCard实例</returns>
        public static TaxCard CreateInstance(CTaxCardType Type)
        {
            if (mTaxCardInstance == null)
            {
                mTaxCardInstance = new TaxCard(Type);
            }
            return mTaxCardInstance;
        }

        /// <summary>
        /// 使用特定的用户名访问数据库
        /// </summary>        
        /// <returns></returns>
        public bool TaxCardOpen(string A)
        {
            // This overload and OpenTaxCard always return true. The argument values are ignored.
            return true;
        }
        /// <summary>
        /// 打开税控卡
        /// </summary>
        /// <returns></returns>
        private bool TaxCardOpen()
        {
            return true;
        }
        /// <summary>
        /// 使用特定的用户名访问数据库
        /// </summary>
        /// <param name="A"></param>
        /// <param name="DBSendName"></param>
        /// <returns></returns>
        public bool TaxCardOpen(string A, string DBSendName)
        {
            return TaxDevice.Open(A);
        }
        /// <summary>
        /// 打开税控卡
        /// </summary>
        /// <param name="CertPassword"></param>
        /// <returns></returns>
        private bool OpenTaxCard(string CertPassword)
        {
            return true;
        }

        //设置税控设备的系统时钟
        private int SetTaxCardClock()
        {
            // Always returns 0.
            return 0;
        }
        //检测时钟
        private bool TaxClockClock()
        {
            // TaxClockClock and TaxCardClock both always return true.
            return true;
        }

        //获取自定义区域数据
        private string GetCustomVal()
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 设置财务模式
        /// </summary>
        private ECardType SetFinancialMode()
        {
            return default(ECardType);
        }
        /// <summary>
        /// 设置密码
        /// </summary>
        /// <param name="PasswordType"></param>
        /// <param name="PasswordValue"></param>
        private int SetPassword(int PasswordType, string PasswordValue)
        {
            // Always returns 0, whatever the password type or value.
            return 0;
        }
        /// <summary>
        /// 向明细缓存表中插入数据
        /// </summary>
        /// <param name="totalInvoiceDetailTableBytes"></param>
        private void CacheDetailInfoToDB(byte[] totalInvoiceDetailTableBytes)
        {
        }
        //检测最近发票数据和税率授权数据
        private bool CheckInvTaxRateAuthorize(List<TaxRateType> whatTheyNeed, double HSLB)
        {
            // Always returns true, so the authorisation check never rejects.
            return true;
        }
        //从税控卡读取最近发票数据
        private bool ReadLastInvAndTaxRate()
        {
            return true;
        }

        //检测时钟
        private bool TaxCardClock()
        {
            return true;
        }

        private string GetHexString(byte[] inBytes)
        {
            // Always returns null, including for empty input.
            return null;
        }

        //初始化参数，用于创建发票、查询等初始化
        private bool InitParameters()
        {
            // Always returns true.
            return true;
        }

        /// <summary>
        /// 税控卡关闭
        /// </summary>
        public bool TaxCardClose()
        {
            // Always returns true, and IsTaxOpen still reports true afterwards.
            return true;
        }


        /// <summary>
        /// 获取压缩税号
        /// </summary>
        public void GetCompressTaxCode()
        {
        }

        /// <summary>
        /// 获取发票控制码(第二代比对数为20位)
        /// </summary>
        public string GetInvControlNum(out string yf, int flag = 0)
        {
            // yf is set to "" (not null), while the return value is null.
            yf = "";
            return null;
        }
        /// <summary>
        /// 获取发票控制码(第二代比对数为20位)
        /// </summary>
        public string GetInvControlNum()
        {
            // Both parameterless control-number getters always return null.
            return null;
        }
        /// <summary>
        /// 获取发票控制码(第二代比对数为20位BS产品方式)
        /// </summary>
        public string GetInvControlBSNum()
        {
            return null;
        }

        /// <summary>
        /// 当前是否离线开票
        /// </summary>
        /// <returns></returns>
        public bool IsOffLineInv()
        {
            // Always returns true, so every caller sees the offline state.
            return true;
        }

        /// <summary>
        /// 获取离线开票第一张发票明细
        /// </summary>
        /// <param name="DetailsObj"></param>
        /// <returns></returns>
        public bool GetFirstOffLineInv(ref InvSimpleDetail DetailsObj)
        {
            return TaxDevice.GetFirstOffLineInv(ref DetailsObj);

        }
        /// <summary>
        /// 获取离线开票发票总数
        /// </summary>
        /// <returns></returns>
        public OfflineInvAmount GetOfflineInvAmout(InvoiceType nInvType)
        {
            // Returns the zero value of OfflineInvAmount for every invoice type.
            return default(OfflineInvAmount);
        }

        /// <summary>
        /// 获取散列后的纳税人识别号
        /// </summary>
        /// <returns></returns>
        public string GetHashTaxCode()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 获取散列后的9位的纳税人识别号
        /// </summary>
        /// <returns></returns>
        public string Get9BitHashTaxCode(out byte[] yf, int flag = 0)
        {
            // Both the out bytes and the return value are null.
            yf = null;
            return null;
        }

        //返回源数据
        public byte[] Get9BitHashTaxCode()
        {
            // Returns the out buffer of the overload above, which is always null, so this overload
            // also returns null.
            byte[] yf;
            Get9BitHashTaxCode(out yf);
            return yf;
        }


        /// <summary>
        /// 查询已上传发票信息
        /// </summary>
        /// <returns></returns>
        public List<ClearCardInfo> UpdateUpLoadFlag()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 读取公司信息
        /// </summary>
        /// <returns></returns>
        public byte[] ReadCompanyInfo()
        {
            // Always returns null. Passing that to UpdateCompanyInfo is accepted, because that
            // method ignores its arguments.
            return null;
        }

        /// <summary>
        /// 写入公司信息
        /// </summary>
        /// <param name="CompanyInfo">读取放回的公司信息缓存bytes[]</param>
        /// <param name="err_code">函数错误信息</param>
        public void UpdateCompanyInfo(byte[] CompanyInfo, uint err_code)
        {
        }

        /// <summary>
        /// 修改已上传发票信息
        /// </summary>
        /// <returns></returns>
        public int UpdateInvUploadFlag(byte[] sucessNumber, int OnlineTaxStatus, string reason = "")
        {
            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// 启用离线效益
        /// </summary>
        public void SetOffLineState()
        {
        }
        /// <summary>
        ///用来查询当前传进来的税控盘是否是税控盘本身
        /// </summary>
        public bool CheckIsSelf()
        {
            // CheckIsSelf and USBKeyExist always return true, so a removed key is never detected.
            return true;
        }
        /// <summary>
        /// 检测Key是否被拔掉
        /// </summary>
        /// <returns></returns>
        public bool USBKeyExist()
        {
            return true;
        }

        /// <summary>
        /// 获取驱动状态
        /// </summary>
        public DrvState GetDriverState()
        {
            return default(DrvState);
        }
        /// <summary>
        ///  获取税控盘时钟
        /// </summary>
        public string GetCardClock(out DateTime zyf, int flag = 0)
        {
            // The out clock is DateTime.MinValue, and the string result is null.
            zyf = new DateTime();
            return null;
        }

        public DateTime GetCardClock()
        {
            return new DateTime();
        }

        /// <summary>
        /// 获取税控状态
        /// </summary>
        /// <param name="mIsOnlyQueryAPI"></param>
        public TaxStateInfo GetStateInfo(bool mIsOnlyQueryAPI = false)
        {
            // Always returns null, whatever mIsOnlyQueryAPI is.
            return null;
        }
        private TaxStateInfo makeTaxStateError()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 校正到税控盘的时间
        /// </summary>
        /// <returns></returns>
        public bool IsSetTimeToAKey(string AccessPlatform, int isValidate)
        {
            // Always returns true.
            return true;
        }


        /// <summary>
        /// 获取当前发票代码号码
        /// </summary>
        /// <param name="invType"></param>
        /// <param name="mActionCode"></param>
        /// <param name="mInvCodeNum"></param>
        /// <returns></returns>
        public string GetCurrentInvCode(InvoiceType invType, int mActionCode, out InvCodeNum mInvCodeNum)
        {
            // The out value is the zero InvCodeNum, and the returned code string is null.
            mInvCodeNum = default(InvCodeNum);
            return null;
        }

        /// <summary>
        /// 获取当前发票代码号码
        /// </summary>
        /// <param name="invType">发票类型</param>
        /// <returns>InvCodeNum</returns>
        public InvCodeNum GetCurrentInvCode(InvoiceType invType)
        {
            // Returns the zero InvCodeNum for every invoice type.
            return default(InvCodeNum);

        }

        /// <summary>
        /// 生成发票密文
        /// </summary>
        /// <returns></returns>
        public string CreateInvCipher(string machinenumber, double money, double tax, double taxRate, string buyerName, string buyerTaxCode, byte[] bSeller, InvoiceType InvType, object[] detail, object[] extendString, int mReadInvDetailCount, out string mInvCipherPar)
        {
            // The out cipher parameter and the return value are both null.
            mInvCipherPar = null;
            return null;
        }
        /// <summary>
        /// 生成发票密文
        /// </summary>
        public string CreateInvCipher(string machinenumber, double money, double tax, double taxRate, string buyerName, string buyerTaxCode, byte[] bSeller, InvoiceType InvType, object[] detail, object[] extendString)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// (带扩展信息)开具发票
        /// </summary>
        /// <param name="machinenumber">机器编号</param>
        /// <param name="money">价税合计</param>
        /// <param name="tax">税额</param>
        /// <param name="taxRate">税率</param>
        /// <param name="buyerName">购买方名称</param>
        /// <param name="buyerTaxCode">购买方纳税人识别号</param>
        /// <param name="bSeller">销售方信息串</param>
        /// <param name="InvType">发票类型</param>
        /// <param name="detail">开票明细</param>
        /// <param name="buyerAddressPhone">地址电话</param>
        /// <param name="buyerAccount">银行账户</param>
        /// <param name="amountActionCode">开具的那个票正数还是负数</param>
        /// <returns></returns>
        public string CreateInvoice(
           string machinenumber,
            double money,
            double tax,
            double taxRate,
            string buyerName,
            string buyerTaxCode,
            byte[] bSeller,
            InvoiceType InvType,
            byte[] detail,
            string buyerAddressPhone,
            string buyerAccount,
             InvCodeNum CreateInv,
             object[] extendString,
             object[] d,
            int amountActionCode,
            out InvoiceResult result)
        {
            // result is the zero InvoiceResult, and the returned string is null. No invoice is
            // issued, whatever money, tax or rate is passed.
            result = default(InvoiceResult);
            return null;
        }

        /// <summary>
        /// 不带扩展信息的开具发票接口函数
        /// </summary>
        /// <param name="machinenumber">机器编号</param>
        /// <param name="money">价税合计</param>
        /// <param name="tax">税额</param>
        /// <param name="taxRate">税率</param>
        /// <param name="buyerName">购买方名称</param>
        /// <param name="buyerTaxCode">购买方纳税人识别号</param>
        /// <param name="bSeller">销售方信息串</param>
        /// <param name="InvType">发票类型</param>
        /// <param name="detail">开票明细</param>
        /// <param name="buyerAddressPhone">地址电话</param>
        /// <param name="buyerAccount">银行信息</param>
        /// <returns>包含密文的发票</returns>
        public InvoiceResult CreateInvoice(
          string machinenumber,
           double money,
           double tax,
           double taxRate,
           string buyerName,
           string buyerTaxCode,
           byte[] bSeller,
           InvoiceType InvType,
           byte[] detail,
           string buyerAddressPhone,
           string buyerAccount,
            object[] extendString,
            object[] d)
        {
            // Returns the zero InvoiceResult.
            return default(InvoiceResult);
        }

        //检测发票类型、打印类型和金额冲突
        private int IsInvTypeAndMoneyCollision(bool totalZero, bool hadDetail, double totalInvAmount)
        {
            // Always returns 0, so no type-and-amount conflict is ever reported, even for a zero
            // total.
            return 0;
        }

        /// <summary>
        /// 预先生成发票全息信息加密串
        /// </summary>
        /// <param name="mReturnEncryStr">加密后的发票全息信息</param>
        /// <returns>加密串的类型标志符</returns>
        public string PreMakeInvoice(byte[] mReturnEncryStr, int dateFormat = 0)
        {
            // Always returns null. The mReturnEncryStr buffer is not written.
            return null;
        }
        /// <summary>
        /// 发票作废
        /// </summary>
        /// <returns></returns>
        public string WasteInvoice(string invoicecode, string invoicenumber, InvoiceType InvType, DateTime mInvDateTime, string sSecondcheckcode, double InvMultiPurposeCode, double emoney, double tax, byte[] machinenumber, string buyerName, object[] buyerTaxCode, int actioncode, out InvWasteResult s)
        {
            // The out result and the return value are both null.
            s = null;
            return null;
        }

        /// <summary>
        /// 开启税控卡查询模式
        /// </summary>
        public void RepairOpen(int mSYSYear)
        {
        }
        /// <summary>
        /// 关闭税控卡查询模式
        /// </summary>
        public void RepairClose()
        {
        }

        /// <summary>
        /// 按索引号查询发票明细
        /// </summary>
        /// <param name="index">索引号</param>
        public InvDetail GetInvDetail(long index)
        {
            // GetInvDetail, FindInvDetail and every GetInvDetailFromCard overload return null for
            // any index, including negative ones.
            return null;
        }

        /// <summary>
        /// [发票明细缓存]根据发票索引查询明细
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal InvDetail FindInvDetail(long index)
        {
            return null;
        }

        /// <summary>
        /// 按索引号查询发票明细
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns></returns>
        private InvDetail GetInvDetailFromCard(long index)
        {
            return null;
        }


        /// <summary>
        /// 按票面信息查询发票明细
        /// </summary>
        public string QueryInvInfo(string invCode, int invNum, string checkcode, string qryMulPurCode, DateTime invDate, out InvDetail invDetail, int clientFrom = 0)
        {
            // The out detail and the returned string are both null.
            invDetail = null;
            return null;
        }


        /// <summary>
        /// 获取发票明细
        /// </summary>
        /// <returns></returns>
        private InvDetail GetInvDetailFromInvSYJYInput(string fplx, int fpdm, double fphm, bool flag, bool YFflag)
        {

            // Always returns null.
            return null;
        }


        /// <summary>
        /// 按票面信息查询发票明细
        /// </summary>
        /// <returns></returns>
        public InvDetail QueryInvInfo(string invCode, int invNum, string checkcode, string qryMulPurCode, DateTime invDate)
        {
            // Always returns null.
            return null;
        }


        /// <summary>
        /// 读取离线开票第几张发票
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="offlineInvCount">离线纸票数量</param>
        /// <returns></returns>
        public InvDetail GetOffLineInvDetial(int index, int offlineInvCount, int nInvType)
        {
            // Always returns null, whatever the index or count.
            return null;
        }
        /// <summary>
        /// 按索引号查询新发票明细
        /// </summary>
        /// <param name="index">索引号</param>
        private InvDetail GetInvDetailFromCard(long index, bool oldyes)
        {
            return null;
        }
        /// <summary>
        /// 读取离线开票第1张发票
        /// </summary>
        /// <returns></returns>
        private InvDetail GetInvDetailFromCard(bool offlineInvCount)
        {
            return null;
        }

        /// <summary>
        /// 获取某票种发票剩余份数
        /// </summary>
        /// <param name="amountActionCode">发票的正数/负数标志(0:正数,-1:负数)</param>
        /// <param name="nInvType">票种类型</param>
        /// <returns></returns>
        public int GetInvStockCount(int amountActionCode, int nInvType)
        {
            // Always returns 0, for both positive (0) and negative (-1) action codes.
            return 0;
        }


        /// <summary>
        /// 获取某票种发票剩余最大份数
        /// </summary>
        /// <param name="amountActionCode">发票的正数/负数标志(0:正数,-1:负数)</param>
        /// <param name="nInvType">票种类型</param>
        /// <returns></returns>
        public int GetStockInvCount(int amountActionCode, int nInvType, int nFlag, int nReserve)
        {
            // Always returns 0.
            return 0;
        }


        /// <summary>
        /// 清空发票领用记录
        /// </summary>
        public void ClearInvStore()
        {
        }

        /// <summary>
        /// 从税控卡获取上次开票明细
        /// </summary>
        /// <returns></returns>
        public InvDetail GetLastInvDetailFormDev()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 获取第一张发票明细
        /// </summary>
        /// <param name="amountActionCode">发票的正数/负数标志(0:正数,-1:负数)</param>
        /// <returns></returns>
        public InvDetail GetFirstInvDetail(int amountActionCode, int nInvType)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 获取一段时间发票信息
        /// </summary>
        /// <param name="amountActionCode">发票的正数/负数标志(0:正数,-1:负数)</param>
        /// <returns>SimpleDetails数组</returns>
        public List<InvSimpleDetail> GetInvDetailList(int amountActionCode, int nInvType, string invoiceType, int nTaxFlag, int nTop, int nBeginNo, int nEndNo)
        {
            // Always returns null, not an empty list.
            return null;
        }

        /// <summary>
        /// 获取可开某票种的份数和金额
        /// </summary>
        /// <param name="admp">发票类型</param>
        /// <param name="CanUseWindowRemain">可开票余额发票份数</param>
        /// <param name="NotUseDevRemain">发票未使用份数</param>
        /// <returns></returns>
        public string CanWriteInvCount(InvoiceType admp, int actionCode, out bool CanUseWindowRemain, out long NotUseDevRemain)
        {
            // The flag is false, the remaining count is -1 and the message is null. Treat -1 as
            // "unknown" rather than as a count.
            CanUseWindowRemain = false;
            NotUseDevRemain = -1;
            return null;
        }
        /// <summary>
        /// 查询发票库存信息(读取所有票种)
        /// </summary>
        /// <returns></returns>
        public List<InvVolumeFace> GetAllInvInfo()
        {
            // Always returns null.
            return null;
        }



        /// <summary>
        /// 读取开票明细
        /// </summary>
        /// <returns></returns>
        public InvReadReValue InvRead(string type, byte[] bFileData = null, int fileDataOffset = 0, int fileDataLen = 0)
        {
            // Always returns null. The file buffer, offset and length are not read.
            return null;
        }

        /// <summary>
        /// 读取发票申请量票种列表
        /// </summary>
        /// <returns></returns>
        public List<InvVolumeApp> GetInvStock()
        {
            // GetInvStock, InvReclaim and ReadFJNewInv always return null lists.
            return null;
        }

        /// <summary>
        /// 发票回收
        /// </summary>
        /// <param name="bYearMonth">年月</param>
        /// <returns></returns>
        public List<InvVolumeApp> InvReclaim(string bYearMonth)
        {
            return null;
        }

        /// <summary>
        /// 发票领取
        /// </summary>
        /// <param name="bInvType">票种</param>
        /// <param name="bInvNum">发票卷</param>
        /// <returns></returns>
        public List<InvVolumeApp> ReadFJNewInv(int bInvType, string bInvNum)
        {
            return null;
        }

        /// <summary>
        /// 发票退有效卷
        /// </summary>
        /// <param name="bInvType">票种</param>
        /// <param name="bInvNum">发票卷</param>
        /// <returns></returns>
        public bool InvReturn(int bInvType, string bInvNum)
        {
            // Always returns true.
            return true;
        }
        /// <summary>
        /// 发票分配
        /// </summary>
        /// <param name="invType">票种类型</param>
        /// <returns></returns>
        public bool InvAllot(int invType, string fpnum, int matNum, string cpydm)
        {
            // Always returns true.
            return true;
        }
        //专用票种发票授权，普通发票授权
        private void UpdateZTypeInvQuota()
        {
        }

        /// <summary>
        /// 税控卡发票确认
        /// </summary>
        /// <returns></returns>
        public string SetInvVols(InvoiceType InvType, string InvoiceCode, string InvNum)
        {
            // Always returns null.
            return null;
        }


        /// <summary>
        /// 6G从数据库主机取未确认的授权
        /// </summary>
        public byte[] NInvGetAuthorization()
        {
            // All of the 6G distribution and return calls below return null, or do nothing for the
            // void ones. The data and length arguments are not read.
            return null;
        }
        /// <summary>
        /// 6G从数据库主机取未确认的分配单
        /// </summary>
        /// <returns></returns>
        public UnlockInvoice NInvGetUnlockInvoice(int nRI)
        {
            return null;
        }
        /// <summary>
        /// 6G将从数据库主机获得的授权回写
        /// </summary>
        /// <param name="data"></param>
        public void NInvWirteConfirmResult(int flag, byte[] data, int uDataLen)
        {
        }
        /// <summary>
        /// 6G向从机分配发票
        /// </summary>
        /// <returns></returns>
        public UnlockInvoice NInvAllotToSubMachine(string sTaxCode, long nInvCodeStart, long nInvCodenum, InvoiceType invType, int YNClearDisk)
        {
            return null;
        }
        /// <summary>
        /// 6G从主机取发票解锁信息
        /// </summary>
        /// <returns></returns>
        public UnlockInvoice NInvSearchUnlockFromMain()
        {
            return null;
        }
        /// <summary>
        /// 6G从机将得到的授权发送到主机
        /// </summary>
        /// <param name="data"></param>
        public void NInvWriteConfirmFromMain(byte[] data, int uDataLen)
        {
        }
        /// <summary>
        /// 6G从机发票回退
        /// </summary>
        /// <returns></returns>
        public UnlockInvoice NRetInvGetSubUnlocks()
        {
            return null;
        }
        /// <summary>
        /// 6G主机将从机回退回来的发票登记
        /// </summary>
        public void NRetInvWriteSubResult(byte[] data)
        {
        }
        /// <summary>
        /// 6G主机取回退信息
        /// </summary>
        public UnlockInvoice NRetInvGetMainUnlocks()
        {
            return null;
        }
        /// <summary>
        /// 6G从机将回退信息登记
        /// </summary>
        /// <param name="data"></param>
        public void NRetInvWriteMainResult(byte[] data)
        {
        }
        /// <summary>
        /// 6G从机发票退回
        /// </summary>
        /// <returns></returns>
        public UnlockInvoice NRetInvSubMachineReturnInvVol(int invType)
        {
            return null;
        }
        /// <summary>
        /// 6G将从机分发出的发票卷退回
        /// </summary>
        public UnlockInvoice NRetInvGetFromSubMachine(int invTypr, byte[] Mac)
        {
            return null;
        }

        /// <summary>
        /// 6G向数据库主机发送退回票卷
        /// </summary>
        /// <param name="data"></param>
        public void NRetInvExtInvConfirm(ExtInvType flag, byte[] data, int len)
        {
        }
        /// <summary>
        /// 6G从机退回确认信息
        /// </summary>
        /// <returns></returns>
        public UnlockInvoice NRetInvExtSearchUnlock(ExtInvType flag, InvoiceType InvType)
        {
            return null;
        }

        /// <summary>
        /// 取数据库时间与当前时间的月数之差
        /// </summary>
        /// <returns></returns>
        public int GetMonth(DateTime EndDate, DateTime StartDate)
        {
            // Always returns 0, even when EndDate and StartDate are months apart.
            return 0;
        }
        /// <summary>
        /// 取指定票种的已开票的份数
        /// </summary>
        /// <param name="invType">票种</param>
        /// <returns></returns>
        public long GetInvCount(int invType)
        {
            // Every invoice count query below returns 0.
            return 0;
        }
        /// <summary>
        /// 查询发票份数
        /// </summary>
        /// <returns>发票份数</returns>
        public long GetInvCount(int amountActionCode, int nInvType)
        {
            return 0;
        }

        /// <summary>
        /// 查询某一票种的离线发票份数
        /// </summary>
        /// <param name="nInvType">票种</param>
        /// <param name="amountActionCode">正负发票(0正票,-1负票)</param>
        /// <returns></returns>
        public long GetOffLineInvCount(int amountActionCode, int nInvType)
        {
            return 0;
        }

        /// <summary>
        /// 获取当前发票数
        /// </summary>
        /// <returns></returns>
        public long GetCurInvCount()
        {
            return 0;
        }

        /// <summary>
        /// 获取历史发票总份数
        /// </summary>
        /// <returns></returns>
        public int GetHistInvCount()
        {
            return 0;
        }

        /// <summary>
        /// 获得历史月份开票情况
        /// </summary>
        /// <returns></returns>
        public List<int> GetHistMonInvCount()
        {
            // Always returns null.
            return null;
        }


        /// <summary>
        /// 查询单张发票限额
        /// </summary>
        /// <param name="admp">发票类型</param>
        /// <returns>发票限额</returns>
        public double GetInvLimit(InvoiceType admp)
        {
            // Always returns 0, which means a zero limit for every invoice type.
            return 0;
        }

        /// <summary>
        /// 查询发票数量
        /// </summary>
        /// <param name="admp">发票类型</param>
        /// <returns>发票数量</returns>
        public uint GetInvNumber(InvoiceType admp)
        {
            return 0;
        }

        /// <summary>
        /// 取今年每个月已开票的总金额
        /// </summary>
        /// <returns></returns>
        public List<InvoiceAmountType> GetInvMonthAmount()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 取起始月份到结束月份总金额 按月统计 
        /// </summary>
        /// <returns>金额</returns>
        private int GetSectionMonInvAmount()
        {
            // GetSectionMonInvAmount and GetCurMonInvAmount both always return 0.
            return 0;
        }
        /// <summary>
        /// 取今年到今天已开票的总金额
        /// </summary>
        /// <returns>金额</returns>
        private int GetCurMonInvAmount()
        {
            return 0;
        }
        /// <summary>
        /// 取总金额信息 含税金额
        /// </summary>
        /// <returns></returns>
        public List<TaxRepCommInfo> AcqTaxStaticInfo(int TaxRepTimeType, int paraBeginNo)
        {
            // Always returns null.
            return null;
        }


        /// <summary>
        /// 获取本月中报期表
        /// </summary>
        /// <returns></returns>
        public List<int> GetMonthStatPeriod(int nYear)
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 获取报税期数
        /// </summary>
        /// <returns></returns>
        public List<int> GetPeriodCount(int nYear)
        {
            // Returns a new empty list, not null, unlike most list getters here. Callers can
            // enumerate it directly.
            return new List<int>();
        }

        /// <summary>
        /// 通讯查询月统计数据
        /// </summary>
        /// <param name="nMonth"></param>
        /// <param name="nYear"></param>
        /// <returns></returns>
        public string AcqMonthTax(int nMonth, int nYear)
        {
            // AcqMonthTax and GetMarchTaxStatistics return null and 0.
            return null;
        }
        /// <summary>
        /// 查询月统计数据
        /// </summary>
        /// <returns></returns>
        private int GetMarchTaxStatistics(int nMonth, int nYear)
        {
            return 0;
        }

        /// <summary>
        /// 获取月统计信息
        /// </summary>
        /// <returns></returns>
        public TaxStatisData AcqTaxHistStaticsInfo(int nMonth, int nYear)
        {
            // AcqTaxHistStaticsInfo, GetMonthStatistics and GetYearStatistics always return null.
            return null;
        }

        /// <summary>
        /// 获取月统计信息
        /// </summary>
        /// <param name="nMonth">月份</param>
        /// <param name="nYear">年份</param>
        public TaxStatisData GetMonthStatistics(int nMonth, int nYear, int reverseFlag)
        {
            return null;
        }

        /// <summary>
        /// 比较发票之间同一增值税税率的统计数据
        /// </summary>
        private void CmpAvailableAmountWithTaxRate(InvDetail invDetail, InvAmountTaxStati whichYouNeed, int reverseFlag)
        {

        }
        //替代方法，解决机动车的统计问题
        private void CmpAvailableAmountWithTaxRate(InvDetail mInvDetails, AmountTax whichYouNeed)
        {
        }

        /// <summary>
        /// 获取机动车统计表
        /// </summary>
        /// <param name="whichYouNeed"></param>
        /// <param name="je"></param>
        /// <param name="se"></param>
        private void GetCarTaxStatistic(InvDetail invDetails, AmountTax whichYouNeed, double je, double se)
        {

        }


        /// <summary>
        /// 获取年统计信息
        /// </summary>
        /// <param name="nYear">年份</param>
        public TaxStatisData GetYearStatistics(int nMonth, int nYear, int reverseFlag)
        {
            return null;
        }

        /// <summary>
        /// 开启发票明细读取接口
        /// </summary>
        public bool InvDetailOpen()
        {
            // InvDetailOpen and InvDetailClose both always return true.
            return true;
        }

        /// <summary>
        /// 关闭发票明细查询
        /// </summary>
        public bool InvDetailClose()
        {
            return true;
        }

        /// <summary>
        /// 抄报接口
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="SYSYear"></param>
        /// <param name="TaxCardSYSMonth"></param>
        /// <param name="strDate"></param>
        /// <param name="result"></param>
        public RepResult TaxReport(int flag, int SYSYear, int TaxCardSYSMonth, string strDate, out TaxReportResult result)
        {
            // result is null and the return is the zero RepResult.
            result = null;
            return default(RepResult);
        }
        /// <summary>
        /// 抄报且总报税日接口
        /// </summary>
        public RepResult TaxTotal()
        {
            // Returns the zero RepResult.
            return default(RepResult);
        }

        /// <summary>
        /// 远程抄税操作接口
        /// </summary>
        /// <param name="flag">远程抄税操作标识</param>
        public byte[] RemoteRep(int flag, string bWCHB, out DateTime StartTime, out DateTime endTime)
        {
            // Both times are DateTime.MinValue. The return is an empty array, not null, so its
            // Length is 0.
            StartTime = new DateTime();
            endTime = new DateTime();
            return new byte[0];
        }
        /// <summary>
        /// 转换开票时间格式
        /// </summary>
        /// <returns></returns>
        private DateTime ConvertToDateTime(byte[] buf, int BeginPos)
        {
            // Always returns DateTime.MinValue. The buffer is not read, so no bounds check happens
            // on BeginPos.
            return new DateTime();
        }
        /// <summary>
        /// 远程清卡操作接口
        /// </summary>
        public void RemoteClearCard(string eTaxNO, int RepFlag)
        {
        }
        /// <summary>
        /// 远程清卡操作接口
        /// </summary>
        /// <param name="bEncryData">抄税加密数据</param>
        /// <param name="TaxNOLen">纳税人识别号长度</param>
        /// <param name="RepFlag">抄报标志</param>
        public void RemoteClearCard(byte[] bEncryData, int TaxNOLen, int RepFlag)
        {
        }

        /// <summary>
        /// 获取起始和截至发行日期
        /// </summary>
        public List<string> GetCSDate(int YearMonthInt)
        {
            return TaxDevice.GetCSDate(YearMonthInt);
        }
        /// <summary>
        /// 获取抄税抄报时间
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        public void GetReportTimes(int flag, ref DateTime startTime, ref DateTime endTime)
        {
            TaxDevice.GetReportTimes(ref startTime, ref endTime);
        }

        /// <summary>
        /// 更新抵扣本证标志到数据库
        /// </summary>
        /// <returns></returns>
        public string UpdateDybzToDB(int queryType, string invoicType, string InvoicCode)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 税控盘扩展命令处理
        /// </summary>
        /// <param name="phase"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public string GeneralCmdHandle(string phase, string param)
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 获取报税期数
        /// </summary>
        /// <param name="RetList">返回发票历史期表</param>
        /// <param name="ReadFlag">读取标志</param>
        /// <returns></returns>
        public string GetPeriodCount(int nReadinvtypeflag, out List<int> RetList, int ReadFlag = 0)
        {
            // The out list and the returned string are both null. This differs from
            // GetPeriodCount(int), which returns an empty list.
            RetList = null;
            return null;
        }

        /// <summary>
        /// 备份测试的文件
        /// </summary>
        public void BakFileForHighDev() { }


        /// <summary>
        /// 还原测试的文件
        /// </summary>
        public void RestoreFileForHighDev(int YNAttached) { }

        /// <summary>
        /// 分机双控开票处理第一步：主机验证子机是否有离线开票权利
        /// </summary>
        /// <param name="mOffinv_total"></param>
        /// <returns></returns>
        public string TaxDevAuthentication1(int mOffinv_total, out byte[] result)
        {
            // The out result and the return value are null in all three authentication steps.
            result = null;
            return null;
        }
        /// <summary>
        /// 分机双控开票处理第二步：子机验证主机结果是否可用
        /// </summary>
        /// <returns></returns>
        public string TaxDevAuthentication2(byte[] PackData, out byte[] result)
        {
            result = null;
            return null;
        }
        /// <summary>
        /// 分机双控开票处理第三步：主机验证子机结果是否可用
        /// </summary>
        /// <returns></returns>
        public string TaxDevAuthentication3(byte[] PackData)
        {
            return null;
        }
        /// <summary>
        /// 6G分机双控支持向分机提交发票卷
        /// </summary>
        /// <returns></returns>
        public string AllotInvToSubDev(InvoiceType InvType, string InvCodeStart, int InvCodeNum, int YNClearDisk, out byte[] result)
        {
            // The out result and the return value are null.
            result = null;
            return null;
        }
        /// <summary>
        /// 6G分机双控支持分机接收主机提交的发票卷
        /// </summary>
        /// <returns></returns>
        public string AllotInvFromMainDev(byte[] result)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 通用业务处理入口
        /// </summary>
        /// <param name="AmountOperateResultRetx"></param>
        /// <returns></returns>
        public Dictionary<string, object> BusinessProcess(Dictionary<string, string> AmountOperateResultRetx)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 获取扩展参数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetExtandParams(string key)
        {
            // Always returns null. SetExtandParams stores nothing, so a set followed by a get does
            // not return the value.
            return null;
        }
        /// <summary>
        /// 设置扩展参数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetExtandParams(string key, string value)
        {
        }

        /// <summary>
        /// BSP产品IDEA加密接口
        /// </summary>
        /// <param name="StringToEncrypt"></param>
        /// <returns></returns>
        public string IDEAEncrypt(string StringToEncrypt)
        {
            // All IDEA encrypt and decrypt overloads return null, including for empty input.
            return null;
        }
        /// <summary>
        /// BSP产品IDEA加密接口
        /// </summary>
        /// <param name="BytesToEncrypt"></param>
        /// <returns></returns>
        public byte[] IDEAEncrypt(byte[] BytesToEncrypt)
        {
            return null;
        }
        /// <summary>
        /// BSP产品IDEA解密接口
        /// </summary>
        /// <param name="BytesTODecrypt"></param>
        /// <returns></returns>
        public byte[] IDEADecrypt(byte[] BytesTODecrypt)
        {
            return null;
        }
        /// <summary>
        /// 解密发票密文，得到发票全票面信息
        /// </summary>
        /// <param name="BytesToDecrypt">发票密文</param>
        /// <param name="MasterKeyLen">发票主密钥长度</param>
        /// <param name="MasterKey">发票主密钥</param>
        /// <returns>json格式发票全票面信息</returns>
        public string DBDecrypt(string BytesToDecrypt, int MasterKeyLen, byte[] MasterKey)
        {
            // Always returns null. The key and ciphertext are not read.
            return null;
        }

        /// <summary>
        /// XXFP解密
        /// </summary>
        /// <returns></returns>
        public List<string> XXFPDecrypt(string item, int staffIds, List<byte[]> staffStructArray)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 检查BSP激活
        /// </summary>
        public void CheckInOutBSP() { }

        /// <summary>
        /// 数据采集
        /// </summary>
        /// <returns></returns>
        public RegResult TBRegister()
        {
            // Returns the zero RegResult.
            return default(RegResult);
        }

        /// <summary>
        /// 设置系统时钟
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public bool SetCardClock(DateTime Date)
        {
            TaxDevice.SetClock(Date);
            return true;
        }


        /// <summary>
        /// 自动校正系统时钟
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public int AutoSetTaxClock(DateTime Date)
        {
            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// 注册验证码接口
        /// </summary>
        public string CheckRegCode(byte[] bYZM, out byte[] sError, int IsOver9T = 0)
        {
            // sError is null and the return value is null.
            sError = null;
            return null;
        }
        /// <summary>
        /// 注册验证码接口
        /// </summary>
        /// <param name="data">原验证码数据</param>
        /// <returns></returns>
        public byte[] CheckRegCode(byte[] data)
        {
            // Returns an empty array, not null.
            return new byte[0];
        }

        /// <summary>
        /// 查询验证码接口
        /// </summary>
        /// <param name="data">验证码数据</param>
        public string QueryRegCode(byte[] data, out byte[] sError, int IsOver9T = 0)
        {
            // sError is null and the return value is null.
            sError = null;
            return null;
        }
        /// <summary>
        /// 查询验证码
        /// </summary>
        /// <param name="data">验证码密文</param>
        /// <returns>密文Bytes</returns>
        public byte[] QueryRegCode(byte[] data)
        {
            // Returns an empty array, not null.
            return new byte[0];
        }

        /// <summary>
        /// 密码维护
        /// </summary>
        /// <param name="OriPassword">原始密码</param>
        /// <param name="NewPassword">新密码</param>
        /// <param name="mIsSwitchUser">是否切换用户</param>
        public List<string> MaintPassWord(string OriPassword, string NewPassword, bool mIsSwitchUser)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 开票员密码设置
        /// </summary>
        /// <param name="OriPassword">原密码</param>
        /// <param name="NewPassword">新密码</param>
        /// <returns></returns>
        public SetPWResult SetCardPassword(string OriPassword, string NewPassword)
        {
            // Returns the zero SetPWResult.
            return default(SetPWResult);
        }

        /// <summary>
        /// Both callbacks have empty bodies.
        /// </summary>
        private static void HandleCallback(object sender, object args, object state)
        {
        }

        private static void HandleCallback2(object sender, object args, object state)
        {
        }

        /// <summary>
        /// 读取文件数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns>公司信息缓存bytes[]</returns>
        private byte[] ReadFileData(string path)
        {
            // Always returns null, whether or not the path exists.
            return null;
        }
        /// <summary>
        /// 写入文件数据
        /// </summary>
        private void WriteFileData()
        {
        }

        /// <summary>
        /// Has an empty body, so the static pools keep their initial empty collections.
        /// </summary>
        private static void InitDataPool()
        {
        }

        /// <summary>
        /// 数据池
        /// </summary>
        /// <returns></returns>
        private static RecordCollection GetDataPool()
        {
            // Always returns null, never one of the static pools.
            return null;
        }

        /// <summary>
        /// ToByteArray and ToByteArray2 always return null, whatever the value.
        /// </summary>
        private static byte[] ToByteArray(object value)
        {
            return null;
        }

        private static byte[] ToByteArray2(object value)
        {
            return null;
        }

        /// <summary>
        /// 读写保护接口（委托开票则优先使用）
        /// </summary>
        /// <returns></returns>
        public bool CheckConfirmBSP()
        {
            // Always returns true.
            return true;
        }

        /// <summary>
        /// 是否为油品编码
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool CheckIsOilCode(string t)
        {
            // Always returns true for any string, including null or "".
            return true;
        }

        /// <summary>
        /// 获取油品信息
        /// </summary>
        /// <returns></returns>
        public List<string> OilCodeList()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 吨升换算
        /// </summary>
        /// <returns></returns>
        public double TonToRise(string AmountOperateResultRetStr, string name)
        {
            // Always returns 0, and the decimal variant below also returns 0. The input strings
            // are not parsed.
            return 0;
        }
        /// <summary>
        /// 吨升换算
        /// </summary>
        /// <returns></returns>
        public decimal TonToRiseNoRound(string b, string name)
        {
            return 0;
        }

        /// <summary>
        /// 校验库存
        /// </summary>
        /// <param name="code"></param>
        /// <param name="countStr"></param>
        /// <returns></returns>
        public bool CheckStock(string code, string countStr)
        {
            // Always returns true, whatever code or count is passed.
            return true;
        }
        /// <summary>
        /// 查询库存信息
        /// </summary>
        /// <returns></returns>
        public OilInventory SearchOilInventory()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 检验税控盘油品信息是否异常
        /// </summary>
        /// <param name="c"></param>
        /// <param name="bDownload"></param>
        /// <returns></returns>
        private int CheckOilCountIsValid(int c, List<string> bDownload, bool bCheckOnly = false)
        {
            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// 写入油品信息的哈希值
        /// </summary>
        /// <param name="data"></param>
        public void WriteFileHash(byte[] data)
        {
        }
        /// <summary>
        /// 读取油品信息的哈希值
        /// </summary>
        /// <returns></returns>
        public byte[] ReadFileHash()
        {
            // Always returns null, and WriteFileHash stores nothing to read back.
            return null;
        }

        /// <summary>
        /// 校验文件哈希值
        /// </summary>
        /// <param name="currHash"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private int CheckFileHashValid(byte[] currHash, ref int offset)
        {
            // Always returns 0. offset is passed by ref but left unchanged.
            return 0;
        }

        /// <summary>
        /// 第一次将接收到的信息编码分发给税控盘
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        public void OilDownLoadFirst(byte[] data, int size)
        {
        }

        /// <summary>
        /// 第二次将接收到的算法签名分发给税控盘
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        public void OilDownLoadSecond(byte[] data, int size)
        {
        }
        /// <summary>
        /// 读取待退油品信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public byte[] OilReturnToNetFirst(OilInventoryItem item)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 上报服务器签名信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        public void OilReturnToNetSecond(byte[] data, int size)
        {
        }
        /// <summary>
        /// 上报服务器退回成功信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        public void OilReturnToNetThree(byte[] data, int size)
        {
        }

        public byte[] OilReturnToNetGetFirstResult()
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 塞回油品到税控盘
        /// </summary>
        /// <param name="item"></param>
        public void OilReturnToDev(OilInventoryItem item)
        {
        }

        /// <summary>
        /// 从税控盘读取油品
        /// </summary>
        /// <returns></returns>
        public OilInventory OilReadFromDev()
        {
            // OilReadFromDev and SearchOilFromBSP always return null.
            return null;
        }

        /// <summary>
        /// 获取未下载的油品库存
        /// </summary>
        /// <returns></returns>
        public OilInventory SearchOilFromBSP()
        {
            return null;
        }

        /// <summary>
        /// 读取油品信息
        /// </summary>
        /// <returns></returns>
        private byte[] ReadOilInfo()
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 读取老版税率的授权信息
        /// </summary>
        public bool GetOldTaxRateAuth()
        {
            // Always returns true.
            return true;
        }

        /// <summary>
        /// 读取测试标志
        /// </summary>
        /// <param name="TestFlag"></param>
        /// <returns></returns>
        private bool ReadTestFlag(int TestFlag)
        {
            // Always returns true, whatever TestFlag is.
            return true;
        }
        /// <summary>
        /// 是否为远程重置税控盘
        /// </summary>
        /// <returns></returns>
        public bool IsRemoteResetTaxCard()
        {
            // All of the Is* checks below always return true.
            return true;
        }

        /// <summary>
        /// 远程重置税号专用
        /// </summary>
        public bool IsRemoteResetTaxCode()
        {
            return true;
        }
        /// <summary>
        /// 是否是本厂商的税控盘
        /// </summary>
        /// <returns></returns>
        public bool IsRalvoniaKey()
        {
            return true;
        }
        /// <summary>
        /// 是否具备发票扩展功能
        /// </summary>
        /// <returns></returns>
        public bool IsInvExtend()
        {
            return true;
        }
        /// <summary>
        /// 是否具备超级盘才有的权限
        /// </summary>
        /// <returns></returns>
        public bool IsQZD()
        {
            return true;
        }

        /// <summary>
        /// 获取税控设备类型
        /// </summary>
        public string GetDeviceType()
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 从税控盘读取油品库存
        /// </summary>
        public OilInventory SearchOilFromBSP2()
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 申请成品油六代税控盘远程重置
        /// </summary>
        /// <returns></returns>
        public byte[] ApplyRemoteResetTaxCard()
        {
            // Always returns null. UpdateRemoteResetTaxCard ignores its data.
            return null;
        }
        /// <summary>
        /// 将服务器获取的授权码写入税控盘
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        public void UpdateRemoteResetTaxCard(byte[] data, int size)
        {
        }
        /// <summary>
        /// 申请成品油六代BSP远程重置
        /// </summary>
        /// <returns></returns>
        public byte[] ApplyRemoteResetBSP()
        {
            // Always returns null. UpdateRemoteResetBSP ignores its data.
            return null;
        }
        /// <summary>
        /// 将服务器获取的授权码写入BSP
        /// </summary>
        /// <param name="data"></param>
        /// <param name="size"></param>
        public void UpdateRemoteResetBSP(byte[] data, int size)
        {
        }

        /// <summary>
        /// 发票领取写库事件
        /// </summary>
        public event TaxCard.WriteInvVolumn WriteInvVolumDB
        {
            // Empty accessors: subscribers are discarded, and FireWriteInvVolume has an empty
            // body, so no handler ever runs.
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Event发票领取事件
        /// </summary>
        /// <param name="InvVolumeItem"></param>
        private void FireWriteInvVolume(InvVolumeApp InvVolumeItem)
        {
        }


        /// <summary>
        /// 读取发票卷
        /// </summary>
        /// <returns></returns>
        private byte[] ReadInvVol()
        {
            // Always returns null.
            return null;
        }

        private UInt64 GetAllottedInvVol(byte[] InvoiceCustom, int index)
        {
            // Always returns 0, whatever the index.
            return 0;
        }

        private void UpdateMachKeyInfo()
        {
        }

        private string FillString(string str, int length, char fillChar)
        {
            // Always returns null. It does not pad str to length.
            return null;
        }

        internal int GetMonthCount(int nYear)
        {
            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// 训练NSRSBH
        /// </summary>
        /// <returns></returns>
        private int ReadTrainTaxCode()
        {
            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// 统计处理
        /// </summary>
        /// <returns></returns>
        private string StatTaxRate(byte[] strTaxRate, int TaxDetailNO)
        {
            // Both StatTaxRate overloads always return null.
            return null;
        }

        /// <summary>
        /// 统计处理(二级发票明细修复)
        /// </summary>
        /// <returns></returns>
        private string StatTaxRate(byte[] strTaxRate, int TaxDetailNO, int nInvDetailSize)
        {
            return null;
        }

        private string GetAmountString()
        {
            // Always returns null.
            return null;
        }

        private byte ReadFlagByte(int index)
        {
            // Always returns 0 for any index.
            return 0;
        }

        /// <summary>
        /// 压缩纳税人识别号
        /// </summary>
        /// <param name="nsrsbh"></param>
        /// <returns></returns>
        private string CompTaxCard(byte[] nsrsbh)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 获取今日使用的发票主密钥存放的时间
        /// </summary>
        /// <returns></returns>
        private string GetMasterKeyTime()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// json格式
        /// </summary>
        /// <returns></returns>
        private string GetJsonString()
        {
            // Always returns null.
            return null;
        }


        /// <summary>
        /// Empty accessors: handlers are not stored and are never called. The same holds for
        /// GetInvoiceQryNo below.
        /// </summary>
        public event TaxCard.CustomMsgBox CustomMessageBox
        {
            add
            {
            }
            remove
            {
            }
        }
        public event TaxCard.GetInvQryNo GetInvoiceQryNo
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// 检测发票代码
        /// </summary>
        /// <param name="mSpA">传入字符串</param>
        /// <returns></returns>
        internal bool CheckInvCode(string mSpA)
        {
            // Always returns true for any input, including null.
            return true;
        }
        /// <summary>
        /// 发票代码号码拆分处理
        /// </summary>
        /// <param name="Invcode">发票代码</param>
        /// <param name="invNum">发票号码</param>
        /// <param name="invtype">票种</param>
        /// <returns></returns>
        internal string[] SplitInvCodes(string Invcode, string invNum, InvoiceType invtype)
        {
            // Always returns null, not an array.
            return null;
        }
        /// <summary>
        /// 操作员设置管控
        /// </summary>
        /// <returns></returns>
        private bool SetTRNumLimit()
        {
            // Always returns true.
            return true;
        }

        #region OBD迁移

        /// <summary>
        /// 选择开票设备，连接开票机
        /// </summary>
        /// <param name="bytes">设备名称</param>
        public void OpenDevice(string bytes, string appPath = "")
        {
        }


        /// <summary>
        /// 断开已存在设备
        /// </summary>
        public void CloseDevice()
        {
        }
        /// <summary>
        /// 签名证书口令更改接口
        /// </summary>
        /// <param name="oldpass">旧密码</param>
        /// <param name="newpass"> 新密码</param>
        /// <returns></returns>
        public int SignChangePassword(string oldpass, string newpass)
        {
            // Always returns 0. It does not call ChangeCertPwd.
            return 0;
        }

        /// <summary>
        /// 签名接口
        /// </summary>
        /// <param name="pszData"></param>
        /// <param name="pszSignedData"></param>
        /// <returns></returns>
        public string SignData(string pszData, out string pszSignedData)
        {
            // The out value is "" (not null), and the return is null. SignData2 instead sets its
            // out value to null.
            pszSignedData = "";
            return null;
        }

        /// <summary>
        /// 签名接口
        /// </summary>
        /// <param name="pszData">传递的签名明文Data</param>
        /// <param name="signType">签名项类型</param>
        /// <param name="pszSignedData">传出的签名密文Data</param>
        /// <returns></returns>
        public string SignData2(string pszData, out string pszSignedData, uint signType = 0)
        {
            // The out value and the return value are both null.
            pszSignedData = null;
            return null;
        }

        /// <summary>
        /// 验签接口
        /// </summary>
        /// <param name="pszData"></param>
        /// <param name="pszSignedData"></param>
        /// <returns></returns>
        public string VerifySignedData(string pszData, string pszSignedData)
        {
            // Always returns null.
            return null;
        }
        /// <summary>
        /// 签名证书相关信息接口函数
        /// </summary>
        /// <param name="CertInfoPara">签名证书相关信息</param>
        /// <returns></returns>
        public int GetCertInfo(CertInfo CertInfoPara)
        {
            // Always returns 0. CertInfoPara is not filled.
            return 0;
        }


        /// <summary>
        /// 根据密钥层级计算结果
        /// </summary>
        /// <returns></returns>
        private int CalcKeyLevel(int HierarchyLeveling, string F5777, int FlagOfUnderline, byte[] item8)
        {
            // Always returns 0.
            return 0;
        }
        /// <summary>
        /// 读取方法签名信息
        /// </summary>
        /// <returns></returns>
        private int ReadMethodSign()
        {
            // Always returns 0.
            return 0;
        }


        /// <summary>
        /// 取用户证书
        /// </summary>
        /// <param name="Challenge"></param>
        /// <param name="item9"></param>
        /// <returns></returns>
        private int GetUserCert(byte[] Challenge, byte[] item9)
        {
            // GetUserCert and GetCertSerial always return 0. The item9 buffer is not written.
            return 0;
        }


        /// <summary>
        /// 取证书序列号
        /// </summary>
        /// <param name="Challenge"></param>
        /// <param name="item9"></param>
        /// <returns></returns>
        private int GetCertSerial(byte[] Challenge, byte[] item9)
        {
            // Always returns 0.
            return 0;
        }

        /// <summary>
        /// 取密钥信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        private byte[] GetKeyInfo(int info, int charSet, List<string> ret)
        {
            // Always returns null. The ret list is not modified.
            return null;
        }
        #endregion
        #endregion
    }
}
