using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Alritec.Framework.MainForm.UpDown;
using Alritec.Framework.Plugin.Core.Plugin;
using Alritec.Framework.Plugin.Core.Tree;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.MainForm
{
    /// <summary>
    /// The main window: the menu bar, the toolbar and the menu tree built from the plug-in tree, the
    /// menu and tool panels on the left, the notice board in the middle. The menu editor (ButtonManager) picks
    /// the menu entries shown; its file default.xml also caches the menu.
    /// </summary>
    public class MDIMainForm : FormMain
    {
        private const string MenuFile = "default.xml";

        private readonly log4net.ILog log = LogUtil.GetLogger<MDIMainForm>();

        /// <summary>启动窗体句柄</summary>
        private IntPtr parentHwnd;

        private MenuStrip menuStrip;
        private ContextMenuStrip menuContext;
        private ToolStrip toolStripMenu;
        private Panel leftPanel;
        private DockOutLookBar dockOutLookBar;
        private TreeView menuTree;
        private DockToolForm dockToolForm;
        private PubNotice pubNotice;

        public MDIMainForm(IntPtr parentHwnd)
        {
            this.parentHwnd = parentHwnd;
            InitializeComponent();
            AddItems(toolStripMenu.Items, PlugInTree.BuildChilds(PlugInPath.ToolonairiBarPath, this));
            LoadMenus();
            ShowDockForm(dockOutLookBar, DockStyle.Fill);
            ShowDockForm(dockToolForm, DockStyle.Bottom);
            pubNotice.MdiParent = this;
            pubNotice.Show();
        }

        /// <summary>
        /// Builds the menu bar and the menu tree from the plug-in tree; the menu shows the entries
        /// that default.xml lists (all while it lists none), except those it marks fixed="false".
        /// The file is then written back with the whole menu, each entry marked fixed as it shows,
        /// so the editor checks the entries shown and can bring back the hidden ones.
        /// </summary>
        private void LoadMenus()
        {
            menuStrip.Items.Clear();
            AddItems(menuStrip.Items, PlugInTree.BuildChilds(PlugInPath.MenuBarPath, this));
            menuTree.Nodes.Clear();
            foreach (object node in PlugInTree.GetTreeNode(PlugInPath.MenuBarPath).BuildChilds(this, true))
            {
                menuTree.Nodes.Add((TreeNode)node);
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (File.Exists(MenuFile))
            {
                doc.Load(MenuFile);
            }
            if (doc.DocumentElement != null && doc.DocumentElement.HasChildNodes)
            {
                ShowChosen(menuStrip.Items, doc.DocumentElement);
            }
            doc = new XmlDocument();
            doc.AppendChild(WriteMenu(doc, menuStrip.Items, doc.CreateElement("menu")));
            doc.Save(MenuFile);
        }

        private static void AddItems(ToolStripItemCollection items, ArrayList built)
        {
            if (built == null)
            {
                return;
            }
            foreach (object item in built)
            {
                if (item is ToolStripItem)
                {
                    items.Add((ToolStripItem)item);
                }
            }
        }

        private static void ShowChosen(ToolStripItemCollection items, XmlNode chosen)
        {
            foreach (ToolStripItem item in items)
            {
                XmlNode node = chosen == null ? null : chosen.SelectSingleNode("menu[@text='" + item.Text.Replace("'", "") + "']");
                item.Visible = node != null && ((XmlElement)node).GetAttribute("fixed") != "false";
                if (item is ToolStripMenuItem)
                {
                    ShowChosen(((ToolStripMenuItem)item).DropDownItems, node);
                }
            }
        }

        private static XmlElement WriteMenu(XmlDocument doc, ToolStripItemCollection items, XmlElement parent)
        {
            foreach (ToolStripItem item in items)
            {
                XmlElement element = doc.CreateElement("menu");
                element.SetAttribute("text", item.Text);
                element.SetAttribute("fixed", item.Available ? "true" : "false");
                parent.AppendChild(element);
                if (item is ToolStripMenuItem)
                {
                    WriteMenu(doc, ((ToolStripMenuItem)item).DropDownItems, element);
                }
            }
            return parent;
        }

        private void ShowDockForm(Form form, DockStyle dock)
        {
            form.TopLevel = false;
            form.Dock = dock;
            leftPanel.Controls.Add(form);
            form.Show();
        }

        private void menuTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNodeCommand_All command = e.Node as TreeNodeCommand_All;
            if (command != null)
            {
                command.onClick();
            }
        }

        private void menuSetting_Click(object sender, EventArgs e)
        {
            ButtonManager manager = new ButtonManager();
            manager.SaveChange += delegate { LoadMenus(); };
            manager.TreeLoad();
            manager.ShowDialog(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            TaxReportTips tips = new TaxReportTips();
            if (tips.isShowed())
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                tips.setPostion(area.Right, area.Bottom);
                tips.Show(this);
            }
            try
            {
                // 从主窗体入口函数执行的发票上行
                new FpUpLoadClass().UploadInMainThread(true, true);
            }
            catch (Exception ex)
            {
                log.Error("发票上传异常:" + ex.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuContext = new ContextMenuStrip();
            this.toolStripMenu = new ToolStrip();
            this.leftPanel = new Panel();
            this.dockOutLookBar = new DockOutLookBar(this);
            this.menuTree = new TreeView();
            this.dockToolForm = new DockToolForm(this);
            this.pubNotice = new PubNotice();
            this.SuspendLayout();
            // menuStrip
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ContextMenuStrip = this.menuContext;
            this.menuContext.Items.Add("菜单设置树", null, new EventHandler(this.menuSetting_Click));
            // toolStripMenu
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.ImageScalingSize = new Size(32, 32);
            // menuTree
            this.menuTree.Dock = DockStyle.Fill;
            this.menuTree.Name = "menuTree";
            this.menuTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.menuTree_NodeMouseClick);
            this.dockOutLookBar.Controls.Add(this.menuTree);
            // leftPanel
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Width = this.dockOutLookBar.Width;
            this.leftPanel.Name = "leftPanel";
            // MDIMainForm
            this.IsMdiContainer = true;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIMainForm";
            this.Text = "增值税发票税控开票软件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
