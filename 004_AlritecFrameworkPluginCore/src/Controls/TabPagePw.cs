using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls 
{
	/// <summary>
	/// TabPage 的新型页面，多增加了一个田关闭按钮
	/// </summary>
	public class TabPagePw : System.Windows.Forms.TabPage
	{
		/// <summary>
		/// Form type name given by FormType; nothing here sets it, so it is null until assigned.
		/// </summary>
		private string _frmType;//form类型
		private System.Windows.Forms.Form _formInstance;
		private System.Windows.Forms.FormClosedEventHandler formCloseHandler;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The event is stored in a private delegate field instead of a field-like event, so only
		/// this class can raise it.
		/// </summary>
		public event FormClosedEventHandler FormClose
		{
			add { formCloseHandler += value; }
			remove { formCloseHandler -= value; }
		}
		public TabPagePw()
		{

		}

		/// <summary>
		/// 用于处理加载到当前TabPage当中的子窗体
		/// </summary>
		/// <param name="frm"></param>
		public void AddForm(Form frm)
		{
		}
		/// <summary>
		/// 当对话框close时响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void df_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// 将closed事件返回给父窗口
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFormClose(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// 对象form属性
		/// </summary>
		public object FormInstance
		{
			// This returns the hosted form typed as object; it stays null until a form is stored.
			get { return _formInstance; }
		}
		/// <summary>
		/// 窗体类型
		/// </summary>
		public string FormType
		{
			get
			{
				return _frmType;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only base disposal runs; the hosted form is not disposed here.
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// TabPagePw
			// 
			this.Size = new System.Drawing.Size(192, 134);
		}
		#endregion
	}
}
