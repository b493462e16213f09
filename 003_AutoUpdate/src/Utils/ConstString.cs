using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class ConstString
    {
        /// <summary>
        /// 更新服务地址(AutoUpdate.exe.config appSettings "UpdateCheckApi")
        /// </summary>
        public static string UpdateCheckApi = ConfigurationManager.AppSettings["UpdateCheckApi"];

        public const string TaxCloudRegistryKey = @"SOFTWARE\TaxCloud";

        public const string VersionKey = "Version";

        public const string FwkpRegistryKey = @"SOFTWARE\Fwkp";

        public const string FwkpCodeKey = "TaxNo";

        public const string FwkpOrgcodeKey = "AreaCode";

        public static readonly string UpdatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update");

        public static readonly string SetupFileName = Path.Combine(UpdatePath, "setup.exe");

        public static readonly string StorageFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "storage.dat");

        public static readonly string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static readonly string CurrentProcessName = Process.GetCurrentProcess().ProcessName;
    }
}
