using System.Collections.Generic;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Plugin.Core.Util
{
	/// <summary>
	/// Callers must cope with null from both members.
	/// </summary>
	public static class FileUtil
	{
		private static string applicationRootPath;

		public static string ApplicationRootPath
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public static List<string> SearchDirectory(string directory, string fileExt)
		{
			return null;
		}
	}
}
