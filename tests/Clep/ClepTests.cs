using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests.Clep
{
    public class ClepTests
    {
        const string Password = "DB_PASSWORD_PLACEHOLDER";

        static int RunClep(string path)
        {
            var asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "clep.exe"));
            var main = asm.GetType("clep.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            return (int)main.Invoke(null, new object[] { new[] { path } });
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "clep" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ConvertsEncryptedDatabaseToPlainSkfpdb()
        {
            string dir = NewDir();
            string src = Path.Combine(dir, "cc3268.dll");
            using (var conn = new SQLiteConnection("Data Source=" + src + ";password=" + Password))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "create table fp(id integer, name text); insert into fp values(1,'a'); insert into fp values(2,'b');";
                cmd.ExecuteNonQuery();
            }
            SQLiteConnection.ClearAllPools();
            using (var noKey = new SQLiteConnection("Data Source=" + src))
            {
                noKey.Open();
                var probe = noKey.CreateCommand();
                probe.CommandText = "select count(*) from fp";
                Assert.ThrowsAny<SQLiteException>(() => probe.ExecuteScalar());
            }
            SQLiteConnection.ClearAllPools();

            Assert.Equal(0, RunClep(src));

            string outDb = Path.Combine(dir, "skfpdb.db");
            Assert.False(File.Exists(src));
            using (var conn = new SQLiteConnection("Data Source=" + outDb))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select count(*) from fp";
                Assert.Equal(2L, Convert.ToInt64(cmd.ExecuteScalar()));
            }
            SQLiteConnection.ClearAllPools();
        }

        [Fact]
        public void ARelativePathWritesTheOutputBesideTheFile()
        {
            string dir = NewDir();
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "cc3268.dll") + ";password=" + Password))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "create table fp(id integer)";
                cmd.ExecuteNonQuery();
            }
            SQLiteConnection.ClearAllPools();
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.Equal(0, RunClep("cc3268.dll"));
            }
            finally { Environment.CurrentDirectory = cwd; }
            Assert.True(File.Exists(Path.Combine(dir, "skfpdb.db")));
        }

        [Fact]
        public void MissingFileGives2AndExistingOutputGives5()
        {
            string dir = NewDir();
            Assert.Equal(2, RunClep(Path.Combine(dir, "cc3268.dll")));
            File.WriteAllText(Path.Combine(dir, "skfpdb.db"), "");
            Assert.Equal(5, RunClep(Path.Combine(dir, "cc3268.dll")));
        }
    }
}
