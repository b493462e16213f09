/*
 * Envelope of the update service reply; code "0" with non-blank content means success.
 */
namespace AutoUpdate.Model
{
    public class ResponseModel
    {
        public string code { get; set; }
        public string message { get; set; }
        public string zipCode { get; set; }
        public string encryptCode { get; set; }
        public string content { get; set; }
    }
}
