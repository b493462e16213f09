/*
 * Response whose FPMX lists FPJItem records with all-string fields; a missing FPMX deserializes as
 * null, not empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Alritec.FTaxBase.Djgl
{
    public class FPJItem
    {
        public string FPFS { get; set; }
        public string FPJH { get; set; }
        public string FPZL { get; set; }
        public string GMRQ { get; set; }
        public string LBDM { get; set; }
        public string QSHM { get; set; }
    }
    public class D005Output
    {
        [JsonIgnore]
        public int CODE { get; set; }
        /// <summary>
        /// This attribute still applies to MESS across the blank line, so MESS is excluded like
        /// CODE.
        /// </summary>
        [JsonIgnore]

        public string MESS { get; set; }
        public List<FPJItem> FPMX { get; set; }
    }
}
