/*
 * Serializable record of three independent strings (filename, filehash, csharpname) behind plain
 * read/write properties; Serializable lets binary serialization persist the private backing
 * fields.
 */
using System;

namespace Alritec.FTaxBase
{
	[Serializable]
	public class OtherObject
	{
		private string mFileName;

		private string mFileHash;

		private string mCSharpName;

		public string filename
		{
			 get
			{
				return this.mFileName;
			}
			 set
			{
				this.mFileName = value;
			}
		}

		public string filehash
		{
			 get
			{
				return this.mFileHash;
			}
			 set
			{
				this.mFileHash = value;
			}
		}

		public string csharpname
		{
			 get
			{
				return this.mCSharpName;
			}
			 set
			{
				this.mCSharpName = value;
			}
		}
	}
}
