/*
 * Gives the row under the mouse pointer a light blue back color and turns the previously
 * highlighted row back to white. The cursor becomes a hand while the pointer is over the third
 * column of a row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
	public class CustomListView : ListView
	{
		/// <summary>
		/// The last row given the hover color; only this row is reset when the pointer reaches
		/// another row.
		/// </summary>
		private ListViewItem oldSelectedItem;

		private ListViewItem item;

		public CustomListView()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			ListViewHitTestInfo listViewHitTestInfo = base.HitTest(e.X, e.Y);
			if (listViewHitTestInfo != null)
			{
				if (listViewHitTestInfo.Item != null && this.oldSelectedItem != listViewHitTestInfo.Item)
				{
					listViewHitTestInfo.Item.BackColor = Color.FromArgb(213, 232, 251);
					if (this.oldSelectedItem != null)
					{
						this.oldSelectedItem.BackColor = Color.White;
					}
					this.oldSelectedItem = listViewHitTestInfo.Item;
				}
				// Indexing SubItems[2] needs every hovered item to have at least three subitems.
				if (listViewHitTestInfo.Item != null && listViewHitTestInfo.Item.SubItems[2].Bounds.Contains(e.Location))
				{
					base.Cursor = Cursors.Hand;
				}
				else
				{
					base.Cursor = Cursors.Arrow;
				}
			}
		}
	}
}
