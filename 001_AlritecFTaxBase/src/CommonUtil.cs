using System;
using System.Text;

namespace Alritec.FTaxBase
{
	internal static class BaseStaticObject
	{
		internal static void WriteLog(Exception ex)
		{
			Log.Error(ex);
		}
	}

	internal static class ArrayUtil
	{
		/// <summary>
		/// 在数组末尾追加一个字节，返回新数组
		/// </summary>
		internal static byte[] Add(byte[] array, byte value)
		{
			byte[] result = new byte[array.Length + 1];
			Array.Copy(array, result, array.Length);
			result[array.Length] = value;
			return result;
		}
	}

	internal static class CoderCommon
	{
		/// <summary>
		/// AES 密钥：字符串的 UTF-8 字节，补零或截断到 16 字节
		/// </summary>
		internal static byte[] AseKey(string data)
		{
			byte[] key = new byte[16];
			byte[] bytes = Encoding.UTF8.GetBytes(data);
			Array.Copy(bytes, key, Math.Min(bytes.Length, key.Length));
			return key;
		}
	}
}
