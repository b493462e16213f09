/*
 * Shows a fixed-size evaluation window. The user picks ratings in two groups of radio buttons,
 * enters a contact name and phone, and may add a note. On submit, once CheckInput passes,
 * SendAndSaveRes packs the checked buttons' Tag scores and the text fields into one
 * SV_EvaluationManageInfo with a single detail row. It sends this as JSON under command 312001,
 * together with client details loaded through PublicInfo, then stores the number from the response
 * with the record in the local database. getXml builds the same JSON without sending it, and
 * GetSubString is a static helper that trims a string to a width budget.
 */
namespace Alritec.Framework.MainForm
{
    using Alritec.Framework.Plugin.Core;
    using Alritec.Framework.Plugin.Core.Controls;
    using Alritec.Framework.Plugin.Core.ExtensionCategory;
    using Alritec.Framework.Plugin.Core.Util;
    using Alritec.Fwkp.BusinessObject;
    using log4net;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;

    public partial class ServiceEvaluationMain : BaseForm
    {
        private ILog _log = LogUtil.GetLogger<ServiceEvaluationMain>();
        private Label alritecLBL1;
        private Label alritecLBL2;
        private Label alritecLBL3;
        private Label alritecLBL4;
        private Label alritecLBL5;

        private Label alritecLBL6;

        private Label alritecLBL7;

        private Label alritecLBL8;

        private Label alritecLBL9;
        private RadioButton alritecRDO1;
        private RadioButton alritecRDO2;
        private RadioButton alritecRDO3;
        private RadioButton alritecRDO4;
        private RadioButton alritecRDO5;
        private RadioButton alritecRDO6;
        private RadioButton alritecRDO7;
        private Panel alritecPNL1;
        private RichTextBox alritecRTX1;
        private ToolTip alritecTip;
        private Button alritecBTN1;
        private Button alritecBTN2;

        private List<SV_EvaluationManageInfo> _list;
        /// <summary>
        /// When true, the next close attempt is cancelled and the flag is cleared, so one setting
        /// blocks exactly one close.
        /// </summary>
        private bool _isFromBack;
        private IContainer components;
        private TextBox txt_lxr;

        private TextBox txt_DH;

        public ServiceEvaluationMain()
        {
            this.InitializeComponent();
        }

        private void alritecBTN1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void alritecBTN2_Click(object sender, EventArgs e)
        {
            // CheckInput decides whether anything is sent; on false the handler returns and the
            // form stays as it is.
            if (!this.CheckInput())
            {
                return;
            }
            else
            {
                SendAndSaveRes();
            }
        }

        private void ServiceEvaluationMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._isFromBack)
            {
                e.Cancel = true;
                this._isFromBack = false;
            }
        }

        private void alritecRDO1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void alritecRDO2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void alritecRDO3_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region 明细表

        private void SendAndSaveRes()
        {
            ServiceEvaluationRes res = null;
            SV_EvaluationManageInfo info = new SV_EvaluationManageInfo();
            //明细表信息
            SV_EvaluationDetailInfo detail = new SV_EvaluationDetailInfo();
            // Each score is the Tag set on the checked button in InitializeComponent, not its position.
            // For example, alritecRDO1 gives 5 and alritecRDO2 gives 1.
            if (alritecRDO1.Checked) detail.Pjfw_1 = Convert.ToInt32(alritecRDO1.Tag);
            // RDO1 to RDO4 sit directly on the form and RDO5 to RDO7 inside alritecPNL1, so
            // WinForms treats each container as a separate group: at most one field from each
            // group is set here and the rest keep their default values.
            if (alritecRDO2.Checked) detail.Fwyd_2 = Convert.ToInt32(alritecRDO2.Tag);
            if (alritecRDO3.Checked) detail.Cpwfs_3 = Convert.ToInt32(alritecRDO3.Tag);
            if (alritecRDO4.Checked) detail.Fwnr_4 = Convert.ToInt32(alritecRDO4.Tag);
            if (alritecRDO5.Checked) detail.Xsfw_5 = Convert.ToInt32(alritecRDO5.Tag);
            if (alritecRDO6.Checked) detail.Sfthw_6 = Convert.ToInt32(alritecRDO6.Tag);
            if (alritecRDO7.Checked) detail.Sfjyth_7 = Convert.ToInt32(alritecRDO7.Tag);

            // Detaillist gets exactly one row per submission, and that row holds every rating.
            info.Detaillist.Add(detail);

            try
            {
                info.Lxr = txt_lxr.Text;
                info.Lxdh = txt_DH.Text;
                info.Pjjy = alritecRTX1.Text;

                //上传

                PostData post = new PostData();
                post.cmdId = "312001";
                //json转型
                string result = JsonConvert.SerializeObject(info);
                post.reqData = result;

                // Client identity comes from the stored invoicing info and PublicInfo; LoadFpkjxx
                // is called again below for the permission list.
                str_NsrxxInfo nsrxxInfo = Alritec.Framework.Plugin.Core.PublicInfo.FWkpInitInfoBll.LoadFpkjxx();

                str_ClientInfo clientInfo = new str_ClientInfo();

                clientInfo.sKhh = nsrxxInfo.KHRH;
                clientInfo.sSkpId = nsrxxInfo.SKPID;
                clientInfo.mSkpKl = Alritec.Framework.Plugin.Core.PublicInfo.InitInfoBLL.UseKL;
                clientInfo.sDwmc = Alritec.Framework.Plugin.Core.PublicInfo.FPKJXXBLL.GetModel(Alritec.Framework.Plugin.Core.PublicInfo.taxCode).NSRMC;
                clientInfo.sDwdz = Alritec.Framework.Plugin.Core.PublicInfo.FPKJXXBLL.GetModel(Alritec.Framework.Plugin.Core.PublicInfo.taxCode).ZCDZ;
                clientInfo.sDwdh = nsrxxInfo.DH;
                clientInfo.sHbh = nsrxxInfo.HBBH;
                clientInfo.sBBHM = nsrxxInfo.BBHM;

                //创建公鞥签名规则

                clientInfo.sFpzl = string.Empty;            //发票种类

                clientInfo.CkMerchantInfo = ("0");            //默认签名数

                // This later assignment replaces the "0" above, so the value sent is empty.
                clientInfo.CkMerchantInfo = string.Empty;               //特殊签名信息，用不到暂时设为空

                clientInfo.ControlCode_List = (Alritec.Framework.Plugin.Core.PublicInfo.FPTCBLL.GetKZLXFromPermission(Alritec.Framework.Plugin.Core.PublicInfo.FWkpInitInfoBll.LoadFpkjxx().ZHXXInfo).List);

                // The send comes before the local insert, so a record is only saved with the
                // number from this response; if res were null, reading fwpjxh throws and control
                // goes to the catch without saving.
                res = Alritec.Framework.Plugin.Core.PublicInfo.IWebClient.SendReq<ServiceEvaluationRes>(post, clientInfo);

                //添加发送信息

                info.Fwpjxh = res.fwpjxh;

                // The result of Insert only chooses which message is shown; the submit button is
                // hidden in both cases.
                if (BaseHelper.BaseDao.Insert(info))
                {
                    MessageBoxHelper.ShowInformation("信息保存成功");
                }
                else
                {
                    MessageBoxHelper.ShowError("信息保存失败");
                }

                // Hiding submit after a completed send stops a second upload from this window; on
                // any exception the catch returns before this line, so the button stays visible
                // for another try.
                this.alritecBTN2.Visible = false;
            }
            catch (Exception ex)
            {
                // Concatenating ex puts its full ToString text, stack trace included, into the
                // dialog, and the next line writes the same text to the log.
                MessageBoxHelper.ShowError("数据上传失败：" + ex);
                LogUtil.error("数据上传失败：" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Builds the same payload as SendAndSaveRes but sends nothing; it logs the JSON length at
        /// error level and returns the JSON.
        /// </summary>
        private string getXml()
        {
            SV_EvaluationManageInfo info = new SV_EvaluationManageInfo();
            SV_EvaluationDetailInfo detail = new SV_EvaluationDetailInfo();
            if (alritecRDO1.Checked) detail.Pjfw_1 = Convert.ToInt32(alritecRDO1.Tag);
            if (alritecRDO2.Checked) detail.Fwyd_2 = Convert.ToInt32(alritecRDO2.Tag);
            if (alritecRDO3.Checked) detail.Cpwfs_3 = Convert.ToInt32(alritecRDO3.Tag);
            if (alritecRDO4.Checked) detail.Fwnr_4 = Convert.ToInt32(alritecRDO4.Tag);
            if (alritecRDO5.Checked) detail.Xsfw_5 = Convert.ToInt32(alritecRDO5.Tag);
            if (alritecRDO6.Checked) detail.Sfthw_6 = Convert.ToInt32(alritecRDO6.Tag);
            if (alritecRDO7.Checked) detail.Sfjyth_7 = Convert.ToInt32(alritecRDO7.Tag);
            info.Detaillist.Add(detail);


            info.Lxr = txt_lxr.Text;
            info.Lxdh = txt_DH.Text;
            info.Pjjy = alritecRTX1.Text;

            PostData post = new PostData();
            post.cmdId = "312001";
            //json转型
            string result = JsonConvert.SerializeObject(info);
            post.reqData = result;

            string sfkcn = "1";
            // For a non-empty result sfkcn becomes its character count, so a 180-character JSON
            // logs 180.
            if(!string.IsNullOrEmpty(result))
                sfkcn = result.Length+"";
            LogUtil.error(" 长度：" + sfkcn);

            return result;
        }

        #endregion

        private void alritecRTX1_TextChanged(object sender, EventArgs e)
        {
            // Counter against the 150-character MaxLength set on alritecRTX1, so 42 typed
            // characters show 42/150字.
            this.lab_size.Text = this.alritecRTX1.TextLength + "/150字";
        }

        private void txt_DH_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_lxr_TextChanged(object sender, EventArgs e)
        {
            // The tooltip repeats the whole name, so text wider than the 120-pixel box can still
            // be read.
            this.alritecTip.SetToolTip(this.txt_lxr, this.txt_lxr.Text);
        }

        /// <summary>
        /// Null or empty input gives an empty string, and s comes back unchanged when
        /// Encoding.Default needs at most len bytes for it. Otherwise characters are copied from
        /// the start, with each OtherLetter character, such as a CJK ideograph, counting 2 and any
        /// other character 1. Copying stops before the character that would push the count past
        /// len.
        /// </summary>
        public static string GetSubString(string s, int len)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            // This early exit measures bytes of the system default encoding, while the loop below
            // uses its own 2-or-1 weights.
            int n = Encoding.Default.GetBytes(s).Length;
            if (n <= len)
            {
                return s;
            }
            string sRet = "";
            int k = 0;
            int i = 0;
            while (i < s.Length)
            {
                // With len 4 and "ab中文", once the early check has not returned, the count runs 1,
                // 2, 4, then 6 exceeds 4, so "ab中" is returned.
                if (CharUnicodeInfo.GetUnicodeCategory(s[i]) == UnicodeCategory.OtherLetter)
                {
                    k += 2;
                }
                else
                {
                    k++;
                }
                if (k > len)
                {
                    break;
                }
                sRet += s[i];
                i++;
            }
            return sRet;
        }

        private void ServiceEvaluationMain_Load(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets the rating scores as string Tags that SendAndSaveRes converts.
        /// It caps the note at 150 characters and the contact fields at 50. It places RDO5 to RDO7
        /// inside alritecPNL1 and wires the click, text-changed, closing and load events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceEvaluationMain));
            this.alritecLBL1 = new System.Windows.Forms.Label();
            this.alritecLBL2 = new System.Windows.Forms.Label();
            this.alritecLBL3 = new System.Windows.Forms.Label();
            this.alritecLBL4 = new System.Windows.Forms.Label();
            this.alritecLBL5 = new System.Windows.Forms.Label();
            this.alritecLBL6 = new System.Windows.Forms.Label();
            this.alritecLBL7 = new System.Windows.Forms.Label();
            this.alritecLBL8 = new System.Windows.Forms.Label();
            this.alritecLBL9 = new System.Windows.Forms.Label();
            this.alritecRDO1 = new System.Windows.Forms.RadioButton();
            this.alritecRDO2 = new System.Windows.Forms.RadioButton();
            this.alritecRDO3 = new System.Windows.Forms.RadioButton();
            this.alritecRDO4 = new System.Windows.Forms.RadioButton();
            this.alritecRDO5 = new System.Windows.Forms.RadioButton();
            this.alritecRDO6 = new System.Windows.Forms.RadioButton();
            this.alritecRDO7 = new System.Windows.Forms.RadioButton();
            this.alritecPNL1 = new System.Windows.Forms.Panel();
            this.alritecRTX1 = new System.Windows.Forms.RichTextBox();
            this.alritecTip = new System.Windows.Forms.ToolTip(this.components);
            this.alritecBTN1 = new System.Windows.Forms.Button();
            this.alritecBTN2 = new System.Windows.Forms.Button();
            this.txt_lxr = new System.Windows.Forms.TextBox();
            this.txt_DH = new System.Windows.Forms.TextBox();
            base.SuspendLayout();
            this.alritecLBL1.AutoSize = true;
            this.alritecLBL1.BackColor = Color.Transparent;
            this.alritecLBL1.Location = new System.Drawing.Point(23, 59);
            this.alritecLBL1.Name = "alritecLBL1";
            this.alritecLBL1.Size = new System.Drawing.Size(269, 14);
            this.alritecLBL1.TabIndex = 0;
            this.alritecLBL1.Text = "您本次能够享受到的物业公司服务绩效怎么样？";
            this.alritecLBL2.AutoSize = true;
            this.alritecLBL2.BackColor = Color.Transparent;
            this.alritecLBL2.ForeColor = Color.Red;
            this.alritecLBL2.Location = new System.Drawing.Point(295, 60);
            this.alritecLBL2.Name = "alritecLBL2";
            this.alritecLBL2.Size = new System.Drawing.Size(16, 14);
            this.alritecLBL2.TabIndex = 1;
            this.alritecLBL2.Text = "*";
            this.alritecLBL3.AutoSize = true;
            this.alritecLBL3.BackColor = Color.Transparent;
            this.alritecLBL3.Location = new System.Drawing.Point(23, 109);
            this.alritecLBL3.Name = "alritecLBL3";
            this.alritecLBL3.Size = new System.Drawing.Size(239, 14);
            this.alritecLBL3.TabIndex = 0;
            this.alritecLBL3.Text = "您认为本次服务在小区的实际覆盖情况怎么样?";
            this.alritecLBL4.AutoSize = true;
            this.alritecLBL4.BackColor = Color.Transparent;
            this.alritecLBL4.ForeColor = Color.Red;
            this.alritecLBL4.Location = new System.Drawing.Point(265, 107);
            this.alritecLBL4.Name = "alritecLBL4";
            this.alritecLBL4.Size = new System.Drawing.Size(16, 14);
            this.alritecLBL4.TabIndex = 1;
            this.alritecLBL4.Text = "*";
            this.alritecLBL5.AutoSize = true;
            this.alritecLBL5.BackColor = Color.Transparent;
            this.alritecLBL5.Location = new System.Drawing.Point(23, 157);
            this.alritecLBL5.Name = "alritecLBL5";
            this.alritecLBL5.Size = new System.Drawing.Size(223, 14);
            this.alritecLBL5.TabIndex = 0;
            this.alritecLBL5.Text = "您本次物业公司提供的服务内容是否完整？";
            this.alritecLBL6.AutoSize = true;
            this.alritecLBL6.BackColor = Color.Transparent;
            this.alritecLBL6.ForeColor = Color.Red;
            this.alritecLBL6.Location = new System.Drawing.Point(249, 154);
            this.alritecLBL6.Name = "alritecLBL6";
            this.alritecLBL6.Size = new System.Drawing.Size(16, 14);
            this.alritecLBL6.TabIndex = 1;
            this.alritecLBL6.Text = "*";
            this.alritecLBL7.AutoSize = true;
            this.alritecLBL7.BackColor = Color.Transparent;
            this.alritecLBL7.Location = new System.Drawing.Point(23, 204);
            this.alritecLBL7.Name = "alritecLBL7";
            this.alritecLBL7.Size = new System.Drawing.Size(209, 14);
            this.alritecLBL7.TabIndex = 0;
            this.alritecLBL7.Text = "您认为本次服务是否涉及到退后问题？";
            this.alritecLBL8.AutoSize = true;
            this.alritecLBL8.BackColor = Color.Transparent;
            this.alritecLBL8.ForeColor = Color.Red;
            this.alritecLBL8.Location = new System.Drawing.Point(233, 201);
            this.alritecLBL8.Name = "alritecLBL8";
            this.alritecLBL8.Size = new System.Drawing.Size(16, 14);
            this.alritecLBL8.TabIndex = 1;
            this.alritecLBL8.Text = "*";
            this.alritecLBL9.AutoSize = true;
            this.alritecLBL9.BackColor = Color.Transparent;
            this.alritecLBL9.Location = new System.Drawing.Point(28, 335);
            this.alritecLBL9.Name = "alritecLBL9";
            this.alritecLBL9.Size = new System.Drawing.Size(391, 14);
            this.alritecLBL9.TabIndex = 0;
            this.alritecLBL9.Text = "若物业公司未提供服务，请您说明具体情况，以便平台更好地督促您享受的服务。";
            this.alritecRDO1.AutoSize = true;
            this.alritecRDO1.BackColor = Color.Transparent;
            this.alritecRDO1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO1.Location = new System.Drawing.Point(48, 87);
            this.alritecRDO1.Name = "alritecRDO1";
            this.alritecRDO1.Size = new System.Drawing.Size(53, 18);
            this.alritecRDO1.TabIndex = 1;
            this.alritecRDO1.Tag = "5";
            this.alritecRDO1.Text = "满意";
            this.alritecRDO1.UseVisualStyleBackColor = false;
            this.alritecRDO2.AutoSize = true;
            this.alritecRDO2.BackColor = Color.Transparent;
            this.alritecRDO2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO2.Location = new System.Drawing.Point(126, 87);
            this.alritecRDO2.Name = "alritecRDO2";
            this.alritecRDO2.Size = new System.Drawing.Size(49, 18);
            this.alritecRDO2.TabIndex = 2;
            this.alritecRDO2.Tag = "1";
            this.alritecRDO2.Text = "一般";
            this.alritecRDO2.UseVisualStyleBackColor = false;
            this.alritecRDO3.AutoSize = true;
            this.alritecRDO3.BackColor = Color.Transparent;
            this.alritecRDO3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO3.Location = new System.Drawing.Point(204, 87);
            this.alritecRDO3.Name = "alritecRDO3";
            this.alritecRDO3.Size = new System.Drawing.Size(49, 18);
            this.alritecRDO3.TabIndex = 3;
            this.alritecRDO3.Tag = "2";
            this.alritecRDO3.Text = "一般";
            this.alritecRDO3.UseVisualStyleBackColor = false;
            this.alritecRDO4.AutoSize = true;
            this.alritecRDO4.BackColor = Color.Transparent;
            this.alritecRDO4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO4.Location = new System.Drawing.Point(283, 87);
            this.alritecRDO4.Name = "alritecRDO4";
            this.alritecRDO4.Size = new System.Drawing.Size(47, 18);
            this.alritecRDO4.TabIndex = 4;
            this.alritecRDO4.Tag = "1";
            this.alritecRDO4.Text = "差评";
            this.alritecRDO4.UseVisualStyleBackColor = false;
            this.alritecRDO5.AutoSize = true;
            this.alritecRDO5.BackColor = Color.Transparent;
            this.alritecRDO5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO5.Location = new System.Drawing.Point(48, 0);
            this.alritecRDO5.Name = "alritecRDO5";
            this.alritecRDO5.Size = new System.Drawing.Size(77, 18);
            this.alritecRDO5.TabIndex = 5;
            this.alritecRDO5.Tag = "5";
            this.alritecRDO5.Text = "非常覆盖";
            this.alritecRDO5.UseVisualStyleBackColor = false;
            this.alritecRDO6.AutoSize = true;
            this.alritecRDO6.BackColor = Color.Transparent;
            this.alritecRDO6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO6.Location = new System.Drawing.Point(126, 0);
            this.alritecRDO6.Name = "alritecRDO6";
            this.alritecRDO6.Size = new System.Drawing.Size(49, 18);
            this.alritecRDO6.TabIndex = 6;
            this.alritecRDO6.Tag = "1";
            this.alritecRDO6.Text = "一般";
            this.alritecRDO6.UseVisualStyleBackColor = false;
            this.alritecRDO7.AutoSize = true;
            this.alritecRDO7.BackColor = Color.Transparent;
            this.alritecRDO7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecRDO7.Location = new System.Drawing.Point(204, 0);
            this.alritecRDO7.Name = "alritecRDO7";
            this.alritecRDO7.Size = new System.Drawing.Size(49, 18);
            this.alritecRDO7.TabIndex = 7;
            this.alritecRDO7.Tag = "2";
            this.alritecRDO7.Text = "一般";
            this.alritecRDO7.UseVisualStyleBackColor = false;
            this.alritecPNL1.BackColor = Color.Transparent;
            this.alritecPNL1.Location = new System.Drawing.Point(0, 129);
            this.alritecPNL1.Name = "alritecPNL1";
            this.alritecPNL1.Size = new System.Drawing.Size(472, 18);
            this.alritecRTX1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.alritecRTX1.Location = new System.Drawing.Point(48, 354);
            this.alritecRTX1.MaxLength = 150;
            this.alritecRTX1.Name = "alritecRTX1";
            this.alritecRTX1.Size = new System.Drawing.Size(378, 48);
            this.alritecRTX1.TabIndex = 9;
            this.alritecRTX1.Text = "";
            this.alritecRTX1.TextChanged += new System.EventHandler(this.alritecRTX1_TextChanged);
            this.alritecBTN1.BackColor = Color.Honeydew;
            this.alritecBTN1.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.alritecBTN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alritecBTN1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecBTN1.ForeColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.alritecBTN1.Location = new System.Drawing.Point(48, 408);
            this.alritecBTN1.Name = "alritecBTN1";
            this.alritecBTN1.Size = new System.Drawing.Size(64, 28);
            this.alritecBTN1.TabIndex = 10;
            this.alritecBTN1.Text = "关闭";
            this.alritecTip.SetToolTip(this.alritecBTN1, "关闭本窗口");
            this.alritecBTN1.UseVisualStyleBackColor = false;
            this.alritecBTN1.Click += new System.EventHandler(this.alritecBTN1_Click);
            this.alritecBTN2.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.alritecBTN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alritecBTN2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.alritecBTN2.ForeColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.alritecBTN2.Location = new System.Drawing.Point(360, 408);
            this.alritecBTN2.Name = "alritecBTN2";
            this.alritecBTN2.Size = new System.Drawing.Size(64, 28);
            this.alritecBTN2.TabIndex = 11;
            this.alritecBTN2.Text = "提交";
            this.alritecTip.SetToolTip(this.alritecBTN2, "上传当前评价");
            this.alritecBTN2.UseVisualStyleBackColor = true;
            this.alritecBTN2.Click += new System.EventHandler(this.alritecBTN2_Click);
            this.txt_lxr.Location = new System.Drawing.Point(84, 243);
            this.txt_lxr.MaxLength = 50;
            this.txt_lxr.Name = "txt_lxr";
            this.txt_lxr.Size = new System.Drawing.Size(120, 21);
            this.txt_lxr.TabIndex = 12;
            this.txt_lxr.TextChanged += new System.EventHandler(this.txt_lxr_TextChanged);
            this.txt_DH.Location = new System.Drawing.Point(264, 243);
            this.txt_DH.MaxLength = 50;
            this.txt_DH.Name = "txt_DH";
            this.txt_DH.Size = new System.Drawing.Size(162, 21);
            this.txt_DH.TabIndex = 13;
            this.txt_DH.TextChanged += new System.EventHandler(this.txt_DH_TextChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            base.ClientSize = new System.Drawing.Size(472, 448);
            base.Controls.Add(this.txt_DH);
            base.Controls.Add(this.txt_lxr);
            base.Controls.Add(this.alritecBTN2);
            base.Controls.Add(this.alritecBTN1);
            base.Controls.Add(this.alritecLBL9);
            base.Controls.Add(this.alritecLBL7);
            base.Controls.Add(this.alritecLBL5);
            base.Controls.Add(this.alritecLBL3);
            base.Controls.Add(this.alritecRTX1);
            base.Controls.Add(this.alritecLBL8);
            base.Controls.Add(this.alritecLBL6);
            base.Controls.Add(this.alritecLBL4);
            base.Controls.Add(this.alritecLBL2);
            base.Controls.Add(this.alritecLBL1);
            this.alritecPNL1.Controls.Add(this.alritecRDO7);
            base.Controls.Add(this.alritecRDO3);
            this.alritecPNL1.Controls.Add(this.alritecRDO5);
            base.Controls.Add(this.alritecRDO1);
            this.alritecPNL1.Controls.Add(this.alritecRDO6);
            base.Controls.Add(this.alritecRDO2);
            base.Controls.Add(this.alritecRDO4);
            base.Controls.Add(this.alritecPNL1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Name = "ServiceEvaluationMain";
            this.Text = "物业服务绩效评价";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServiceEvaluationMain_FormClosing);
            base.Load += new System.EventHandler(this.ServiceEvaluationMain_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion
    }
}
