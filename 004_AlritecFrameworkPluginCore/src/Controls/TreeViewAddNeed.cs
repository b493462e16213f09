/*
 * A Windows Forms user control that shows hierarchical TreeNodeTemp data in an AlritecTVW tree,
 * with an image list, a two-item context menu, a background worker and an AlritecPIC picture box.
 * AddTree turns a TreeNodeTemp list into tree nodes recursively and stores each entry's Value in
 * the node's Tag. When a node is selected, treeView1_AfterSelect matches that Tag against the
 * entries in mNodeList. It then records the selection in mSelectBM and mIsShowBM and raises
 * onTreeNodeClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace Alritec.Framework.Plugin.Core.Controls
{
    [Description("树编码控件")]
    public class TreeViewAddNeed : UserControl
    {
        /// <summary>
        /// Handlers for getListNodes take a path string and return the nodes to display for it.
        /// </summary>
        public delegate List<TreeNodeTemp> GetListNodes(string path);
        public delegate void OnTreeNodeDoubleClick(string code, string name, object item);
        /// <summary>
        /// Click handlers receive the matched entry's Value as a string, its Name and its Item.
        /// </summary>
        public delegate void OnTreeNodeClick(string code, string name, object item);
        public event GetListNodes getListNodes;
        public event OnTreeNodeDoubleClick onTreeNodeDoubleClick;
        public event OnTreeNodeClick onTreeNodeClick;

        private string mRootNodeString;

        /// <summary>
        /// Copied from the matched entry's IsShowBM each time a selection raises onTreeNodeClick.
        /// </summary>
        private bool mIsShowBM = false;

        private bool mShowTree = true;
        public bool ShowTree
        {
            get { return mShowTree; }
        }

        private List<TreeNodeTemp> mNodeList;
        public List<TreeNodeTemp> listNode
        {
            get { return mNodeList; }
        }

        /// <summary>
        /// Holds the Tag text of the last selected node, written by treeView1_AfterSelect.
        /// </summary>
        private string mSelectBM;
        public string SelectBM
        {
            get { return mSelectBM; }
            set { mSelectBM = value; }
        }

        private string text;
        public TreeNode TopNode
        {
            get { return treeView1.TopNode; }
        }

        private TreeNode selectedNode = null;
        public TreeNode SelectedNode
        {
            get
            {
                if (null == selectedNode)
                {
                    return null;
                }
                return selectedNode;
            }
        }

        public string RootNodeString
        {
            set { mRootNodeString = value; }
            get { return mRootNodeString; }
        }

        private IContainer components;
        private AlritecTVW treeView1;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ShowBMToolStripMenuItem;
        private ToolStripMenuItem ShowMCToolStripMenuItem;
        private BackgroundWorker backgroundWorker1;
        private AlritecPIC pictureBox1;

        public TreeViewAddNeed()
        {
            InitializeComponent();
        }

        public void TreeLoad()
        {
        }

        /// <summary>
        /// Clears prevNode's children first, so calling this again replaces the branch instead of
        /// appending to it, and a null list leaves the branch empty. Each entry becomes a node with
        /// image 0, or image 1 if it has children, and its Value as Tag. Children must be non-null
        /// because Count is read on every entry. For example, an entry with two leaf children gets
        /// image 1, and the recursion adds two image-0 nodes beneath it.
        /// </summary>
        private void AddTree(List<TreeNodeTemp> ListNodes, TreeNode prevNode)
        {
            prevNode.Nodes.Clear();

            if (ListNodes != null)
            {
                foreach (TreeNodeTemp node in ListNodes)
                {
                    TreeNode currentNode = new TreeNode();
                    currentNode.Text = node.Name;
                    currentNode.ImageIndex = 0;
                    if (node.Children.Count > 0)
                    {
                        currentNode.ImageIndex = 1;
                    }
                    currentNode.Tag = node.Value;
                    prevNode.Nodes.Add(currentNode);
                    if (node.Children.Count > 0)
                    {
                        this.AddTree(node.Children, currentNode);
                    }
                }
            }
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void treeView1_Leave(object sender, EventArgs e)
        {
        }

        private void treeView1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void treeView1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void NameToCode(TreeNode theNode)
        {
        }

        private void CodeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void NameToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing unless a click handler is attached, mNodeList has entries, and the node and
        /// its Tag are non-null.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (null != onTreeNodeClick && null != e)
            {
                TreeNode selectNode = e.Node;
                if (null == mNodeList || mNodeList.Count <= 0)
                {
                    return;
                }
                if (null == selectNode || null == selectNode.Tag)
                {
                    return;
                }

                // Only the top-level entries of mNodeList are searched, not their Children.
                foreach (TreeNodeTemp node in mNodeList)
                {
                    // Assigned before the comparison, so it takes the Tag text even when no entry
                    // matches.
                    mSelectBM = selectNode.Tag.ToString();
                    // The first entry whose Value compares equal to the Tag raises the event, and
                    // break ends the search.
                    if (node.Value.CompareTo(selectNode.Tag) == 0)
                    {
                        mIsShowBM = node.IsShowBM;
                        onTreeNodeClick(node.Value.ToString(), node.Name, node.Item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// components owns imageList1 and contextMenuStrip1, because both were constructed with it,
        /// so disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the child controls are configured. pictureBox1 is added before
        /// treeView1, which puts it at the front of the z-order above the docked tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.treeView1 = new AlritecTVW();
            this.imageList1 = new ImageList(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ShowBMToolStripMenuItem = new ToolStripMenuItem();
            this.ShowMCToolStripMenuItem = new ToolStripMenuItem();
            this.backgroundWorker1 = new BackgroundWorker();
            this.pictureBox1 = new AlritecPIC();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.Leave += new EventHandler(this.treeView1_Leave);
            this.treeView1.MouseEnter += new EventHandler(this.treeView1_MouseEnter);
            this.treeView1.MouseLeave += new EventHandler(this.treeView1_MouseLeave);

            this.imageList1.TransparentColor = Color.Transparent;

            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.ShowBMToolStripMenuItem,
                this.ShowMCToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";

            this.ShowBMToolStripMenuItem.CheckOnClick = true;
            this.ShowBMToolStripMenuItem.Name = "ShowBMToolStripMenuItem";
            this.ShowBMToolStripMenuItem.CheckedChanged += new EventHandler(this.CodeToolStripMenuItem_CheckedChanged);

            this.ShowMCToolStripMenuItem.CheckOnClick = true;
            this.ShowMCToolStripMenuItem.Name = "ShowMCToolStripMenuItem";
            this.ShowMCToolStripMenuItem.CheckedChanged += new EventHandler(this.NameToolStripMenuItem_CheckedChanged);

            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);

            this.pictureBox1.Name = "pictureBox1";

            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.treeView1);
            this.Name = "TreeViewAddNeed";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
