/*
 * Holds one error report as a set of independent text values covering error details, contact and
 * company details, registration values and a machine description. Each public property reads and
 * writes its own private field directly, with no validation, trimming, conversion or change
 * notification, so no property affects another. The class has no behaviour of its own: whatever
 * fills it decides what each value means, and a reader gets back exactly the text that was stored.
 */
namespace Alritec.Framework.Plugin.Core.MessageDlg.Model
{
    public class Fwsk_ErrInfo
    {
        /// <summary>
        /// Every backing field starts as an empty string, so each getter on a new instance returns
        /// "" rather than null. If a caller assigns null, the setter stores it and the getter
        /// returns null.
        /// </summary>
        private string _strAddAdvise = "";
        private string _strAdress = "";
        private string _strCorp = "";
        private string _strCorpAddress = "";
        private string _strCorpName = "";
        private string _strCorpTelephone = "";
        private string _strCpu = "";
        private string _strEmail = "";
        private string _strErrCode = "";
        private string _strErrDesride = "";
        private string _strFuncCode = "";
        private string _strMachCount = "";
        private string _strMachineInfo = "";
        private string _strMachineInfoAll = "";
        private string _strName = "";
        private string _strOpItem = "";
        private string _strOpSystem = "";
        private string _strPost = "";
        private string _strReason = "";
        private string _strRegCode = "";
        private string _strRegSerial = "";
        private string _strRegVer = "";
        private string _strRegZone = "";
        private string _strResolvent = "";
        private string _strStep = "";
        private string _strSuprtMail = "";
        private string _strTax = "";
        private string _strTaxCode = "";
        private string _strTelephone = "";
        private string _strTotalMem = "";
        private string _strValidMem = "";
        private string _strVerName = "";

        public string AddAdvise
        {
            get { return _strAddAdvise; }
            set { _strAddAdvise = value; }
        }

        public string Adress
        {
            get { return _strAdress; }
            set { _strAdress = value; }
        }

        public string Corp
        {
            get { return _strCorp; }
            set { _strCorp = value; }
        }

        public string CorpAddress
        {
            get { return _strCorpAddress; }
            set { _strCorpAddress = value; }
        }

        /// <summary>
        /// CorpName, Corp, CorpAddress and CorpTelephone are separate fields. Setting one never
        /// fills or clears another, so a consumer must set each one it needs.
        /// </summary>
        public string CorpName
        {
            get { return _strCorpName; }
            set { _strCorpName = value; }
        }

        public string CorpTelephone
        {
            get { return _strCorpTelephone; }
            set { _strCorpTelephone = value; }
        }

        public string Cpu
        {
            get { return _strCpu; }
            set { _strCpu = value; }
        }

        public string Email
        {
            get { return _strEmail; }
            set { _strEmail = value; }
        }

        /// <summary>
        /// ErrCode is free text, with no check on format, length or numeric content. Comparing
        /// codes therefore compares the strings exactly as stored; for example, "7" and "07" are
        /// different codes.
        /// </summary>
        public string ErrCode
        {
            get { return _strErrCode; }
            set { _strErrCode = value; }
        }

        public string ErrDesride
        {
            get { return _strErrDesride; }
            set { _strErrDesride = value; }
        }

        public string FuncCode
        {
            get { return _strFuncCode; }
            set { _strFuncCode = value; }
        }

        /// <summary>
        /// MachCount holds a count as text, so a caller needing the number must parse it. The empty
        /// default, or any non-numeric text, makes int.Parse throw a FormatException, so the caller
        /// must check for that.
        /// </summary>
        public string MachCount
        {
            get { return _strMachCount; }
            set { _strMachCount = value; }
        }

        public string MachineInfo
        {
            get { return _strMachineInfo; }
            set { _strMachineInfo = value; }
        }

        /// <summary>
        /// MachineInfo and MachineInfoAll are stored independently. Neither is derived from the
        /// other, so updating one leaves the other unchanged.
        /// </summary>
        public string MachineInfoAll
        {
            get { return _strMachineInfoAll; }
            set { _strMachineInfoAll = value; }
        }

        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string OpItem
        {
            get { return _strOpItem; }
            set { _strOpItem = value; }
        }

        public string OpSystem
        {
            get { return _strOpSystem; }
            set { _strOpSystem = value; }
        }

        public string Post
        {
            get { return _strPost; }
            set { _strPost = value; }
        }

        public string Reason
        {
            get { return _strReason; }
            set { _strReason = value; }
        }

        /// <summary>
        /// RegCode, RegSerial, RegVer and RegZone are plain strings with no link between them.
        /// Nothing here checks that they agree with each other.
        /// </summary>
        public string RegCode
        {
            get { return _strRegCode; }
            set { _strRegCode = value; }
        }

        public string RegSerial
        {
            get { return _strRegSerial; }
            set { _strRegSerial = value; }
        }

        public string RegVer
        {
            get { return _strRegVer; }
            set { _strRegVer = value; }
        }

        public string RegZone
        {
            get { return _strRegZone; }
            set { _strRegZone = value; }
        }

        public string Resolvent
        {
            get { return _strResolvent; }
            set { _strResolvent = value; }
        }

        public string Step
        {
            get { return _strStep; }
            set { _strStep = value; }
        }

        /// <summary>
        /// SuprtMail accepts any text, as Email does, and no address format is checked.
        /// </summary>
        public string SuprtMail
        {
            get { return _strSuprtMail; }
            set { _strSuprtMail = value; }
        }

        public string Tax
        {
            get { return _strTax; }
            set { _strTax = value; }
        }

        public string TaxCode
        {
            get { return _strTaxCode; }
            set { _strTaxCode = value; }
        }

        public string Telephone
        {
            get { return _strTelephone; }
            set { _strTelephone = value; }
        }

        /// <summary>
        /// TotalMem and ValidMem are text, so they must be parsed before any numeric comparison.
        /// Compared as strings they order by character; for example, "900" sorts after "1024"
        /// because '9' comes after '1'.
        /// </summary>
        public string TotalMem
        {
            get { return _strTotalMem; }
            set { _strTotalMem = value; }
        }

        public string ValidMem
        {
            get { return _strValidMem; }
            set { _strValidMem = value; }
        }

        public string VerName
        {
            get { return _strVerName; }
            set { _strVerName = value; }
        }
    }
}
