/*
 * Kills every process with a given name, and starts a program with an optional time-limited wait
 * for its exit code.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// 进程调用Helper
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 杀死进程
        /// </summary>
        /// <param name="name"></param>
        public static void KillProcss(string name)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            // Matches the process name without its extension. Each match is killed separately,
            // failures such as access denied or an already exited process are ignored, and the
            // method does not wait for the processes to end.
            var processes = Process.GetProcessesByName(name);
            foreach (var p in processes)
            {
                try
                {
                    p.Kill();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 运行程序
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="args"></param>
        /// <param name="workingDir"></param>
        /// <param name="timeout"></param>
        /// <param name="waitForExit">是否等待退出</param>
        /// <param name="asAdmin">是否以管理员权限运行</param>
        /// <returns></returns>
        public static int Run(string fileName, string args, string workingDir, bool waitForExit, int timeout, bool asAdmin = false)
        {
            Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            if (args == null)
                args = string.Empty;

            if (workingDir == null)
                workingDir = AppDomain.CurrentDomain.BaseDirectory;

            // 启动程序
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = fileName;
            processStartInfo.Arguments = args;
            processStartInfo.WorkingDirectory = workingDir;
            var process = Process.Start(processStartInfo);
            // -1 is returned both when not waiting and when the process runs longer than timeout
            // milliseconds, so it looks the same as a real exit code of -1. A process that times
            // out is left running.
            if (!waitForExit)
                return -1;
            if (!process.WaitForExit(timeout))
                return -1;
            return process.ExitCode;
        }
    }
}
