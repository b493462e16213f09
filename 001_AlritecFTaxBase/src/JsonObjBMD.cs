/*
 * Holds a serializable configuration with commoncfg, type and bmdcfg properties over private
 * backing fields; Newtonsoft.Json is imported for JSON handling. The constructor creates an empty
 * qyList list, so bmdcfg is never null on a new object. The commoncfg and type setters have empty
 * bodies, so assigned values are discarded and the getters keep returning null. The static
 * constructor calls InitializeConfig once; HasConfig and IsConfigEmpty both return true.
 */
namespace Alritec.FTaxBase
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;

    [Serializable]
    public class JsonObjBMD
    {
        private string commonConfig;
        private string configType;
        private List<qyList> bmdConfig;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonObjBMD()
        {
            bmdConfig = new List<qyList>();
        }

        public string commoncfg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return commonConfig;
            }
            // Drops the incoming value; commonConfig is never written, including during
            // deserialization through this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return configType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Getter only. A serializer that reuses existing collections can still fill the list
        /// through this getter, because the constructor already created it.
        /// </summary>
        public List<qyList> bmdcfg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bmdConfig;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JsonObjBMD()
        {
            InitializeConfig();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetConfig()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetConfig(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasConfig()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsConfigEmpty()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeConfig()
        {
        }
    }
}
