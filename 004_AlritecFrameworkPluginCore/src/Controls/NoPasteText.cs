/*
 * Drops window message 258 when its WParam is 3 or 22, so the base control never sees those
 * messages; all others pass through.
 */
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Properties;

namespace Alritec.Framework.Plugin.Core.Controls
{
	public class NoPasteText : AlritecTXT
	{
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 258)
			{
				switch ((int)m.WParam)
				{
				case 3:
				case 22:
					return;
				}
			}
			base.WndProc(ref m);
		}

		public NoPasteText()
		{
		}
	}
}
