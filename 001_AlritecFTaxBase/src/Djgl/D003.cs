/*
 * Plain request and response shapes with no behavior. Input properties serialize under their exact
 * names, and fpzl is an int here.
 */
using Newtonsoft.Json;

namespace Alritec.FTaxBase.Djgl
{
    public class D003Input
    {
        public string nsrsbh { get; set; }
        public string kpjh { get; set; }
        public string key { get; set; }
        public int fpzl { get; set; }
    }
    public class D003Output
    {
        /// <summary>
        /// Json.NET skips CODE and MESS in both directions, so code must set them instead of
        /// parsing them.
        /// </summary>
        [JsonIgnore]
        public int CODE { get; set; }
        [JsonIgnore]
        public string MESS { get; set; }
        public int InfoKind { get; set; }
        public string InfoNumber { get; set; }
        public string InfoTypeCode { get; set; }
        public string YJJB { get; set; }
    }
}
