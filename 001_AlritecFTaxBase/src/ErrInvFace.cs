/*
 * Describes one error entry: Type, ErrNo, InvCode, InvNo, Count and a Reserve byte buffer. The
 * static constructor calls InitializeError once. HasError and IsFatal both return true whatever
 * the state.
 */
namespace Alritec.FTaxBase
{
    using System;
    using System.Runtime.CompilerServices;

    public class ErrInvFace
    {
        public int Type;
        public int ErrNo;

        public string InvCode;
        /// <summary>
        /// Unsigned, so values above int.MaxValue fit but negative numbers cannot be stored.
        /// </summary>
        public uint InvNo;
        public int Count;

        public byte[] Reserve;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrInvFace()
        {
            // Allocated as 32 zero bytes for each new instance, so indexes 0 to 31 are in range.
            // The other fields keep their defaults of 0 or null.
            Reserve = new byte[32];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ErrInvFace()
        {
            InitializeError();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetError()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetError(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasError()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFatal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeError()
        {
        }
    }
}
