/*
 * Holds an authorisation flag and an end time, set once by the internal constructor, so only code
 * in this assembly creates one. The read-only properties return them exactly as given, with no
 * check of the date.
 */
using System;
using System.Windows.Forms;
namespace Alritec.FTaxBase
{
    public class TaxRateAuth
    {
        private bool haveAuth;
        private DateTime endTime;
        internal TaxRateAuth(bool haveAuth, DateTime endTime)
        {
            this.haveAuth = haveAuth;
            this.endTime = endTime;
        }
        public bool HaveAuth
        {
            get
            {
                return this.haveAuth;
            }
        }
        public DateTime EndTime
        {
            get
            {
                return this.endTime;
            }
        }
    }
}
