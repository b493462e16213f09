/*
 * Pairs an interface number with its input data as two strings, stored and returned unchanged.
 */
using Alritec.FTaxBase.Djgl;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Alritec.FTaxBase.Djgl{
	public class Input
	{
		
		/// <summary>
		/// Stays null until ID is set, since no default is assigned.
		/// </summary>
		private string _id;

		
		private string _data;

		/// <summary>
		/// 接口编号
		/// </summary>
		public string ID{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		/// <summary>
		/// 输入数据
		/// </summary>
		public string DATA{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
	}
}
