/*
 * Outer request envelope posted to the update service; content carries the encrypted inner JSON,
 * and the other fields are fixed.
 */
namespace AutoUpdate.Model
{
    public class RequestModel
    {
        public const string key = "REPLACE_WITH_SM4_KEY";

        public string appid
        {
            get { return "autoupgrade"; }
        }

        public string zipCode
        {
            get { return "0"; }
        }

        public string encryptCode
        {
            get { return "1"; }
        }

        public string content { get; set; }
    }
}
