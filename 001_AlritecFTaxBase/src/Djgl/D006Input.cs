/*
 * Request shape serialized under exact property names; unlike D003Input, FPZL here is a string.
 */
using Newtonsoft.Json;

namespace Alritec.FTaxBase.Djgl
{
    public class D006Input
    {
        public string nsrsbh { get; set; }
        public string kpjh { get; set; }
        public string key { get; set; }
        public string FPDM { get; set; }
        public string FPHM { get; set; }
        public string FPZL { get; set; }
    }
}
