/*
 * Owner-drawn tree view styled as a button bar. The constructor sets the fonts, hooks DrawNode and
 * applies defaults, including OwnerDrawAll, so CustomDrawNode paints every row itself. For each
 * row it highlights the selection, draws a bullet at the Pad offset, then the text indented by
 * level, plus a Wingdings glyph on levels 1 and 2. The SubNodeIndent and Pad setters repaint the
 * control; StartColor and EndColor only store their values.
 */
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.Plugin.Core
{
	public class TreeViewBtnBar : AlritecTVW
	{
		private Color _startColor;
		private Color _endColor;
		private readonly Image _subNodeImage;
		private readonly Font nodeFont;
		private readonly Font subNodeFont;
		private int subNodeIndent;
		/// <summary>
		/// Backs Pad, the horizontal offset added to the bullet, the text and the level glyphs.
		/// </summary>
		private int suojin;

		public TreeViewBtnBar()
		{
			this.ShowPlusMinus = false;
			nodeFont = new Font("微软雅黑", 9F, FontStyle.Bold);  //设置ButtonBar的font 
			subNodeFont = new Font("微软雅黑", 9F, FontStyle.Bold);

			Font = new Font("微软雅黑", 9F, FontStyle.Bold);
			this.DrawNode += new DrawTreeNodeEventHandler(this.CustomDrawNode);
			this.SetDefaultProperty();
		}

		#region 

		public int SubNodeIndent
		{
			get { return this.subNodeIndent;}
			set { this.subNodeIndent = value;  this.Invalidate();  }
		}

		public int Pad
		{
			get { return this.suojin;}
			set { this.suojin = value; this.Invalidate();}
		}

		public Color StartColor 
		{
			get { return this._startColor; }
			set { this._startColor = value; }
		}

		public Color EndColor
		{
			get { return this._endColor; }
			set { this._endColor = value; }
		}

		private void SetDefaultProperty()
		{
			this._startColor = Color.FromArgb(223, 236, 253);
			this._endColor = Color.FromArgb(255, 255, 255);

			this.subNodeIndent = 12;
			this.BackColor = Color.White;
			this.BorderStyle = BorderStyle.None;
			// With OwnerDrawAll the control paints no node content itself, so anything
			// CustomDrawNode skips stays blank.
			this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
			this.HideSelection = false;
			this.ItemHeight = 28;
			this.Indent = 16;	//在此处修改缩进距离
			this.Padding = new System.Windows.Forms.Padding(1, 5, 0, 5);  //设置树中的边距值
		}

		private void CustomDrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			int Margin = 2;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			//表示绘制节点
			Rectangle bounds = new Rectangle(0, e.Node.Bounds.Top, this.Width, e.Node.Bounds.Height);
			if ((e.State & TreeNodeStates.Selected) != 0)   //判断节点是否被选中
			{
				// Insets the highlight by Margin on each side; with Width 200 and row height 28
				// this gives x 2, width 195 and height 24.
				Rectangle rect = new Rectangle(Margin, e.Node.Bounds.Top + Margin, this.Width - 2 * Margin - 1, e.Node.Bounds.Height - 2 * Margin);
				e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(214, 235, 255)), rect);
				e.Graphics.DrawRectangle(new Pen(System.Drawing.Color.FromArgb(182, 226, 255), 1), rect);
			}
			// The bullet's y is top + ItemHeight/5 in integer division, so top + 5 with the
			// default height of 28.
			e.Graphics.DrawString("▪ ", this.nodeFont, new SolidBrush(System.Drawing.Color.FromArgb(52, 94, 151)), suojin, (float)(bounds.Top + this.ItemHeight / 5));

			// Leaf nodes are pushed 21 pixels further right than nodes that have children.
			int offset = (e.Node.Nodes.Count != 0) ? 0 : 21; //叶子节点的偏移
			// The text x is (Level + 1) * Indent + Pad + offset; with the defaults and Pad 0, a
			// level-0 leaf starts at 37 and a level-1 parent at 32, and y is top + 9.
			e.Graphics.DrawString(e.Node.Text, this.nodeFont, new SolidBrush(Color.FromArgb(52, 94, 151)), bounds.X + (e.Node.Level + 1) * this.Indent + suojin + offset, (float)(bounds.Top + this.ItemHeight / 3));

			// Only levels 1 and 2 get an extra glyph; level-0 and deeper rows show just the bullet
			// and the text.
			if (e.Node.Level == 1)
			{
				e.Graphics.DrawString("n", new Font("Wingdings", 8F), new SolidBrush(System.Drawing.Color.Black), suojin - 1, (float)(bounds.Top + this.ItemHeight / 3 - 2));
			}
			else if (e.Node.Level == 2)
			{
				e.Graphics.DrawString("Ø", new Font("Wingdings", 10F), new SolidBrush(System.Drawing.Color.Black), suojin + 3, (float)(bounds.Top + this.ItemHeight / 3));
			}
		}

		#endregion
	}
}
