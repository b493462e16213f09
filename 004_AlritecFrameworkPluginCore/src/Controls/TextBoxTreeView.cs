/*
 * A text box with a clickable strip at its right edge that pops up a tree for picking a code.
 * Clicking the strip wires up the tree control and shows it below the box. The tree asks for child
 * nodes through getListNodes and reports a double-clicked node: its code is stored in SelectBM,
 * and its display text comes back from the selectChanged handler. The control holds no node data
 * itself; both lookups are answered by its subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 带树形
    /// </summary>
    public partial class TextBoxTreeView : AlritecTXT
    {
        private PopupHost host;
        private TreeViewAddNeed treeViewSelect;

        private string selectBM;

        /// <summary>
        /// The events use explicit add/remove over private delegate fields. The handlers below copy
        /// the field to a local before the null check.
        /// </summary>
        private SelectChanged selectChangedHandler;
        /// <summary>
        /// 树形结构
        /// </summary>
        public event SelectChanged selectChanged
        {
            add
            {
                selectChangedHandler += value;

            }
            remove
            {
                selectChangedHandler -= value;
            }
        }

        private GetListNodes getListNodesHandler;
        public event GetListNodes getListNodes
        {
            add
            {
                getListNodesHandler += value;

            }
            remove
            {
                getListNodesHandler -= value;
            }

        }

        /// <summary>
        /// 树形文本框(注:此控件是在LEFT对齐的情况下才能使用)
        /// </summary>
        public TextBoxTreeView()
            : base()
        {
        }

        /// <summary>
        /// 根目录数据
        /// </summary>
        public string RootNodeString
        {
            get;
            set;
        }

        /// <summary>
        /// 在使用编码用的选择时，取得树形编码
        /// </summary>
        public string SelectBM
        {
            get { return selectBM; }
            set { selectBM = value; }
        }

        /// <summary>
        /// 加载树形的数据
        /// </summary>
        public void TreeLoad()
        {
            treeViewSelect = treeViewSelect ?? new TreeViewAddNeed();
            // Removing before adding keeps each handler subscribed once, however often TreeLoad
            // runs.
            treeViewSelect.getListNodes -= treeViewSelect_getListNodes;
            treeViewSelect.getListNodes += treeViewSelect_getListNodes;
            treeViewSelect.onTreeNodeDoubleClick -= treeViewSelect_onTreeNodeDoubleClick;
            treeViewSelect.onTreeNodeDoubleClick += treeViewSelect_onTreeNodeDoubleClick;
            treeViewSelect.TreeLoad();
        }
        /// <summary>
        /// 单击加载树形数据
        /// </summary>
        /// <param name="ParentBM"></param>
        /// <returns></returns>
        private List<TreeNodeTemp> treeViewSelect_getListNodes(string ParentBM)
        {
            GetListNodes receive = getListNodesHandler;
            GetTextEventArgs e = new GetTextEventArgs(ParentBM);
            if (receive != null)
            {
                // With several subscribers, only the last one's return value is used; with none,
                // the tree receives null.
                return receive(this, e);
            }
            return null;
        }
        /// <summary>
        /// 双击加载内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewSelect_onTreeNodeDoubleClick(string code, string name, object item)
        {
            SelectChanged selectchanged = selectChangedHandler;
            GetTextEventArgs ee;
            string text = null;
            selectBM = code;
            ee = new GetTextEventArgs(selectBM);
            if (selectchanged != null)
            {
                text = selectchanged(this, ee);//根据编码返回中文的名称
            }
            // With no handler attached, the text is set to null while SelectBM still takes the new
            // code.
            this.Text = text;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (this.ImageRect.Contains(e.X, e.Y) && e.Button == MouseButtons.Left)
            {
                // TreeLoad must run first: it creates treeViewSelect, which the popup host wraps
                // when it is built once on the first click.
                TreeLoad();
                host = host ?? new PopupHost(treeViewSelect);
                host.Show(this, 0, this.Height);
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// 要显示树形的大小
        /// </summary>
        private Rectangle ImageRect
        {
            get
            {
                // A 15×20 strip at the right edge; for a width of 120, it spans x 105 to 120 and y
                // 0 to 20.
                return new Rectangle(this.Width - 15, 0, 15, 20);
            }
        }
    }
}
