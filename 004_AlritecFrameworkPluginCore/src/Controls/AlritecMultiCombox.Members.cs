using System;
using System.Drawing;

namespace Alritec.Framework.Plugin.Core.Controls
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// The members that AlritecMultiCombox and its text box and list use and that its own file does not declare.
    /// </summary>
    public partial class AlritecMultiCombox
    {
        private partial class UtextBox
        {
            /// <summary>The control that holds this text box.</summary>
            private Control Owner
            {
                get { return (Control)owner; }
            }

            /// <summary>Where the text box sits in the control.</summary>
            private Rectangle _textRectangle
            {
                get { return Bounds; }
            }

            /// <summary>Indent of the text in the text box, and the room kept before the button.</summary>
            private int _textBoxIndent = 2;
            private int _selectIndent = 2;
        }

        private partial class UlistBox
        {
            private bool bIsLostFocus;

            /// <summary>The header line is drawn as the owner's DrawHead says.</summary>
            private bool DrawHead
            {
                get { return ((AlritecMultiCombox)owner).DrawHead; }
            }

            /// <summary>pt.Y - pointX is the on-screen row under the pointer (rows start at y 1, ItemHeight apart).</summary>
            private int pointX
            {
                get { return pt.Y - (pt.Y - 1) / ItemHeight; }
            }

            /// <summary>Height of the rows shown: all of them, or MaxIndex rows when the list scrolls.</summary>
            public int HeightCalcule()
            {
                return Math.Min(Count, DefaultsTpye.Count) * ItemHeight;
            }
        }

        /// <summary>The two ends of the underline that OnPaint draws.</summary>
        private Point[] borderColor = new Point[2];

        /// <summary>Colour that hides the underline (the control's back colour).</summary>
        private Color _backgroundColor;

        /// <summary>
        /// 选中文本的长度
        /// </summary>
        public int SelectionLength
        {
            get { return mtextbox.SelectionLength; }
            set { mtextbox.SelectionLength = value; }
        }

        /// <summary>Height of the control with its open list: the list's top plus the rows it shows.</summary>
        private int OwnerHeight()
        {
            return mlistbox.Top + mlistbox.HeightCalcule();
        }

        /// <summary>Puts the underline under the text row, across the width, in the current back colour.</summary>
        private void ResetUnderLineBox()
        {
            borderColor[0] = new Point(0, DefaultsTpye.titleHeight - 1);
            borderColor[1] = new Point(this.Width - 1, DefaultsTpye.titleHeight - 1);
            _backgroundColor = this.BackColor;
        }

        /// <summary>
        /// Maps each column's DataPropertyName to its column in DataSource, and takes DataSource as the list's data.
        /// </summary>
        internal void Columns_CollectionChanged()
        {
            DefaultsTpye.ColunmIndex.Clear();
            if (_DataSource != null && _Columns != null)
            {
                foreach (AlritecComboxColumn column in _Columns)
                {
                    if (_DataSource.Columns.Contains(column.DataPropertyName))
                        DefaultsTpye.ColunmIndex[column.DataPropertyName] = _DataSource.Columns.IndexOf(column.DataPropertyName);
                }
            }
            Data = _DataSource;
        }

        /// <summary>
        /// Selects the first row whose ShowText column starts with the text typed so far.
        /// </summary>
        internal void SetBestSelect()
        {
            if (DSView == null || !DefaultsTpye.ColunmIndex.ContainsKey(ShowText))
                return;
            for (int i = 0; i < DSView.Rows.Count; i++)
            {
                if (DSView.Rows[i][DefaultsTpye.ColunmIndex[ShowText]].ToString().StartsWith(mtextbox.Text))
                {
                    mlistbox.SelectedIndexMx = i;
                    mlistbox.SelectedIndex = i - (mlistbox.GetScrollVisible ? mlistbox.GetScrollValue : 0);
                    return;
                }
            }
        }
    }
}
