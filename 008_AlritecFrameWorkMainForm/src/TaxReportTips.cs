/*
 * Shows a borderless, topmost popup that slides in near a given screen point and lists warnings
 * about summary upload and card clearing for each invoice type, using the tax card's state. A
 * caller sets the anchor point with setPostion and can ask isShowed whether any reporting flag is
 * raised and the user has not muted tips for today or this month. On load the form first checks
 * for an offline invoice from the previous month. Only when that check adds nothing does
 * setMessage ask getMessage about each invoice type, filling the shared dict, which formatGrid
 * then binds to the grid. The two check boxes store the muted day or month as properties, which
 * are saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.MainForm
{
	public class TaxReportTips : BaseForm
	{
		/// <summary>
		/// Anchor point set by setPostion; TaxReportTips_Load places the form's bottom-right corner
		/// here.
		/// </summary>
		private int x;

		private int y;

		private TaxCard TaxCardInstance;

		private DateTime dtLockedDate;

		private IContainer components;

		private AlritecPNL alritecPNL1;

		private AlritecLBL alritecLBL1;

		private AlritecLBL alritecLBL2;

		private CheckBox checkBox2;

		private CheckBox checkBox1;

		private AlritecPNL alritecPNL2;

		private CustomStyleDataGrid customStyleDataGrid1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		/// <summary>
		/// Flag values for user32 AnimateWindow; OnLoad combines only slide, activate and
		/// vertical-negative.
		/// </summary>
		private const int AW_VER_NEGATIVE = 8;

		private const int AW_VER_POSITIVE = 4;

		private const int AW_ACTIVE = 131072;

		private const int AW_SLIDE = 262144;

		private const int AW_HIDE = 65536;

		/// <summary>
		/// Rows for the grid, keyed by invoice type name, or by an empty key for offline and
		/// unsupported notices. Dictionary.Add throws on a duplicate key, so each name can appear
		/// only once per form instance.
		/// </summary>
		private Dictionary<string, string> dict = new Dictionary<string, string>();

		private log4net.ILog loger = LogUtil.GetLogger<TaxReportTips>();

		public TaxReportTips()
		{
			InitializeComponent();
			if (TaxCardInstance == null)
			{
				TaxCardInstance = TaxCardFactory.CreateTaxCard();
			}
		}

		public void setPostion(int xPosition, int yPosition)
		{
			x = xPosition;
			y = yPosition;
		}

		/// <summary>
		/// Returns false as soon as the user has muted tips for the current tax-clock day or month.
		/// Otherwise it returns true if the card-wide IsRepReached or ICRepInfo is 1, or if any
		/// invoice type has IsRepTime or JSPRepInfo set to 1.
		/// </summary>
		public bool isShowed()
		{
			if (showByDayAndMonth())
			{
				loger.Debug("清卡提示：3");
				return false;
			}
			if (TaxCardInstance.StateInfo.IsRepReached == 1 || TaxCardInstance.StateInfo.ICRepInfo == 1)
			{
				loger.Debug("清卡提示：1;" + TaxCardInstance.StateInfo.IsRepReached + ";" + TaxCardInstance.StateInfo.ICRepInfo);
				return true;
			}
			foreach (InvTypeInfo item in TaxCardInstance.StateInfo.InvTypeInfo)
			{
				if (item.IsRepTime == 1 || item.JSPRepInfo == 1)
				{
					loger.Debug("清卡提示：2;" + item.IsRepTime + ";" + item.JSPRepInfo);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The special/ordinary entry is added first, and its key follows the QYLX flags: only
		/// ISZYFP gives the special name, only ISPTFP the ordinary one, and both give the combined
		/// name. Types outside the switch are still passed to getMessage, but they add no row. The
		/// method returns a newline, or the exception text if anything throws; an exception also
		/// stops further rows being added.
		/// </summary>
		private string setMessage()
		{
			string result = Environment.NewLine;
			try
			{
				string zPMessage = getZPMessage();
				if (zPMessage != "")
				{
					if (!TaxCardInstance.QYLX.ISPTFP && TaxCardInstance.QYLX.ISZYFP)
					{
						dict.Add("增值税专用发票", zPMessage);
					}
					else if (TaxCardInstance.QYLX.ISPTFP && !TaxCardInstance.QYLX.ISZYFP)
					{
						dict.Add("增值税普通发票", zPMessage);
					}
					else
					{
						dict.Add("增值税专普发票", zPMessage);
					}
				}
				string message;
				foreach (InvTypeInfo item in TaxCardInstance.StateInfo.InvTypeInfo)
				{
					message = getMessage(item.InvType);
					switch (item.InvType)
					{
					case 11:
						if (!(message == ""))
						{
							dict.Add("货物运输业增值税专用发票", message);
						}
						break;
					case 12:
						if (!(message == ""))
						{
							dict.Add("机动车销售统一发票", message);
						}
						break;
					case 42:
						if (!(message == ""))
						{
							dict.Add("二手车销售统一发票", message);
						}
						break;
					case 52:
						if (!(message == ""))
						{
							dict.Add("增值税电子专用发票", message);
						}
						break;
					case 51:
						if (!(message == ""))
						{
							dict.Add("增值税电子普通发票", message);
						}
						break;
					case 41:
						if (!(message == ""))
						{
							dict.Add("增值税普通发票(卷票)", message);
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				result = ex.Message;
			}
			return result;
		}

		/// <summary>
		/// GetCSDate's first entry is read as the last summary time and its second as the lock
		/// deadline. The first branch that matches sets the message, and an empty string means
		/// there is nothing to report. Any parse or card error returns the exception text in place
		/// of a message.
		/// </summary>
		private string getMessage(int invfpzl)
		{
			string result = "";
			try
			{
				DateTime taxClock = TaxCardInstance.TaxClock;
				List<string> cSDate = TaxCardInstance.GetCSDate(invfpzl);
				DateTime dateTime = DateTime.Parse(cSDate[0]);
				DateTime lockedDate = getLockedDate(invfpzl);
				// Types 0 and 2 use the card-wide StateInfo flags, while every other type uses its
				// own InvTypeInfo entry.
				if (invfpzl == 2 || invfpzl == 0)
				{
					loger.Debug(string.Concat("专普IsRepReached:", TaxCardInstance.StateInfo.IsRepReached, ";ICRepInfo:", TaxCardInstance.StateInfo.ICRepInfo, ";dtNow", taxClock, ";DateTime.Parse(list[1])", DateTime.Parse(cSDate[1]), ";dtLastRepTime", dateTime.ToString("HH:mm")));
					if (TaxCardInstance.StateInfo.IsRepReached == 1 && TaxCardInstance.StateInfo.ICRepInfo == 0)
					{
						result = "因征期未汇总上传，已暂停开票功能，请点击汇总上传并进行申报扣款后点击远程清卡操作，或点击汇总处理后到主管税务机关大厅报送汇总信息清卡。";
					}
					else if (taxClock > DateTime.Parse(cSDate[1]))
					{
						result = "因已到锁死日期，已暂停开票功能，请点击汇总上传并进行申报扣款后点击远程清卡操作，或点击汇总处理后到主管税务机关大厅报送汇总信息清卡。";
					}
					else if (dateTime.ToString("HH:mm") == "00:00" && TaxCardInstance.StateInfo.ICRepInfo == 1)
					{
						result = "已执行汇总操作，请点击汇总上传并进行申报扣款后点击远程清卡操作，并在" + lockedDate.ToString("yyyy年MM月dd日") + "前清卡成功，否则将暂停开票功能。";
					}
					else if (TaxCardInstance.StateInfo.ICRepInfo == 1 && dateTime.ToString("yyyy-MM") == taxClock.ToString("yyyy-MM") && dateTime.ToString("HH:mm") != "00:00")
					{
						DateTime minDate = default(DateTime);
						DateTime maxDate = default(DateTime);
						TaxCardInstance.GetReportTimes(0, ref minDate, ref maxDate);
						result = "已执行汇总操作，汇总期间为" + minDate.ToString("MM月dd日") + "至" + maxDate.ToString("MM月dd日") + "，请在下月1日之前到主管税务机关大厅进行报送汇总信息清卡，否则下月将暂停开票功能。";
					}
					else if (TaxCardInstance.StateInfo.ICRepInfo == 1 && DateTime.Parse(dateTime.ToString("yyyy-MM")) < DateTime.Parse(taxClock.ToString("yyyy-MM")) && dateTime.ToString("HH:mm") != "00:00")
					{
						DateTime minDate2 = default(DateTime);
						DateTime maxDate2 = default(DateTime);
						TaxCardInstance.GetReportTimes(0, ref minDate2, ref maxDate2);
						result = "已执行汇总操作，汇总期间为" + minDate2.ToString("MM月dd日") + "至" + maxDate2.ToString("MM月dd日") + "，请到主管税务机关大厅报送汇总信息清卡。";
					}
				}
				else
				{
					// If no entry matches invfpzl, invTypeInfo keeps its default value.
					InvTypeInfo invTypeInfo = default(InvTypeInfo);
					foreach (InvTypeInfo item in TaxCardInstance.StateInfo.InvTypeInfo)
					{
						if (item.InvType == invfpzl)
						{
							invTypeInfo = item;
							break;
						}
					}
					loger.Debug(string.Concat("货运IsRepTime:", invTypeInfo.IsRepTime, ";JSPRepInfo:", invTypeInfo.JSPRepInfo, ";dtNow", taxClock, ";DateTime.Parse(list[1])", DateTime.Parse(cSDate[1]), ";dtLastRepTime", dateTime.ToString("HH:mm")));
					if (invTypeInfo.IsRepTime == 1 && invTypeInfo.JSPRepInfo == 0)
					{
						result = "因征期未汇总上传，已暂停开票功能，请点击汇总上传并进行申报扣款后点击远程清卡操作，或点击汇总处理后到主管税务机关大厅报送汇总信息清卡。";
					}
					else if (taxClock > DateTime.Parse(cSDate[1]))
					{
						result = "因已到锁死日期，已暂停开票功能，请点击汇总上传并进行申报扣款后点击远程清卡操作，或点击汇总处理后到主管税务机关大厅报送汇总信息清卡。";
					}
					else if (dateTime.ToString("HH:mm") == "00:00" && invTypeInfo.JSPRepInfo == 1)
					{
						result = "已执行汇总操作，请点击汇总上传并进行申报扣款后点击远程清卡操作，并在" + lockedDate.ToString("yyyy年MM月dd日") + "前清卡成功，否则将暂停开票功能。";
					}
					else if (invTypeInfo.JSPRepInfo == 1 && dateTime.ToString("yyyy-MM") == taxClock.ToString("yyyy-MM") && dateTime.ToString("HH:mm") != "00:00")
					{
						DateTime minDate3 = default(DateTime);
						DateTime maxDate3 = default(DateTime);
						// Period bounds for non-special/ordinary types are requested with 12, and
						// the branches above use 0.
						TaxCardInstance.GetReportTimes(12, ref minDate3, ref maxDate3);
						result = "已执行汇总操作，汇总期间为" + minDate3.ToString("MM月dd日") + "至" + maxDate3.ToString("MM月dd日") + "，请在下月1日之前到主管税务机关大厅进行报送汇总信息清卡，否则下月将暂停开票功能。";
					}
					else if (invTypeInfo.JSPRepInfo == 1 && DateTime.Parse(dateTime.ToString("yyyy-MM")) < DateTime.Parse(taxClock.ToString("yyyy-MM")) && dateTime.ToString("HH:mm") != "00:00")
					{
						DateTime minDate4 = default(DateTime);
						DateTime maxDate4 = default(DateTime);
						TaxCardInstance.GetReportTimes(12, ref minDate4, ref maxDate4);
						result = "已执行汇总操作，汇总期间为" + minDate4.ToString("MM月dd日") + "至" + maxDate4.ToString("MM月dd日") + "，请到主管税务机关大厅报送汇总信息清卡。";
					}
				}
			}
			catch (Exception ex)
			{
				result = ex.Message;
			}
			return result;
		}

		/// <summary>
		/// ISPTFP is checked first, so an enterprise with both flags is evaluated as type 2.
		/// </summary>
		private string getZPMessage()
		{
			if (TaxCardInstance.QYLX.ISPTFP)
			{
				return getMessage(2);
			}
			if (TaxCardInstance.QYLX.ISZYFP)
			{
				return getMessage(0);
			}
			return "";
		}

		/// <summary>
		/// Starts from a far-future sentinel of 2199-01-01. It takes the deadline for type 2 or 0,
		/// then lowers it to the earliest LockedDate across all invoice types. A LockedDate that
		/// fails to parse ends the scan and returns the minimum found so far. Errors from GetCSDate
		/// are outside the try and propagate.
		/// </summary>
		private DateTime getLockedDate()
		{
			if (TaxCardInstance == null)
			{
				TaxCardInstance = TaxCardFactory.CreateTaxCard();
			}
			DateTime result = new DateTime(2199, 1, 1);
			if (TaxCardInstance.QYLX.ISPTFP)
			{
				List<string> cSDate = TaxCardInstance.GetCSDate(2);
				result = DateTime.Parse(cSDate[1]);
			}
			else if (TaxCardInstance.QYLX.ISZYFP)
			{
				List<string> cSDate2 = TaxCardInstance.GetCSDate(0);
				result = DateTime.Parse(cSDate2[1]);
			}
			try
			{
				foreach (InvTypeInfo item in TaxCardInstance.StateInfo.InvTypeInfo)
				{
					if (result > DateTime.Parse(item.LockedDate))
					{
						result = DateTime.Parse(item.LockedDate);
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				loger.Debug("获取锁死期：" + ex.ToString());
				return result;
			}
		}

		/// <summary>
		/// Types 0 and 2 read the deadline from GetCSDate, and other types use the LockedDate of
		/// their matching entry. A type with no entry yields the 2199 sentinel.
		/// </summary>
		private DateTime getLockedDate(int inv)
		{
			if (TaxCardInstance == null)
			{
				TaxCardInstance = TaxCardFactory.CreateTaxCard();
			}
			DateTime result = new DateTime(2199, 1, 1);
			if (inv == 0 || inv == 2)
			{
				List<string> cSDate = TaxCardInstance.GetCSDate(inv);
				return DateTime.Parse(cSDate[1]);
			}
			foreach (InvTypeInfo item in TaxCardInstance.StateInfo.InvTypeInfo)
			{
				if (item.InvType == inv)
				{
					return DateTime.Parse(item.LockedDate);
				}
			}
			return result;
		}

		/// <summary>
		/// Compares the stored values against the tax card clock, not the system clock. An empty
		/// stored value never matches, and a match on either the day or the month mutes the tip.
		/// </summary>
		private bool showByDayAndMonth()
		{
			bool dayMatches = false;
			string byDay = PropertyUtil.GetValue("TaxReportTipByDay", "");
			if (byDay != "" && byDay == TaxCardInstance.TaxClock.ToString("yyyy-MM-dd"))
			{
				dayMatches = true;
			}
			bool monthMatches = false;
			string byMonth = PropertyUtil.GetValue("TaxReportTipByMonth", "");
			if (byMonth != "" && byMonth == TaxCardInstance.TaxClock.ToString("yyyy-MM"))
			{
				monthMatches = true;
			}
			if (!dayMatches)
			{
				return monthMatches;
			}
			return true;
		}

		/// <summary>
		/// Setting Checked to true raises the CheckedChanged handler, which writes back the same
		/// date or month, so loading leaves the stored values unchanged.
		/// </summary>
		private void loadShowByDayAndMonth()
		{
			string byDay = PropertyUtil.GetValue("TaxReportTipByDay", "");
			if (byDay != "" && byDay == TaxCardInstance.TaxClock.ToString("yyyy-MM-dd"))
			{
				checkBox1.Checked = true;
			}
			else
			{
				checkBox1.Checked = false;
			}
			string byMonth = PropertyUtil.GetValue("TaxReportTipByMonth", "");
			if (byMonth != "" && byMonth == TaxCardInstance.TaxClock.ToString("yyyy-MM"))
			{
				checkBox2.Checked = true;
			}
			else
			{
				checkBox2.Checked = false;
			}
		}

		private void formatGrid()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("票种", typeof(string));
			dataTable.Columns.Add("描述", typeof(string));
			foreach (KeyValuePair<string, string> item in dict)
			{
				DataRow dataRow = dataTable.NewRow();
				dataRow[0] = item.Key;
				dataRow[1] = item.Value;
				dataTable.Rows.Add(dataRow);
			}
			dataTable.AcceptChanges();
			customStyleDataGrid1.DataSource = dataTable;
			// 135 + 315 = 450 pixels, which fits inside the grid's 462-pixel width with no column
			// headers or row headers.
			customStyleDataGrid1.Columns[0].Width = 135;
			customStyleDataGrid1.Columns[1].Width = 315;
			customStyleDataGrid1.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
			// Overrides the designer's WrapMode.False so that long messages wrap inside the
			// 315-pixel column.
			customStyleDataGrid1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			customStyleDataGrid1.Font = new Font("宋体", 10f);
		}

		[DllImport("user32")]
		public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The flags slide the form in bottom to top over 1000 ms and activate it. It runs after
			// base.OnLoad, so TaxReportTips_Load has already placed the form.
			AnimateWindow(base.Handle, 1000, AW_SLIDE + AW_ACTIVE + AW_VER_NEGATIVE);
		}

		/// <summary>
		/// Saves the properties after the check box handlers have set them, so the muting choice
		/// persists for later isShowed calls.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			PropertyUtil.Save();
		}

		private void alritecLBL1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void TaxReportTips_Load(object sender, EventArgs e)
		{
			base.StartPosition = FormStartPosition.Manual;
			// Subtracting the form size puts its bottom-right corner on (x, y), for example above
			// and left of a tray corner.
			base.Location = new Point(x - base.Width, y - base.Height);
			dtLockedDate = getLockedDate();
			loadShowByDayAndMonth();
			DateTime taxClock = TaxCardInstance.TaxClock;
			string text = taxClock.ToString("dd");
			string text2 = "";
			InvSimpleDetail outSimpleInv = default(InvSimpleDetail);
			// Enterprises with ISTDQY skip the offline invoice check.
			if (!TaxCardInstance.QYLX.ISTDQY)
			{
				loger.Debug("调用底层GetFirstOffLineInv接口");
				try
				{
					bool firstOffLineInv = TaxCardInstance.GetFirstOffLineInv(ref outSimpleInv);
					loger.Debug("TaxCardInstance.RetCode:" + TaxCardInstance.RetCode);
					if (TaxCardInstance.RetCode == 0)
					{
						// Fires when the oldest offline invoice is from the previous month and
						// today's day of month has reached LXSSQ. For example, with LXSSQ 15, day
						// "16" shows the notice and day "14" does not.
						if (firstOffLineInv && outSimpleInv.OffTime.AddMonths(1).ToString("yyyy-MM") == taxClock.ToString("yyyy-MM") && int.Parse(text) >= TaxCardInstance.SQInfo.LXSSQ)
						{
							text2 = "存在离线发票未上传，请连接网络上传发票或点击汇总处理后到税务机关大厅报送汇总信息清卡。";
							dict.Add("", text2);
						}
					}
					else
					{
						// A nonzero RetCode and an exception both store the same unsupported
						// notice under the empty key.
						text2 = "该版本底层不支持到期汇总数据信息提示\r\n\r\n";
						dict.Add("", text2);
					}
				}
				catch
				{
					text2 = "该版本底层不支持到期汇总数据信息提示\r\n\r\n";
					dict.Add("", text2);
				}
			}
			// Per-type messages are built only when no offline or unsupported notice was added, so
			// these lists never mix.
			if ("" == text2)
			{
				setMessage();
			}
			formatGrid();
		}

		/// <summary>
		/// Stores today's tax-clock date, or an empty string when unchecked, which
		/// showByDayAndMonth treats as not muted.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox1.Checked)
			{
				PropertyUtil.SetValue("TaxReportTipByDay", TaxCardInstance.TaxClock.ToString("yyyy-MM-dd"));
			}
			else
			{
				PropertyUtil.SetValue("TaxReportTipByDay", "");
			}
		}

		/// <summary>
		/// Same as the day box, but stores the month as "yyyy-MM".
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox2.Checked)
			{
				PropertyUtil.SetValue("TaxReportTipByMonth", TaxCardInstance.TaxClock.ToString("yyyy-MM"));
			}
			else
			{
				PropertyUtil.SetValue("TaxReportTipByMonth", "");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Light-blue labels 1 to 3 draw a frame around the borderless form, label4 is a separator
		/// line, and the image label alritecLBL1 closes the form when clicked.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.alritecPNL1 = new Alritec.Framework.Plugin.Core.Controls.AlritecPNL();
			this.alritecLBL2 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
			this.alritecLBL1 = new Alritec.Framework.Plugin.Core.Controls.AlritecLBL();
			this.alritecPNL2 = new Alritec.Framework.Plugin.Core.Controls.AlritecPNL();
			this.customStyleDataGrid1 = new Alritec.Framework.Plugin.Core.Controls.CustomStyleDataGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.alritecPNL1.SuspendLayout();
			this.alritecPNL2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customStyleDataGrid1)).BeginInit();
			base.SuspendLayout();
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(134, 10);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(96, 16);
			this.checkBox2.TabIndex = 1;
			this.checkBox2.Text = "本月不再提示";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(checkBox2_CheckedChanged);
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(13, 10);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(96, 16);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "今日不再提示";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			this.alritecPNL1.BackColor = System.Drawing.Color.LightSkyBlue;
			this.alritecPNL1.Controls.Add(this.alritecLBL2);
			this.alritecPNL1.Controls.Add(this.alritecLBL1);
			this.alritecPNL1.Dock = System.Windows.Forms.DockStyle.Top;
			this.alritecPNL1.Location = new System.Drawing.Point(0, 0);
			this.alritecPNL1.Name = "alritecPNL1";
			this.alritecPNL1.Size = new System.Drawing.Size(476, 29);
			this.alritecPNL1.TabIndex = 2;
			this.alritecLBL2.AutoSize = true;
			this.alritecLBL2.Font = new System.Drawing.Font("楷体", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.alritecLBL2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.alritecLBL2.Location = new System.Drawing.Point(3, 4);
			this.alritecLBL2.Name = "alritecLBL2";
			this.alritecLBL2.Size = new System.Drawing.Size(143, 17);
			this.alritecLBL2.TabIndex = 1;
			this.alritecLBL2.Text = "   汇总清卡提示";
			this.alritecLBL2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.alritecLBL1.AutoSize = true;
			this.alritecLBL1.Font = new System.Drawing.Font("幼圆", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.alritecLBL1.Image = global::Alritec.Framework.MainForm.Properties.Resources.emblem_unreadable;
			this.alritecLBL1.Location = new System.Drawing.Point(449, 4);
			this.alritecLBL1.Name = "alritecLBL1";
			this.alritecLBL1.Size = new System.Drawing.Size(22, 21);
			this.alritecLBL1.TabIndex = 0;
			this.alritecLBL1.Text = " ";
			this.alritecLBL1.Click += new System.EventHandler(alritecLBL1_Click);
			this.alritecPNL2.Controls.Add(this.checkBox2);
			this.alritecPNL2.Controls.Add(this.checkBox1);
			this.alritecPNL2.Location = new System.Drawing.Point(7, 254);
			this.alritecPNL2.Name = "alritecPNL2";
			this.alritecPNL2.Size = new System.Drawing.Size(461, 38);
			this.alritecPNL2.TabIndex = 3;
			this.customStyleDataGrid1.AborCellPainting = false;
			this.customStyleDataGrid1.AllowColumnHeadersVisible = false;
			this.customStyleDataGrid1.AllowUserToAddRows = false;
			this.customStyleDataGrid1.AllowUserToDeleteRows = false;
			this.customStyleDataGrid1.AllowUserToResizeColumns = false;
			this.customStyleDataGrid1.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(240, 250, 255);
			this.customStyleDataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.customStyleDataGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.customStyleDataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.customStyleDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.customStyleDataGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.customStyleDataGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(21, 135, 202);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.customStyleDataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.customStyleDataGrid1.ColumnHeadersHeight = 0;
			this.customStyleDataGrid1.ColumnHeadersVisible = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(220, 230, 240);
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10f);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(125, 150, 185);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.customStyleDataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
			this.customStyleDataGrid1.EnableHeadersVisualStyles = false;
			this.customStyleDataGrid1.GridStyle = Alritec.Framework.Plugin.Core.Controls.CustomStyle.Standard;
			this.customStyleDataGrid1.Location = new System.Drawing.Point(6, 29);
			this.customStyleDataGrid1.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
			this.customStyleDataGrid1.Name = "customStyleDataGrid1";
			this.customStyleDataGrid1.ReadOnly = true;
			this.customStyleDataGrid1.RowHeadersVisible = false;
			this.customStyleDataGrid1.RowHeadersWidth = 18;
			dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.customStyleDataGrid1.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.customStyleDataGrid1.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.customStyleDataGrid1.RowTemplate.Height = 58;
			this.customStyleDataGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.customStyleDataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.customStyleDataGrid1.ShowCellErrors = false;
			this.customStyleDataGrid1.ShowCellToolTips = false;
			this.customStyleDataGrid1.ShowEditingIcon = false;
			this.customStyleDataGrid1.ShowRowErrors = false;
			this.customStyleDataGrid1.Size = new System.Drawing.Size(462, 216);
			this.customStyleDataGrid1.TabIndex = 4;
			this.customStyleDataGrid1.xmlPath = "";
			this.label1.BackColor = System.Drawing.Color.LightSkyBlue;
			this.label1.Location = new System.Drawing.Point(469, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(7, 270);
			this.label1.TabIndex = 7;
			this.label2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.label2.Location = new System.Drawing.Point(0, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(7, 272);
			this.label2.TabIndex = 8;
			this.label3.BackColor = System.Drawing.Color.LightSkyBlue;
			this.label3.Location = new System.Drawing.Point(0, 293);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(476, 10);
			this.label3.TabIndex = 9;
			this.label4.BackColor = System.Drawing.Color.Gainsboro;
			this.label4.Location = new System.Drawing.Point(7, 250);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(462, 1);
			this.label4.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(476, 303);
			base.ControlBox = false;
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.customStyleDataGrid1);
			base.Controls.Add(this.alritecPNL2);
			base.Controls.Add(this.alritecPNL1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TaxReportTips";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "到期抄报税提示";
			base.TopMost = true;
			base.Load += new System.EventHandler(TaxReportTips_Load);
			this.alritecPNL1.ResumeLayout(false);
			this.alritecPNL1.PerformLayout();
			this.alritecPNL2.ResumeLayout(false);
			this.alritecPNL2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.customStyleDataGrid1)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
