using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Command;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.MessageDlg;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Tree;
using Alritec.Framework.Plugin.Core.Util;
using Xunit;

namespace PluginCore.Tests
{
    /// <summary>Command named by the test .addin.</summary>
    public class RuntimeTestCommand : AbstractCommand
    {
        public static int Runs;
        public static bool Valid = true;
        public static DockForm LastForm;

        protected override bool SetValid() { return Valid; }

        protected override void RunCommand()
        {
            Runs++;
            LastForm = ShowForm<DockForm>();
        }
    }

    // One class, so the tests that share static state (settings, plugin tree) never run in parallel.
    public class RuntimeTests
    {
        private const string Cmd = "PluginCore.Tests.RuntimeTestCommand";

        private static readonly Lazy<bool> plugins = new Lazy<bool>(() =>
        {
            string dir = Path.GetDirectoryName(typeof(RuntimeTests).Assembly.Location);
            string addin = Path.Combine(dir, "RuntimeTest.addin");
            File.WriteAllText(addin, "<AddIn><Runtime><Import assembly='" + Path.GetFileName(typeof(RuntimeTests).Assembly.Location) + "'/></Runtime>"
                + "<Path path='RuntimeTest'>"
                + "<Function name='open' type='menuItem' label='Open' class='" + Cmd + "'><Function name='sub' type='menuItem' label='Sub'/></Function>"
                + "<Function name='tool' type='toolbarItem' label='Tool' class='" + Cmd + "'/>"
                + "<Function name='node' type='treeNode' label='Node' class='" + Cmd + "' insertbefore='open'/>"
                + "</Path><Path path='RuntimeCycle'>"
                + "<Function name='a' type='menuItem' insertafter='b'/><Function name='b' type='menuItem' insertafter='a'/>"
                + "</Path></AddIn>");
            try
            {
                CoreStartup.LoadPlugins(typeof(RuntimeTests).Assembly);
            }
            finally
            {
                File.Delete(addin);
            }
            return true;
        });

        [Fact]
        public void LoadProperty_Save_KeepsTheFolderSettingsAcrossARestart()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);

            // No settings.xml yet: nothing is loaded, and nothing breaks.
            CoreStartup.LoadProperty(dir);
            Assert.Null(PropertyUtil.GetValue("_KPQH"));
            Assert.Equal("d", PropertyUtil.GetValue("_KPQH", "d"));

            PropertyUtil.SetValue("_KPQH", "11");
            PropertyUtil.Save();
            PropertyUtil.SetValue("_KPQH", "unsaved");

            CoreStartup.LoadProperty(dir);
            Assert.Equal("11", PropertyUtil.GetValue("_KPQH"));
            Assert.True(File.Exists(Path.Combine(dir, "settings.xml")));
        }

        [Fact]
        public void LoadPlugins_BuildChilds_MakesSortedItemsWhoseClickRunsTheCommand()
        {
            Assert.True(plugins.Value);
            using (Form owner = new Form { IsMdiContainer = true })
            {
                ArrayList items = PlugInTree.BuildChilds("/UserNodes/RuntimeTest", owner);

                Assert.Equal(3, items.Count);
                TreeNodeCommand node = Assert.IsType<TreeNodeCommand>(items[0]);   // insertbefore='open'
                ToolStripMenuItem menu = Assert.IsType<ToolStripMenuItem>(items[1]);
                Assert.IsType<ToolStripButton>(items[2]);
                Assert.Equal("Open", menu.Text);
                Assert.Equal("Sub", menu.DropDownItems[0].Text);

                RuntimeTestCommand.Valid = true;
                int runs = RuntimeTestCommand.Runs;
                menu.PerformClick();
                Assert.Equal(runs + 1, RuntimeTestCommand.Runs);
                Assert.Same(owner, RuntimeTestCommand.LastForm.MdiParent);

                node.onClick();
                Assert.Equal(runs + 2, RuntimeTestCommand.Runs);

                // SetValid says no: the command does not run.
                RuntimeTestCommand.Valid = false;
                node.onClick();
                Assert.Equal(runs + 2, RuntimeTestCommand.Runs);
                RuntimeTestCommand.Valid = true;
            }
        }

        [Fact]
        public void BuildChilds_RefusesCyclicInsertAfter()
        {
            Assert.True(plugins.Value);
            // SortFunctions shows modal message boxes before it throws: close each as it opens.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += delegate
                {
                    ArrayList open;
                    try { open = new ArrayList(Application.OpenForms); }
                    catch (InvalidOperationException) { return; } // changed by another UI thread: next tick
                    foreach (Form form in open)
                    {
                        if (form.Modal) form.Close();
                    }
                };
                closer.Start();
                Assert.Throws<CyclicDependException>(() => PlugInTree.BuildChilds("/UserNodes/RuntimeCycle", null));
            }
        }

        [Fact]
        public void MessageManager_ReadsTheMessageFromTheCatalogue()
        {
            // The program looks beside Application.StartupPath, which under the test host is the
            // host's folder; point the lookup at the catalogue the build copied beside the tests.
            string catalogue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GwmxSH.xml");
            typeof(MessageManager).GetField("strMsgFileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, catalogue);

            Assert.Equal("请选择要删除的记录。", MessageManager.GetMessageInfo("FPZF-000001"));
            Assert.Equal("提示", MessageManager.GetMessageTitle("FPZF-000001"));

            // a solution keeps only the parts whose placeholders have parameters
            string fields = "<T.Type>提示</T.Type><T.Body>提示</T.Body><T.Operate>查询</T.Operate><T.Title>提示</T.Title>"
                + "<T.MessageBoxButtons>OK</T.MessageBoxButtons><T.MessageBoxDefaultButton>Button1</T.MessageBoxDefaultButton><T.MessageBoxIcon>Information</T.MessageBoxIcon>";
            string solutions = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(solutions, "<root><Message>" + fields.Replace("T.", "S3.") + "<S3.Solution>查 {0};改 {1};删 {2}</S3.Solution>"
                + fields.Replace("T.", "S1.") + "<S1.Solution>{0} 与 {1}</S1.Solution></Message></root>");
            typeof(MessageManager).GetField("strMsgFileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, solutions);
            try
            {
                Assert.Equal("查 发票", MessageManager.GetMessageSolution("S3", new object[] { "发票" }));
                Assert.Equal("", MessageManager.GetMessageSolution("S1", new object[] { "发票" }));
            }
            finally
            {
                typeof(MessageManager).GetField("strMsgFileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, catalogue);
                File.Delete(solutions);
            }
        }

        [Fact]
        public void MsgWait_ShowsTheTextAndMsgWaitWithoutTextClosesTheBox()
        {
            MessageHelper.MsgWait("正在初始化...");
            ProcessForm box = null;
            Until(() => (box = FindBox()) != null && box.Visible && box.Message == "正在初始化...");

            MessageHelper.MsgWait();
            Until(() => !box.Visible);
        }

        [Fact]
        public void XmlManager_GetValueReadsTheNodeText()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(file, "<Root><SLH>1</SLH></Root>");

            Assert.Equal("1", XmlManager.GetValue(file, "Root/SLH"));
            Assert.Equal("Invalid", XmlManager.GetValue(file, "Root/NONE"));

            // Each file keeps its own values once another file has been read.
            string other = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(other, "<Root><SLH>2</SLH></Root>");
            Assert.Equal("2", XmlManager.GetValue(other, "Root/SLH"));
            Assert.Equal("1", XmlManager.GetValue(file, "Root/SLH"));
        }

        [Fact]
        public void PreShowInfo_ReturnsTheButtonClicked()
        {
            // Clicks 否 once the box shows; a box still open after that is closed, so a dead button fails.
            using (System.Windows.Forms.Timer clicker = new System.Windows.Forms.Timer { Interval = 300 })
            {
                int ticks = 0;
                clicker.Tick += delegate
                {
                    ArrayList open;
                    try { open = new ArrayList(Application.OpenForms); }
                    catch (InvalidOperationException) { return; }
                    foreach (Form form in open)
                    {
                        if (form is SysMessageBox && ticks++ == 0) ((Button)form.Controls.Find("btnNo", true)[0]).PerformClick();
                        else if (form is SysMessageBox) form.Close();
                    }
                };
                clicker.Start();
                Assert.Equal(DialogResult.No, BasePreint.PreShowInfo("继续?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1));
            }
        }

        private static ProcessForm FindBox()
        {
            ArrayList open;
            try { open = new ArrayList(Application.OpenForms); }
            catch (InvalidOperationException) { return null; } // changed by the box's thread: look again
            foreach (Form form in open)
            {
                if (form is ProcessForm)
                {
                    return (ProcessForm)form;
                }
            }
            return null;
        }

        private static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }
    }
}
