/*
 * A static logger that prefixes each entry with a timestamp, writes it to the console and appends
 * it to one per-run file under Log, with appends serialised by a shared lock. The static
 * constructor names that file after the start time. If the tax card's ISBatchCheckBIT is "2", no
 * name is set and entries reach only the console.
 */
using System;
using System.IO;
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// 日志类
    /// </summary>
    internal static class LoggerClass
    {
        internal static Object oLock = new Object();
        internal static bool bLogDebug = true;

        static LoggerClass()
        {
            TaxCard taxCard = TaxCardFactory.CreateTaxCard(CTaxCardType.TAX_CARD_TYPE_NINE_INVOICE_BITRATE_COMPATIBLE);
            if (taxCard != null && taxCard.ISBatchCheckBIT == "2")
            {
                return;
            }


            try
            {
                // The name has second resolution, so runs started within the same second append to
                // the same file.
                sFile = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".txt";
                if (!Directory.Exists("Log"))
                {
                    Directory.CreateDirectory("Log");
                }

                //清除自动开机重启的一些日志内容
                if (File.Exists(sFile))
                {
                    File.Delete(sFile);
                }
            }
            catch
            {
            }
        }

        internal static void LogDebug(object errorText)
        {
            if (bLogDebug)
            {
                WriteLog(errorText);
            }
        }

        /// <summary>
        /// Errors also go through WriteLog, so they are dropped whenever bLogDebug is false.
        /// </summary>
        internal static void LogError(object errorText)
        {
            WriteLog(errorText);
        }

        internal static void WriteLog(object text)
        {
            if (bLogDebug)
            {
                try
                {
                    // The prefix uses the pattern "< yyyyMMddHHmmssfff > ==> " and each entry ends
                    // with CRLF.
                    text = DateTime.Now.ToString("< yyyyMMddHHmmssfff > ==> ") + text + "\r\n";
                    Console.WriteLine(text);
                    if (sFile != null)
                    {
                        lock (oLock)
                        {
                            // The path is relative to the working directory. Encoding.Default is
                            // the system's default code page rather than a fixed encoding.
                            File.AppendAllText(@"Log\" + sFile, text.ToString(), System.Text.Encoding.Default);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Null turns file output off. Within this class, only the static constructor assigns it.
        /// </summary>
        public static string sFile = null;
    }
}
