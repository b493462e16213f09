/*
 * Reads the highest BBH value from TABLE_SPFL_VERSION and from TABLE_JYXFS_VERSION, each through a
 * DAO fetched from DbAccess on every call. UpdateBMBBBH and UpdateJYXFS_BBH return 0 for any
 * version passed, UpdateSPFL returns without doing any work, and isAuto is a public flag that
 * nothing in this class reads.
 */
namespace Alritec.Framework.MainForm.UpDown
{
    using Alritec.Framework.Dao;
    using Alritec.Fwkp.BusinessObject;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Windows.Forms;

    public class SPFLService
    {
        public bool isAuto = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateBMBBBH(string version)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateJYXFS_BBH(string version)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMaxBMBBBH()
        {
            IBaseDAO dbBase = DbAccess.GetBaseDAO();
            // With no GROUP BY, the max query yields one value for the whole table.
            return dbBase.GetValueFromSQL("select max(BBH)from TABLE_SPFL_VERSION");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMaxJYXFSBBH()
        {
            string sql = "select max(BBH)from TABLE_JYXFS_VERSION";
            IBaseDAO dbBase = DbAccess.GetBaseDAO();
            return dbBase.GetValueFromSQL(sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSPFL()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPFLService()
        {
        }
    }
}
