/*
 * Groups the outcome of a read: ReadNewInvStock, a list of InvVolumeApp entries, and
 * NoReadInvStock, a ReadNewInfoTotal summary of entries not read. The constructor allocates
 * neither, so both stay null until a caller assigns them. The static constructor calls
 * InitializeValues once. IsValueLoaded and IsValueEmpty both return true.
 */
namespace Alritec.FTaxBase
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class InvReadReValue
    {
        public System.Collections.Generic.List<InvVolumeApp> ReadNewInvStock;

        public ReadNewInfoTotal NoReadInvStock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvReadReValue()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static InvReadReValue()
        {
            InitializeValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetValue()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetValue(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValueLoaded()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValueEmpty()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeValues()
        {
        }
    }
}
