// Stand-in for the tax-control device (tax disk / tax card) behind Alritec.FTaxBase.TaxCard,
// which cannot be had here. It keeps what the program tells it (the taxpayer number of the login,
// the clock it is set to) and, as its own memory, the state in TaxDevice.json beside the program
// (its mode, report and summary state, lock dates, authorised invoice kinds, first offline invoice);
// it answers from these and its clock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Alritec.FTaxBase
{
    internal static class TaxDevice
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        // The device's memory, as written in TaxDevice.json.
        private class Memory
        {
            public CTaxCardMode TaxMode;
            public TaxStateInfo StateInfo = new TaxStateInfo();
            // Lock date of the special and ordinary invoices; the other kinds have theirs in StateInfo.InvTypeInfo.
            public string LockedDate;
            // The period of the last summary; null until one is made.
            public DateTime? ReportStart;
            public DateTime? ReportEnd;
            public SQXXLIST QYLX = new SQXXLIST();
            public InvSQInfo SQInfo = new InvSQInfo();
            // When the oldest invoice not yet uploaded was issued offline; null when there is none.
            public DateTime? FirstOffLineInv;
        }

        private static string taxCode = string.Empty;
        private static TimeSpan clockOffset = TimeSpan.Zero;
        private static DateTime openTime;
        private static Memory memory = new Memory();
        private static string memoryText;

        internal static int RetCode;

        internal static CTaxCardMode Mode
        {
            get { return memory.TaxMode; }
            set { memory.TaxMode = value; }
        }

        internal static TaxStateInfo StateInfo
        {
            get { return memory.StateInfo; }
        }

        internal static SQXXLIST QYLX
        {
            get { return memory.QYLX; }
        }

        internal static InvSQInfo SQInfo
        {
            get { return memory.SQInfo; }
        }

        internal static string TaxCode
        {
            get { return taxCode; }
        }

        // The device clock: the time it was set to, running on; the machine's time until set.
        internal static DateTime Clock
        {
            get { return DateTime.Now + clockOffset; }
        }

        // Opens the device for the taxpayer of the login (Base64 of the login JSON, key nsrsbh).
        // Its memory is read from TaxDevice.json when that file has changed since it was last read,
        // so what the program changed in memory (its mode) stays across openings until then.
        internal static bool Open(string loginBase64)
        {
            try
            {
                JObject login = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(loginBase64)));
                string nsrsbh = (string)login["nsrsbh"];
                if (string.IsNullOrEmpty(nsrsbh))
                {
                    RetCode = -1;
                    return false;
                }
                string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(TaxDevice).Assembly.Location), "TaxDevice.json"));
                if (text != memoryText)
                {
                    memory = JsonConvert.DeserializeObject<Memory>(text);
                    memoryText = text;
                }
                taxCode = nsrsbh;
                openTime = Clock;
                RetCode = 0;
                return true;
            }
            catch (Exception)
            {
                RetCode = -1;
                return false;
            }
        }

        internal static void SetClock(DateTime date)
        {
            clockOffset = date - DateTime.Now;
        }

        // Start and end of the issuing period of an invoice kind: since the device was opened, up to
        // the kind's lock date.
        internal static List<string> GetCSDate(int invType)
        {
            string lockedDate = memory.LockedDate;
            foreach (InvTypeInfo item in memory.StateInfo.InvTypeInfo)
            {
                if (item.InvType == invType)
                {
                    lockedDate = item.LockedDate;
                }
            }
            return new List<string> { openTime.ToString(DateFormat), lockedDate };
        }

        // The period of the last summary, the same for every kind; MinValue until one is made.
        internal static void GetReportTimes(ref DateTime startTime, ref DateTime endTime)
        {
            startTime = memory.ReportStart.GetValueOrDefault();
            endTime = memory.ReportEnd.GetValueOrDefault();
        }

        internal static bool GetFirstOffLineInv(ref InvSimpleDetail detail)
        {
            RetCode = 0;
            if (memory.FirstOffLineInv == null)
            {
                return false;
            }
            detail.OffTime = memory.FirstOffLineInv.Value;
            return true;
        }
    }
}
