namespace Alritec.Framework.Plugin.Core.Controls
{
	public partial class FromQRCode
	{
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
			this.picBoxQRCode = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picBoxQRCode)).BeginInit();
			this.SuspendLayout();
			// 
			// picBoxQRCode
			// 
			this.picBoxQRCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picBoxQRCode.Name = "picBoxQRCode";
			this.picBoxQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picBoxQRCode.TabStop = false;
			// 
			// FromQRCode
			// 
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.picBoxQRCode);
			this.Name = "FromQRCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.picBoxQRCode)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
