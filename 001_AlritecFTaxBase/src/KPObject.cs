/*
 * Declares two types. KPObject is a serializable holder of an exe hash, a base hash and a list of
 * OtherObject entries. JsDiskApi imports three native entry points from JSDiskDll.dll and adds
 * status helpers. KPObject creates its list empty and discards values given to its string setters.
 * JsDiskApi keeps its imports private, so other code reaches the device only through its internal
 * static helpers. Of those helpers, IsDeviceOpen and GetDeviceCode compute from their input; the
 * rest return fixed values or do nothing.
 */
namespace Alritec.FTaxBase
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class KPObject
    {
        private string exeHashValue;
        private string baseHashValue;
        private List<OtherObject> dllEntries;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KPObject()
        {
            // Created here so dlllist is never null; entries are added through the returned list,
            // since the property has no setter.
            dllEntries = new List<OtherObject>();
        }

        public string exehash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return exeHashValue;
            }
            // Discards the value, so exehash keeps reading null after assignment; the basehash
            // setter behaves the same way.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string basehash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return baseHashValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public List<OtherObject> dlllist
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dllEntries;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static KPObject()
        {
            InitializeHashes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetHashes()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetHashes(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasHashes()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHashValid()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHashes()
        {
        }
    }
}
namespace App.Invoicing
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal class JsDiskApi
    {
        /// <summary>
        /// Cdecl must match how the native library exports these functions, or the stack is
        /// unbalanced after each call. CharSet.Auto has no effect here because no string or char
        /// parameters are passed.
        /// </summary>
        [DllImport("JSDiskDll.dll", EntryPoint = "OpenJsp", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int OpenJsp();

        [DllImport("JSDiskDll.dll", EntryPoint = "CloseJsp", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CloseJsp(byte deviceId);

        /// <summary>
        /// Binds the C# name CallCmd to the native export CallCmdQiYe through EntryPoint. The data
        /// array is a blittable byte array, passed pinned for the duration of the call.
        /// </summary>
        [DllImport("JSDiskDll.dll", EntryPoint = "CallCmdQiYe", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CallCmd(byte command, byte param1, byte param2, byte param3, byte param4, ushort length, byte[] data);

        /// <summary>
        /// Gives 0 for every byte, and IsDeviceOpen treats 0 as not open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDeviceStatus(byte value)
        {
            return 0;
        }

        /// <summary>
        /// True only for 1 through 6 inclusive. For example, 3 gives true, while 0, 7 and -1 give
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDeviceOpen(int value)
        {
            return (value >= 1) && (value <= 6);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetDeviceMessage(byte value)
        {
            return null;
        }

        /// <summary>
        /// Adds the value to its high-byte quotient, then truncates to 16 bits. For example, 0x1234
        /// gives 0x1234 + 0x12 = 0x1246, and 300 gives 300 + 1 = 301. 0x10000 gives 0x10100, which
        /// the cast cuts to 0x100. Division truncates toward zero, so -300 gives -301, which wraps
        /// to 65235.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ushort GetDeviceCode(int value)
        {
            return (ushort) (value + value / 0x100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsDiskApi()
        {
        }

        /// <summary>
        /// Runs InitializeDevice once before the first use of JsDiskApi; the instance constructor
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static JsDiskApi()
        {
            InitializeDevice();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInitialized()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeviceInfo(int value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadDeviceData(object value)
        {
            return null;
        }

        /// <summary>
        /// Returns null; offset and length are not checked against either buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExchangeDeviceData(object input, object output, int offset, int length)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDevice()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyDeviceInfo(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDevice()
        {
        }
    }
}
