using System;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
	/// <summary>
	/// Summary description for MessForm.
	/// </summary>
	internal class MessForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private object components;
		private object OK_BT;
		private object pictureBox1;
		private object MESS_TXT;

		internal MessForm()
		{
			InitializeComponent();
		}

		internal MessForm(string mess)
		{
			InitializeComponent();
			System.Windows.Forms.Control messControl = MESS_TXT as System.Windows.Forms.Control;
			if (messControl != null)
			{
				messControl.Text = mess;
			}
		}
		private void OK_BT_Click(object sender, System.EventArgs e)
		{
			// Under ShowDialog, setting DialogResult closes the form and the caller gets OK.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is typed object, so it is disposed only when it implements IDisposable
			// and disposing is true; the base call runs in every case.
			IDisposable disposableComponents = components as IDisposable;
			if (disposing && disposableComponents != null)
			{
				disposableComponents.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
