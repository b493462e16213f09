using System.ComponentModel;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.Controls
{
	/// <summary> 
	/// 新的TabControl，解决了皮肤与关闭功能兼容的BUG
	/// </summary>
	public class TabControlPw : TabControlPwSkin
	{
		/// <summary>
		/// Designer container field; it is never assigned in this class.
		/// </summary>
		private System.ComponentModel.IContainer components;
		// 默认构造函数
		public TabControlPw()
		{
		}
		/// <summary>
		/// 绘制TabControl
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// Painting is left entirely to the skin base class; this override adds nothing before
			// or after it.
			base.OnPaint(pe);
		}
		// 关闭选项
		protected override void OnCloseMethod(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		/// <summary>
		/// 新增一窗体
		/// </summary>
		/// <param name="page"></param>
		public void AddNewPage(TabPageEx page)
		{
		}
		/// <summary>
		/// 当子窗体关闭时删除标签页
		/// </summary>
		private void TabControlEx_FormClose(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only the base disposal runs here; the components field is never created, so there is
			// nothing of its own to release.
			base.Dispose(disposing);
		}
		#region Component Designer generated code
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
