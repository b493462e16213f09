// Stand-in for the tax-control device (tax disk / tax card) behind Alritec.FTaxBase.TaxCard,
// which cannot be had here. It keeps what the program tells it (the taxpayer number of the login,
// the clock it is set to) and answers from that; it holds no invoices and no report or lock state.
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Alritec.FTaxBase
{
    internal static class TaxDevice
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private static string taxCode = string.Empty;
        private static TimeSpan clockOffset = TimeSpan.Zero;
        private static DateTime openTime;

        internal static int RetCode;
        // The stand-in answers in-process for the whole machine, as a tax-control server does.
        internal static CTaxCardMode Mode = CTaxCardMode.ENUM_SERVER_MODE;
        internal static readonly TaxStateInfo StateInfo = new TaxStateInfo();
        internal static readonly SQXXLIST QYLX = new SQXXLIST();
        internal static readonly InvSQInfo SQInfo = new InvSQInfo();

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

        // Start and end of the issuing period: since the device was opened, with no lock date.
        internal static List<string> GetCSDate(int yearMonth)
        {
            return new List<string> { openTime.ToString(DateFormat), DateTime.MaxValue.ToString(DateFormat) };
        }

        // The device holds no invoices, so there is no offline one.
        internal static bool GetFirstOffLineInv(ref InvSimpleDetail detail)
        {
            RetCode = 0;
            return false;
        }
    }
}
