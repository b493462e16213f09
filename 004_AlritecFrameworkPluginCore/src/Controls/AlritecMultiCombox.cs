/*
 * Provides a WinForms combo-style control that shows one column of a DataTable in a self-painted
 * drop-down list. A nested text box shows the chosen value and blocks typing; it shortens its text
 * on Delete and Backspace and then calls the owner's SetBestSelect. A picture box on the right
 * opens the list, and the nested list paints rows, tracks hover and scrolling, and writes the
 * clicked row's ShowText column back into the text box. The list keeps two indexes: SelectedIndex
 * counts rows from the visible top, and SelectedIndexMx adds the scroll offset to address a data
 * row. SetView must run before ShowListView so that Count, IsView and the scroll bar match the
 * data, and HideListView resets Count to 0. Page size, column map, fonts and colours come from
 * DefaultsTpye and are read by both the owner and the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Controls
{
    using Control = System.Windows.Forms.Control;
    /// <summary>
    /// 提供一个类似Combox下拉菜单的自定义控件；下拉菜单可设置多列显示、自动提示填充等功能
    /// </summary>
    public partial class AlritecMultiCombox : Control
    {
        #region "内部文本框与下拉框类"

        #region 文本框UtextBox

        private partial class UtextBox : AlritecTXT
        {
            /// <summary>
            /// Typed as object and cast to AlritecMultiCombox at each use; the constructor only
            /// accepts that type, so the casts hold.
            /// </summary>
            private object owner;
            private bool _focusFx;

            /// <summary>
            /// 文本框类
            /// </summary>
            /// <param name="cb">传入控件本身</param>
            public UtextBox(AlritecMultiCombox cb)
            {
                owner = cb;
                _focusFx = true;//自定义获得焦点滚动条处于底部问题
            }
            /// <summary>
            /// 上下左右按键事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
            {
                base.OnPreviewKeyDown(e);
            }

            /// <summary>
            /// 输入字符事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                // Marking each key press handled keeps typed characters and the backspace
                // character out of the text. The text is then changed only by the Delete and
                // Backspace handling in OnKeyUp and by code that sets Text.
                e.Handled = true;
                return;//限制编辑框中输入字符，解决回格键等效删除键等问题
            }
            /// <summary>
            /// 删除键事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnKeyUp(KeyEventArgs e)
            {
                // On Delete, the owner's text box must take focus first. The selection is then
                // collapsed at the caret, the last character of the whole text is removed whatever
                // the caret position, and SetBestSelect is called.
                if (e.KeyCode == Keys.Delete)        //delete
                {
                    if (((AlritecMultiCombox)owner).Focus())
                    {
                        ((AlritecMultiCombox)owner).Select(((AlritecMultiCombox)owner).SelectionStart, 0);
                        // Example: "abcd" becomes "abc" with the caret at 3; an empty text stays
                        // empty because len is not lowered below 0.
                        int len = this.Text.Length;

                        if (e.KeyCode == Keys.Delete)
                        {
                            if (len > 0) len -= 1;

                            //强制控件内容按照下拉框内容显示
                            if (len > -1)
                            {
                                this.Text = this.Text.Substring(0, len);
                                this.SelectionStart = len;
                            }
                        }

                        ((AlritecMultiCombox)owner).SetBestSelect();
                    }
                }

                // Backspace cuts the text at one before the caret, so it drops the character
                // before the caret and everything after it; the caret then sits at the new end.
                if (e.KeyCode == Keys.Back)        //backspace
                {
                    if (((AlritecMultiCombox)owner).Focus())
                    {
                        ((AlritecMultiCombox)owner).Select(((AlritecMultiCombox)owner).SelectionStart, 0);
                        // The caret read here already reflects OnKeyDown, which may have moved
                        // SelectionStart back by one. Example: "abcd" with the caret at 2 becomes
                        // "a" with the caret at 1; with the caret at 0 the text becomes empty.
                        int len = ((AlritecMultiCombox)owner).SelectionStart;

                        if (e.KeyCode == Keys.Back)
                        {
                            if (len > 0) len -= 1;

                            //强制控件内容按照下拉框内容显示
                            if (len > -1)
                            {
                                this.Text = this.Text.Substring(0, len);
                                this.SelectionStart = len;
                            }
                        }

                        ((AlritecMultiCombox)owner).SetBestSelect();
                    }
                }

                base.OnKeyUp(e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                // Runs before OnKeyUp. While the list is in view, the selection is widened by one
                // character (moved back first for Backspace) if the button's left edge, less the
                // owner's left and the select indent, lies right of the text rectangle plus its
                // indent.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    if (((AlritecMultiCombox)owner).mlistbox.IsView)
                    {
                        if (((((AlritecMultiCombox)owner).mbutton.Left -
                               Owner.Left) - _selectIndent) >
                                _textRectangle.Location.X + _textBoxIndent)
                        {
                            // Example: a caret at 3 with nothing selected becomes start 2, length
                            // 1 on Backspace, or start 3, length 1 on Delete; at caret 0,
                            // Backspace keeps start 0.
                            int SelectCount = ((AlritecMultiCombox)owner).SelectionLength;
                            if (e.KeyCode == Keys.Back && ((AlritecMultiCombox)owner).SelectionStart > 0) ((AlritecMultiCombox)owner).SelectionStart -= 1;
                            ((AlritecMultiCombox)owner).SelectionLength = SelectCount + 1;
                            // Setting the owner's SelectedIndex to -1 clears both list indexes and
                            // empties the text, so pressing these keys while the first row is
                            // selected clears the field.
                            if (((AlritecMultiCombox)owner).SelectedIndex == 0)
                                ((AlritecMultiCombox)owner).SelectedIndex = -1;
                        }
                    }
                }
                base.OnKeyDown(e);
            }

            /// <summary>
            /// 文本内容更改事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnTextChanged(EventArgs e)
            {

                base.OnTextChanged(e);
            }
            /// <summary>
            /// 失去焦点事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnLostFocus(EventArgs e)
            {
                base.OnLostFocus(e);
            }
            /// <summary>
            /// 获得焦点事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnGotFocus(EventArgs e)
            {
                base.OnGotFocus(e);
            }
            /// <summary>
            /// 鼠标点击事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
            }
            /// <summary>
            /// 鼠标进入事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
            }
            /// <summary>
            /// 鼠标离开事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
            }
            /// <summary>
            /// 鼠标双击事件处理
            /// </summary>
            /// <param name="e"></param>
            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {

                base.OnMouseDoubleClick(e);
            }
        }

        #endregion

        #region 下拉线条区域

        private partial class UlistBox : Control
        {
            /// <summary>
            /// 下拉条区域类
            /// </summary>
            /// <param name="ub">传入所属主控件</param>
            public UlistBox(AlritecMultiCombox ub)
            {
                // Keeps the owner so later code can read its Width, MaxIndex, DSView, Columns and
                // text box.
                owner = ub;

                Visible = false;
                // This 20 is replaced by the owner, which sets ItemHeight right after constructing
                // the list.
                ItemHeight = 20;
                // Painting goes through OnPaint into a double buffer, and a resize repaints the
                // whole list.
                SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                    ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
                UpdateStyles();

                // The scroll bar is placed by hand at the owner's right edge, using the owner's
                // width when this list is created. It is not docked, and its height is set later
                // by SetScrollBarMaximum.
                vScrollBar = new VScrollBar();
                ((VScrollBar)vScrollBar).Width = DefaultsTpye.scrollWidth;
                ((VScrollBar)vScrollBar).Dock = DockStyle.None;
                ((VScrollBar)vScrollBar).Left = ((AlritecMultiCombox)owner).Width - DefaultsTpye.scrollWidth;
                ((VScrollBar)vScrollBar).Top = 0;
                // The bar starts at 0 when Environment reports a major OS version of 6 or higher,
                // and at 1 otherwise. With SmallChange and LargeChange both 1, an arrow click or a
                // page click moves the view by one row.
                if (Environment.OSVersion.Version.Major >= 6)
                    ((VScrollBar)vScrollBar).Minimum = 0;
                else
                    ((VScrollBar)vScrollBar).Minimum = 1;

                ((VScrollBar)vScrollBar).SmallChange = 1;
                ((VScrollBar)vScrollBar).LargeChange = 1;

                ((VScrollBar)vScrollBar).ValueChanged += new EventHandler(vScrollBar_ValueChanged);
                this.MouseWheel += new MouseEventHandler(UlistBox_MouseWheel);

                this.Controls.Add(((VScrollBar)vScrollBar));
            }

            /// <summary>
            /// Any change of the scroll value, from the wheel, SetScrollValueChange or the bar
            /// itself, recomputes the list height and repaints from the new top row.
            /// </summary>
            void vScrollBar_ValueChanged(object sender, EventArgs e)
            {
                this.Height = HeightCalcule();
                this.Invalidate();
            }

            /// <summary>
            /// The wheel scrolls only while the scroll bar is shown and the event is not already
            /// handled. The event is then marked handled, so later handlers that check Handled skip
            /// it.
            /// </summary>
            private void UlistBox_MouseWheel(object sender, MouseEventArgs e)
            {
                if (((VScrollBar)vScrollBar).Visible)
                {
                    if (((HandledMouseEventArgs)e).Handled) return;

                    int Value = ((VScrollBar)vScrollBar).Value;
                    // Delta is divided by SystemInformation.MouseWheelScrollDelta and floored
                    // before it is subtracted. With a delta unit of 120: Delta 120 lowers Value by
                    // 1, Delta -240 raises it by 2, Delta 60 gives floor(0.5) = 0 and no move, and
                    // Delta -60 gives floor(-0.5) = -1 and raises it by 1.
                    Value = Convert.ToInt32(Value - Math.Floor(((Double)e.Delta) / SystemInformation.MouseWheelScrollDelta));
                    // Value is clamped to 0..Count - DefaultsTpye.Count, the last top row that
                    // still fills a page; with 25 rows and a page of 10, the top row stops at 15.
                    if (Value < 0) Value = 0;
                    else if (Value > (Count - DefaultsTpye.Count)) Value = Count - DefaultsTpye.Count;

                    ((VScrollBar)vScrollBar).Value = Value;
                    Height = HeightCalcule();
                    this.Invalidate();
                    ((HandledMouseEventArgs)e).Handled = true;
                }
            }

            /// <summary>
            /// Moves the view to a given top row, but only when the bar is shown. ScrollBar throws
            /// ArgumentOutOfRangeException for a value outside Minimum..Maximum.
            /// </summary>
            public void SetScrollValueChange(int value)
            {
                if (((VScrollBar)vScrollBar).Visible)
                {
                    ((VScrollBar)vScrollBar).Value = value;
                    this.Height = HeightCalcule();

                    this.Invalidate();
                }
            }

            public bool GetScrollVisible
            {
                get { return ((VScrollBar)vScrollBar).Visible; }
            }

            public int GetScrollValue
            {
                get { return ((VScrollBar)vScrollBar).Value; }
            }

            /// <summary>
            /// Sets the scroll range and sizes the bar to MaxIndex rows of ItemHeight, so it spans
            /// one page of the list. The argument becomes Maximum; it is not a row to select.
            /// </summary>
            public void SetScrollBarMaximum(int index)
            {
                ((VScrollBar)vScrollBar).Maximum = index;
                ((VScrollBar)vScrollBar).Height = ((AlritecMultiCombox)owner).MaxIndex * ItemHeight;
            }

            /// <summary>
            /// For message 0x21, while OSVersion.IsUac() is true and this list has focus, the
            /// result is set to 3 and base processing is skipped; other messages reach the base
            /// window procedure.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if ((m.Msg == 0x21) && (OSVersion.IsUac()) && (this.Focused))
                {
                    m.Result = new IntPtr(3);
                    return;
                }

                base.WndProc(ref m);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // Painting starts at the first row shown by the scroll bar. The brush and text
                // color are reset for each row, and the selected row is drawn with white text on
                // the selection color. Each row shows the column that ShowText names.
                for (int index = ((VScrollBar)vScrollBar).Value; index < Count; index++)
                {
                    // The displayed column is looked up in DefaultsTpye.ColunmIndex by the owner's
                    // ShowText and serves both the header label and the cell value.
                    int column = DefaultsTpye.ColunmIndex[((AlritecMultiCombox)owner).ShowText];
                    Color TextColor = ((AlritecMultiCombox)owner).ForeColor;
                    Brush sb = new SolidBrush(((AlritecMultiCombox)owner).BackColor);

                    // The row whose index equals SelectedIndex gets white text on
                    // DefaultsTpye.columnSelectedColor; other rows use the owner's ForeColor and
                    // BackColor.
                    if (index == SelectedIndex)
                    {
                        TextColor = Color.White;
                        sb = new SolidBrush(DefaultsTpye.columnSelectedColor);
                    }

                    if (((VScrollBar)vScrollBar).Visible)
                    {
                        // Only rows less than one page below the top row are drawn: with Value 3
                        // and a page of 10, that is indexes 3 to 12.
                        if (index - ((VScrollBar)vScrollBar).Value < DefaultsTpye.Count)
                        {
                            // The fill's y is 2 + ItemHeight * (index - Value): with ItemHeight
                            // 20, Value 3 and index 5 the row starts at 42. x is 1 only when the
                            // owner's height equals this list's Top, and the width leaves
                            // DefaultsTpye.scrollWidth free for the bar.
                            e.Graphics.FillRectangle(sb,
                                new Rectangle(new Point(((((AlritecMultiCombox)owner).Height - Top) == 0 ? 1 : 0), ((2 + (ItemHeight) * (index))) -
                                ((VScrollBar)vScrollBar).Value * ItemHeight),
                                new Size(this.Width - DefaultsTpye.scrollWidth, ItemHeight - 1)));

                            // The column header and a colon are drawn at columnTextPointLeft in
                            // columnForeColor, centred vertically in the row and trimmed with an
                            // ellipsis.
                            e.Graphics.DrawString(((AlritecMultiCombox)owner).Columns[column].HeaderText + ":",
                                DefaultsTpye.viewFont,
                                new SolidBrush(DefaultsTpye.columnForeColor),
                                new Rectangle(DefaultsTpye.columnTextPointLeft,
                                    1 + (ItemHeight) * (index - ((VScrollBar)vScrollBar).Value),
                                    this.Width,
                                    ItemHeight),
                                new StringFormat(StringFormatFlags.NoWrap
                                    | StringFormatFlags.LineLimit
                                    | StringFormatFlags.NoClip)
                                {
                                    LineAlignment = StringAlignment.Center,
                                    FormatFlags = StringFormatFlags.LineLimit,
                                    Trimming = StringTrimming.EllipsisCharacter
                                }
                            );

                            // The cell value starts 5 pixels plus the measured width of the
                            // "HeaderText:" label, so label and value sit side by side. TextColor
                            // applies to the value only; the label keeps columnForeColor.
                            e.Graphics.DrawString(((AlritecMultiCombox)owner).DSView.Rows[index][column].ToString(),
                                    DefaultsTpye.viewFont,
                                    new SolidBrush(TextColor),
                                    new RectangleF(new PointF(5 + e.Graphics.MeasureString(((AlritecMultiCombox)owner).Columns[column].HeaderText + ":", DefaultsTpye.viewFont).Width, 1 + (ItemHeight) * (index - ((VScrollBar)vScrollBar).Value)),
                                    new SizeF(this.Width, ItemHeight)),
                                new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip)
                                {
                                    LineAlignment = StringAlignment.Center, //设置行间距
                                    FormatFlags = StringFormatFlags.LineLimit,
                                    Trimming = StringTrimming.EllipsisCharacter
                                }
                            );
                            // With DrawHead on, the separator line is drawn at columnTitleMargin
                            // across the width; each painted row draws it again at the same
                            // position.
                            if (DrawHead)
                            {
                                e.Graphics.DrawLine(new Pen(DefaultsTpye.columnForeColor),
                                    DefaultsTpye.columnTextPointLeft,
                                    DefaultsTpye.columnTitleMargin,
                                    this.Width, DefaultsTpye.columnTitleMargin);

                                // The loop starts at the scroll Value, so index 0 is reached only
                                // when the list is scrolled to the top; the header label is then
                                // drawn again on the first row.
                                if (DrawHead && index == 0)
                                {
                                    e.Graphics.DrawString(((AlritecMultiCombox)owner).Columns[column].HeaderText + ":",
                                        DefaultsTpye.viewFont,
                                        new SolidBrush(DefaultsTpye.columnForeColor),
                                        new Rectangle(DefaultsTpye.columnTextPointLeft,
                                    1 + (ItemHeight) * (index),
                                        this.Width,
                                        ItemHeight),
                                        new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip)
                                        {
                                            LineAlignment = StringAlignment.Center, //设置行间距
                                            FormatFlags = StringFormatFlags.LineLimit,
                                            Trimming = StringTrimming.EllipsisCharacter
                                        }
                                    );
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without the scroll bar, rows from Value to Count are filled at full
                        // width and show only the cell value, in the owner's Font, with no header
                        // label.
                        e.Graphics.FillRectangle(sb,
                            new Rectangle(new Point(0, (2 + ItemHeight * (index))),
                            new Size(this.Width, ItemHeight - 1)));
                        e.Graphics.DrawString(((AlritecMultiCombox)owner).DSView.Rows[index][column].ToString(),
                            ((AlritecMultiCombox)owner).Font,
                            new SolidBrush(TextColor),
                            new Rectangle(DefaultsTpye.columnTextPointLeft,
                                1 + (ItemHeight) * (index - ((VScrollBar)vScrollBar).Value),
                                this.Width,
                                ItemHeight),
                            new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip)
                            {
                                LineAlignment = StringAlignment.Center, //设置行间距
                                FormatFlags = StringFormatFlags.LineLimit,
                                Trimming = StringTrimming.EllipsisCharacter
                            }
                        );
                    }
                }
            }

            /// <summary>
            /// The styles are ORed onto the base CreateParams, so the base flags stay set. WS_POPUP
            /// with WS_BORDER asks for a bordered popup window, and WS_EX_TOOLWINDOW for a tool
            /// window; WS_EX_LTRREADING is 0 and adds nothing.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams prams = base.CreateParams;
                    prams.ExStyle |= (int)(WindowExStyles.WS_EX_TOOLWINDOW
                      | WindowExStyles.WS_EX_LTRREADING
                      | WindowExStyles.WS_EX_LEFTSCROLLBAR
                      | WindowExStyles.WS_EX_CONTROLPARENT);
                    prams.Style |= (int)(WindowStyles.WS_POPUP
                      | WindowStyles.WS_BORDER);
                    return prams;
                }
            }

            /// <summary>
            /// The row comes from the point saved by the last OnMouseMove, not from e, so the click
            /// picks the row last highlighted. ShowOwnerText gets the display row plus the scroll
            /// Value, and focus then returns to the owner's text box with the caret after the last
            /// character.
            /// </summary>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                SelectedIndex = pt.Y - pointX;
                SelectedIndexMx = (pt.Y - pointX) + ((VScrollBar)vScrollBar).Value;
                ShowOwnerText(pt.Y - pointX + ((VScrollBar)vScrollBar).Value);
                ((AlritecMultiCombox)owner).Focus();
                ((AlritecMultiCombox)owner).mtextbox.SelectionStart = ((AlritecMultiCombox)owner).mtextbox.Text.Length;
                base.OnMouseUp(e);
            }

            /// <summary>
            /// Writes the ShowText column of data row Index into the owner's text box. The empty
            /// catch absorbs exceptions from the lookup, such as an index outside the rows or a
            /// null DSView, and leaves the text unchanged.
            /// </summary>
            public void ShowOwnerText(int Index)
            {
                try
                {
                    ((AlritecMultiCombox)owner).mtextbox.Text =
                        ((AlritecMultiCombox)owner).DSView.Rows[Index][DefaultsTpye.ColunmIndex[((AlritecMultiCombox)owner).ShowText]].ToString();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Hover tracking runs only while the list is taller than one row. The pointer position
            /// is saved for OnMouseUp, and both indexes are recomputed, with the scroll offset
            /// added to the data index.
            /// </summary>
            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (this.Height > ItemHeight)
                {
                    pt = new Point(e.X, e.Y);

                    SelectedIndex = pt.Y - pointX;
                    SelectedIndexMx = (pt.Y - pointX) + ((VScrollBar)vScrollBar).Value;

                    this.Invalidate();
                }

                base.OnMouseMove(e);
            }

            private int IndexFromPointDisplayRectangle(int x, int y)
            {
                return -1;
            }

            /// <summary>
            /// Closing on focus loss hides the list when focus goes elsewhere; HideListView also
            /// collapses the owner's text selection.
            /// </summary>
            protected override void OnLostFocus(EventArgs e)
            {
                HideListView();
                base.OnLostFocus(e);
            }

            /// <summary>
            /// Shows and focuses the list, paints it once, then sets its height from HeightCalcule.
            /// It does not recount rows, so SetView must have run first for Count and the scroll
            /// bar to match the data.
            /// </summary>
            public void ShowListView()
            {
                bIsLostFocus = false;
                this.Visible = true;
                this.Focus();
                this.Refresh();

                this.Height = HeightCalcule();
            }

            /// <summary>
            /// Prepares the list before ShowListView. It refreshes the owner's column state, makes
            /// the list visible, and takes Count from Data's rows, or 0 when Data is null. IsView
            /// becomes true only when DSView has more than one column, and it keeps its earlier
            /// value when Data is null.
            /// </summary>
            public void SetView()
            {
                ((AlritecMultiCombox)owner).Columns_CollectionChanged();
                this.Visible = true;
                if (((AlritecMultiCombox)owner).Data != null)
                {
                    // Count comes from Data, but OnPaint and ShowOwnerText read rows from DSView,
                    // which is backed by DataSource; painting indexes DSView rows up to Count - 1.
                    Count = ((AlritecMultiCombox)owner).Data.Rows.Count;
                    if (((AlritecMultiCombox)owner).DSView.Columns.Count <= 1)
                    {
                        IsView = false;
                    }
                    else
                    {
                        IsView = true;
                    }
                }
                else
                {
                    Count = 0;
                }

                // The scroll bar appears only when there are more rows than MaxIndex: with 25 rows
                // and MaxIndex 10, the maximum becomes 25 - 10 + 3 = 18. With 10 rows or fewer the
                // bar is hidden, and SetScrollValueChange does nothing.
                if (Count > ((AlritecMultiCombox)owner).MaxIndex)
                {
                    ((VScrollBar)vScrollBar).Visible = true;
                    SetScrollBarMaximum(Count - ((AlritecMultiCombox)owner).MaxIndex + 3);
                }
                else
                {
                    ((VScrollBar)vScrollBar).Visible = false;
                }
            }


            /// <summary>
            /// Runs on the list's focus loss and whenever the owner's visibility changes. It
            /// collapses the text selection to the start, sets Count to 0, hides the list and asks
            /// the owner to repaint.
            /// </summary>
            public void HideListView()
            {
                ((AlritecMultiCombox)owner).Select(0, 0);
                ((AlritecMultiCombox)owner).SelectionLength = 0;
                ((AlritecMultiCombox)owner).SelectionStart = 0;
                // With Count at 0, OnPaint draws no rows and the owner's downward wheel step is
                // blocked until SetView runs again.
                Count = 0;
                this.Visible = false;
                
                if (owner != null) ((AlritecMultiCombox)owner).Invalidate();
            }


            private object owner;
            private object vScrollBar;
            public int ItemHeight;

            public int Count
            {
                get { return _Count; }
                set { _Count = value; }
            }

            /// <summary>
            /// Setting the display index repaints the list so the highlight follows;
            /// SelectedIndexMx does not repaint because it is not what gets drawn.
            /// </summary>
            public int SelectedIndex
            {
                get { return mSelectIndex; }
                set { mSelectIndex = value; this.Invalidate(); }
            }

            public int SelectedIndexMx
            {
                get { return mSelectIndexMx; }
                set
                {
                    mSelectIndexMx = value;
                }
            }

            /// <summary>
            /// The owner's button opens the list only while this is true, and the owner's wheel
            /// stepping runs only while it is false.
            /// </summary>
            public bool IsView
            {
                get { return _isView; }
                set { _isView = value; }
            }

            private int mSelectIndexMx;//显示数据索引，可以用于window程序自行处理下列列表数据
            private int mSelectIndex;//显示区域索引
            private int _Count;
            private bool _isView = false;
            /// <summary>
            /// The last pointer position from OnMouseMove; OnMouseUp derives the clicked row from
            /// it.
            /// </summary>
            private Point pt = new Point(0, 0);
        }

        #endregion

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public AlritecMultiCombox()
        {
            // Builds the three child parts: the button at the right edge, the text box just under
            // the title offset, and the hidden list with zero height below the title. The list
            // reads the owner's Width in its constructor, so the owner's size at that moment
            // decides where the scroll bar sits.
            InitializeComponent();
            this.Edit = EditStyle.State_ComboBox;

            mbutton = new AlritecPIC();
            mbutton.WaitOnLoad = true;// 是否启用后台线程装载映像，TRUE 启用。  
            mbutton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mbutton.Dock = DockStyle.None;
            mbutton.Left = this.Width - DefaultsTpye.buttonWidth;
            mbutton.ForeColor = Color.Blue;
            // (Height - buttonHeight) / 2 uses integer division, so any odd pixel goes below the
            // button: a height of 25 with a 16-pixel button gives top 4.
            mbutton.Top = Convert.ToInt32((Height - DefaultsTpye.buttonHeight) / 2);
            mbutton.Width = DefaultsTpye.buttonWidth;
            mbutton.Height = DefaultsTpye.buttonHeight;
            mbutton.BackgroundImageLayout = ImageLayout.Zoom;
            // The arrow image is loaded from Images/pic1.gif beside the executing assembly, the
            // same file that buttonStyle uses for Style_Button.
            mbutton.ImageLocation = 
                System.IO.Path.Combine(AlritecPlugIn.Util.Base.PathUtilHelper.GetAssemblyDirectory(
                System.Reflection.Assembly.GetExecutingAssembly()), "Images", "pic1.gif");
            mbutton.WaitOnLoad = true;// 是否启用后台线程装载映像，TRUE 启用。  
            mbutton.Cursor = Cursors.Hand;
            mbutton.Click += new EventHandler(mbutton_Click);
            mbutton.MouseEnter += new EventHandler(mbutton_MouseEnter);
            mbutton.MouseLeave += new EventHandler(mbutton_MouseLeave);

            // The text box gets this control as its owner; its key handlers cast back to reach
            // SelectionStart, SetBestSelect, mlistbox and mbutton.
            mtextbox = new UtextBox(this);
            // BorderStyle alone names this control's own border property; the text box takes WinForms' one.
            mtextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            mtextbox.Top = DefaultsTpye.titleHeight - 2;
            mtextbox.Left += 2;
            mtextbox.MaxLength = this.MaxLength;

            // ItemHeight is set to titleHeight here, replacing the 20 from UlistBox's constructor;
            // setting MaxIndex later switches it to staffHeight.
            mlistbox = new UlistBox(this);
            mlistbox.Dock = DockStyle.None;
            mlistbox.Left = 0;
            mlistbox.Top = DefaultsTpye.titleHeight;
            mlistbox.Height = 0;
            mlistbox.ItemHeight = DefaultsTpye.titleHeight;
            mlistbox.Visible = false;

            this.Controls.Add(mtextbox);
            this.Controls.Add(mlistbox);
            this.Controls.Add(mbutton);

            // The control starts collapsed to the title height; OnPaint grows it to OwnerHeight()
            // only while the list's Height is above 0.
            this.Height = DefaultsTpye.titleHeight;
            this.Select(0, 0);

            this.Resize += new EventHandler(AlritecMultiCombox_Resize);
            this.VisibleChanged += new EventHandler(AlritecMultiCombox_VisibleChanged);
        }

        /// <summary>
        /// Keeps the two points in borderColor at the top-left corner and the bottom-right pixel,
        /// e.g. (0,0) and (199,23) for a 200 by 24 control; OnPaint passes the array to DrawLines
        /// after ResetUnderLineBox.
        /// </summary>
        private void AlritecMultiCombox_Resize(object sender, EventArgs e)
        {
            borderColor[0] = new Point(0, 0);
            borderColor[1] = new Point(this.Width - 1, this.Height - 1);
        }

        /// <summary>
        /// Any change of visibility, whether hiding or showing, closes the list.
        /// </summary>
        private void AlritecMultiCombox_VisibleChanged(object sender, EventArgs e)
        {
            this.mlistbox.HideListView();
        }

        #region "与窗体相关的变量定义"

        public event System.EventHandler OnButtonClick;
        public event System.EventHandler OnAutoComplate;//自动回填表格数据
        public event System.EventHandler OnSelectValue;//选择完成声明自定义事件

        public System.EventHandler OnTextChanged;

        /// <summary>
        /// 设置列集合属性
        /// </summary>
        [Category("设置"), Description("数据列")]
        public AlritecComboxColumns Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }

        /// <summary>
        /// 设置编辑框是否只读
        /// </summary>
        [Category("设置"), Description("文本框是否只读 ")]
        public bool ReadOnly {
            get {
                return _ReadOnly; }
            // The value is always stored, but it reaches the text box only in State_ComboBox edit
            // mode and only once the text box exists; a later change of Edit does not apply it
            // again.
            set {
                _ReadOnly = value;
                if (this.Edit.Equals(EditStyle.State_ComboBox))
                {
                    if (mtextbox != null)
                    {
                        mtextbox.ReadOnly = value;
                    }
                }
            }
        }

        /// <summary>
        /// 设置显示顶部文字标题及分割线
        /// </summary>
        [Category("设置"), Description("是否显示标题")]
        public bool DrawHead {
            get { return _DrawHead; }
            set
            {
                // With the header on, the list sits titleHeight below the top, otherwise
                // staffHeight. Both this control and the list are then resized to OwnerHeight(),
                // so mlistbox must already exist when this is set.
                _DrawHead = value;

                if (_DrawHead == true) mlistbox.Top = DefaultsTpye.titleHeight;
                else mlistbox.Top = DefaultsTpye.staffHeight;

                this.Height = OwnerHeight();
                mlistbox.Height = OwnerHeight();
            }
        }

        /// <summary>
        /// 设置编辑框允许输入最大字符数
        /// </summary>
        [Category("设置"), Description("设置最大文本长度")]
        public int MaxLength {
            // Reads and writes the text box directly, so the limit lives only on mtextbox.
            get { return mtextbox.MaxLength; }
            set { mtextbox.MaxLength = value; }
        }

        /// <summary>
        /// 设置一次可现实几条项目
        /// </summary>
        [Category("设置"), Description("最多显示多少项")]
        public int MaxIndex {
            get { return DefaultsTpye.Count; }
            set
            {
                // The page size is stored in DefaultsTpye.Count, which the list's wheel clamp,
                // paint window and SetView read. If the control is still collapsed, it grows to
                // titleHeight + staffHeight * MaxIndex: title 22, rows of 20 and 10 rows give 222.
                // Row height switches to staffHeight either way.
                DefaultsTpye.Count = value;
                if (Height == DefaultsTpye.titleHeight) Height = DefaultsTpye.titleHeight + DefaultsTpye.staffHeight * MaxIndex;
                mlistbox.ItemHeight = DefaultsTpye.staffHeight;
            }
        }

        /// <summary>
        ///  获取当前控件是否得到焦点。
        /// </summary>
        [Category("设置"), Description("获取当前控件是否得到焦点")]
        public override bool Focused
        {
            // Reports the text box's focus, since Focus() sends focus to the text box.
            get { return mtextbox.Focused; }
        }

        /// <summary>
        /// 获取或设置当前选择选项在列表中的索引。可以根据索引值来定向SelectDict的值。
        /// </summary>
        [Category("设置"), Description("获取或设置当前选择的项")]
        public int SelectedIndex {
            get { return mlistbox.SelectedIndex; }

            set {
                // A negative value clears both indexes to -1 and empties the text. A non-negative
                // value sets the display index and adds the scroll offset to get the data index
                // when the bar is visible: 2 with the view scrolled to 5 gives 7. The text is not
                // updated for non-negative values.
                if (value < 0)
                {
                    mlistbox.SelectedIndex = -1;
                    mlistbox.SelectedIndexMx = -1;

                    this.mtextbox.Text = "";
                }
                else
                {
                    mlistbox.SelectedIndex = value;
                    mlistbox.SelectedIndexMx = value + (mlistbox.GetScrollVisible ? mlistbox.GetScrollValue : 0);
                }
                mlistbox.Invalidate();
            }
        }

        /// <summary>
        /// 数据绑定 ，数据类型为DataTable
        /// </summary>
        [Category("设置"), Description("数据绑定 ，数据类型为DataTable")]
        public DataTable DataSource {
            get { return _DataSource; }
            set {
                _DataSource = value;
            }
        }

        /// <summary>
        /// 实际绑定数据
        /// </summary>
        public DataTable DSView {
            // DataSource and DSView share _DataSource. DSView returns null while
            // DefaultsTpye.ColunmIndex is empty, so painting and ShowOwnerText see no table until
            // the column map is filled.
            get { return DefaultsTpye.ColunmIndex.Count == 0 ? null : _DataSource; }
            set {
                _DataSource = value;
            }
        }

        /// <summary>
        /// 数据实体
        /// </summary>
        private DataTable Data {
            // A separate table from DataSource; SetView takes the row Count from it.
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// 设置是否鼠标滑进去 全选
        /// </summary>
        [Category("设置"), Description("在光标进入时是否全选 ")]
        public bool IsSelectAll {
            get { return _IsSelectAll; }
            set { _IsSelectAll = value; }
        }

        /// <summary>
        /// 设置鼠标滑进滑出按钮是否出现/隐藏 .
        /// </summary>
        [Category("设置"), Description("按钮是否自动隐藏"),]
        public bool ButtonAutoHide {
            get { return _ButtonAutoHide; }
            set
            {
                _ButtonAutoHide = value;
            }
        }

        /// <summary>
        /// 设置显示的数据列，根据选择的列显示对应的行数据
        /// </summary>
        [Category("设置"), Description("要显示的数据列，值为列值")]
        public string ShowText {
            get { return _ShowText; }
            set {
                // Changing the displayed column empties SelectDict, dropping the key values
                // gathered for the previous column.
                _ShowText = value;
                SelectDict.Clear();
            }
        }

        /// <summary>
        /// 设置当前文本框索引，根据当前索引返回对应名称列的列值
        /// </summary>
        [Category("设置"), Description("选择数据后得到的数据键值")]
        public Dictionary<string, string> SelectDict {
            // There is only a getter: callers fill and clear this same dictionary instance rather
            // than replacing it.
            get { return _SelectDict; }
        }

        /// <summary>
        /// 设置当前控件的Text属性
        /// </summary>
        [Category("设置"), Description("当前文本信息")]
        public override string Text {
            get
            {
                return this.mtextbox.Text;
            }
            set
            {
                // The null check covers calls made before the constructor creates mtextbox; the
                // getter has no such check.
                if (this.mtextbox != null)
                {
                    this.mtextbox.Text = value;
                }
            }
        }

        /// <summary>
        /// 设置输入文本的自动提示模式
        /// </summary>
        [Category("设置"), Description("自动提示类型 分为自动System 手动HeadWork 或不提示None")]
        public AutoComplateStyle AutoComplate {
            get { return _AutoComplate; }
            set { _AutoComplate = value; }
        }

        /// <summary>
        /// 设置 输入多少个文本的时候自动提示
        /// </summary>
        [Category("设置"), Description("输入多少个字符的时候开始提示")]
        public int AutoIndex {
            get { return _AutoIndex; }
            set { _AutoIndex = value; }
        }

        /// <summary>
        /// 设置下拉框的边框类型
        /// </summary>
        [Category("样式"), Description("边框状态 有显示边框和不显示边框")]
        public AlritecComboxBorderStyle BorderStyle {
            get { return _borderStyle; }
            set { _borderStyle = value; }
        }

        /// <summary>
        /// 设置下拉框的边线颜色
        /// </summary>
        [Category("样式"), Description("边框颜色")]
        public Color BorderColor {
            get { return _borderColor; }
            // Only the colour setters repaint; a change of BorderStyle or UnderLineStyle shows at
            // the next paint.
            set { _borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设置底部线条状态
        /// </summary>
        [Category("样式"), Description("下划线状态")]
        public AlritecComboxBorderStyle UnderLineStyle {
            get { return _underlineStyle; }
            set { _underlineStyle = value; }
        }
        /// <summary>
        /// 设置底部线条颜色
        /// </summary>
        [Category("样式"), Description("下划线颜色")]
        public Color UnderLineColor {
            get { return _underLineColor; }
            set { _underLineColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 当前编辑状态
        /// </summary>
        [Category("设置"), Description("当前编辑状态 有Label状态和Combobox状态 ")]
        public EditStyle Edit {
            get { return _edit; }
            set { _edit = value; }
        }

        private AlritecComboxBorderStyle _borderStyle = AlritecComboxBorderStyle.Flat;
        /// <summary>
        /// Both colours default to SystemBorderColor, read when each instance is created, so
        /// changing that static field later affects only controls built afterwards.
        /// </summary>
        private Color _borderColor = SystemBorderColor;
        private AlritecComboxBorderStyle _underlineStyle = AlritecComboxBorderStyle.Flat;
        private Color _underLineColor = SystemBorderColor;

        private DataTable _data;

        /// <summary>
        /// 系统缺省颜色
        /// </summary>
        public static Color SystemBorderColor = Color.FromArgb(127, 157, 185);

        private DataTable _DataSource;
        private bool _DrawHead = false;
        private bool _IsSelectAll = false;
        private bool _ButtonAutoHide = false;
        private int _MaxIndex = 10;
        private string _ShowText = "";
        private AutoComplateStyle _AutoComplate = AutoComplateStyle.System;
        private int _AutoIndex = 0;
        private System.Collections.Generic.Dictionary<string, string> _SelectDict =
            new System.Collections.Generic.Dictionary<string, string>();
        private bool _ReadOnly;
        private DataTabelSearch search;

        #endregion

        #region "控件相关的变量定义"

        private AlritecPIC mbutton;//控件右侧向下的下拉按钮
        private UtextBox mtextbox;//只读的文本编辑框
        private UlistBox mlistbox;//自绘制的下拉框
        private EditStyle _edit = EditStyle.State_ComboBox;
        private ButtonStyle _buttonStyle;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList img;
        
        /// <summary>
        /// 控件右侧下拉按钮类型
        /// </summary>
        [Category("设置"), Description("选择按钮状态 有Button和Select状态")]
        public ButtonStyle buttonStyle {
            get { return _buttonStyle; }
            set
            {
                // Style_Button loads pic1.gif and Style_Select loads pic2.gif from the Images
                // folder beside the executing assembly; any other value keeps the current image.
                _buttonStyle = value;
                if (value == ButtonStyle.Style_Button)
                    mbutton.ImageLocation =
                        System.IO.Path.Combine(AlritecPlugIn.Util.Base.PathUtilHelper.GetAssemblyDirectory(
                    System.Reflection.Assembly.GetExecutingAssembly()), "Images", "pic1.gif");

                if (value == ButtonStyle.Style_Select)
                    mbutton.ImageLocation =
                        System.IO.Path.Combine(AlritecPlugIn.Util.Base.PathUtilHelper.GetAssemblyDirectory(
                    System.Reflection.Assembly.GetExecutingAssembly()), "Images", "pic2.gif");
            }
        }

        #endregion

        #region "控件生成控件属性，直接赋值与变化时候处理"

        /// <summary>
        /// 客户区大小改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
        }

        /// <summary>
        /// 鼠标进入获得焦点
        /// </summary>
        /// <param name="e"></param>
        private void mbutton_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 鼠标离开获得焦点
        /// </summary>
        /// <param name="e"></param>
        private void mbutton_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 鼠标点击按钮触发事件，包括 控件点击触发事件在这里处理
        /// </summary>
        /// <param name="e"></param>
        private void mbutton_Click(object sender, EventArgs e)
        {
            // Focus moves to the text box first; the list opens only when IsView is true, which
            // SetView sets when DSView has more than one column.
            mtextbox.Focus();
            if (mlistbox.IsView)
            {
                mlistbox.ShowListView();
            }
        }

        /// <summary>
        /// 自定义： 绘制控件面板
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Height is set inside paint: it follows OwnerHeight() while the list has height and
            // falls back to titleHeight once the list's Height is 0.
            if (mlistbox.Height > 0)
            {
                //控件Panel上包含下拉条的高度
                this.Height = OwnerHeight();
            }
            else
            {
                //控件Panel高度
                this.Height = DefaultsTpye.titleHeight;
            }

            ResetUnderLineBox();

            // MouseDown and MouseOver draw the border points in the border colour and stop there;
            // Flat draws them in the background colour; other styles draw nothing.
            if (_underlineStyle == AlritecComboxBorderStyle.MouseDown || _underlineStyle == AlritecComboxBorderStyle.MouseOver)
            {
                pe.Graphics.DrawLines(new Pen(this._borderColor), borderColor);
                return;
            }

            if (_underlineStyle == AlritecComboxBorderStyle.Flat)
            {
                pe.Graphics.DrawLines(new Pen(this._backgroundColor), borderColor);
            }
            
        }

        /// <summary>
        /// 实现鼠标滚动时，下拉列表滚动指定项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Before anything else, the control is narrowed to fit its parent and the list gets
            // DefaultsTpye.Width, even when the wheel is then ignored.
            OwnerWidth();

            mlistbox.Width = DefaultsTpye.Width;

            // Stepping here runs only while the text box has focus and IsView is false; with
            // IsView true, the list's own wheel handler scrolls instead. An event already marked
            // handled is skipped.
            if (!mtextbox.Focused || mlistbox.IsView) return;
            if (((HandledMouseEventArgs)e).Handled) return;

            int mouseDelta = e.Delta;
            if (mouseDelta > 0)
            {
                // Wheel up moves both indexes back by one while the data index stays at 0 or
                // above. Wheel down moves both forward while the display index stays below Count,
                // so a Count of 0 blocks it.
                if (mlistbox.SelectedIndexMx - 1 >= 0)
                {
                    mlistbox.SelectedIndex -= 1;
                    mlistbox.SelectedIndexMx -= 1;
                }
            }
            else if (mouseDelta < 0)
            {
                if (mlistbox.SelectedIndex + 1 < mlistbox.Count)
                {
                    mlistbox.SelectedIndex += 1;
                    mlistbox.SelectedIndexMx += 1;
                }
            }

            // The text box then shows the ShowText column of the new data row, the caret moves to
            // the end and the event is marked handled.
            mlistbox.ShowOwnerText(mlistbox.SelectedIndexMx);
            mtextbox.SelectionStart = mtextbox.Text.Length;
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// 控件文本框文本内容处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base OnKeyPress is not called, so KeyPress subscribers on this control are not
            // raised.
            return;//本控件的文本框本身具有只读属性，本属性由控件代替，不处理输入
        }

        /// <summary>
        /// 设置控件本身大小
        /// </summary>
        private void OwnerWidth()
        {
            // Example: Left 100 and Width 300 inside a parent 350 wide give Width 250; a control
            // that already fits keeps its width. Parent must be set before this runs.
            if (this.Left + this.Width > this.Parent.Width)
            {
                this.Width = this.Parent.Width - this.Left;
            }
        }

        #endregion

        #region "实例相关属性与方法"

        /// <summary>
        /// 选中文本中的一段
        /// </summary>
        /// <param name="start">开始字符</param>
        /// <param name="length">结束字符的长度</param>
        public void Select(int start, int length)
        {
            mtextbox.Select(start, length);
        }

        /// <summary>
        /// 文本框内容从第几个字符后开始插入
        /// </summary>
        public int SelectionStart
        {
            get { return mtextbox.SelectionStart; }
            set { if (!value.Equals(null)) mtextbox.SelectionStart = value; }
        }

        /// <summary>
        /// 强制获得焦点
        /// </summary>
        /// <returns>获得焦点</returns>
        public new bool Focus()
        {
            // Declared with new, so it hides Control.Focus only when called through an
            // AlritecMultiCombox reference; a call through a Control reference focuses this
            // control itself, not the text box.
            return mtextbox.Focus();
        }

        /// <summary>
        /// 获得焦点事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Select-all happens on this control's own focus event, and only when IsSelectAll is
            // set and there is text to select.
            if (_IsSelectAll && mtextbox.Text.Length > 0)
                mtextbox.SelectAll();
        }

        /// <summary>
        /// 失去焦点事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 由于单击事件多处重载删除，注意： 文本框单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Returning without calling the base means this control's Click event is not raised.
            return;
        }

        /// <summary>
        /// 释放控件资源，从内存中清除
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container, and the ImageList inside it, together with the
            // text box and the button, and clears those fields; base.Dispose runs last in both
            // paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (mtextbox != null)
                {
                    mtextbox.Dispose();
                    mtextbox = null;
                }
                if (mbutton != null)
                {
                    mbutton.Dispose();
                    mbutton = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ImageList is created inside the components container, so disposing components in
        /// Dispose releases it as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Columns + OnColumnsChanged 及成员
        /// <summary>
        /// A thin wrapper over a List of columns. None of its mutators notify the owner; SetView
        /// calls the owner's Columns_CollectionChanged before each display instead.
        /// </summary>
        public class AlritecComboxColumns
        {
            private List<AlritecComboxColumn> list;
            private AlritecMultiCombox owner;
            public AlritecComboxColumns(AlritecMultiCombox cb)
            {
                owner = cb;
                list = new List<AlritecComboxColumn>();
            }
            public void Add(AlritecComboxColumn value)
            {
                list.Add(value);
            }
            public void Clear()
            {
                list.Clear();
            }

            /// <summary>
            /// AlritecComboxColumn does not override Equals, so this method, IndexOf and Remove
            /// match by reference: a new column with the same texts is not found.
            /// </summary>
            public bool Contains(AlritecComboxColumn value)
            {
                if (!list.Contains(value))
                    return false;
                return true;
            }

            public int IndexOf(AlritecComboxColumn value)
            {
                return list.IndexOf(value);
            }

            public void Insert(int index, AlritecComboxColumn value)
            {
                list.Insert(index, value);
            }

            public void Remove(AlritecComboxColumn value)
            {
                list.Remove(value);
            }

            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

            public AlritecComboxColumn this[int index]
            {
                get { return list[index]; }
                set { list[index] = value; }
            }

            public void CopyTo(AlritecComboxColumn[] array, int index)
            {
                list.CopyTo(array, index);
            }

            public int Count
            {
                get { return list.Count; }
            }

            /// <summary>
            /// A non-generic enumerator is enough for foreach; a loop variable declared as
            /// AlritecComboxColumn casts each item.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
        }
        public AlritecComboxColumns _Columns;

        #endregion

        #region 实现用于自定义列样式的类
        /// <summary>
        /// Describes one column: a header text drawn as the row label, a DataPropertyName, a
        /// visibility flag and widths. The list's paint code reads HeaderText from it.
        /// </summary>
        public class AlritecComboxColumn
        {
            private string _HeaderText;
            private string _DataPropertyName;
            private bool _Visible;
            internal int WidthEx;
            private int _width;

            public string HeaderText
            {
                get { return _HeaderText; }
                set { _HeaderText = value; }
            }

            public string DataPropertyName
            {
                get { return _DataPropertyName; }
                set { _DataPropertyName = value; }
            }

            public bool Visible
            {
                get { return _Visible; }
                set { _Visible = value; }
            }

            public int Width
            {
                get { return _width; }
                set { _width = value; }
            }

            /// <summary>
            /// With this constructor, Visible keeps its default false and Width its default 0; the
            /// other constructor differs only in setting Width.
            /// </summary>
            public AlritecComboxColumn(string HeaderText, string DataPropertyName)
            {
                this.HeaderText = HeaderText;
                this.DataPropertyName = DataPropertyName;
            }

            public AlritecComboxColumn(string HeadText, string DataPropertyName, int Width)
            {
                this.HeaderText = HeadText;
                this.DataPropertyName = DataPropertyName;
                this.Width = Width;
            }
        }
        #endregion

        [Flags]
        internal enum WindowStyles : int
        {
            WS_OVERLAPPED = 0x00000000,
            /// <summary>
            /// 0x80000000 exceeds int.MaxValue, so unchecked is needed to store it as a negative
            /// value in this int-based enum.
            /// </summary>
            WS_POPUP = unchecked((int)0x80000000),
            WS_CHILD = 0x40000000,
            WS_MINIMIZE = 0x20000000,
            WS_VISIBLE = 0x10000000,
            WS_DISABLED = 0x08000000,
            WS_CLIPSIBLINGS = 0x04000000,
            WS_CLIPCHILDREN = 0x02000000,
            WS_MAXIMIZE = 0x01000000,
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
            /// These share their values with WS_GROUP and WS_TABSTOP, as in the Win32 headers, so
            /// ORing either name of a pair sets the same bit.
            /// </summary>
            WS_MINIMIZEBOX = 0x00020000,
            WS_MAXIMIZEBOX = 0x00010000,
            WS_TILED = WS_OVERLAPPED,
            WS_ICONIC = WS_MINIMIZE,
            WS_SIZEBOX = WS_THICKFRAME,
            WS_POPUPWINDOW = (WS_POPUP | WS_BORDER | WS_SYSMENU),
            WS_OVERLAPPEDWINDOW = (WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX),
            WS_TILEDWINDOW = WS_OVERLAPPEDWINDOW,
            WS_CHILDWINDOW = WS_CHILD,
        }

        [Flags]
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
            /// <summary>
            /// Zero-valued members such as WS_EX_LEFT, WS_EX_LTRREADING and WS_EX_RIGHTSCROLLBAR
            /// set no bit, so ORing them in changes nothing.
            /// </summary>
            WS_EX_LTRREADING = 0x00000000,
            WS_EX_LEFTSCROLLBAR = 0x00004000,
            WS_EX_LAYERED = 0x00080000,
            WS_EX_RIGHTSCROLLBAR = 0x00000000,
            WS_EX_CONTROLPARENT = 0x00010000,
            WS_EX_STATICEDGE = 0x00020000,
            WS_EX_APPWINDOW = 0x00040000,
            WS_EX_NOINHERITLAYOUT = 0x00100000, // Disable inheritence of mirroring by children
            WS_EX_LAYOUTRTL = 0x00400000, // Right to left mirroring
            WS_EX_COMPOSITED = 0x02000000,
            WS_EX_NOACTIVATE = 0x08000000,
            WS_EX_OVERLAPPEDWINDOW = (WS_EX_WINDOWEDGE | WS_EX_CLIENTEDGE),
            WS_EX_PALETTEWINDOW = (WS_EX_WINDOWEDGE | WS_EX_TOOLWINDOW | WS_EX_TOPMOST),
        }
    }
}
