/*
 * Response holding one DateTime; Json.NET skips CODE and MESS, so code sets them.
 */
using Newtonsoft.Json;
using System;

namespace Alritec.FTaxBase.Djgl
{
    public class D004Ouput
    {
        [JsonIgnore]
        public int CODE { get; set; }
        [JsonIgnore]
        public string MESS { get; set; }

        public DateTime CardClock { get; set; }
    }
}
