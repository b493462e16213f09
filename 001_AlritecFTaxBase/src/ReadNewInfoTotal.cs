/*
 * Summarizes a batch read: the InvNum, InvSucess and InvFailed counters, an ErrInfo list of
 * ErrInvFace details, and a Reserve buffer. The constructor allocates only the 32-byte Reserve, so
 * the counters start at 0 and ErrInfo stays null until assigned. The static constructor calls
 * InitializeTotals once. HasTotals and IsComplete both return true.
 */
namespace Alritec.FTaxBase
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ReadNewInfoTotal
    {
        public byte[] Reserve;

        public int InvNum;
        public int InvSucess;
        public int InvFailed;

        /// <summary>
        /// Null after construction; callers must create the list before adding ErrInvFace entries.
        /// </summary>
        public System.Collections.Generic.List<ErrInvFace> ErrInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadNewInfoTotal()
        {
            Reserve = new byte[32];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ReadNewInfoTotal()
        {
            InitializeTotals();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetTotals()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetTotals(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasTotals()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComplete()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeTotals()
        {
        }
    }
}
