namespace Alritec.Framework.Plugin.Core.Controls
{
	using Alritec.Framework.Plugin.Core.MessageDlg;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ZXing;
	using ZXing.QrCode;
	using ZXing.QrCode.Internal;

	public partial class FromQRCode : MessageBaseForm
	{
		private IContainer components = null;
		private string _QRContent;
		private bool _ShowLogo;
		private Size _QRSize;
		private PictureBox picBoxQRCode;

		/// <summary>
		/// Keeps the text and logo flag for this form; the constructor only stores them and builds
		/// the controls, without making any image.
		/// </summary>
		public FromQRCode(string QRContent, bool ShowLogo = true)
		{
			// Holds true while InitializeComponent runs, and the caller's value then replaces it.
			this._ShowLogo = true;
			this.InitializeComponent();
			this._QRContent = QRContent;
			this._ShowLogo = ShowLogo;
		}

		/// <summary>
		/// QRSzie reads and writes the stored size, which stays 0 by 0 until set.
		/// </summary>
		public Size QRSzie
		{
			get
			{
				return this._QRSize;
			}
			set
			{
				this._QRSize = value;
			}
		}
	}
}
