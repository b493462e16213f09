namespace AutoUpdate
{
    using System;
    using System.IO;
    using AutoUpdate.Core;
    using AutoUpdate.Model;
    using AutoUpdate.Utils;

    /// <summary>
    /// AutoUpdate.exe [TaxNo=税号] [Appid=应用名]: 检查更新,下载安装包并校验MD5
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            StartupParameters param = null;
            foreach (var arg in args)
            {
                param = param ?? new StartupParameters();
                if (arg.StartsWith("TaxNo=")) param.TaxNo = arg.Substring(6);
                if (arg.StartsWith("Appid=")) param.Appid = arg.Substring(6);
            }

            LogHelper.Init(param == null ? null : param.Appid);

            var helper = UpdateHelper.Instance;
            helper.CheckUpdate(param);
            var info = helper.UpdateInfo;
            if (info == null)
            {
                Console.WriteLine("No update information from {0} (log in {1}).", ConstString.UpdateCheckApi, ConstString.LogPath);
                return 1;
            }

            var current = helper.GetCurrentVersion();
            Console.WriteLine("Installed version: '{0}', latest version: '{1}'", current, info.LastestVersion);
            Console.Write(info.Description);
            if (VersionCompareHelper.Compare(info.LastestVersion, current) <= 0)
            {
                Console.WriteLine("Up to date.");
                return 0;
            }

            if (!helper.DownloadUpdate())
            {
                Console.WriteLine("Download of {0} failed.", info.DownloadAddress);
                return 2;
            }

            if (!Md5Helper.Verify(File.ReadAllBytes(ConstString.SetupFileName), info.Md5))
            {
                Console.WriteLine("MD5 of {0} does not match {1}.", ConstString.SetupFileName, info.Md5);
                return 3;
            }

            Console.WriteLine("Downloaded {0} to {1}, MD5 {2} verified.", info.DownloadAddress, ConstString.SetupFileName, info.Md5);
            return 0;
        }
    }
}
