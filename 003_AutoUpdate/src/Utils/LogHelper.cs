/*
 * Sets up tracing to a log file named for the process and app. Init deletes earlier logs with that
 * name and picks a unique name if one survives. It then replaces all Trace listeners with a file
 * listener that drops empty messages and those starting with "Leave:". Init must run before any
 * tracing whose output should reach the file.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// log日志辅助
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init(string appid)
        {
            // 日志文件夹若不存在则创建
            if (!Directory.Exists(ConstString.LogPath))
                Directory.CreateDirectory(ConstString.LogPath);
            //先将同名的日志文件删除
            var d = new DirectoryInfo(ConstString.LogPath);
            var filepathn = string.Format("cyvilorUpdate_{0}_{1}.log", ConstString.CurrentProcessName, appid);
            // For process "Updater" and appid "7", the name is "cyvilorUpdate_Updater_7.log" and
            // the pattern is "cyvilorUpdate_Updater_7*.log", which also matches earlier "_ERR-"
            // variants.
            var fileinfos = d.GetFiles(filepathn.Replace(".log", "*.log"), SearchOption.TopDirectoryOnly);
            foreach (var f in fileinfos)
            {
                try
                {
                    File.Delete(f.FullName);
                }
                catch (Exception) { }
            }
            //若仍存在同名的日志文件
            filepathn = Path.Combine(ConstString.LogPath, filepathn);
            // The file is still here only if deleting it failed, for example while another process
            // holds it open. A suffix made of the first eight hex digits of a new GUID then gives
            // a fresh name.
            if (File.Exists(filepathn))
            {
                //取个guid防止重名
                filepathn = filepathn.Replace(".log", "_ERR-" + Guid.NewGuid().ToString().Split('-')[0] + ".log");
            }
            //new出输出操作
            var logFile = new CustomTextWriterTraceListener(filepathn);
            // Clearing first removes the default listener and any earlier file listener, so
            // messages go only to this file.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(logFile);
            // Flushes after every write, so the log keeps everything written even if the process
            // ends abruptly.
            Trace.AutoFlush = true;
        }

        private class CustomTextWriterTraceListener : TextWriterTraceListener
        {
            public CustomTextWriterTraceListener(string fileName) : base(fileName)
            {
            }
            /// <summary>
            /// The filter tests the raw message or format string before arguments are filled in, so
            /// "Leave: {0}" is dropped whatever its arguments.
            /// </summary>
            public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
            {
                if (string.IsNullOrWhiteSpace(message) || message.StartsWith("Leave:"))
                    return;

                base.TraceEvent(eventCache, source, eventType, id, message);
            }
            public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
            {
                if (string.IsNullOrWhiteSpace(format) || format.StartsWith("Leave:"))
                    return;

                base.TraceEvent(eventCache, source, eventType, id, format, args);
            }
        }
    }
}
