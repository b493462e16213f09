/*
 * Holds an application root path that other code sets and reads, and lists the files in one
 * directory whose names end with a given extension.
 */
using System.Collections.Generic;
using System.IO;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Plugin.Core.Util
{
	public static class FileUtil
	{
		private static string applicationRootPath;

		public static string ApplicationRootPath
		{
			get
			{
				return applicationRootPath;
			}
			set
			{
				applicationRootPath = value;
			}
		}

		public static List<string> SearchDirectory(string directory, string fileExt)
		{
			// For fileExt ".txt" the pattern is "*.txt"; only the given directory is searched, not
			// its subdirectories.
			return new List<string>(Directory.GetFiles(directory, "*" + fileExt));
		}
	}
}
