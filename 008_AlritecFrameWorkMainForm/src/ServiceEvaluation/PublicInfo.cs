using System.Collections.Generic;
using Alritec.Framework.Plugin.Core.ExtensionCategory;

namespace Alritec.Framework.Plugin.Core
{
    /// <summary>
    /// The taxpayer's data and the client of the tax service. This build keeps no taxpayer record
    /// beyond the tax code of the opened tax card, and has no tax-service client (IWebClient stays
    /// null until one is set).
    /// </summary>
    public static class PublicInfo
    {
        public static readonly NsrxxBLL FWkpInitInfoBll = new NsrxxBLL();
        public static readonly InitInfo InitInfoBLL = new InitInfo();
        public static readonly FPKJXXBLL FPKJXXBLL = new FPKJXXBLL();
        public static readonly FPTCBLL FPTCBLL = new FPTCBLL();
        public static IWebClient IWebClient;

        public static string taxCode
        {
            get { return Alritec.FTaxBase.Invoice.GetInstance().TaxCard.TaxCode; }
        }
    }

    public interface IWebClient
    {
        T SendReq<T>(PostData post, str_ClientInfo clientInfo);
    }

    public class NsrxxBLL
    {
        public str_NsrxxInfo LoadFpkjxx()
        {
            return new str_NsrxxInfo();
        }
    }

    public class InitInfo
    {
        /// <summary>在用的税控盘口令</summary>
        public string UseKL;
    }

    public class FPKJXX
    {
        public string NSRMC;
        public string ZCDZ;
    }

    public class FPKJXXBLL
    {
        public FPKJXX GetModel(string taxCode)
        {
            return new FPKJXX();
        }
    }

    public class KZLX
    {
        public List<string> List = new List<string>();
    }

    public class FPTCBLL
    {
        public KZLX GetKZLXFromPermission(string zhxxInfo)
        {
            return new KZLX();
        }
    }
}
