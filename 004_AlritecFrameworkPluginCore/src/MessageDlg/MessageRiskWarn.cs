/*
 * A dialog form built on MessageBaseForm; its constructor lays out the controls, loads messages
 * into a TaxCard and sets the form caption from the "TaxFormMessageCaption" entry.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core.Controls;

namespace Alritec.Framework.Plugin.Core.MessageDlg
{
	public class MessageRiskWarn : MessageBaseForm
	{
		private TaxCard taxCard = new TaxCard();

		private IContainer components;

		private ImageList imageList1;

		private Panel pnlBottom;

		private AlritecBTN btnYes;

		private Panel pnlMid;

		private Label lblMsg;

		private AlritecPIC picEventIco;

		private AlritecCHK alritecCHK1;

		public MessageRiskWarn(string title, string msg, MessageBoxIcon icon, bool bShowCheck)
		{
			this.InitializeComponent();
			// Loading runs before GetMessage so that the caption lookup reads loaded messages.
			this.taxCard.LoadMessage();
			SetFormText(this.taxCard.GetMessage("TaxFormMessageCaption"));
		}

		private int CalateMsgRows(string msg)
		{
			return 0;
		}

		private void pnlMid_SizeChanged(object sender, EventArgs e)
		{
		}

		private void InitializeIcon(MessageBoxIcon icon)
		{
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
		}

		private void alritecCHK1_CheckedChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose releases the container, and the null check skips it when
			// none was created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// Runs in every case so the base form cleans up too.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
