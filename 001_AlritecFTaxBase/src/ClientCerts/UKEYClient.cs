/*
 * Keeps a single process-wide set of client key state in public and protected static fields: the
 * error code and message, the taxpayer identifier, the server and terminal numbers, the start
 * times, a status value and a device-kind flag. Because every member is static, all callers share
 * these values and no instance is ever created. The helpers and ConnectNoKey return fixed results
 * and do not read their arguments or any of the fields.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Cryptography;

using Alritec.FTaxBase;
namespace Alritec.FTaxBase.ClientCerts
{    
    public class UKEYClient
    {
        #region 内部变量或常量
        public static string ErrCode = "";
        public static string ErrMsg = "";
        public static string Nsrsbh = string.Empty;                //纳税人识别号
        /// <summary>
        /// Fwqh and Zdh start at -1, and nothing in this class assigns them afterwards.
        /// </summary>
        public static int Fwqh = -1;                     //服务器号
        public static int Zdh = -1;                      //终端号
        /// <summary>
        /// Both start times are taken from the local clock once, when the type is initialized, and
        /// are not refreshed on each connection.
        /// </summary>
        public static DateTime ClientQSRQ = DateTime.Now;          //起始时间
        public static DateTime ClientQSRZ = DateTime.Now;
        public static string Jzrq = string.Empty;
        public static int UKEYSTATUS = 0;

        /// <summary>
        /// 区分证书类型
        /// </summary>
        public static int UKEYHARD = 1;                 //硬设备 1      软设备 2        无UKey 3

        protected static string ukeyType;
        protected static string clientCerSerial = string.Empty;
        protected static string serverCerSerial = string.Empty;
        #endregion

        #region 私有的内部函数
        /// <summary>
        /// 判断 Key 是否存在
        /// </summary>
        /// <param name="Name"> 项名字 </param>
        /// <returns></returns>
        protected static bool IsRegeditItemExist(string Name)
        {
            // Returns true for any Name, including null.
            return true;
        }

        /// <summary>
        ///  4.0 注册表中一些内容的访问权限发生变化，对开发人员开启，对用户关闭，修改方法，使用写配置文件
        ///  3.0 配置文件是唯一的区分，三层证书与公司证书的区别
        /// </summary>
        /// <param name="_Key"></param>
        /// <param name="_value"></param>
        protected static void WriteRegedit(string _Key, string _value)
        {
        }

        /// <summary>
        ///  4.0 注册表中一些内容的访问权限发生变化，对开发人员开启，对用户关闭，修改方法，使用配置文件
        ///  3.0 配置文件是唯一的区分，三层证书与公司证书的区别 
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        protected static string ReadRegedit(string Key)
        {
            // Yields null for every Key, so a caller that reads the result must handle null.
            return null;
        }

        /// <summary>
        /// 处理字符串
        /// </summary>
        /// <param name="data">需要处理的字符串.</param>
        /// <returns></returns>
        protected static string SubString(string data)
        {
            return null;
        }
        #endregion

        #region 公共的接口函数

/// <summary>
        /// 客户端连接金税盘
        /// </summary>
        /// <returns></returns>
        public static bool ConnectNoKey()
        {
            // Reports success every time and leaves ErrCode and ErrMsg as they were.
            return true;
        }
        #endregion
    }
}
