/*
 * Groups eight object-typed public fields that stay null until set; ProLog keeps one instance and
 * Data keeps a list of them.
 */
using Newtonsoft.Json;
using ms = Alritec.Framework.Plugin.Core.Util.LoadFileUtil;

namespace Alritec.Framework.Plugin.Core.Util
{
    internal class ProLogData
    {
        public  object NA;
        public  object AD;
        public  object BA;
        public  object TN;
        public  object EN;
        public  object DT;
        public  object VE;
        public  object UB;
    }

}
