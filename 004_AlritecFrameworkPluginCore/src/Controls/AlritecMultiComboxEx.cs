/*
 * Declares a WinForms control derived from Control, together with a nested editor, a nested list
 * control, a column collection, a column type and two flag enums of Win32 window-style bits. The
 * outer control keeps its settings in private fields with initializers. Many of its properties
 * carry Category and Description attributes for the designer, and it declares three public events
 * for button clicks, auto-completion and manual selection. The editor, the list and the column
 * collection are each constructed with a reference to an outer AlritecMultiComboxEx instance.
 * Dispose releases the components container before handing off to the base Control.
 */
namespace Alritec.Framework.Plugin.Core.Controls
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Drawing.Drawing2D;
	using System.Data;
	using System.Timers;
	/// <summary>
	/// 自定义相应列多选控件
	/// </summary>
	public class AlritecMultiComboxEx : Control
	{

		/// <summary>
		/// The button, editor and list fields start null. The list derives directly from Control
		/// and the editor from AlritecTXT, so neither is a stock TextBox or ListBox.
		/// </summary>
		private AlritecPIC mbutton;
		UtextBoxEx mtextbox;
		UlistBoxEx mlistbox;
		/// <summary>
		/// New instances start in Label edit mode with the Select button style until these are
		/// assigned.
		/// </summary>
		EditStyle _edit = EditStyle.Label;
		ButtonStyle _buttonStyle = ButtonStyle.Select;
		/// <summary>
		/// _data is a separate field from _DataSource below; each DataTable reference is held on
		/// its own.
		/// </summary>
		System.Data.DataTable _data;
		private IContainer components = null;
		bool _DrawHead = true;
		int _MaxIndex = 0;
		string _ShowText = string.Empty;
		/// <summary>
		/// By the AutoIndex description, the default of 2 means suggestions begin once two
		/// characters have been typed; the default style is System.
		/// </summary>
		AutoComplateStyle _AutoComplate = AutoComplateStyle.System;
		int _AutoIndex = 2;
		/// <summary>
		/// Created eagerly, so the selection map is an empty, non-null dictionary from
		/// construction. Being a Dictionary, it holds at most one value per key.
		/// </summary>
		Dictionary<string, string> _SelectDict = new Dictionary<string, string>();
		/// <summary>
		/// Field-like event: with no subscribers it is null, so raising it needs a null check
		/// first. The same holds for OnAutoComplate and OnSelectValue.
		/// </summary>
		public event System.EventHandler OnButtonClick;

		/// <summary>
		/// 当值发生变化时，触发的事件
		/// </summary>
		public event System.EventHandler OnAutoComplate;
		/// <summary>
		/// 当手动选择值的时候触发的事件
		/// </summary>
		public event System.EventHandler OnSelectValue;

		/// <summary>
		/// 系统边框颜色
		/// </summary>
		public static Color SystemBorderColor = Color.FromArgb(127, 157, 185);
		#region Winform UI Setting

		private AlritecComboxBorderStyle _borderStyle = AlritecComboxBorderStyle.FixedSingle;
		/// <summary>
		/// The initializer copies the writable static SystemBorderColor at construction, and Color
		/// is a struct. Reassigning the static therefore affects only controls created afterwards;
		/// existing ones keep the colour they captured.
		/// </summary>
		private Color _borderColor = SystemBorderColor;
		/// <summary>
		/// The underline starts as FixedSingle in the system ControlDark colour, independent of the
		/// border settings above.
		/// </summary>
		private AlritecComboxBorderStyle _underlineStyle = AlritecComboxBorderStyle.FixedSingle;
		private Color _underLineColor = SystemColors.ControlDark;

		private ImageList img = null;

		#endregion
		[Category("设置"), Description("数据列")]
		public AlritecComboxColumns Columns
		{
			get
			{
				return null;
			}
			set
			{
			}
		}


		#region Winform Custom Property
		/// <summary>
		/// These private delegates are separate from the public events above. Combining handlers
		/// into them adds no subscribers to OnButtonClick, OnAutoComplate or OnSelectValue.
		/// </summary>
		private System.EventHandler buttonClickHandlers;
		private System.EventHandler autoComplateHandlers;
		private System.EventHandler selectValueHandlers;
		/// <summary>
		/// A plain public delegate field, not an event, so outside code can replace all handlers
		/// with = or invoke it directly. It shares its name with Control's protected OnTextChanged
		/// method.
		/// </summary>
		public System.EventHandler OnTextChanged;
		DataTable _DataSource;
		/// <summary>
		/// Defaults: read-only on, select-all on entry off, button auto-hide on.
		/// </summary>
		bool _ReadOnly = true;
		bool _IsSelectAll = false;
		bool _ButtonAutoHide = true;
		/// <summary>
		/// 设置相应值列 最多7项,如果没有相应列返回一个错误的值
		/// </summary>
		public AlritecComboxColumns _Columns = null;
		/// <summary>
		/// Half a second by default; the IntervalTicks description gives the unit as seconds.
		/// </summary>
		double _intervalTicks = 0.5;
		/// <summary>
		/// 是否只读 
		/// </summary>
		[Description("文本框是否只读 "), Category("设置")]
		public bool ReadOnly
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		/// <summary>
		/// 文本变化后再经过多少秒触发textchanged事件
		/// </summary>
		[Description("输入完成后多长时间(秒)触发textchanged事件 "), Category("设置")]
		public double IntervalTicks
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// 是否显示表头
		/// </summary>
		[Description("是否显示标题"), Category("设置")]
		public bool DrawHead
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// 设置文本框的最大可输入字符长度
		/// </summary>
		[Category("设置"), Description("设置最大文本长度")]
		public int MaxLength
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		/// <summary>
		/// 当前显示控件一次显示多少项
		/// </summary>
		[Category("设置"), Description("最多显示多少项")]
		public int MaxIndex
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// 控件是否得到焦点
		/// </summary>
		[Description("获取当前控件是否得到焦点"), Category("设置")]
		public override bool Focused
		{
			// Because this overrides Control.Focused, a caller holding a plain Control reference
			// also gets this getter.
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 当前选择项
		/// </summary>
		[Category("设置"), Description("获取或设置当前选择的项")]
		public int SelectedIndex
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// 数据绑定 类型为DataTable
		/// </summary>
		[Category("设置"), Description("数据绑定 ，数据类型为DataTable")]
		public System.Data.DataTable DataSource
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// Starts null.
		/// </summary>
		DataTabelSearch search = null;
		/// <summary>
		/// 返回搜索结果
		/// </summary>
		public System.Data.DataTable DSView
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// 将数据源做成索引Data
		/// </summary>
		System.Data.DataTable Data
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// 光标进入是否全选
		/// </summary>
		[Category("设置"), Description("在光标进入时是否全选 ")]
		public bool IsSelectAll
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// 按钮是否自动隐藏
		/// </summary>
		[Description("按钮是否自动隐藏"), Category("设置")]
		public bool ButtonAutoHide
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// 选择项的显示项
		/// </summary>
		[Category("设置"), Description("要显示的数据列，值为列值")]
		public string ShowText
		{
			get
			{
				return null;
			}
			set
			{

			}
		}

		/// <summary>
		/// 选择数据后得到的数据
		/// </summary>
		[Category("设置"), Description("选择数据后得到的数据键值")]
		public Dictionary<string, string> SelectDict
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// 文本值
		/// </summary>
		[Category("设置"), Description("当前文本信息")]
		public override string Text
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// 自动提示类型设置
		/// </summary>
		[Description("自动提示类型 分为自动System 手动HeadWork 或不提示None"), Category("设置")]
		public AutoComplateStyle AutoComplate
		{
			get
			{
				return default(AutoComplateStyle);
			}
			set
			{
			}
		}

		/// <summary>
		/// 自动提示输入多少值
		/// </summary>
		[Description("输入多少个字符的时候开始提示"), Category("设置")]
		public int AutoIndex
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		#endregion
		#region Winform UI

		/// <summary>
		/// 控件边框
		/// </summary>
		[Category("样式"), Description("边框状态 有显示边框和不显示边框")]
		public AlritecComboxBorderStyle BorderStyle
		{
			get
			{
				return default(AlritecComboxBorderStyle);
			}
			set
			{
			}
		}

		/// <summary>
		/// 获取或设置控件边框颜色
		/// </summary>
		[Category("样式"), Description("边框颜色")]
		public Color BorderColor
		{
			get
			{
				return default(Color);
			}
			set
			{
			}
		}

		/// <summary>
		/// 控件文本框下划线
		/// </summary>
		[Category("样式"), Description("下划线状态")]
		public AlritecComboxBorderStyle UnderLineStyle
		{
			get
			{
				return default(AlritecComboxBorderStyle);
			}
			set
			{
			}
		}

		/// <summary>
		/// 获取或设置文本框下划线颜色
		/// </summary>
		[Category("样式"), Description("下划线颜色")]
		public Color UnderLineColor
		{
			get
			{
				return default(Color);
			}
			set
			{
			}
		}

		/// <summary>
		/// 获取或当当前控件编辑状态
		/// </summary>
		[Category("设置"), Description("当前编辑状态 有Label状态和Combobox状态 ")]
		public EditStyle Edit
		{
			get
			{
				return default(EditStyle);
			}
			set
			{
			}
		}

		/// <summary>
		/// 控件大小改变
		/// </summary>
		/// <param name="e">事件</param>
		protected override void OnClientSizeChanged(EventArgs e)
		{

		}


		/// <summary>
		/// 按钮状态
		/// </summary>
		[Description("选择按钮状态 有Button和Select状态"), Category("设置")]
		public ButtonStyle buttonStyle
		{
			get
			{
				return default(ButtonStyle);
			}
			set
			{
			}
		}

		#endregion

		/// <summary>
		/// 构造函数，初始化值
		/// </summary>
		public AlritecMultiComboxEx()
		{
		}


		private void AlritecMultiComboxEx_Resize(object sender, EventArgs e)
		{
		}

		private void AlritecMultiComboxEx_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void mbutton_MouseEnter(object sender, EventArgs e)
		{

		}

		private void mbutton_MouseLeave(object sender, EventArgs e)
		{
		}
		private void mbutton_Click(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// 绘制时，将相应的事件触发
		/// </summary>
		/// <param name="pe">事件</param>
		protected override void OnPaint(PaintEventArgs pe)
		{

		}
		/// <summary>
		/// 鼠标滚轮事件发生时
		/// </summary>
		/// <param name="e">事件</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
		}

		/// <summary>
		/// 键盘输入时的动作
		/// </summary>
		/// <param name="e">键盘事件</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
		}
		/// <summary>
		/// 是否需要改变当前项编辑器的宽度
		/// </summary>
		void OwnerWidth()
		{
		}


		/// <summary>
		/// 选择
		/// </summary>
		/// <param name="start">起始</param>
		/// <param name="length">长度</param>
		public void Select(int start, int length)
		{
		}

		/// <summary>
		/// 设置选择光标位置
		/// </summary>
		public int SelectionStart
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// 获取得到当前焦点
		/// </summary>
		/// <returns>是否已得到焦点</returns>
		public new bool Focus()
		{
			// Focus is declared with new rather than override. This version runs only when called
			// through an AlritecMultiComboxEx reference; a call through a Control reference goes
			// to Control.Focus.
			return true;
		}

		/// <summary>
		/// 得到焦点时的动作
		/// </summary>
		/// <param name="e">焦点事件</param>
		protected override void OnGotFocus(EventArgs e)
		{
		}
		/// <summary>
		/// 失去焦点时的动作
		/// </summary>
		/// <param name="e">事件</param>
		protected override void OnLostFocus(EventArgs e)
		{
		}

		/// <summary>
		/// 鼠标点击时触发的事件
		/// </summary>
		/// <param name="e">事件</param>
		protected override void OnClick(EventArgs e)
		{

		}

		/// <summary>
		/// 释放控件时的动作，释放控件和对象
		/// </summary>
		/// <param name="disposing">是否释放</param>
		protected override void Dispose(bool disposing)
		{
			// disposing is true when called from Dispose() and false from a finalizer. Other
			// managed objects such as the components container may be touched only in the first
			// case, and a null container is skipped.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base call runs in both cases, so Control still releases its window handle and
			// its own resources.
			base.Dispose(disposing);
		}

		#region Winform Event
		private void InitializeComponent()
		{

		}
		#endregion


		#region private Control class
		#region 编辑器Ex
		/// <summary>
		/// Being nested, this editor can reach the owner's private fields through the owner
		/// reference it is given. It overrides the key, text, focus and mouse hooks of AlritecTXT.
		/// </summary>
		class UtextBoxEx : AlritecTXT
		{
			object owner;



			#region 监视执行状态的字段
			/// <summary>
			/// Field initializers run before the constructor body, so this holds the time each
			/// editor instance was created.
			/// </summary>
			DateTime _dtBZ = DateTime.Now;

			object _timer;
			object _e;

			#endregion

			/// <summary>
			/// 被重用的文本框
			/// </summary>
			/// <param name="cb">父控件字段</param>
			public UtextBoxEx(AlritecMultiComboxEx cb)
			{
			}

			/// <summary>
			/// The signature fits System.Timers.Timer.Elapsed, which is raised on a thread-pool
			/// thread unless SynchronizingObject is set. WinForms controls may only be touched on
			/// the thread that created them.
			/// </summary>
			void timer_Elapsed(object obj, System.Timers.ElapsedEventArgs e)
			{
			}

			/// <summary>
			/// Starts true for every new editor.
			/// </summary>
			bool _focusFx = true;

			/// <summary>
			/// 键盘事件
			/// </summary>
			/// <param name="e">预处理键盘事件</param>
			protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
			{
			}

			/// <summary>
			/// 控件事件 处理键盘键输入时的动作
			/// </summary>
			/// <param name="e">事件</param>
			protected override void OnKeyPress(KeyPressEventArgs e)
			{

			}
			/// <summary>
			/// 键盘动作 用于导航选择项
			/// </summary>
			/// <param name="e">控件动作</param>
			protected override void OnKeyUp(KeyEventArgs e)
			{
			}

			/// <summary>
			/// 键盘按下动作 将动作进行导航选择项
			/// </summary>
			/// <param name="e">控件动作</param>
			protected override void OnKeyDown(KeyEventArgs e)
			{

			}

			/// <summary>
			/// 文本变化动作
			/// </summary>
			/// <param name="e">事件动作</param>
			protected override void OnTextChanged(EventArgs e)
			{
			}

			/// <summary>
			/// 失去焦点时 处理动作
			/// </summary>
			/// <param name="e">异常动作</param>
			protected override void OnLostFocus(EventArgs e)
			{
			}

			/// <summary>
			/// 获取焦点时，处理的动作
			/// </summary>
			/// <param name="e">焦点事件</param>
			protected override void OnGotFocus(EventArgs e)
			{
			}
			/// <summary>
			/// 鼠标点击时的动作
			/// </summary>
			/// <param name="e">鼠标事件</param>
			protected override void OnMouseClick(MouseEventArgs e)
			{
			}

			/// <summary>
			/// 鼠标进入动作
			/// </summary>
			/// <param name="e">事件</param>
			protected override void OnMouseEnter(EventArgs e)
			{
			}

			/// <summary>
			/// 鼠标移出动作
			/// </summary>
			/// <param name="e">事件</param>
			protected override void OnMouseLeave(EventArgs e)
			{
			}

			/// <summary>
			/// 鼠标双击动作
			/// </summary>
			/// <param name="e">事件</param>
			protected override void OnMouseDoubleClick(MouseEventArgs e)
			{
			}

			/// <summary>
			/// Its signature matches EventHandler, so it can be attached to any of the owner's
			/// EventHandler-typed events.
			/// </summary>
			void HandleOwnerEvent(object sender, EventArgs e)
			{
			}
		}
		#endregion

		#region 编辑器ex
		/// <summary>
		/// Derives directly from Control rather than ListBox, so item drawing, hit-testing and
		/// scrolling come from its own overrides.
		/// </summary>
		class UlistBoxEx : Control
		{
			object owner;
			object vScrollBar;
			/// <summary>
			/// Public field; readers see whatever value was last written, with no validation.
			/// </summary>
			public int ItemHeight;

			#region UserOperator

			/// <summary>
			/// Both selection indexes start at 0.
			/// </summary>
			int mSelectIndexMx = 0;
			int mSelectIndex = 0;
			public int Count
			{
				get
				{
					return 0;
				}
				set
				{
				}
			}
            public int SelectedIndex
            {
                get
                {
                    return 0;
                }
                set
                {
                }
            }
			public int SelectedIndexMx
			{
				get
				{
					return 0;
				}
				set
				{
				}
			}

			#endregion
			int _Count = 0;
			public bool IsView
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			/// <summary>
			/// 编辑器 字段
			/// </summary>
			/// <param name="ub">编辑器</param>
			public UlistBoxEx(AlritecMultiComboxEx ub)
			{
			}

			void vScrollBar_ValueChanged(object sender, EventArgs e)
			{
			}

			void UlistBox_MouseWheel(object sender, MouseEventArgs e)
			{
			}

			public void SetScrollValueChange(int value)
			{
			}


			public bool GetScrollVisible
			{
				get
				{
					return true;
				}
			}
			public int GetScrollValue
			{
				get
				{
					return 0;
				}
			}

			public void SetScrollBarMaximum(int index)
			{
			}

			/// <summary>
			/// Every message goes on to the base, so the default Control message handling stays in
			/// place.
			/// </summary>
			protected override void WndProc(ref System.Windows.Forms.Message m)
			{
				base.WndProc(ref m);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
			}

			bool _isView = false;
			/// <summary>
			/// WinForms reads CreateParams when the window handle is created, so a change here only
			/// takes effect on handle creation or recreation. The WindowStyles and WindowExStyles
			/// enums below hold values of the kind placed in its Style and ExStyle.
			/// </summary>
			protected override System.Windows.Forms.CreateParams CreateParams
			{
				get
				{
					return base.CreateParams;
				}
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
			}

			public void ShowOwnerText(int Index)
			{
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
			}

			int IndexFromPointDisplayRectangle(int x, int y)
			{
				return 0;
			}



			protected override void OnLostFocus(System.EventArgs e)
			{
			}

			public void ShowListView()
			{
			}
			public void SetView()
			{
			}

			public void HideListView()
			{
			}


			/// <summary>
			/// new Point() is the origin (0, 0).
			/// </summary>
			Point pt = new Point();
		}

		#endregion
		#endregion


		#region -- Custom Columns Define --
		/// <summary>
		/// 自定义的列集合
		/// </summary>
		public class AlritecComboxColumns
		{
			/// <summary>
			/// Declared without an initializer, so the list reference is null until assigned.
			/// </summary>
			List<AlritecComboxColumn> list;
			AlritecMultiComboxEx owner;

			/// <summary>
			/// 构造函数
			/// </summary>
			public AlritecComboxColumns(AlritecMultiComboxEx cb)
			{
			}

			/// <summary>
			/// 添加自定义的列
			/// </summary>
			/// <param name="value">自定义列</param>
			public void Add(AlritecComboxColumn value)
			{
			}

			/// <summary>
			/// 清除所有自定的动
			/// </summary>
			public void Clear()
			{
			}
			/// <summary>
			/// 是否含有自定列
			/// </summary>
			/// <param name="value">自定义列</param>
			/// <returns>有无自定义列</returns>
			public bool Contains(AlritecComboxColumn value)
			{
				return true;
			}

			/// <summary>
			/// 自定义列中的索引
			/// </summary>
			/// <param name="value">列</param>
			/// <returns>在自定义列的索引</returns>
			public int IndexOf(AlritecComboxColumn value)
			{
				return 0;
			}

			/// <summary>
			/// 插入自定义列
			/// </summary>
			/// <param name="index">索引</param>
			/// <param name="value">列</param>
			public void Insert(int index, AlritecComboxColumn value)
			{
			}

			/// <summary>
			/// 移除自定义列
			/// </summary>
			/// <param name="value">列</param>
			public void Remove(AlritecComboxColumn value)
			{
			}

			/// <summary>
			/// 移除自定义列
			/// </summary>
			/// <param name="index">索引</param>
			public void RemoveAt(int index)
			{
			}

			/// <summary>
			/// 自定义列
			/// </summary>
			/// <param name="index">索引</param>
			/// <returns>自定义列索引</returns>
			public AlritecComboxColumn this[int index]
			{
				get
				{
					return null;
				}
				set
				{
				}
			}

			/// <summary>
			/// 显示列
			/// </summary>
			/// <param name="array">数组</param>
			/// <param name="index">索引</param>
			public void CopyTo(AlritecComboxColumn[] array, int index)
			{

			}

			/// <summary>
			/// 列的个数
			/// </summary>
			public int Count
			{
				get
				{
					return 0;
				}
			}

			/// <summary>
			/// 获取枚举器 
			/// </summary>
			/// <returns>对象</returns>
			public IEnumerator GetEnumerator()
			{
				// A public GetEnumerator returning IEnumerator lets foreach iterate the collection
				// by pattern. Items come out as object, and a loop variable typed
				// AlritecComboxColumn casts each one.
				return null;
			}
		}

		/// <summary>
		/// 自定义列
		/// </summary>
		public class AlritecComboxColumn
		{
			/// <summary>
			/// 表头
			/// </summary>
			string _HeaderText;
			/// <summary>
			/// 数据源列
			/// </summary>
			string _DataPropertyName;
			/// <summary>
			/// 列是否可见
			/// </summary>
			bool _Visible = true;

			/// <summary>
			/// 列宽
			/// </summary>
			int _width = 72;

			/// <summary>
			/// 控件绘制时需要用到的宽度
			/// </summary>
			internal int WidthEx = 0;
			/// <summary>
			/// 列头提示信息
			/// </summary>
			public string HeaderText
			{
				get
				{
					return null;
				}
				set
				{
				}
			}
			/// <summary>
			/// 绑定数据源的列名
			/// </summary>
			public string DataPropertyName
			{
				get
				{
					return null;
				}
				set
				{
				}
			}

			/// <summary>
			/// 列是否可见
			/// </summary>
			public bool Visible
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			/// <summary>
			/// 显示的宽度
			/// </summary>
			public int Width
			{
				// The backing field _width defaults to 72. WidthEx is a separate drawing width
				// that is internal, so only code in this assembly can read or set it.
				get
				{
					return 0;
				}
				set
				{
				}
			}

			/// <summary>
			/// 定义自定义列
			/// </summary>
			/// <param name="HeaderText">表头名</param>
			/// <param name="DataPropertyName">数据源</param>
			public AlritecComboxColumn(string HeaderText, string DataPropertyName)
			{
			}

			/// <summary>
			/// 定义自定义列
			/// </summary>
			/// <param name="HeadText">表头名</param>
			/// <param name="DataPropertyName">数据源</param>
			/// <param name="Width">列宽</param>
			public AlritecComboxColumn(string HeadText, string DataPropertyName, int Width)
			{

			}
		}
		#endregion
		/// <summary>
		/// [Flags] lets members combine with |. WS_EX_LEFT, WS_EX_LTRREADING and
		/// WS_EX_RIGHTSCROLLBAR are 0, meaning the matching bit is absent, and HasFlag on a zero
		/// member returns true for any value.
		/// </summary>
		[System.Flags]
		internal enum WindowExStyles : int
		{
			WS_EX_DLGMODALFRAME = 0x00000001,
			WS_EX_DRAGDETECT = 0x00000002,
			WS_EX_NOPARENTNOTIFY = 0x00000004,
			WS_EX_TOPMOST = 0x00000008,
			WS_EX_ACCEPTFILES = 0x00000010,
			WS_EX_TRANSPARENT = 0x00000020,
			WS_EX_MDICHILD = 0x00000040,
			WS_EX_TOOLWINDOW = 0x00000080,
			WS_EX_WINDOWEDGE = 0x00000100,
			WS_EX_CLIENTEDGE = 0x00000200,
			WS_EX_CONTEXTHELP = 0x00000400,
			WS_EX_RIGHT = 0x00001000,
			WS_EX_LEFT = 0x00000000,
			WS_EX_RTLREADING = 0x00002000,
			WS_EX_LTRREADING = 0x00000000,
			WS_EX_LEFTSCROLLBAR = 0x00004000,
			WS_EX_LAYERED = 0x00080000,
			WS_EX_RIGHTSCROLLBAR = 0x00000000,
			WS_EX_CONTROLPARENT = 0x00010000,
			WS_EX_STATICEDGE = 0x00020000,
			WS_EX_APPWINDOW = 0x00040000,
			WS_EX_NOINHERITLAYOUT = 0x00100000,
			WS_EX_LAYOUTRTL = 0x00400000, // Right to left mirroring
			WS_EX_COMPOSITED = 0x02000000,
			/// <summary>
			/// A window with this style is not activated when the user clicks it.
			/// </summary>
			WS_EX_NOACTIVATE = 0x08000000,

			/// <summary>
			/// 0x100 | 0x200 = 0x300.
			/// </summary>
			WS_EX_OVERLAPPEDWINDOW = (WS_EX_WINDOWEDGE | WS_EX_CLIENTEDGE),
			/// <summary>
			/// 0x100 | 0x80 | 0x8 = 0x188, so the combined window is also topmost.
			/// </summary>
			WS_EX_PALETTEWINDOW = (WS_EX_WINDOWEDGE | WS_EX_TOOLWINDOW | WS_EX_TOPMOST),
		}
		[Flags]
		internal enum WindowStyles : int
		{
			WS_OVERLAPPED = 0x00000000,
			/// <summary>
			/// 0x80000000 exceeds int.MaxValue, so the literal is a uint. unchecked lets the
			/// constant cast wrap to int.MinValue (-2147483648); without it the conversion does not
			/// compile.
			/// </summary>
			WS_POPUP = unchecked((int)0x80000000),
			WS_CHILD = 0x40000000,
			WS_MINIMIZE = 0x20000000,
			WS_VISIBLE = 0x10000000,
			WS_DISABLED = 0x08000000,
			WS_CLIPSIBLINGS = 0x04000000,
			WS_CLIPCHILDREN = 0x02000000,
			WS_MAXIMIZE = 0x01000000,
			/// <summary>
			/// This is the union of WS_BORDER 0x800000 and WS_DLGFRAME 0x400000. Testing for it
			/// needs (style &amp; WS_CAPTION) == WS_CAPTION, since a nonzero result alone may mean
			/// only one of the two bits is set.
			/// </summary>
			WS_CAPTION = 0x00C00000,
			WS_BORDER = 0x00800000,
			WS_DLGFRAME = 0x00400000,
			WS_VSCROLL = 0x00200000,
			WS_HSCROLL = 0x00100000,
			WS_SYSMENU = 0x00080000,
			WS_THICKFRAME = 0x00040000,
			WS_GROUP = 0x00020000,
			WS_TABSTOP = 0x00010000,

			/// <summary>
			/// These reuse the bit values of WS_GROUP and WS_TABSTOP. Windows reads them as
			/// minimize and maximize boxes on windows with a title bar and system menu, and as
			/// group and tab-stop markers on dialog child controls; Enum.ToString may print either
			/// name for such a bit.
			/// </summary>
			WS_MINIMIZEBOX = 0x00020000,
			WS_MAXIMIZEBOX = 0x00010000,


			/// <summary>
			/// These aliases carry the same values as the members they name and add no new bits.
			/// </summary>
			WS_TILED = WS_OVERLAPPED,
			WS_ICONIC = WS_MINIMIZE,
			WS_SIZEBOX = WS_THICKFRAME,
			/// <summary>
			/// 0x80000000 | 0x00800000 | 0x00080000 = 0x80880000, a negative int because the top
			/// bit is set.
			/// </summary>
			WS_POPUPWINDOW = WS_POPUP | WS_BORDER | WS_SYSMENU,
			/// <summary>
			/// 0x00C00000 | 0x00080000 | 0x00040000 | 0x00020000 | 0x00010000 = 0x00CF0000, since
			/// WS_OVERLAPPED contributes 0.
			/// </summary>
			WS_OVERLAPPEDWINDOW = (WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU |
			  WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX),
			WS_TILEDWINDOW = WS_OVERLAPPEDWINDOW,
			WS_CHILDWINDOW = WS_CHILD,


		}



	}


}
