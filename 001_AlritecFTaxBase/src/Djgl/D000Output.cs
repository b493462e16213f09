/*
 * Holds a result record whose status code and message are kept out of JSON, while every other
 * property is written and read by Newtonsoft.Json: the strings and the nested period and
 * period-count objects. It carries no logic of its own; callers either fill the properties and
 * serialize the object, or deserialize a payload into it.
 */
using System.Data.OleDb;
using System.IO.Ports;
using System.Management;
using Newtonsoft.Json;
namespace Alritec.FTaxBase.Djgl
{
	public class D000Output
	{
		/// <summary>
		/// JsonIgnore drops CODE from serialized output and skips it on deserialization, so after
		/// reading JSON it stays 0 until code assigns it.
		/// </summary>
		[JsonIgnore]
		public int CODE
		{
			get;
			set;
		}
		/// <summary>
		/// MESS is ignored by JSON in the same way, so after deserialization it stays null unless
		/// code sets it.
		/// </summary>
		[JsonIgnore]
		public string MESS
		{
			get;
			set;
		}
		public string TaxCode
		{
			get;
			set;
		}
		public string DataBuf
		{
			get;
			set;
		}
		public string StateBuf
		{
			get;
			set;
		}
		public string OnePerFlag
		{
			get;
			set;
		}
		public string OnePerFlagXGM
		{
			get;
			set;
		}
		public string ControlNum
		{
			get;
			set;
		}
		public string Hxsh
		{
			get;
			set;
		}
		public string Yssh
		{
			get;
			set;
		}
		public string OldTaxCode
		{
			get;
			set;
		}
		public string Qydz
		{
			get;
			set;
		}
		public string Qyyhzh
		{
			get;
			set;
		}
		public string Qydh
		{
			get;
			set;
		}
		public string DevVerison
		{
			get;
			set;
		}
		public ZpPeriod ZpPeriod
		{
			get;
			set;
		}
		public PpPeriod PpPeriod
		{
			get;
			set;
		}
		public JdcPeriod JdcPeriod
		{
			get;
			set;
		}
		public DpPeriod DpPeriod
		{
			get;
			set;
		}
		public DzPeriod DzPeriod
		{
			get;
			set;
		}
		public JsPeriod JsPeriod
		{
			get;
			set;
		}
		public EscPeriod EscPeriod
		{
			get;
			set;
		}
		public ZpPeriodCount ZpPeriodCount
		{
			get;
			set;
		}
		public PtPeriodCount PtPeriodCount
		{
			get;
			set;
		}
		public JdcPeriodCount JdcPeriodCount
		{
			get;
			set;
		}
		public DpPeriodCount DpPeriodCount
		{
			get;
			set;
		}
		public DzPeriodCount DzPeriodCount
		{
			get;
			set;
		}
		public JsPeriodCount JsPeriodCount
		{
			get;
			set;
		}
		public EscPeriodCount EscPeriodCount
		{
			get;
			set;
		}
		public string FlbmVer
		{
			get;
			set;
		}
	}
}
