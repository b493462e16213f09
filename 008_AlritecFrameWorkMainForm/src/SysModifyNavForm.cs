/*
 * Shows a small navigation form with four buttons. Their enabled state is set on load from menu
 * lists that the plugin menu service returns. Each click logs a message and passes a fixed menu id
 * to CallMenu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.CollaborativeEdition;
using Alritec.Framework.Plugin.Core.PluginService;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.MainForm
{
	public class SysModifyNavForm : BaseNavForm
	{
		private List<string> _menuList;

		private List<string> _menuALLList;

		private IContainer components;

		private Button btnSJBF;

		private Button btnYHGL;

		private Button btnSHBG;

		private Button btnSJHF;

		public SysModifyNavForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The designer wires this handler at the end of InitializeComponent, so the menu lists are
		/// read again each time the form loads.
		/// </summary>
		private void SysModifyNavForm_Load(object sender, EventArgs e)
		{
			SetButtonStatus();
		}

		private void SetButtonStatus()
		{
			this._menuList = PlugInMenuService.Instance.FindMenusByPageId(base.ParentPageId);
			this._menuALLList = PlugInMenuService.Instance.GetSystemAllMenu();

			// The buttons can be enabled when both flags are true or both are false; otherwise all
			// four are disabled. For example, a collaborative edition at a non-Head organ disables
			// every button.
			if (Host.IsCollaborativeEdition == (Host.OrganType == OrganType.Head))
			{
				// The first two buttons check the system-wide menu list; the last two check only
				// the menus under ParentPageId.
				this.btnSJHF.Enabled = this._menuALLList.Contains("6002103");
				this.btnSJBF.Enabled = this._menuALLList.Contains("6002104");
				this.btnSHBG.Enabled = this._menuList.Contains("6002102");
				this.btnYHGL.Enabled = this._menuList.Contains("6002101");
				return;
			}
			this.btnSJHF.Enabled = false;
			this.btnSJBF.Enabled = false;
			this.btnSHBG.Enabled = false;
			this.btnYHGL.Enabled = false;
		}

		private void CallMenu(string id)
		{
			MenuItemStruct obj = new MenuItemStruct();
			obj.Id = id;
			object[] args = new object[] { this, obj };
			
		}

		private void btnSJHF_Click(object sender, EventArgs e)
		{
            new LogUtil().Info("数据恢复");
			this.CallMenu("6002103");
		}

		private void btnSJBF_Click(object sender, EventArgs e)
		{
            new LogUtil().Info("数据备份");
			this.CallMenu("6002104");
		}

		private void btnSHBG_Click(object sender, EventArgs e)
		{
            new LogUtil().Info("审核变更提交");
			this.CallMenu("6002102");
		}

		private void btnYHGL_Click(object sender, EventArgs e)
		{
            new LogUtil().Info("用户管理");
			this.CallMenu("6002101");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton is set to btnSJHF, so pressing Enter runs that button's click handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SysModifyNavForm));
			this.btnSJBF = new Button();
			this.btnYHGL = new Button();
			this.btnSHBG = new Button();
			this.btnSJHF = new Button();
			base.SuspendLayout();
			this.btnSJBF.Image = (Image)componentResourceManager.GetObject("btnSJBF.Image");
			this.btnSJBF.ImageAlign = ContentAlignment.TopCenter;
			this.btnSJBF.Location = new Point(74, 9);
			this.btnSJBF.Name = "btnSJBF";
			this.btnSJBF.RightToLeft = RightToLeft.No;
			this.btnSJBF.Size = new Size(64, 35);
			this.btnSJBF.TabIndex = 4;
			this.btnSJBF.Text = "数据备份";
			this.btnSJBF.TextAlign = ContentAlignment.BottomCenter;
			this.btnSJBF.UseVisualStyleBackColor = true;
			this.btnSJBF.Click += new EventHandler(this.btnSJBF_Click);
			this.btnYHGL.Image = (Image)componentResourceManager.GetObject("btnYHGL.Image");
			this.btnYHGL.ImageAlign = ContentAlignment.TopCenter;
			this.btnYHGL.Location = new Point(280, 10);
			this.btnYHGL.Name = "btnYHGL";
			this.btnYHGL.RightToLeft = RightToLeft.No;
			this.btnYHGL.Size = new Size(64, 35);
			this.btnYHGL.TabIndex = 1;
			this.btnYHGL.Text = "用户管理";
			this.btnYHGL.TextAlign = ContentAlignment.BottomCenter;
			this.btnYHGL.UseVisualStyleBackColor = true;
			this.btnYHGL.Click += new EventHandler(this.btnYHGL_Click);
			this.btnSHBG.Image = (Image)componentResourceManager.GetObject("btnSHBG.Image");
			this.btnSHBG.Location = new Point(178, 9);
			this.btnSHBG.Name = "btnSHBG";
			this.btnSHBG.Size = new Size(64, 35);
			this.btnSHBG.TabIndex = 0;
			this.btnSHBG.Text = "变更提交";
			this.btnSHBG.UseVisualStyleBackColor = true;
			this.btnSHBG.Click += new EventHandler(this.btnSHBG_Click);
			this.btnSJHF.Image = (Image)componentResourceManager.GetObject("btnSJHF.Image");
			this.btnSJHF.ImageAlign = ContentAlignment.TopCenter;
			this.btnSJHF.Location = new Point(5, 9);
			this.btnSJHF.Name = "btnSJHF";
			this.btnSJHF.RightToLeft = RightToLeft.No;
			this.btnSJHF.Size = new Size(64, 35);
			this.btnSJHF.TabIndex = 3;
			this.btnSJHF.Text = "数据恢复";
			this.btnSJHF.TextAlign = ContentAlignment.BottomCenter;
			this.btnSJHF.UseVisualStyleBackColor = true;
			this.btnSJHF.Click += new EventHandler(this.btnSJHF_Click);
			base.AcceptButton = this.btnSJHF;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(140, 53);
			base.Controls.Add(this.btnSJBF);
			base.Controls.Add(this.btnYHGL);
			base.Controls.Add(this.btnSHBG);
			base.Controls.Add(this.btnSJHF);
			base.Name = "SysModifyNavForm";
			this.Text = "编辑协作版";
			base.Load += new EventHandler(this.SysModifyNavForm_Load);
			base.ResumeLayout(false);
		}
	}
}
