using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;

namespace Alritec.Framework.Plugin.Core.Util
{
	public class CheckSystemUtil
	{
		/// <summary>
		/// Always returns null, so callers must handle a missing name.
		/// </summary>
		public static string GetOperateName()
		{
			return null;
		}
	}
}
