using System;
using System.Collections.ObjectModel;

namespace Alritec.Framework.Plugin.Core.Controls.OutlookBar
{
	/// <summary>
	/// One section of the OutlookBar; the checked section is the open one.
	/// </summary>
	public class OutlookBarNode : AlritecPNL
	{
		public bool Checked { get; set; }
	}

	/// <summary>
	/// The sections of an OutlookBar; Changed fires on every add, remove, replace or clear.
	/// </summary>
	public class OutlookBarNodeCollection : Collection<OutlookBarNode>
	{
		public event EventHandler Changed;

		protected override void InsertItem(int index, OutlookBarNode item) { base.InsertItem(index, item); OnChanged(); }
		protected override void SetItem(int index, OutlookBarNode item) { base.SetItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}
