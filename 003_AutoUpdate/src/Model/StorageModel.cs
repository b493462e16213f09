/*
 * Wraps one string-to-string dictionary exposed as ThirdPartyVersion.
 */
namespace AutoUpdate.Model
{
    using System.Collections.Generic;

    public class StorageModel
    {
        public Dictionary<string,string> ThirdPartyVersion { get; set; }
    }
}
