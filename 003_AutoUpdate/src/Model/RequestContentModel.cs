/*
 * Body of the inner request that CheckUpdate serializes and encrypts before sending.
 */
namespace AutoUpdate.Model
{
    using System.Collections.Generic;

    public class RequestContentModel
    {
        public string cTaxNo { get; set; }
        public int iMachineNo { get; set; }
        public string cAreaCode { get; set; }
        public List<string> cAppName { get; set; }
    }
}
