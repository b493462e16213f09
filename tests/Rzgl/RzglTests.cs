using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.FTaxBase;
using Alritec.Fwkp.Rzgl.ENTRY;
using Xunit;

namespace Tests.Rzgl
{
    // The log query plugin 002: its .addin and SQLLIB loaded by the framework, BLL -> DAL -> DAO on a
    // LOGDATA table the test fills, and the RZCX screen opened from the menu.
    public class RzglTests
    {
        static RzglTests()
        {
            // Loads the .addin files beside the tests (another test class may have loaded them too).
            CoreStartup.LoadPlugins(typeof(RzcxEntry).Assembly);
        }

        // A fresh database for the DAO (|DataDirectory|/Alritec.db): rows (days before today, level).
        internal static void FillLog(params object[] rows)
        {
            string dir = Path.Combine(Path.GetTempPath(), "rzgl" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "Alritec.db")))
            {
                conn.Open();
                new SQLiteCommand("CREATE TABLE LOGDATA (ID INTEGER PRIMARY KEY AUTOINCREMENT, LogDate DATETIME, Log_Level TEXT, Message TEXT, Exception TEXT)", conn).ExecuteNonQuery();
                for (int i = 0; i < rows.Length; i += 2)
                {
                    var cmd = new SQLiteCommand("INSERT INTO LOGDATA (LogDate, Log_Level, Message) VALUES (@d, @l, @m)", conn);
                    cmd.Parameters.AddWithValue("@d", DateTime.Now.AddDays(-(int)rows[i]));
                    cmd.Parameters.AddWithValue("@l", rows[i + 1]);
                    cmd.Parameters.AddWithValue("@m", "m" + i / 2);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static List<string> Levels()
        {
            using (var conn = new SQLiteConnection("Data Source=|DataDirectory|/Alritec.db"))
            {
                conn.Open();
                var table = new DataTable();
                new SQLiteDataAdapter("SELECT Log_Level FROM LOGDATA ORDER BY ID", conn).Fill(table);
                return table.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
            }
        }

        // Runs the action; any message box it opens is closed and fails the test (never blocks).
        static void NoDialog(Action action)
        {
            string shown = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                List<Form> modal;
                try { modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList(); }
                catch (InvalidOperationException) { return; } // changed by another UI thread: next tick
                foreach (Form f in modal)
                {
                    shown = f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); Application.DoEvents(); }
            finally { timer.Stop(); }
            Assert.Null(shown);
        }

        static Dictionary<string, object> Query(string from, string to, params string[] levels)
        {
            var dict = new Dictionary<string, object>();
            foreach (string level in new[] { "FATAL", "ERROR", "WARN", "INFO", "DEBUG" })
            {
                dict[level + "VALUE"] = level;
                dict[level] = levels.Contains(level) ? 1 : 0;
            }
            dict["QSSJ"] = from;
            dict["ZZSJ"] = to;
            return dict;
        }

        [Fact]
        public void QueryFiltersLevelsAndDatesAndPages()
        {
            FillLog(0, "ERROR", 0, "INFO", 0, "ERROR", 3, "ERROR", 10, "ERROR", 0, "WARN", 0, "ERROR");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            string weekAgo = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            var bll = new Alritec.Fwkp.Rzgl.BLL.Rzcx();
            AlritecDataSet ds = null;

            NoDialog(() => ds = bll.SelectPage(1, 10, 1, Query(weekAgo, today, "ERROR", "WARN")));
            Assert.Equal(new[] { "m6", "m5", "m3", "m2", "m0" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Message"]));

            NoDialog(() => ds = bll.SelectPage(2, 2, 1, Query(today, today, "ERROR")));
            Assert.Equal(new[] { "m0" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Message"]));
        }

        [Fact]
        public void DeleteRemovesTheSelectedRows()
        {
            FillLog(0, "ERROR", 0, "INFO", 0, "WARN");
            var form = new Alritec.Fwkp.Rzgl.Form.RZCX();
            NoDialog(() =>
            {
                form.Show();
                var grid = (AlritecDataGrid)form.Controls.Find("alritecDataGrid1", true)[0];
                Assert.Equal(3, grid.Rows.Count);
                grid.ClearSelection();
                grid.Rows[0].Selected = true; // newest first: WARN
                grid.Rows[2].Selected = true; // ERROR
                form.DeleteBtn_Click(null, EventArgs.Empty);
                Assert.Equal(1, grid.Rows.Count);
            });
            form.Close();
            Assert.Equal(new[] { "INFO" }, Levels());
        }

        [Fact]
        public void AddinMenuIsGatedByServerModeAndOpensLogQuery()
        {
            FillLog(0, "INFO", 1, "ERROR");
            var owner = new Form();
            TaxCard card = TaxCardFactory.CreateTaxCard();
            Func<ToolStripMenuItem> menu = () => PlugInTree.BuildChilds("/MainForm/MenuBar", owner)
                .OfType<ToolStripMenuItem>().First(i => i.Text == "日志管理");

            card.TaxMode = default(CTaxCardMode);
            Assert.False(menu().Enabled);

            card.TaxMode = CTaxCardMode.ENUM_SERVER_MODE;
            ToolStripMenuItem group = menu();
            Assert.True(group.Enabled);
            var entry = group.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "日志查询");
            NoDialog(() => entry.PerformClick());

            var rzcx = Application.OpenForms.OfType<Alritec.Fwkp.Rzgl.Form.RZCX>().Single();
            Assert.Equal("日志查询", rzcx.TabText);
            var grid = (AlritecDataGrid)rzcx.Controls.Find("alritecDataGrid1", true)[0];
            Assert.Equal("INFO", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Log_Level"].Value);
            rzcx.Close();
            owner.Dispose();
        }
    }
}
