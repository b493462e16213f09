/*
 * Holds four string values from one input record; each property starts as null and is stored as
 * given, with no checks or conversion.
 */
using System;
using System.Xml.Serialization;

namespace Alritec.FTaxBase.Djgl
{
	/// <summary>
	/// D000 录入类，用于解析输入XML
	/// </summary>
	public class D000Input
	{
		private string _nsrsbh;//纳税人识别号

		public String nsrsbh { get; set; }

		private string _kpjh;//开票机机号

		public String kpjh { get; set; }

		private string _key;//公钥

		public String key { get; set; }

		private string _certPassword;//私钥口令

		public String CertPassword { get; set; }
	}
}
