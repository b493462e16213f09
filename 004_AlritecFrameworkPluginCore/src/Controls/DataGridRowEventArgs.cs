/*
 * Three event-argument types carry a grid row and a column index from row or cell events to their
 * handlers. The two that derive from CancelEventArgs keep their own cancel flag, and the
 * validating one also carries the cell's formatted value. Every value is set once in the
 * constructor; only Cancel can change afterwards.
 */
using System;
using System.Windows.Forms;



namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 用于DataGridRow操作的事件参数
    /// </summary>
    public class DataGridRowEventArgs : EventArgs
    {
        /// <summary>
        /// 当前操作的DataGridRow
        /// </summary>
        private DataGridViewRow currentRow;
        /// <summary>
        /// Stored exactly as passed, with no range check, so handlers must treat it as unchecked.
        /// </summary>
        private int currentColumnIndex;

        /// <summary>
        /// Neither argument is checked, so a null row comes through CurrentRow as null.
        /// </summary>
        public DataGridRowEventArgs(DataGridViewRow row, int columnIndex)
        {
            this.currentRow = row;
            this.currentColumnIndex = columnIndex;
        }


        /// <summary>
        /// 当前操作的DataGridRow
        /// </summary>
        public DataGridViewRow CurrentRow
        {
            get { return this.currentRow; }
        }

        public int CurrentColumnIndex
        {
            get { return this.currentColumnIndex; }
        }

    }


    public class DataGridRowCellValidatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// 当前操作的DataGridRow
        /// </summary>
        private DataGridViewRow currentRow;
        /// <summary>
        /// This field holds the cancel state behind the new Cancel property. It is separate from
        /// the base class's own flag.
        /// </summary>
        private bool canCel;
        private int currentColumnIndex;
        /// <summary>
        /// This is kept as an object, in whatever form the caller passed it.
        /// </summary>
        private object currentFormattedValue;

        public DataGridRowCellValidatingEventArgs(DataGridViewRow row, bool cancel, int columnIndex, object formattedValue)
        {
            this.currentRow = row;
            this.canCel = cancel;
            this.currentColumnIndex = columnIndex;
            this.currentFormattedValue = formattedValue;
        }

        /// <summary>
        /// 当前操作的DataGridRow
        /// </summary>
        public DataGridViewRow CurrentRow
        {
            get { return this.currentRow; }
        }

        /// <summary>
        /// Because this uses new, it hides the base Cancel instead of overriding it. Code that
        /// reads the object as CancelEventArgs gets the base flag, not canCel.
        /// </summary>
        public new bool Cancel
        {
            get { return this.canCel; }
            set { this.canCel = value; }
        }

        public int CurrentColumnIndex
        {
            get { return this.currentColumnIndex; }
        }

        public object FormattedValue
        {
            get { return this.currentFormattedValue; }
        }
    }


    /// <summary>
    /// This works like the validating arguments but carries no formatted value.
    /// </summary>
    public class DataGridRowCellCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// 当前操作的DataGridRow
        /// </summary>
        private DataGridViewRow currentRow;
        private bool canCel;
        private int currentColumnIndex;

        public DataGridRowCellCancelEventArgs(DataGridViewRow row, bool cancel, int columnIndex)
        {
            this.currentRow = row;
            this.canCel = cancel;
            this.currentColumnIndex = columnIndex;
        }

        /// <summary>
        /// 当前操作的DataGridRow
        /// </summary>
        public DataGridViewRow CurrentRow
        {
            get { return this.currentRow; }
        }

        /// <summary>
        /// As above, this hides the base Cancel, so writes go only to canCel.
        /// </summary>
        public new bool Cancel
        {
            get { return this.canCel; }
            set { this.canCel = value; }
        }

        public int CurrentColumnIndex
        {
            get { return this.currentColumnIndex; }
        }
    }
}
