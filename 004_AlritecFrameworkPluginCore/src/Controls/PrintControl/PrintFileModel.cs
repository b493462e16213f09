/*
 * Describes a print canvas entry whose CanvasPath joins PrintHelper.JsonPath, Id and
 * PrintHelper.JsonName without adding a separator.
 */
using Newtonsoft.Json;
using Alritec.Framework.Plugin.Core.Helper;

namespace Alritec.Framework.Plugin.Core.Controls.PrintControl
{
    public class PrintFileModel
    {
        public string Id { get; set; }
        public string CanvasName { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string CanvasPath
        {
            get 
            {
                // A null Id adds nothing, which leaves JsonPath followed directly by JsonName.
                return PrintHelper.JsonPath + Id + PrintHelper.JsonName;
            }
        }
    }
}
