/*
 * Records invoice-buying, invoice-making, tax-report and card-clearing events, and uploads the
 * files in the local log folder to a server whose address is read from the registry. Each public
 * AddLog method first runs the day check, which can end the process, then re-reads the shutdown
 * flags from setting.ini into IsAuth. It then appends an entry to the shared static datum and
 * builds an encrypted, signed payload string. If that payload exists, a background upload of the
 * log files starts. End empties the log folder.
 */
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core.Other;
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Util
{
    public static class IRobotLog
    {
        /// <summary>
        /// AES key passed with vec to AES.Encrypt in FinalString.
        /// </summary>
        static string key = "AES_KEY_PLACEHOLDER";
        static string vec = "AES_IV_PLACEHOLDER";
        private static readonly ILog logtxt = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        /// <summary>
        /// Rewritten by iniDatum on every AddLog call; it keeps its last value when setting.ini is
        /// missing.
        /// </summary>
        public static bool IsAuth = false;
        static TaxCard taxCard;
        /// <summary>
        /// Root object that FinalString serializes and encrypts.
        /// </summary>
        static IRobotDataClass idc = new IRobotDataClass();
        /// <summary>
        /// Holds the entry lists for the life of the process; entries are only added, never
        /// removed.
        /// </summary>
        static Datum datum = new Datum();

        public static void Init()
        {
        }

        /// <summary>
        /// Sets IsAuth to true when at least one of the seven hour pairs has both keys equal to 1.
        /// For example, the 19 o'clock key and its "1" variant both set to 1 give true. int.Parse
        /// throws on an empty or non-numeric value, and that exception reaches the calling AddLog
        /// method.
        /// </summary>
        private static void iniDatum()
        {
            if (!File.Exists(Environment.CurrentDirectory + "\\setting.ini"))
            {
                return;
            }
            MyIniFile i = new MyIniFile(Environment.CurrentDirectory + "\\setting.ini");
            string s17 = i.ReadValue("一键关机", "超过17点关闭");
            string s = i.ReadValue("一键关机", "超过17点关闭1");
            string s18 = i.ReadValue("一键关机", "超过18点关闭");
            string s1 = i.ReadValue("一键关机", "超过18点关闭1");
            string s19 = i.ReadValue("一键关机", "超过19点关闭");
            string s2 = i.ReadValue("一键关机", "超过19点关闭1");
            string s20 = i.ReadValue("一键关机", "超过20点关闭");
            string s3 = i.ReadValue("一键关机", "超过20点关闭1");
            string s21 = i.ReadValue("一键关机", "超过21点关闭");
            string s4 = i.ReadValue("一键关机", "超过21点关闭1");
            string s22 = i.ReadValue("一键关机", "超过22点关闭");
            string s5 = i.ReadValue("一键关机", "超过22点关闭1");
            string s23 = i.ReadValue("一键关机", "超过23点关闭");
            string s6 = i.ReadValue("一键关机", "超过23点关闭1");

            if ((int.Parse(s17) == 1 && int.Parse(s) == 1)
            || (int.Parse(s18) == 1 && int.Parse(s1) == 1)
            || (int.Parse(s19) == 1 && int.Parse(s2) == 1)
            || (int.Parse(s20) == 1 && int.Parse(s3) == 1)
            || (int.Parse(s21) == 1 && int.Parse(s4) == 1)
            || (int.Parse(s22) == 1 && int.Parse(s5) == 1)
            || (int.Parse(s23) == 1 && int.Parse(s6) == 1))
            {
                IsAuth = true;
            }
            else
            {
                IsAuth = false;
            }
        }

        /// <summary>
        /// Ends the process when currentDay.txt holds a date other than today. The check is skipped
        /// when the working directory is one of the two listed desktop folders or when the file
        /// does not exist.
        /// </summary>
        private static void CheckDay()
        {
            if (Environment.CurrentDirectory != @"E:\Users\devuser\Desktop"
                && Environment.CurrentDirectory != @"C:\Users\devuser\Desktop")
            {
                if (File.Exists(Environment.CurrentDirectory + @"\currentDay.txt"))
                {
                    FileStream fs = new FileStream(Environment.CurrentDirectory + @"\currentDay.txt", FileMode.Open, FileAccess.Read);
                    byte[] bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, bytes.Length);
                    fs.Close();
                    // The file must hold JSON whose time field Convert.ToDateTime can parse. Only
                    // the date part is compared, so any time of day today passes.
                    BaiDuTime baiDuTime = JsonConvert.DeserializeObject<BaiDuTime>(Encoding.UTF8.GetString(bytes));
                    if (Convert.ToDateTime(baiDuTime.time).Date != DateTime.Today)
                    {
                        // Message 258120 is shown before exit; Environment.Exit(0) ends the
                        // process, so nothing after it in the calling AddLog method runs.
                        MessageManager.ShowMsgBox(258120);
                        Environment.Exit(0);
                    }
                }
            }
            
        }

        public static void AddLog_buyinvoice(int invtype, int count)
        {
            CheckDay();

            iniDatum();

            List<Buyinvoice> buyinvoice;

            // The list is created on the first call and reused afterwards, so later calls append
            // to the same list.
            if (datum.buyinvoice == null)
            {
                buyinvoice = new List<Buyinvoice>();

                datum.buyinvoice = buyinvoice;
            }
            else
            {
                buyinvoice = datum.buyinvoice;
            }

            Buyinvoice b = new Buyinvoice();

            b.invtype = invtype;
            // The time of day is stored as text without a date, for example "14:05:09".
            b.time = DateTime.Now.ToString("HH:mm:ss");
            b.count = count;

            buyinvoice.Add(b);

            string strJsonData = FinalString();

            if (!SendLogToIRobot(strJsonData))
            {
                return;
            }
        }

        public static void AddLog_makeinvoice(int invtype, int count)
        {
            CheckDay();

            iniDatum();

            List<Makeinvoice> makeinvoice;

            if (datum.makeinvoice == null)
            {
                makeinvoice = new List<Makeinvoice>();

                datum.makeinvoice = makeinvoice;
            }
            else
            {
                makeinvoice = datum.makeinvoice;
            }

            Makeinvoice m = new Makeinvoice();

            // Makeinvoice entries carry no time, unlike the other three kinds.
            m.invtype = invtype;
            m.count = count;

            makeinvoice.Add(m);

            string strJsonData = FinalString();

            if (!SendLogToIRobot(strJsonData))
            {
                return;
            }
        }

        public static void AddLog_reporttax(int invtype, bool IsAuto)
        {
            CheckDay();

            iniDatum();

            List<Reporttax> reporttax;

            if (datum.reporttax == null)
            {
                reporttax = new List<Reporttax>();

                datum.reporttax = reporttax;
            }
            else
            {
                reporttax = datum.reporttax;
            }

            Reporttax r = new Reporttax();

            r.invtype = invtype;
            r.time = DateTime.Now.ToString("HH:mm:ss");
            // An automatic report is recorded as 0 and a manual one as 1; Clearcard uses the same
            // mapping.
            r.type = IsAuto ? 0 : 1;

            reporttax.Add(r);

            string strJsonData = FinalString();

            if (!SendLogToIRobot(strJsonData))
            {
                return;
            }
        }

        public static void AddLog_clearcard(int invtype, bool IsAuto)
        {
            CheckDay();

            iniDatum();

            List<Clearcard> clearcard;

            if (datum.clearcard == null)
            {
                clearcard = new List<Clearcard>();

                datum.clearcard = clearcard;
            }
            else
            {
                clearcard = datum.clearcard;
            }

            Clearcard c = new Clearcard();

            c.invtype = invtype;
            c.time = DateTime.Now.ToString("HH:mm:ss");
            c.type = IsAuto ? 0 : 1;

            clearcard.Add(c);

            string strJsonData = FinalString();

            if (!SendLogToIRobot(strJsonData))
            {
                return;
            }
        }

        /// <summary>
        /// Returns null when encryption throws, and SendLogToIRobot then starts no upload.
        /// </summary>
        private static string FinalString()
        {
            byte[] ba;
            try
            {
                ba = AES.Encrypt(JsonConvert.SerializeObject(idc), key, vec);
            }
            catch (Exception)
            {
                return null;
            }

            JsonData j = new JsonData();
            // Json.NET writes a byte array as a Base64 string.
            j.data = ba;
            // The sign comes from MD5Util.GetMD5 over the encrypted bytes, not over the plain
            // JSON.
            j.sign = MD5Util.GetMD5(ba);

            string a = JsonConvert.SerializeObject(j);


            // These replacements unescape quotes and strip the quotes around braces, so a nested
            // JSON string becomes an inline object. For example, "{\"a\":1}" becomes {"a":1}.
            string strJsonData = a.Replace("\\\"", "\"");
            strJsonData = strJsonData.Replace("\"{", "{");
            strJsonData = strJsonData.Replace("}\"", "}");

            return strJsonData;
        }

        /// <summary>
        /// The payload only decides whether the upload starts. True is returned as soon as the task
        /// is queued, so upload errors never reach the caller; they only go to the log4net logger.
        /// </summary>
        private static bool SendLogToIRobot(object strJsonData)
        {
            if (strJsonData == null)
            {
                return false;
            }

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // GetFiles throws if the log folder does not exist, and that exception is
                    // caught and logged below.
                    DirectoryInfo di = new DirectoryInfo(Environment.CurrentDirectory + @"\log");

                    FileInfo[] files = di.GetFiles();

                    // The key is opened writable under HKLM. If it is missing, OpenSubKey returns
                    // null, and the null access that follows is caught and logged.
                    using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\MyInvoice\\Bak", true))
                    {
                        string serverIP = registryKey.GetValue("ServerIP").ToString();

                        foreach (FileInfo i in files)
                        {
                            using (WebClient client = new WebClient())
                            {
                                client.Credentials = CredentialCache.DefaultCredentials;
                                // UploadFile sends each file by HTTP POST to port 8080 on the
                                // configured server.
                                client.UploadFile("http://" + serverIP + ":8080/infoRPTS/receiveClientLog.do", i.FullName);
                            }

                            // A file is deleted only after its upload returns. An exception stops
                            // the loop, so the remaining files stay in the folder for the next
                            // call.
                            i.Delete();
                        }
                    }
                }
                catch (Exception e)
                {
                    logtxt.Error("", e);

                    return;
                }
            });

            return true;
        }

        /// <summary>
        /// Deletes every subfolder of the log folder and the files in it, and creates the folder
        /// first if it does not exist, before its subfolders are read.
        /// </summary>
        public static void End()
        {
            DirectoryInfo di = new DirectoryInfo(Environment.CurrentDirectory + @"\log");

            di.Create();

            DirectoryInfo[] directories = di.GetDirectories();

            foreach (DirectoryInfo i in directories)
            {
                i.Delete(true);
            }

            // Create has no effect when the folder already exists; deleting subfolders leaves the
            // log folder itself in place.
            di.Create();

            FileInfo[] files = di.GetFiles();

            // Files at the top level are removed last, leaving the log folder present but empty.
            foreach (FileInfo i in files)
            {
                i.Delete();
            }
        }
    }

    /// <summary>
    /// Fields typed object take any value and are serialized as they are. data is the list of Datum
    /// entries.
    /// </summary>
    class IRobotDataClass
    {
        public object chat_id;

        public object sn;

        public List<Datum> data;
    }

    /// <summary>
    /// Groups the event lists; each list stays null until its first event is added.
    /// </summary>
    class Datum
    {
        public object date;

        public List<string> logintime;

        public List<Buyinvoice> buyinvoice;

        public List<Makeinvoice> makeinvoice;

        public List<Reporttax> reporttax;

        public List<Clearcard> clearcard;
    }

    /// <summary>
    /// time holds an HH:mm:ss string; count is whatever int the caller passed.
    /// </summary>
    class Buyinvoice
    {
        public int invtype;

        public object time;

        public object count;
    }

    class Makeinvoice
    {
        public int invtype;

        public int count;
    }

    /// <summary>
    /// type is 0 for automatic and 1 for manual.
    /// </summary>
    class Reporttax
    {
        public int invtype;

        public object time;

        public object type;
    }

    /// <summary>
    /// Same layout and type mapping as Reporttax, for card-clearing events.
    /// </summary>
    class Clearcard
    {
        public int invtype;

        public object time;

        public object type;
    }
}
