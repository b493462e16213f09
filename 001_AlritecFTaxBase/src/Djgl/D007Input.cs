/*
 * Request shape with four strings; the type puts no constraint on para's format.
 */
using Newtonsoft.Json;

namespace Alritec.FTaxBase.Djgl
{
    public class D007Input
    {
        public string nsrsbh { get; set; }
        public string kpjh { get; set; }
        public string key { get; set; }
        public string para { get; set; }
    }
}
