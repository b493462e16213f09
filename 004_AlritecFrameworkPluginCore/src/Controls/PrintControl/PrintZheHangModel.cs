/*
 * Holds three string identifiers, Id, ConfigId and TempId, with no behaviour.
 */
namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public class PrintZheHangModel
    {
        public string Id { get; set; }
        public string ConfigId { get; set; }
        public string TempId { get; set; }
    }
}
