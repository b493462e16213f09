/*
 * Holds a list of ProLogData records in the public field DATA, which starts null.
 */
using System.Collections.Generic;
using ms = Alritec.Framework.Plugin.Core.Util.LoadFileUtil;

namespace Alritec.Framework.Plugin.Core.Util
{
    class Data
    {
        public List<ProLogData> DATA; }
}
