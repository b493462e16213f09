/*
 * A Windows Forms dialog that holds a list of query conditions and exposes it through ArgsList.
 * The list is created with the form and never replaced, so each read of ArgsList returns the same
 * instance. Its fields declare a styled grid with six text columns and two toolbar buttons.
 * Dispose releases the components container before the base form.
 */
using Alritec.Framework.Plugin.Core.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.MutiQuery
{
    public class QueryArgsForm : Form
    {
        private ComboBox cmbStringValue;
        private readonly Dictionary<string, List<string>> dictTypeValues;
        private readonly List<BaseCondition> mArgsList = new List<BaseCondition>();

        public List<BaseCondition> ArgsList
        {
            // Returns the form's own list rather than a copy, so a caller who adds or removes
            // conditions changes the form's list.
            get => mArgsList;
        }

        public QueryArgsForm()
        {
            InitializeComponent();  
        }

        private void QueryArgsForm_Load(object sender, EventArgs e)
        {

        }

        private void dgvArgs_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void ComfirmComboBoxValue(ComboBox combobox, string cellValue)
        {
          
        }


        void dgvArgs_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        void dgvArgs_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
        }

        private bool CheckInValidValue(string newValue, FieldType dataType)
        {
            bool valid = true;
            return valid;
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a container that was never created, and managed parts are
            // released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes last, so the form itself is released after its components.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private IContainer components;
        private CustomStyleDataGrid dgvArgs;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbExit;
        private ToolStripButton tsbSelect;
        private DataGridViewTextBoxColumn clnNo;
        private DataGridViewTextBoxColumn clnName;
        private DataGridViewTextBoxColumn clnField;
        private DataGridViewTextBoxColumn clnRel;
        private DataGridViewTextBoxColumn clnType;
        private DataGridViewTextBoxColumn clnArgs;
    }


}
