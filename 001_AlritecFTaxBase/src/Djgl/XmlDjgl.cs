/*
 * Declares a class with no members, so it holds no state and does nothing.
 */
using Alritec.FTaxBase.Djgl;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Alritec.FTaxBase.Djgl
{
	public class XmlDjgl
	{
	}
}
