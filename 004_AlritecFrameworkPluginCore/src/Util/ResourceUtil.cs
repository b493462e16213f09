/*
 * Holds a static resource dictionary and lookups for strings and bitmaps, but as shown every
 * lookup returns null and registering a resource does nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
    public class ResourceUtil
    {
        private static readonly ILog log = LogUtil.GetLogger<ResourceUtil>();
        /// <summary>
        /// Shared across callers and starts empty; none of the shown methods add to it.
        /// </summary>
        internal static Dictionary<string, object> res = new Dictionary<string, object>();

        internal static void RegisterResource(object resourceManager)
        {
        }


        internal static string GetString(object key, object param)
        {
                return null;
        }

        internal static string GetString(object key)
        {
                return null;
        }


        /// <summary>
        /// Returns null for every key, so callers must cope with a missing bitmap.
        /// </summary>
        public static Bitmap GetBitmap(string key)
        {
                return null;
        }

        private static object GetImageResource(object key)
        {
                return null;
        }
    }
}
