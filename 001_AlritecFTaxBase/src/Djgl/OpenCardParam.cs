using Alritec.FTaxBase.Djgl;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// 打开金税卡
	/// </summary>
	public class OpenCardParam
	{
		/// <summary>
		/// Card-opening settings. Every field is a plain string with no validation and stays null
		/// until set.
		/// </summary>
		private string _nsrsbh;

		private string _kpjh;

		private string _md5;

		private string _zclx;

		/// <summary>
		/// The certificate password is held as ordinary text in this object for as long as the
		/// object lives.
		/// </summary>
		private string _certPassword;

		private string _user;

		/// <summary>
		/// IsAdmin is a string, not a bool, so callers pass the flag as text.
		/// </summary>
		private string _isAdmin;

		/// <summary>
		/// Handle is also kept as a string rather than a numeric handle type.
		/// </summary>
		private string _handle;

		private string _kpSoftShowVersion;

		/// <summary>
		/// nsrsbh
		/// </summary>
		public string nsrsbh
		{
			
			set{ _nsrsbh = value; }
			get{ return _nsrsbh; }
		}
		/// <summary>
		/// kpjh
		/// </summary>
		public string kpjh
		{
			
			set{ _kpjh = value; }
			get{ return _kpjh; }
		}
		/// <summary>
		/// md5
		/// </summary>
		public string md5
		{
			
			set{ _md5 = value; }
			get{ return _md5; }
		}
		/// <summary>
		/// zclx
		/// </summary>
		public string zclx
		{
			
			set{ _zclx = value; }
			get{ return _zclx; }
		}
		/// <summary>
		/// CertPassword
		/// </summary>
		public string CertPassword
		{
			
			set{ _certPassword = value; }
			get{ return _certPassword; }
		}
		/// <summary>
		/// User
		/// </summary>
		public string User
		{
			
			set{ _user = value; }
			get{ return _user; }
		}
		/// <summary>
		/// IsAdmin
		/// </summary>
		public string IsAdmin
		{
			
			set{ _isAdmin = value; }
			get{ return _isAdmin; }
		}
		/// <summary>
		/// Handle
		/// </summary>
		public string Handle
		{
			
			set{ _handle = value; }
			get{ return _handle; }
		}
		/// <summary>
		/// KpSoftShowVersion
		/// </summary>
		public string KpSoftShowVersion
		{
			
			set{ _kpSoftShowVersion = value; }
			get{ return _kpSoftShowVersion; }
		}
	}

	/// <summary>
	/// Response record. The type is referenced by this exact spelling, Ouput.
	/// </summary>
	public class Ouput
	{
		
		/// <summary>
		/// CODE is an int, so an unset code reads as 0, not null.
		/// </summary>
		private int _code;

		
		private string _data;

		
		private string _id;

		
		private string _mess;

		/// <summary>
		/// CODE
		/// </summary>
		public int CODE{
			set{ _code = value; }
			get{ return _code; }
		}
		/// <summary>
		/// DATA
		/// </summary>
		public string DATA{
			
			set{ _data = value; }
			get{ return _data; }
		}
		/// <summary>
		/// ID
		/// </summary>
		public string ID{
			set{ _id = value; }
			get{ return _id; }
		}
		/// <summary>
		/// MESS
		/// </summary>
		public string MESS{
			set{ _mess = value; }
			get{ return _mess; }
		}

	}

}
