/*
 * Builds a checkable menu tree from the XML file default.xml, lets the user tick which entries to
 * keep, and writes the ticked entries back to the same file. TreeLoad clears the tree and calls
 * LoadFile, which adds each top-level menu element as a node and has NodeSelect recurse through
 * its children, passing each element's markup down in a dictionary keyed by display text. Saving
 * walks the tree the other way: SaveFile writes checked top-level nodes and treeNext their checked
 * descendants, then the save handler raises SaveChange and closes the form. The file name is
 * relative, so it resolves against the process working directory.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using System.ComponentModel;
using System.Drawing;
namespace Alritec.Framework.MainForm
{
    public class ButtonManager : SkinFormT
    {
        /// <summary>
        /// Raised after saving with a null sender and null event arguments, so handlers must not
        /// read either.
        /// </summary>
        public event EventHandler SaveChange;

        #region 初始化

        private System.ComponentModel.IContainer components = null;
        private LastTree lastTree1;
        private AlritecBTN but_save;
        private AlritecBTN but_cancal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lastTree1 = new Alritec.Framework.Plugin.Core.Controls.LastTree();
            this.but_save = new Alritec.Framework.Plugin.Core.Controls.AlritecBTN();
            this.but_cancal = new Alritec.Framework.Plugin.Core.Controls.AlritecBTN();
            this.SuspendLayout();
            // 
            // lastTree1
            // 
            this.lastTree1.AutoSize = true;
            this.lastTree1.CheckBoxes = true;
            this.lastTree1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lastTree1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.lastTree1.HotTracking = true;
            this.lastTree1.Location = new System.Drawing.Point(0, 0);
            this.lastTree1.Name = "lastTree1";
            this.lastTree1.Size = new System.Drawing.Size(734, 434);
            this.lastTree1.TabIndex = 1;
            // 
            // but_save
            // 
            this.but_save.Location = new System.Drawing.Point(595, 438);
            this.but_save.Name = "but_save";
            this.but_save.Size = new System.Drawing.Size(60, 23);
            this.but_save.TabIndex = 2;
            this.but_save.Text = "保存";
            this.but_save.UseVisualStyleBackColor = true;
            this.but_save.Click += new System.EventHandler(this.but_save_Click);
            // 
            // but_cancal
            // 
            this.but_cancal.Location = new System.Drawing.Point(663, 438);
            this.but_cancal.Name = "but_cancal";
            this.but_cancal.Size = new System.Drawing.Size(60, 23);
            this.but_cancal.TabIndex = 3;
            this.but_cancal.Text = "关闭";
            this.but_cancal.UseVisualStyleBackColor = true;
            this.but_cancal.Click += new System.EventHandler(this.but_cancal_Click);
            // 
            // ButtonManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 471);
            this.Controls.Add(this.but_cancal);
            this.Controls.Add(this.but_save);
            this.Controls.Add(this.lastTree1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(400, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ButtonManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "菜单设置树";
            this.ResumeLayout(false);

        }

        #endregion
        #region 事件方法

        /// <summary>
        /// 保存主菜单改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_save_Click(object sender, EventArgs e)
        {
            {
                // Runs first; if it throws, no event is raised, no message is shown and the form
                // stays open.
                SaveFile();
                EventHandler eventHandler = SaveChange;
                TreeNode node = lastTree1.TopNode;
                if (node != null)
                {
                    lastTree1.CheckNode(node);
                }
                if (eventHandler != null)
                {
                    eventHandler(null, null);
                }
                MessageBox.Show(this, "保存成功!");
            }
            Close();
        }

        private void but_cancal_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// The tree starts empty; callers must call TreeLoad before showing the form.
        /// </summary>
        public ButtonManager()
        {
            InitializeComponent();
        }

        public void TreeLoad()
        {
            lastTree1.Nodes.Clear();
            LoadFile();
        }

        private void LoadFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                // On failure the document stays empty, so the lookup below returns null and the
                // user sees a second message.
                doc.Load("default.xml");
            }
            catch (Exception exce)
            {
                MessageBox.Show("无法读取菜单缓存文件。" + exce.Message, "提示");
            }
            XmlNode mainmenu = doc.SelectSingleNode("menu");
            if (mainmenu == null)
            {
                MessageBox.Show("无法读取菜单缓存文件。");
                return;
            }
            foreach (XmlNode xn in mainmenu.ChildNodes)
            {
                // Skips comments, text nodes and elements lacking a text attribute.
                if (xn.Attributes == null || xn.Attributes["text"] == null) continue;
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add(xn.Attributes["text"].Value, xn.OuterXml);
                TreeNode node = lastTree1.Nodes.Add(xn.Attributes["text"].Value);
                NodeSelect(node, dict);
                // Top-level entries are always checked on load, whatever their children say.
                node.Checked = true;
                node.Expand();
            }
        }

        private void NodeSelect(TreeNode node, Dictionary<string, string> dict)
        {
            if (dict.ContainsKey(node.Text))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(dict[node.Text]);
                    XmlElement root = doc.DocumentElement;
                    if (root.Attributes["fixed"] != null)
                    {
                        // Only the literal "true" checks the node; the |= keeps a check already
                        // set.
                        node.Checked |= root.Attributes["fixed"].Value == "true" ? true : false;
                    }
                    foreach (XmlNode xn in root.ChildNodes)
                    {
                        if (xn.Attributes == null || xn.Attributes["text"] == null) continue;
                        TreeNode child = node.Nodes.Add(xn.Attributes["text"].Value);
                        // Overwrites any earlier entry with the same text, but the recursive call
                        // reads this fresh markup at once, so duplicate names still expand from
                        // their own element.
                        dict[xn.Attributes["text"].Value] = xn.OuterXml;
                        NodeSelect(child, dict);
                        // A checked child checks its parent, so a saved grandchild with
                        // fixed="true" re-checks its parent and, as the recursion returns, every
                        // ancestor.
                        if (child.Checked)
                        {
                            node.Checked = true;
                        }
                    }
                }
                catch (Exception exce)
                {
                    MessageBox.Show("菜单内容读取错误" + exce.Message, "提示");
                    // Malformed markup shows the error and drops this node from the tree.
                    lastTree1.Nodes.Remove(node);
                }
            }
        }

        private void SaveFile()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement element = xmlDoc.CreateElement("menu");
            xmlDoc.AppendChild(element);
            foreach (TreeNode node1 in lastTree1.Nodes)
            {
                // An unchecked node is left out together with its whole subtree, even checked
                // descendants.
                if (!node1.Checked) continue;
                XmlElement xe = xmlDoc.CreateElement("menu");
                xe.SetAttribute("text", node1.Text);
                element.AppendChild(xe);
                foreach (TreeNode node2 in node1.Nodes)
                {
                    if (!node2.Checked) continue;
                    treeNext(node2, xe, xmlDoc);
                }
            }
            // Saved child elements carry fixed="true", so they start checked again after reloading.
            xmlDoc.Save("default.xml");
        }

        private void treeNext(TreeNode node, XmlElement xe, XmlDocument xmlDoc)
        {
            XmlElement chxe = xmlDoc.CreateElement("menu");
            chxe.SetAttribute("text", node.Text);
            chxe.SetAttribute("fixed", "true");
            xe.AppendChild(chxe);
            foreach (TreeNode node1 in node.Nodes)
            {
                if (!node1.Checked) continue;
                treeNext(node1, chxe, xmlDoc);
            }
        }
    }
}
