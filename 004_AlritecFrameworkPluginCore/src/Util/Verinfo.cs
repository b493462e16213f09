/*
 * Carries two object-typed public fields, KP and DC, both null until set.
 */
using ms = Alritec.Framework.Plugin.Core.Util.LoadFileUtil;

namespace Alritec.Framework.Plugin.Core.Util
{
    class VerInfo
    {
        public object KP ;
        public object DC  ;
    }
}
