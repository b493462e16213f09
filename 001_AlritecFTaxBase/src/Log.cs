/*
 * Holds static logging state (paths, a card type, enable and size-check flags, a size counter) and
 * exposes debug, info and error entry points, some tagged with a DeviceType. As written, every
 * method body is empty or, for ReadUKey2LastLn, returns null, so no field is read or written and
 * no call has any effect.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Alritec.FTaxBase
{
	internal static class Log
	{
		private static object CardType;

		private static object ApplicationPath;

		private static object LogPathOnly;

		private static object LogFile;

		private static object BsUsbKeyPath;

		/// <summary>
		/// Unlike the other fields this one is internal, so any class in the assembly can read or
		/// set it directly.
		/// </summary>
		internal static bool IsCanLog;

		private static bool IsCheckLogSize;

		/// <summary>
		/// Declared as long, so it can count sizes beyond the int range.
		/// </summary>
		private static long logSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DeleteFolder(object dir)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SplitLog()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Debug(object message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Error(object message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Info(object message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteLog(object LogType, object message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Info(object message, DeviceType dtype)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Error(object message, DeviceType dtype)
		{
		}

		/// <summary>
		/// Despite its name, the empty body means no exception is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ThrowException(object message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteUsbKey2(object message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void setLogCardType(object incardType)
		{
		}

		/// <summary>
		/// Returns null regardless of any log contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadUKey2LastLn()
		{
			return null;
		}
	}
}
