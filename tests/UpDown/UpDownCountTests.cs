using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Alritec.Framework.Dao;
using Alritec.Framework.MainForm;
using Alritec.Framework.MainForm.UpDown;
using Xunit;

namespace Tests.UpDown
{
    /// <summary>
    /// The upload part's SQL over a SQLite database the test fills (DbAccess.ConnectionString).
    /// </summary>
    public class UpDownCountTests : IDisposable
    {
        private static readonly string[] FpTables =
            { "ptdz_fpxx", "zzs_fpxx", "hy_fpxx", "ch_fpxx", "dfjp_fpxx", "dzzy_fpxx", "fpjs_fpxx" };

        private static readonly Type UpLoad = typeof(SPFLService).Assembly.GetType("Alritec.Framework.MainForm.UpDown.FpUpLoadClass");

        private readonly string db = Path.Combine(Path.GetTempPath(), "updown-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly string saved = DbAccess.ConnectionString;

        public UpDownCountTests()
        {
            DbAccess.ConnectionString = "Data Source=" + db;
        }

        public void Dispose()
        {
            DbAccess.ConnectionString = saved;
            FormMain.TaxCardState = null;
            SQLiteConnection.ClearAllPools();
            File.Delete(db);
        }

        private void Sql(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                new SQLiteCommand(sql, conn).ExecuteNonQuery();
            }
        }

        // One invoice in each table per state 0..4, plus a second WBS (0) invoice in zzs_fpxx.
        private void FillFpTables(params string[] tables)
        {
            foreach (string t in tables)
            {
                Sql("create table " + t + " (code text, bszt int)");
                for (int bszt = 0; bszt <= 4; bszt++)
                {
                    Sql("insert into " + t + " values ('" + t + bszt + "', " + bszt + ")");
                }
            }
            Sql("insert into zzs_fpxx values ('extra', 0)");
        }

        private int PageNum(UpdateTransMethod bszt)
        {
            object upload = Activator.CreateInstance(UpLoad);
            return (int)UpLoad.GetMethod("GetPageNum", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(upload, new object[] { bszt });
        }

        private long CountState(int bszt)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                long n = 0;
                foreach (string t in FpTables)
                {
                    n += (long)new SQLiteCommand("select count(*) from " + t + " where bszt = " + bszt, conn).ExecuteScalar();
                }
                return n;
            }
        }

        [Fact]
        public void PageNumSumsTheStateOverAllSevenTables()
        {
            FillFpTables(FpTables);
            Assert.Equal(8, PageNum(UpdateTransMethod.WBS));
            Assert.Equal(7, PageNum(UpdateTransMethod.BszAndWbs));
        }

        [Fact]
        public void PageNumSkipsAMissingPtdzTableButNotTheOthers()
        {
            FillFpTables("zzs_fpxx", "hy_fpxx", "ch_fpxx", "dfjp_fpxx", "dzzy_fpxx", "fpjs_fpxx");
            Assert.Equal(7, PageNum(UpdateTransMethod.WBS));

            Sql("drop table fpjs_fpxx");
            Exception e = Assert.Throws<TargetInvocationException>(() => PageNum(UpdateTransMethod.WBS));
            Assert.IsType<SQLiteException>(e.InnerException);
        }

        [Fact]
        public void FirstMainThreadUploadRetriesInterruptedStates()
        {
            FillFpTables(FpTables);
            object upload = Activator.CreateInstance(UpLoad);
            MethodInfo run = UpLoad.GetMethod("UploadInMainThread");

            FormMain.TaxCardState = "1";
            run.Invoke(upload, new object[] { true, true });
            Assert.Equal(7, CountState(1));

            FormMain.TaxCardState = null;
            run.Invoke(upload, new object[] { true, false });
            Assert.Equal(7, CountState(1));

            run.Invoke(upload, new object[] { true, true });
            Assert.Equal(8, CountState(0));
            Assert.Equal(0, CountState(1));
            Assert.Equal(0, CountState(2));
            Assert.Equal(21, CountState(3));
            Assert.Equal(7, CountState(4));
        }

        [Fact]
        public void MaxVersionsComeFromTheVersionTables()
        {
            Sql("create table TABLE_SPFL_VERSION (BBH text)");
            Sql("create table TABLE_JYXFS_VERSION (BBH text)");
            SPFLService service = new SPFLService();
            Assert.Null(service.GetMaxBMBBBH());

            Sql("insert into TABLE_SPFL_VERSION values ('V12.0'), ('V13.0'), ('V9.0')");
            Sql("insert into TABLE_JYXFS_VERSION values ('2.0'), ('1.0')");
            Assert.Equal("V9.0", service.GetMaxBMBBBH());
            Assert.Equal("2.0", service.GetMaxJYXFSBBH());
        }
    }
}
