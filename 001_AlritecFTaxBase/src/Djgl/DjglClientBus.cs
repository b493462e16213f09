using Alritec.FTaxBase.Djgl;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;


namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	///  接口函数库
	/// </summary>
	public class DjglClientBus
	{
		/// <summary>
		/// Static, so every use of DjglClientBus shares this one device holder.
		/// </summary>
		private static object TaxCard;
	}
}
