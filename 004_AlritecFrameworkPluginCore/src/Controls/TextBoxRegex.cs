/*
 * A text box that checks its content against a regular expression set by the user. Key presses are
 * checked before they land, by building the would-be text from a snapshot of Text and the caret.
 * After every change, text that fails is cut back one character at the caret. Both paths share
 * _text and _selectionStart, which each handler refreshes first, and both go through isInputRight,
 * which accepts everything while RegexText is empty.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 限制输入的文字的类型的文本框
    /// </summary>
    [Description("输入时正则表达式验证控件")]
    public class TextBoxRegex : AlritecTXT
    {
        /// <summary>
        /// Working copy of the text: the current Text, or the candidate text while a key press is
        /// being checked.
        /// </summary>
        protected string _text;
        private int _selectionStart = 0;
        private string _RegexText;
        private bool _IsEmpty = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextBoxRegex() : base()
        {
        }

        /// <summary>
        /// 用于验证的正则表达式
        /// </summary>
        [Category("验证表达式")]
        [Description("用于验证的正则表达式字符串")]
        public string RegexText
        {
            get { return _RegexText; }
            set { _RegexText = value; }
        }

        /// <summary>
        /// 是否能够为空
        /// </summary>
        [Category("验证表达式")]
        [Description("是否能够为空，默认为True")]
        [DefaultValue(true)]
        public bool IsEmpty
        {
            get { return _IsEmpty; }
            set { _IsEmpty = value; }
        }

        /// <summary>
        /// 在InPut的时候进行检查，功能在于放置用户使用小键盘输入数据
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Snapshot first, because createText builds the candidate from these two fields.
            _text = (this.Text == null ? "" : this.Text);
            _selectionStart = this.SelectionStart;
            // Only key values 96–105 and 48–58 are checked. For these keys, the key value cast to
            // a char is inserted at the caret, and the key is marked handled when the result
            // fails.
            if (((e.KeyValue >= 96) && (e.KeyValue <= 105)) || ((e.KeyValue >= 48) && (e.KeyValue <= 58)))
            {
                createText((char)e.KeyValue);
                if (!isInputRight(_text))
                {
                    e.Handled = true;
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// 验证内容之后的处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            _text = (this.Text == null ? "" : this.Text);
            _selectionStart = this.SelectionStart;

            chkIsRightInput();

            base.OnTextChanged(e);
        }

        /// <summary>
        /// 根据键盘的字符生成一个新的字符串
        /// </summary>
        /// <param name="key"></param>
        private void createText(char key)
        {
            string leftText = "";
            string rigthText = "";
            for (int i = 0; i < _text.Length; i++)
            {
                if (i < _selectionStart)
                {
                    leftText += _text[i];
                }
                else
                {
                    rigthText += _text[i];
                }
            }
            // Example: text "123" with caret 1 and key '9' gives "1923".
            _text = leftText + key + rigthText;
        }

        /// <summary>
        /// 执行判断
        /// </summary>
        /// <param name="isInputText"></param>
        /// <returns></returns>
        private bool isInputRight(string isInputText)
        {
            // Order matters: with no pattern, anything is accepted; next, an allowed empty input
            // is accepted before the pattern is tried. So with IsEmpty false, an empty string must
            // match the pattern itself.
            if (string.IsNullOrEmpty(this.RegexText))
            {
                return true;
            }
            if (this.IsEmpty)
            {
                if (string.IsNullOrEmpty(isInputText))
                {
                    return true;
                }
            }
            Regex reg = new Regex(this.RegexText);
            // IsMatch looks for a match anywhere, so the pattern \d accepts "a1" unless it is
            // anchored with ^ and $. An invalid pattern makes the Regex constructor throw
            // ArgumentException.
            return reg.IsMatch(isInputText);

        }

        /// <summary>
        /// 判断输入是否正常
        /// </summary>
        private void chkIsRightInput()
        {
            if (!isInputRight(_text) && _text.Length > 0)
            {
                // Removes the character just before the caret, or the last character when the
                // caret is at 0. For example, "12a" with caret 3 against ^\d*$ becomes "12" with
                // caret 2. Assigning Text raises TextChanged again, so this method re-enters with
                // the shortened text.
                int removeAt = _selectionStart > 0 ? _selectionStart - 1 : _text.Length - 1;
                this.Text = _text.Remove(removeAt, 1);
                _selectionStart = removeAt;
                this.SelectionStart = removeAt;
            }
            // When the caret sits exactly one past the saved position and nothing is selected, it
            // is moved one place further.
            if ((this.SelectionStart > _selectionStart) && (this.SelectionLength == 0))
            {
                if ((_selectionStart == this.SelectionStart - 1) || (_selectionStart == this.SelectionStart))
                {
                    this.SelectionStart = this.SelectionStart + 1;
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
