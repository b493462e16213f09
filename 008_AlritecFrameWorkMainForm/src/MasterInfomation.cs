using System.Data;

namespace Alritec.Framework.MainForm
{
    /// <summary>
    /// The notices the notice board (PubNotice) shows: column 0 an XML text with a Title element,
    /// column 1 the notice, column 2 kept but not shown.
    /// </summary>
    public static class MasterInfomation
    {
        public static DataTable MasterInformationSet = new DataTable();

        static MasterInfomation()
        {
            MasterInformationSet.Columns.Add("Xx", typeof(string));
            MasterInformationSet.Columns.Add("Ggnr", typeof(string));
            MasterInformationSet.Columns.Add("Id", typeof(string));
        }
    }
}
