/*
 * Holds process-wide device and session state in a static class: two public flags, IsStarted and
 * IsConnected, and four private object fields for root, channel, session and resource values. The
 * static constructor runs once, before first use of any member. It calls ShutdownDevice, then
 * PrepareSession, then sets both flags to false. The remaining methods either have empty bodies or
 * return fixed values: boolean checks return true, object results are null, GetTimestamp gives 0,
 * GetExpiry gives default(DateTime) and GetLastError gives null. Every method is marked
 * NoInlining, so each call stays a real call and is not folded into its caller.
 */
namespace App.Invoicing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal static class DeviceSession
    {
        /// <summary>
        /// The field initializers have already set both flags to false before this body runs. The
        /// flags are assigned false again after the shutdown and prepare calls, so they end false
        /// whatever those two calls do.
        /// </summary>
        static DeviceSession()
        {
            ShutdownDevice();
            PrepareSession();
            IsStarted = false;
            IsConnected = false;
        }

        /// <summary>
        /// Both IsValidToken overloads return true for any argument, including 0, negative numbers
        /// and null. Callers that branch on the result always take the valid path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidToken(int value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidToken(object value)
        {
            return true;
        }

        /// <summary>
        /// Returns null for every input, so callers must handle a null result before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseResponse(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildRequest(object value)
        {
            return null;
        }

        /// <summary>
        /// Reports true for any value, null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsResponseOk(object value)
        {
            return true;
        }

        /// <summary>
        /// Returns 0L whatever the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTimestamp(object value)
        {
            return 0L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResource(int id)
        {
            return null;
        }

        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so comparing this expiry with the current
        /// time always finds it earlier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetExpiry()
        {
            return default(DateTime);
        }

        /// <summary>
        /// Ignores all three arguments and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExchangeToken(object value, object other, object extra)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToken(object value, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapValue(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseValue(object value)
        {
        }

        /// <summary>
        /// IsBusy and IsEnabled both return true unconditionally, so a caller that waits until
        /// IsBusy is false never gets past the wait.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBusy()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDevice(object value, object other)
        {
        }

        /// <summary>
        /// Returns true without reading either argument, so a caller treats every bind attempt as
        /// successful.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryBindDevice(object value, object other)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenHandle(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateContext(object value, object other, object extra)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseContext(object value, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseHandle(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MergeHandles(object value, object other)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBuffer(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBuffer(object value)
        {
            return null;
        }

        /// <summary>
        /// Gives 0 for any value, even when HasBuffer reports true for the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBufferLength(object value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasBuffer(object value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShutdownDevice()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareSession()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AcquireRoot()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapRoot(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapRoot(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenChannel(object value, object other)
        {
            return null;
        }

        /// <summary>
        /// Private and typed as object; no method shown here reads or assigns them.
        /// </summary>
        private static object rootPath;
        private static object channelPath;
        private static object sessionPath;
        private static object resourcePath;

        /// <summary>
        /// Read and written directly by any code in the assembly, with no accessor in between; the
        /// static constructor leaves both false.
        /// </summary>
        internal static bool IsStarted = false;
        internal static bool IsConnected = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSession()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenSession(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseSession(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartDevice(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopDevice(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ConfigureDevice(object value, object other)
        {
        }

        /// <summary>
        /// These StartDevice and StopDevice overloads add a DeviceType argument to the
        /// single-argument versions; overload resolution picks them only when a DeviceType is
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartDevice(object value, Alritec.FTaxBase.DeviceType deviceType)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopDevice(object value, Alritec.FTaxBase.DeviceType deviceType)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushDevice(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetDevice(object value)
        {
        }

        /// <summary>
        /// Returns null rather than an empty string, so callers that display or concatenate it must
        /// allow for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetLastError()
        {
            return null;
        }
    }
}
