using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Alritec.FTaxBase;
using Alritec.Framework.MainForm;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Util;
using Xunit;

namespace Tests.MainForm
{
    [Collection("MainForm")]
    public class StartTests
    {
        const string Exe = "Alritec.Framework.Startup.exe";

        internal static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mainform" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string Login(string nsrsbh, bool withVer = true)
        {
            string json = "{\"kdqh\":\"11\",\"nsrsbh\":\"" + nsrsbh + "\",\"swjgzzjgdm\":\"11101000000\",\"isAdmin\":\"1\",\"userName\":\"张三\"" + (withVer ? ",\"ver\":\"1.0\"}" : "}");
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }

        // Runs the program's Main from a copy placed in dir, so dir is its base folder. Message boxes
        // are closed as they show (their texts are returned); the main window is closed once shown.
        // look, if given, sees each window as it shows, before any is closed.
        internal static List<string> RunMain(string dir, string[] args, out bool mainShown, Action<Form> look = null)
        {
            string from = Path.GetDirectoryName(typeof(MDIMainForm).Assembly.Location);
            foreach (string f in new[] { Exe, Exe + ".config", "bbbs.xml", "logconfig.xml", "Alritec.DJGL.Plugin.App.dll", "libuser32stub.so" })
                File.Copy(Path.Combine(from, f), Path.Combine(dir, f), true);
            MethodInfo main = Assembly.LoadFile(Path.Combine(dir, Exe)).GetType("Launcher.StartupProgram").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var texts = new List<string>();
            var closed = new HashSet<Form>();
            bool shown = false;
            Exception error = null;
            var thread = new Thread(() =>
            {
                Thread start = Thread.CurrentThread;
                EventHandler idle = (s, e) =>
                {
                    // Mono raises Idle on every thread with a message loop (the wait box has one)
                    if (Thread.CurrentThread != start) return;
                    List<Form> open;
                    // the wait box's own thread may change OpenForms meanwhile: look again on the next idle
                    try { open = Application.OpenForms.Cast<Form>().Where(closed.Add).ToList(); }
                    catch (InvalidOperationException) { return; }
                    if (look != null) open.ForEach(look);
                    foreach (Form f in open)
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            texts.Add(text != null ? (string)text.GetValue(f) : f.Text);
                            // the wait box is closed before a message shows
                            if (closed.Any(w => w is Alritec.Framework.Plugin.Core.MessageDlg.ProcessForm && !w.IsDisposed)) texts.Add("wait box open");
                            f.Close();
                        }
                        else if (f is MDIMainForm)
                        {
                            shown = true;
                            f.Close();
                        }
                    }
                };
                Application.Idle += idle;
                string cwd = Environment.CurrentDirectory;
                Environment.CurrentDirectory = dir;
                try { main.Invoke(null, new object[] { args }); }
                catch (Exception ex) { error = ex; }
                finally { Application.Idle -= idle; Environment.CurrentDirectory = cwd; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the start did not end");
            Assert.Null(error);
            mainShown = shown;
            return texts;
        }

        [Fact]
        public void StartOpensMainWindowInTaxpayerFolderAndSavesSettings()
        {
            string dir = NewDir();
            string kdqhDir = Path.Combine(dir, "11www91110000TEST00001X");
            Directory.CreateDirectory(kdqhDir);
            File.WriteAllText(Path.Combine(kdqhDir, "temp.xml"), "<temp/>");

            bool mainShown;
            List<string> texts = RunMain(dir, new[] { Login("91110000TEST00001X") }, out mainShown);

            Assert.Empty(texts);
            Assert.True(mainShown);
            Assert.True(File.Exists(Path.Combine(kdqhDir, "bbbs.xml")));
            string db = Path.Combine(kdqhDir, "11www91110000TEST00001X", "Alritec.DJGL.Plugin.App.dll");
            // the base-data sync ran on the taxpayer's database, whose tables it made on first use
            using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                Assert.Equal(0L, new System.Data.SQLite.SQLiteCommand("select count(*) from TABLE_JYXFS_VERSION", conn).ExecuteScalar());
            }
            Assert.False(File.Exists(Path.Combine(kdqhDir, "temp.xml")));
            // the settings the start set were saved into the taxpayer folder
            Assert.Contains(Directory.GetFiles(kdqhDir, "*.xml"), f => File.ReadAllText(f).Contains("<_NSRSBH>91110000TEST00001X</_NSRSBH>"));
        }

        [Theory]
        [InlineData(null, "需要传入登录信息")]
        [InlineData("not base64!", "登录发生异常, 启动登陆失败")]
        [InlineData("nover", "登录发生异常, 启动登陆失败")]
        [InlineData("", "红字确认打开税控设备失败：")]
        public void StartStopsWithItsMessage(string nsrsbh, string message)
        {
            string[] args = nsrsbh == null ? new string[0]
                : nsrsbh == "not base64!" ? new[] { nsrsbh }
                : new[] { Login(nsrsbh, nsrsbh != "nover") };
            bool mainShown;
            List<string> texts = RunMain(NewDir(), args, out mainShown);
            Assert.False(mainShown);
            Assert.Single(texts);
            Assert.StartsWith(message, texts[0]);
        }

        [Fact]
        public void StartShowsReportTipWhenDeviceStateSaysReportIsDue()
        {
            string state = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaxDevice.json");
            string shipped = File.ReadAllText(state);
            var rows = new List<string>();
            bool mainShown;
            try
            {
                File.WriteAllText(state, "{\"StateInfo\":{\"IsRepReached\":1},\"LockedDate\":\"9999-12-31 23:59:59\",\"QYLX\":{\"IsGeneralInvoice\":true}}");
                RunMain(NewDir(), new[] { Login("91110000TEST00001X") }, out mainShown, f =>
                {
                    if (f is TaxReportTips)
                        rows.AddRange(((DataGridView)f.Controls.Find("customStyleDataGrid1", true)[0]).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                });
            }
            finally { File.WriteAllText(state, shipped); }
            Assert.True(mainShown);
            Assert.StartsWith("增值税普通发票 因征期未汇总上传", Assert.Single(rows));
        }
    }

    [Collection("MainForm")]
    public class MainWindowPartsTests
    {
        // The main window with the plugins' menu (RzglTests loads them, and makes the log table of the log
        // query), made in a new working folder (its default.xml is there).
        static MDIMainForm NewMain()
        {
            Tests.Rzgl.RzglTests.FillLog(0, "INFO");
            Environment.CurrentDirectory = StartTests.NewDir();
            return new MDIMainForm(IntPtr.Zero);
        }

        [Fact]
        public void MenuTreeNodeClickRunsItsCommand()
        {
            string cwd = Environment.CurrentDirectory;
            using (MDIMainForm main = NewMain())
            {
                Environment.CurrentDirectory = cwd;
                main.Show();
                TreeView tree = (TreeView)main.Controls.Find("menuTree", true)[0];
                TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "日志管理").Nodes.Cast<TreeNode>().Single(n => n.Text == "日志查询");
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                Assert.Equal("日志查询", main.MdiChildren.OfType<Alritec.Fwkp.Rzgl.Form.RZCX>().Single().TabText);
            }
        }

        // Opens the menu editor from the menu bar's context menu, lets change act on its tree and presses 保存
        // (its message box is closed); returns once the editor is closed.
        static void EditMenu(MDIMainForm main, Action<TreeNode> change)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is ButtonManager && f.Visible && f.Tag == null)
                    {
                        f.Tag = f;
                        change(f.Controls.OfType<TreeView>().Single().Nodes[0].Nodes[0]);
                        // clicked after this tick: a timer does not tick within its own tick (the message box's loop)
                        f.BeginInvoke((Action)f.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick);
                    }
                    else if (f.GetType().Name == "MessageBoxForm") f.Close();
                }
            };
            timer.Start();
            try { ((MenuStrip)main.Controls.Find("menuStrip", true)[0]).ContextMenuStrip.Items[0].PerformClick(); }
            finally { timer.Stop(); }
        }

        static ToolStripItem LogQueryEntry(MDIMainForm main)
        {
            var menu = (MenuStrip)main.Controls.Find("menuStrip", true)[0];
            return ((ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "日志管理")).DropDownItems[0];
        }

        [Fact]
        public void MenuEditorRoundTripsWithMenuBarAndKeepsToolbar()
        {
            string cwd = Environment.CurrentDirectory;
            try
            {
                using (MDIMainForm main = NewMain())
                {
                    main.Show();
                    ToolStrip toolbar = (ToolStrip)main.Controls.Find("toolStripMenu", true)[0];
                    toolbar.Items.Add("add-in");
                    bool? wasChecked = null;
                    EditMenu(main, node => { wasChecked = node.Checked; node.Checked = false; });
                    Assert.True(wasChecked);
                    Assert.False(LogQueryEntry(main).Available);
                    using (MDIMainForm restarted = new MDIMainForm(IntPtr.Zero))
                    {
                        Assert.False(LogQueryEntry(restarted).Available);
                    }

                    EditMenu(main, node => { wasChecked = node.Checked; node.Checked = true; });
                    Assert.False(wasChecked);
                    Assert.True(LogQueryEntry(main).Available);
                    Assert.Contains("add-in", toolbar.Items.Cast<ToolStripItem>().Select(i => i.Text));
                }
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void ScreensOpenWithTheirResources()
        {
            using (var nav = new SysModifyNavForm())
            using (var evaluation = new ServiceEvaluationMain())
            {
                nav.Show();
                evaluation.Show();
                Assert.NotNull(((Button)nav.Controls.Find("btnSJBF", true)[0]).Image);
                Assert.NotNull(evaluation.BackgroundImage);
            }
        }

        [Fact]
        public void MenuEditorSavesDefaultXmlAndReloadsIt()
        {
            string dir = StartTests.NewDir();
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                File.WriteAllText("default.xml", "<menu><menu text=\"发票管理\"><menu text=\"发票填开\" fixed=\"true\" /><menu text=\"发票查询\" /></menu><menu text=\"系统设置\" /></menu>");
                var editor = new ButtonManager();
                int saved = 0;
                editor.SaveChange += delegate { saved++; };
                editor.TreeLoad();
                // not fixed, so it starts unchecked and is dropped on saving
                typeof(ButtonManager).GetMethod("SaveFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);

                XmlDocument doc = new XmlDocument();
                doc.Load("default.xml");
                Assert.Equal("<menu><menu text=\"发票管理\"><menu text=\"发票填开\" fixed=\"true\" /></menu><menu text=\"系统设置\" /></menu>", doc.DocumentElement.OuterXml);

                var reloaded = new ButtonManager();
                reloaded.TreeLoad();
                TreeView tree = reloaded.Controls.OfType<TreeView>().Single();
                Assert.Equal(new[] { "发票管理", "系统设置" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "发票填开" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        static string Message(TaxReportTips tips, int fpzl)
        {
            return (string)typeof(TaxReportTips).GetMethod("getMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tips, new object[] { fpzl });
        }

        // The device opens at the clock it is set to; that time is the start of its issuing period.
        static TaxCard OpenAt(DateTime clock)
        {
            TaxCard card = TaxCardFactory.CreateTaxCard();
            card.SetCardClock(clock);
            Assert.True(card.TaxCardOpen(Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"nsrsbh\":\"91110000TEST00001X\"}")), null));
            return card;
        }

        [Fact]
        public void ReportTipFollowsDeviceStateAndHideSettings()
        {
            TaxCard card = OpenAt(new DateTime(2024, 5, 20, 10, 0, 0));
            TaxStateInfo state = card.StateInfo;
            var tips = new TaxReportTips();
            try
            {
                state.IsRepReached = 0; state.ICRepInfo = 0;
                PropertyUtil.SetValue("TaxReportTipByDay", "");
                PropertyUtil.SetValue("TaxReportTipByMonth", "");
                Assert.False(tips.isShowed());

                state.IsRepReached = 1;
                Assert.True(tips.isShowed());
                Assert.StartsWith("因征期未汇总上传", Message(tips, 2));

                // hidden for the device's day (not the machine's)
                PropertyUtil.SetValue("TaxReportTipByDay", card.TaxClock.ToString("yyyy-MM-dd"));
                Assert.False(tips.isShowed());
                PropertyUtil.SetValue("TaxReportTipByDay", "2024-05-19");
                Assert.True(tips.isShowed());

                // summarised in the period's month, then looked at a month later
                state.IsRepReached = 0; state.ICRepInfo = 1;
                Assert.StartsWith("已执行汇总操作，汇总期间为", Message(tips, 0));
                Assert.Contains("请在下月1日之前", Message(tips, 0));
                card.SetCardClock(new DateTime(2024, 6, 3, 9, 0, 0));
                Assert.EndsWith("请到主管税务机关大厅报送汇总信息清卡。", Message(tips, 0));

                // a period that starts at 00:00 asks to clear the card before the lock date
                OpenAt(new DateTime(2024, 7, 1, 0, 0, 30));
                Assert.Contains("前清卡成功，否则将暂停开票功能", Message(tips, 0));
            }
            finally
            {
                state.IsRepReached = 0; state.ICRepInfo = 0;
                PropertyUtil.SetValue("TaxReportTipByDay", "");
                tips.Dispose();
            }
        }
    }
}
