/*
 * Stacks OutlookBarNode items vertically inside a panel. Any change to Nodes triggers a repaint,
 * and each paint first fills the area with the form's back colour. It then gives every node its
 * Top and Height: unchecked nodes are 26 pixels tall and checked nodes take the remaining height,
 * with 3-pixel gaps between nodes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Properties;

namespace Alritec.Framework.Plugin.Core.Controls.OutlookBar
{
	public class OutlookBar : AlritecPNL
	{
		/// <summary>
		/// Created in the constructor, which subscribes its Changed event so that edits to the
		/// collection trigger a repaint.
		/// </summary>
		private OutlookBarNodeCollection _nodes;

		private IContainer components;

		public OutlookBarNodeCollection Nodes
		{
			get
			{
				return _nodes;
			}
		}

		public OutlookBar()
		{
			_nodes = new OutlookBarNodeCollection();
			_nodes.Changed += _nodes_Changed;
			InitializeComponent();
		}

		private void _nodes_Changed(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			bool hasNodes = false;
			int checkedHeight = 0;
			Graphics graphics = pe.Graphics;
			if (graphics != null)
			{
				// Covers the area with the form's back colour, using the form's size rather than
				// the control's.
				graphics.FillRectangle(new SolidBrush(base.FindForm().BackColor), new Rectangle(0, 0, base.FindForm().Width, base.FindForm().Height));
			}
			if (_nodes.Count > 0)
			{
				hasNodes = true;
			}
			int nodeTop = 0;
			if (hasNodes)
			{
				// Height left for a checked node. Example: a client height of 300 with 3 nodes
				// gives 300 - 6 - 26 = 268, and a single node gives 300 - 0 - 22 = 278. Every
				// checked node gets this same height.
				checkedHeight = ((_nodes.Count > 1) ? (base.ClientRectangle.Height - 3 * (_nodes.Count - 1) - 26) : (base.ClientRectangle.Height - 3 * (_nodes.Count - 1) - 22));
			}
			foreach (OutlookBarNode node in _nodes)
			{
				// Each node after the first is placed 3 pixels below the previous one, and every
				// node is resized.
				if (node != _nodes[0])
				{
					nodeTop += 3;
				}
				node.Top = nodeTop;
				if (node.Checked)
				{
					node.Height = checkedHeight;
				}
				else
				{
					node.Height = 26;
				}
				// Advances the running top so the next node starts right below this one.
				nodeTop += node.Height;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
