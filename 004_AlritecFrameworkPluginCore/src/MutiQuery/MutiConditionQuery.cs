/*
 * Builds a list of query conditions in a grid, one row per condition, with display name, field,
 * relation and value columns. Entering a cell moves one of the hidden combo boxes over it, chosen
 * by the FieldType stored in that cell's Tag. Entering the first column of a row commits the row
 * above it into dictCondition, keyed by display name. The row Tag holds a logic operator name, the
 * first cell's Tag a DataField, the relation cell's Tag an operator, and the value cell's Tag a
 * '|'-separated value string. The select button writes every row through MutiQueryConfig to an XML
 * file and reads the combined expression from ConditionData; exit returns OK only once that
 * expression exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Util;

namespace Alritec.Framework.Plugin.Core.MutiQuery
{
    /// <summary>
    /// 多条件组合查询界面
    /// </summary>
    public class MutiConditionQuery : Form
    {
        #region CONSTANTS

        /// <summary>
        /// 算术运算符
        /// </summary>
        private string[] ARITH_OPERATORS = new string[] { "<", "<=", "=", "<>", ">=", ">", "LIKE", "BETWEEN" };

        /// <summary>
        /// 逻辑运算符
        /// </summary>
        private string[] LOGIC_OPERATORS = new string[] { "AND", "OR" };

        #endregion

        #region MEMBER

        /// <summary>
        /// 最后编辑行
        /// </summary>
        private int lastEditRow;

        /// <summary>
        /// 行数统计
        /// </summary>
        private int count;

        /// <summary>
        /// 当前查询条件保存文件路径
        /// </summary>
        private string filePath;

        /// <summary>
        /// 当前查询条件保存文件名
        /// </summary>
        private string mFileName;

        /// <summary>
        /// 表达式SQL
        /// </summary>
        private string mExpression;

        /// <summary>
        /// 是否初次加载
        /// </summary>
        private bool mIsFirstLoaded;

        /// <summary>
        /// Overlay editors that are created hidden in InitializeComponent. InitDictTypeCmb maps
        /// three of them by FieldType, and cmbField is filled from mFieldList. Despite its name,
        /// cmbStringValue holds the AND/OR logic operators.
        /// </summary>
        private ComboBox cmbField;
        private ComboBox cmbOperator;
        private ComboBox cmbStringValue;
        private ComboBox cmbFieldValue;

        /// <summary>
        /// 字段下拉框选择缓存
        /// </summary>
        private List<DataField> tempRemoveFields;

        /// <summary>
        /// 字段列表
        /// </summary>
        private List<DataField> mFieldList;

        /// <summary>
        /// 所有列表
        /// </summary>
        private readonly Dictionary<FieldType, ComboBox> dictTypeCmb;

        /// <summary>
        /// 查询字段-字段显示名
        /// </summary>
        private readonly Dictionary<string, DataField> dictField;

        /// <summary>
        /// 查询条件-字段显示名
        /// </summary>
        private readonly Dictionary<string, Condition> dictCondition;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// 是否初次加载
        /// </summary>
        public bool IsFirstLoaded
        {
            get { return mIsFirstLoaded; }
            set { mIsFirstLoaded = value; }
        }

        /// <summary>
        /// 查询配置文件名
        /// </summary>
        public string FileName
        {
            get { return mFileName; }
            set { mFileName = value; }
        }

        /// <summary>
        /// 查询条件表达式
        /// </summary>
        public string Expression
        {
            // Stays null until tsbSelect_Click completes without a failing row; tsbExit_Click uses
            // the null to choose Cancel over OK.
            get { return mExpression; }
        }

        /// <summary>
        /// 查询结果字段
        /// </summary>
        public List<DataField> FieldList
        {
            get { return mFieldList; }
        }

        #endregion

        #region CTOR

        /// <summary>
        /// 构造函数
        /// </summary>
        public MutiConditionQuery()
        {
            tempRemoveFields = new List<DataField>();

            //字段显示映射
            dictField = new Dictionary<string, DataField>();

            //查询条件映射
            dictCondition = new Dictionary<string, Condition>();

            //类型-选项框映射
            dictTypeCmb = new Dictionary<FieldType, ComboBox>();

            InitializeComponent();
            // Has to run after InitializeComponent, because the combo box fields stay null until
            // it creates them and would otherwise be stored as null values.
            InitDictTypeCmb();
        }

        #endregion

        #region EVENT

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MutiConditionQuery_Load(object sender, EventArgs e)
        {
            // LoadConditions runs before SelectionChanged is subscribed, so the rows it adds and
            // selects don't raise the handler; it calls EnableDeleteBtn itself instead.
            LoadConditions();
            dgvBase.SelectionChanged += new EventHandler(dgvBase_SelectionChanged);
        }

        /// <summary>
        /// 加载条件文件数据
        /// </summary>
        private void LoadConditions()
        {
            dgvBase.Rows.Clear();
            // CellValidating is detached while rows are cleared and added, and reattached at the
            // end, so these programmatic changes don't trigger validation.
            dgvBase.CellValidating -= dgvBase_CellValidating;

            // With no condition file there is one empty row with lastEditRow 0, and
            // EnableDeleteBtn(null) enables the delete button because a null row never matches the
            // last-row test.
            if (string.IsNullOrEmpty(mFileName))
            {
                dgvBase.Rows.Add();
                lastEditRow = 0;
                EnableDeleteBtn(null);
            }
            else
            {
                if (dgvBase.Rows.Count == 0)
                {
                    dgvBase.Rows.Add();
                }

                // lastEditRow points at the last row, which is selected; as the last row, it
                // leaves the delete button disabled through EnableDeleteBtn.
                lastEditRow = dgvBase.Rows.Count - 1;
                dgvBase.Rows[lastEditRow].Selected = true;
                EnableDeleteBtn(dgvBase.CurrentRow);

                //展开所有
                dgvBase.ExpandAll();
            }

            dgvBase.CellValidating += dgvBase_CellValidating;
        }

        /// <summary>
        /// 为行附加扩展项Tag
        /// </summary>
        private void AttachCellTag()
        {
            // Works on row count - 1, so count must be at least 1. The clnField value of that row
            // must be a key in both dictField and dictCondition, or the lookups throw
            // KeyNotFoundException.
            dgvBase.Rows[count - 1].Tag = 0;
            DataGridViewRow row = dgvBase.Rows[count - 1];
            DataGridViewCellCollection coll = row.Cells;

            coll["clnName"].Tag = dictField[(string)coll["clnField"].Value].Name;
            ComboBox cmbCell = dictTypeCmb[FieldType.ctString];
            // The first item of the string-type combo becomes both its SelectedItem and the field
            // cell's Tag in one chained assignment.
            coll["clnField"].Tag = cmbCell.SelectedItem = cmbCell.Items[0];

            DataGridViewComboBoxCell curCell = (DataGridViewComboBoxCell)coll["clnRel"];
            // The relation Tag keeps the condition's operator; GetBaseConditions later turns it
            // back into an ArithOperator through Enum.Parse on its ToString text.
            curCell.Tag = dictCondition[(string)coll["clnField"].Value].ArithOperator;

            // The value Tag keeps the string form that CellLeave and CheckRowData split with
            // ConditionData.ConvertString.
            coll["clnValue"].Tag = ConditionData.GetConvertString(coll["clnValue"].Value);
        }

        /// <summary>
        /// 初始化类型-选项框字典
        /// </summary>
        private void InitDictTypeCmb()
        {
            // Dictionary.Add throws on a repeated key, so this mapping can be built only once per
            // form. The constructor is its only caller.
            dictTypeCmb.Add(FieldType.dtDate, cmbFieldValue);
            dictTypeCmb.Add(FieldType.ctString, cmbStringValue);
            dictTypeCmb.Add(FieldType.itString, cmbOperator);
        }

        /// <summary>
        /// 进入单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBase_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //更新单元格下拉框的值
            UpdateCmbBoxValue(e.RowIndex);
            
            //获取当前单元格坐标
            Rectangle r = dgvBase.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // A null Tag, or a Tag that is not a FieldType, gives null here, so no case matches
            // and no overlay moves. Each overlay is moved on entry, but it is sized and shown only
            // in its own column: 2 for itString, 3 for ctString, 0 for dtDate.
            switch (dgvBase.CurrentCell.Tag as FieldType?)
            {
                case FieldType.itString:
                    {
                        //数值下拉框设置
                        cmbOperator.Location = r.Location;

                        if (e.ColumnIndex == 2)
                        {
                            cmbOperator.Size = dgvBase.CurrentCell.Size;
                            cmbOperator.Show();
                        }
                        dgvBase.Cursor = Cursors.AppStarting;
                        break;
                    }
                case FieldType.ctString:
                    {
                        //文本下拉框设置
                        cmbStringValue.Location = r.Location;

                        if (e.ColumnIndex == 3)
                        {
                            cmbStringValue.Size = dgvBase.CurrentCell.Size;
                            // When the value cell reads "条件...", the text GetBaseConditions writes
                            // after a single-value commit, a modal sub-query dialog opens with
                            // this form as its argument, and the string combo stays hidden.
                            if ((string)dgvBase.CurrentCell.Value == "条件...")
                            {
                                //Creat and Show a new form of MutiQyery
                                SubMutiConditionQuery subMutiQuery = new SubMutiConditionQuery(this);
                                subMutiQuery.ShowDialog();

                                break;
                            }

                            cmbStringValue.Show();
                        }
                        dgvBase.Cursor = Cursors.AppStarting;
                        break;
                    }
                case FieldType.dtDate:
                    {
                        //时间下拉框设置
                        cmbFieldValue.Location = r.Location;

                        if (e.ColumnIndex == 0)
                        {
                            cmbFieldValue.Size = dgvBase.CurrentCell.Size;
                            cmbFieldValue.Show();
                        }
                        dgvBase.Cursor = Cursors.AppStarting;
                        break;
                    }
            }

            // Entering column 0 first drops the fields cached by AddTempRemoveFields from
            // mFieldList, then commits the previous row. That commit may cache more fields, which
            // are removed on the next column-0 entry.
            if (e.ColumnIndex == 0)
            {
                //缓存的字段列表，移除窗口关闭前选择的字段
                foreach (DataField field in tempRemoveFields)
                {
                    // List.Remove drops only the first equal entry and does nothing if the field
                    // is absent.
                    mFieldList.Remove(field);
                }
                tempRemoveFields.Clear();

                //添加上一个选项框选中字段数据
                AddPrevRowField(e.RowIndex);
            }
            else
            {
                //关系符
                SetRelationCmbBox(e);
            }
        }

        /// <summary>
        /// 更新下拉框的数值
        /// </summary>
        /// <param name="rowIndex"></param>
        private void UpdateCmbBoxValue(int rowIndex)
        {
            // Index -1 is the column header row, which has no cells to read.
            if (rowIndex == -1)
            {
                return;
            }
            DataGridViewRow curRow = dgvBase.Rows[rowIndex];

            //下拉框清空
            cmbField.Items.Clear();
            cmbOperator.Items.Clear();
            cmbStringValue.Items.Clear();
            cmbFieldValue.Items.Clear();
            //添加当前选项框数据
            foreach (var op in LOGIC_OPERATORS)
            {
                // The logic list is always AND and OR, refilled on every cell entry.
                cmbStringValue.Items.Add(op);
            }

            string fieldName;
            // A first cell with no DataField Tag falls back to the first entry of mFieldList, so
            // that list must not be empty here.
            if (curRow.Cells[0].Tag == null)
            {
                fieldName = ((DataField)mFieldList[0]).Name;
            }
            else
            {
                fieldName = ((DataField)curRow.Cells[0].Tag).Name;
            }

            cmbField.Items.AddRange(mFieldList.ToArray());
            cmbField.Text = fieldName;

            ConditionData.ConvertString((string)curRow.Cells["clnValue"].Tag);

            // The allowed operators depend on the field's type from dictField. A null result
            // leaves cmbOperator empty and skips restoring the logic operator below.
            var items = ConditionData.GetArithOperators(dictField[fieldName].Type);
            if (items == null)
            {
                return;
            }
            cmbOperator.Items.AddRange(items);

            // Enum.Parse throws ArgumentException if the row tag text is not a LogicOperator
            // name.
            var logicOp = curRow.Tag == null ? LogicOperator.nope : (LogicOperator)Enum.Parse(typeof(LogicOperator), curRow.Tag.ToString());
            // A row Tag such as "OR" parses to that member and is shown in the logic combo. A
            // missing Tag gives nope, which leaves the combo text unchanged.
            if (logicOp != LogicOperator.nope)
            {
                cmbStringValue.Text = logicOp.ToString();
            }
        }

        /// <summary>
        /// 增加前移除当前行选项
        /// </summary>
        /// <param name="name"></param>
        private void AddTempRemoveFields(string name)
        {
            // "(无)" caches every field whose type name starts with the same letter as ctString,
            // plus the field named "打印类型". For example, a ctString field is caught, while a dtDate
            // field is not.
            if (name == "(无)")
            {
                foreach (DataField field in mFieldList)
                {
                    //"无"不与其他字段"联合查询"
                    if (field.Type.ToString().Substring(0, 1) == FieldType.ctString.ToString().Substring(0, 1))
                    {
                        tempRemoveFields.Add(field);
                    }
                }
                // List.Find returns null when no field has that name, and the result is added to
                // the cache as it is.
                tempRemoveFields.Add(mFieldList.Find(field => field.Name == "打印类型"));
            }
            else
            {
                tempRemoveFields.Add(mFieldList.Find(field => field.Name == name));
            }
        }

        /// <summary>
        /// 读取上一个选项行所选字段 构建查询条件
        /// </summary>
        /// <param name="curRowIndex"></param>
        private void AddPrevRowField(int curRowIndex)
        {
            //最后也要保存最后一行的数据
            int index = curRowIndex - 1;
            // When the header row is entered (index -1) and the grid's new-row index is its last
            // index, lastEditRow is used as the row to commit.
            if (dgvBase.NewRowIndex == dgvBase.Rows.Count - 1 && curRowIndex == -1)
            {
                index = lastEditRow;
            }
            // Entering row 0 gives index -1, so there is no previous row to commit.
            if (index != -1)
            {
                // The text in the first cell must be a display name in dictField. The first cell's
                // Tag is replaced with that DataField, which GetBaseConditions reads.
                string name = (string)dgvBase.Rows[index].Cells[0].Value;
                //更行FILED Tag
                dgvBase.Rows[index].Cells[0].Tag = dictField[name];
                // A name that already has a condition is not committed again, so each display name
                // is stored once.
                if (!dictCondition.ContainsKey(name))
                {
                    DataGridViewRow row = dgvBase.Rows[index];
                    //设置查询条件
                    if (SetQueryArgs(GetBaseConditions(row)))
                    {
                        // The committed field is cached so that the next column-0 entry removes it
                        // from mFieldList and later rows can't choose it again.
                        AddTempRemoveFields((string)row.Cells["clnField"].Value);
                        EnableDeleteBtn(row);
                    }
                    else
                    {
                        MessageBox.Show("无效的查询条件请重新输入!");
                        dgvBase.CurrentCell = row.Cells["clnName"];
                    }
                }
            }
        }

        /// <summary>
        /// 设置关系符
        /// </summary>
        /// <param name="e"></param>
        private void SetRelationCmbBox(DataGridViewCellEventArgs e)
        {
            // Every row whose relation or value cell is entered gets "OR" as its logic operator
            // text. GetBaseConditions later parses it into a LogicOperator.
            dgvBase.Rows[e.RowIndex].Tag = "OR";

            cmbOperator.Items.Clear();

            if (e.RowIndex == -1)
            {
                return;
            }

            // An empty field cell falls back to the first field's name for choosing the operator
            // list.
            object value = dgvBase.Rows[e.RowIndex].Cells["clnField"].Value;
            if (value == null)
            {
                value = ((DataField)mFieldList[0]).Name;
            }

            var items = ConditionData.GetArithOperators(dictField[(string)value].Type);
            if (items == null)
            {
                return;
            }
            cmbOperator.Items.AddRange(items);
            // The cell's current text is preselected when it matches one of the operators just
            // loaded.
            cmbOperator.SelectedItem = dgvBase.CurrentCell.Value;
        }

        /// <summary>
        /// 设置字段
        /// </summary>
        /// <param name="e"></param>
        private void SetFieldCmbBox(DataGridViewCellEventArgs e)
        {
            // The field cell is restored from its DataField Tag, or defaults to the first field.
            // The name is written to both the combo text and the cell value so the two agree.
            cmbField.Items.Clear();
            if (e.RowIndex == -1)
            {
                return;
            }
            // As in SetRelationCmbBox, the row's logic operator is set to "OR" when its field cell
            // is entered.
            dgvBase.Rows[e.RowIndex].Tag = "OR";

            //当前字段单元格
            DataGridViewCell curCell = dgvBase.Rows[e.RowIndex].Cells[e.ColumnIndex];

            cmbField.Items.AddRange(mFieldList.ToArray());

            //重设  关系下拉框  值
            if (curCell.Tag != null)
            {
                cmbField.Text = ((DataField)curCell.Tag).Name;
                curCell.Value = ((DataField)curCell.Tag).Name;
            }
            else
            {
                cmbField.Text = ((DataField)mFieldList[0]).Name;
                curCell.Value = ((DataField)mFieldList[0]).Name;
            }
            cmbField.SelectedItem = curCell.Value;
            ResetRelCmb(e.RowIndex);
        }

        /// <summary>
        /// 如果更改了选项框，应该重设关系操作符框
        /// </summary>
        /// <param name="rowIndex"></param>
        private void ResetRelCmb(int rowIndex)
        {
        }

        /// <summary>
        /// 保存下拉框的值
        /// </summary>
        /// <param name="combobox"></param>
        /// <param name="cellValue"></param>
        private void ComfirmComboBoxValue(ComboBox combobox, string cellValue)
        {
        }

        /// <summary>
        /// 判断单元格是否发生更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBase_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only leaving the relation column (index 2) re-checks the condition; leaving any
            // other column does nothing.
            if (e.ColumnIndex == 2)
            {
                Condition condition;

                if (dgvBase.CurrentRow == null)
                {
                    return;
                }

                //判断更改后的主键是否有重名
                if (dgvBase.CurrentCell.Value == null)
                {
                    return;
                }
                string showName = dgvBase.CurrentCell.Value.ToString();

                // The relation cell's text is looked up as a display name. When no condition
                // matches, there is nothing to check.
                if (!dictCondition.TryGetValue(showName, out condition))
                {
                    return;
                }

                // ConvertString has to return at least two parts, which become the two value
                // arguments. The relation Tag is unboxed as a LogicOperator, so it must hold that
                // enum type or the cast throws.
                var args = ConditionData.ConvertString((string)dgvBase.Rows[e.RowIndex].Cells["clnValue"].Tag);
                if (!ConditionData.SetDataValue(condition, args[0], args[1], (LogicOperator)
                                                               dgvBase.Rows[e.RowIndex].Cells["clnRel"].Tag))
                {
                    MessageBox.Show("无效的查询条件，请重新编辑!");
                }
            }
        }

        /// <summary>
        /// 选择行变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBase_SelectionChanged(object sender, EventArgs e)
        {
            // Only a fully selected row counts; the first selected row decides the button state.
            if (dgvBase.SelectedRows.Count > 0)
            {
                DataGridViewRow selRow = dgvBase.SelectedRows[0];
                EnableDeleteBtn(selRow);
            }
        }

        /// <summary>
        /// 设定删除按钮激活属性
        /// </summary>
        /// <param name="selRow"></param>
        private void EnableDeleteBtn(DataGridViewRow selRow)
        {
            // Delete is disabled only on the grid's last row. For example, with 3 rows, selecting
            // index 2 disables it, while index 0 or a null row enables it.
            if (selRow != null && selRow.Index == dgvBase.Rows.Count - 1)
            {
                tsbDelete.Enabled = false;
            }
            else
            {
                tsbDelete.Enabled = true;
            }
        }

        /// <summary>
        /// 对选中行做验证处理
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool CheckRowData(DataGridViewRow row)
        {
            {
                Condition condition;

                // The clnField text (column 1) is mapped through dictField to a field name, which
                // is then used as the key into dictCondition. A text missing from dictField
                // throws.
                if (!dictCondition.TryGetValue(dictField[(string)row.Cells[1].Value].Name, out condition))
                {
                    return false;
                }

                var args = ConditionData.ConvertString((string) row.Cells["clnValue"].Tag);
                if (!ConditionData.SetDataValue(condition, args[0], args[1], (LogicOperator)row.Cells["clnRel"].Tag))
                {
                    MessageBox.Show("无效的查询条件，请重新编辑!");
                    //更新查询内容
                    if (dgvBase.Rows.Count > 1)
                    {
                        // After a failed check, if more than one row exists, the value cell is
                        // reset to the stored condition's Caption.
                        row.Cells["clnValue"].Value = dictCondition[dictField[(string)row.Cells[1].Value].Name].Caption;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 行数据验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBase_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        /// <summary>
        /// 检测无效的条件值
        /// </summary>
        /// <param name="newValue">新值</param>
        /// <param name="dataType">当前值类型</param>
        /// <returns></returns>
        private bool CheckInValidValue(string newValue, FieldType dataType)
        {
            return true;
        }

        /// <summary>
        /// 移除性判断
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool HasDumpName(DataGridViewCell cell)
        {
            return true;
        }

        /// <summary>
        /// 行验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBase_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// 保存已存在的列数据
        /// </summary>
        /// <returns></returns>
        private int SaveConditions()
        {
            //树型条件副词、逻辑词先存一下，加回去再做保存
            for (int i = 1; i < dgvBase.Rows.Count - 1; i++)
            {
                // Rows run from 1 to the second-to-last row. Each row whose predecessor's name Tag
                // is "上一个条件:" copies that text as its display name and gets "无" as its field. For
                // example, with 4 rows, rows 1 and 2 are examined, against rows 0 and 1.
                string aString = (string)dgvBase.Rows[i - 1].Cells["clnName"].Tag;
                if (aString == "上一个条件:")
                {
                    dgvBase.Rows[i].Cells["clnName"].Value = (string)dgvBase.Rows[i - 1].Cells["clnName"].Tag;
                    dgvBase.Rows[i].Cells["clnField"].Value = "无";
                }
            }

            Condition condition;
            int exceptionIndex = -1;

            DataGridViewRow row;
            // The last grid row is left out of the saved conditions.
            int rowCount = dgvBase.Rows.Count - 1;

            // The config for mFileName is cleared before conditions are re-added, so the saved
            // file holds only the current grid.
            MutiQueryConfig queryConfig = new MutiQueryConfig(mFileName);
            queryConfig.Clear();

            for (int i = 0; i < rowCount; i++)
            {
                condition = GetBaseConditions(dgvBase.Rows[i]);
                if (condition == null)
                {
                    exceptionIndex = i;
                    // The first row that yields no condition stops the loop. Rows before it are
                    // already added, and Save still runs, so the file holds only those rows.
                    MessageBox.Show(dgvBase.Rows[i].Cells["clnName"].Tag + ":逻辑值有误或为空,无法执行查询");
                    break;
                }

                queryConfig.AddCondition(condition);
            }

            queryConfig.Save();

            // Returns -1 when every row converted, otherwise the index of the failing row, which
            // tsbSelect_Click focuses.
            return exceptionIndex;
        }

        /// <summary>
        /// 获取持久化数据
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Condition GetBaseConditions(DataGridViewRow row)
        {
            var dgvCellCollection = row.Cells;

            // The first cell's Tag must hold a DataField (AddPrevRowField sets it); the cast with
            // as yields null otherwise, and reading Name then throws.
            var conditionKey = (dgvCellCollection[0].Tag as DataField).Name;
            Condition condition;
            if (!dictCondition.TryGetValue(conditionKey, out condition))
            {
                return null;
            }

            // The row Tag text, for example "OR", must be a LogicOperator member name, and the
            // relation Tag text must be an ArithOperator member name, or Enum.Parse throws
            // ArgumentException.
            condition.Logic = (LogicOperator)Enum.Parse(typeof(LogicOperator), row.Tag.ToString());
            condition.ArithOperator = (ArithOperator)Enum.Parse(typeof(ArithOperator),
                                                                dgvCellCollection["clnRel"].Tag.ToString());

            // The value Tag is split on '|'; for example, "10|20" gives ["10", "20"].
            var args = row.Cells["clnValue"].Tag.ToString().Trim().Split('|');

            // The condition captioned "填开日期:" takes dates. BETWEEN uses both parts; any other
            // operator keeps only the first part and clears Value2.
            if (condition.Caption == "填开日期:")
            {
                DateTime dtMin = Convert.ToDateTime(args[0]);

                if (condition.ArithOperator == ArithOperator.aoBetween)
                {
                    DateTime dtMax = Convert.ToDateTime(args[1]);
                    condition.Value1 = dtMin;
                    condition.Value2 = dtMax;
                }
                else
                {
                    condition.Value1 = dtMin;
                    condition.Value2 = null;
                }
            }
            else if (condition.ArithOperator == ArithOperator.nope)
            {
                condition.Value1 = dgvCellCollection["clnValue"].Value;
            }
            else
            {
                // Every other condition is numeric. BETWEEN with "10|20" gives Value1 10 and
                // Value2 20, while "5" with another operator gives Value1 5 and Value2 null.
                // Convert.ToInt32 throws FormatException on non-numeric text.
                if (condition.ArithOperator == ArithOperator.aoBetween)
                {
                    condition.Value1 = Convert.ToInt32(args[0].Trim().Trim());
                    condition.Value2 = Convert.ToInt32(args[1]);
                }
                else
                {
                    condition.Value1 = Convert.ToInt32(args[0].Trim());
                    condition.Value2 = null;

                    //清空绑定值
                    dgvCellCollection["clnValue"].Value = "条件...";
                    var data = dgvCellCollection["clnField"] is DataGridViewComboBoxCell ? ((DataGridViewComboBoxCell)dgvCellCollection["clnField"]).DisplayMember : string.Empty;
                    if (string.Empty != data && condition.Value1 is string)
                    {
                        //更新字段绑定的值
                        var dataSource = new DataSourceFactory().CreateInstance(dgvCellCollection["clnField"],
                                                                                condition.ArithOperator);
                        var valSource = new List<KeyValuePair<string, object>>();
                        dataSource.CurrentSource.ForEach(kv => valSource.Add(kv));
                        valSource.RemoveAll(kv => (string)kv.Value == (string)condition.Value1);
                        dataSource.CurrentSource = valSource;
                    }
                }
            }

            return condition;
        }

        /// <summary>
        /// 持久化配置数据
        /// </summary>
        private void SaveToFile()
        {
            // On the first save (no stored path), Yes lets the user pick a new XML file. No, or
            // cancelling the dialog, leaves mFileName unchanged, so the file already named is
            // overwritten.
            if (filePath == null)
            {
                DialogResult build = MessageBox.Show(@"再次添加将清空之前的查询条件。是否创建一个新文件(YES) 或 覆盖保存至原文件(NO)?",
                                                     @"保存至...", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (build == DialogResult.Yes)
                {
                    SaveFileDialog saveFDialog = new SaveFileDialog();
                    saveFDialog.Filter = @"XML配置文件(*.xml)|*.xml";
                    saveFDialog.RestoreDirectory = true;
                    if (saveFDialog.ShowDialog() == DialogResult.OK)
                    {
                        string file = saveFDialog.FileName;
                        mFileName = file;
                    }
                }
            }
            else
            {
                // After a successful select, the path stored in filePath is reused without asking.
                mFileName = filePath;
            }
        }

        /// <summary>
        /// 执行查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //如果未选定字段
            int exceptionRow = 0; 
            // exceptionRow counts every row visited, including the one that breaks the loop; rows
            // without a Tag are passed over.
            foreach (DataGridViewRow curRow in dgvBase.Rows)
            {
                exceptionRow++;
                if (curRow.Tag == null)
                {
                    continue;
                }
                if (!CheckInValidValue(curRow.Cells["clnValue"].Tag.ToString(), (FieldType)curRow.Cells[2].Tag))
                {
                    MessageBox.Show(curRow.Cells["clnName"].Tag+ "列查询值无效或有误，请检查更改!");
                    break;
                }
            }

            // If the loop completes, exceptionRow equals the row count and this block is skipped;
            // a break at row index i leaves it at i + 1.
            if (exceptionRow < dgvBase.Rows.Count)
            {
                MessageBox.Show("输入现实值出错，请重新输入确认");
                dgvBase.CurrentCell = dgvBase.Rows[exceptionRow].Cells["clnValue"];
                return;
            }

            //持久化条件配置
            SaveToFile();
            int exceptionIndex = SaveConditions();
            if (exceptionIndex == -1)
            {
                // The first successful select stores the chosen file, so later selects skip the
                // save prompt.
                if (filePath == null)
                {
                    filePath = mFileName;
                }
                // The expression comes from the shared ConditionData collection. Hiding add,
                // delete and select leaves only exit, which then returns OK.
                mExpression = ConditionData.ConditionCollection.GetExpression();
                tsbAdd.Visible = tsbDelete.Visible = tsbSelect.Visible = false;
            }
            else
            {              
                MessageBox.Show("输入现实值出错，请重新输入确认");
                dgvBase.CurrentCell = dgvBase.Rows[exceptionIndex].Cells["clnValue"];
            }
        }

        /// <summary>
        /// 保存查询条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private bool SetQueryArgs(Condition condition)
        {
            //储存查询条件 判断条件
            lastEditRow = 0;
            // Dictionary.Add throws ArgumentException if GetDisPlayName repeats a key already
            // stored. lastEditRow is reset to 0 beforehand, so tsbAdd_Click returns to the first
            // row.
            dictCondition.Add(condition.GetDisPlayName(), condition);
            
            return true;
        }

        /// <summary>
        /// 退出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = mExpression == null ? DialogResult.Cancel : DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (dgvBase.CurrentRow != null)
            {
                Condition condition;

                DataGridViewRow selRow = dgvBase.CurrentRow;

                // The last row can't be deleted, matching the button state set by EnableDeleteBtn.
                if (selRow.Index == dgvBase.Rows.Count - 1)
                {
                    return;
                }

                lastEditRow = selRow.Index;

                if (selRow.Cells[1].Value != null)
                {
                    // Deleting a committed row also drops its condition and returns its field to
                    // mFieldList, so that field can be chosen again.
                    if (dictCondition.TryGetValue(dictField[(string)selRow.Cells[1].Value].Name, out condition))
                    {
                        dictCondition.Remove(dictField[(string)selRow.Cells[1].Value].Name);
                        mFieldList.Add(dictField[(string)selRow.Cells[1].Value]);
                    }
                }
                dgvBase.Rows.Remove(selRow);

                if (selRow.Index == dgvBase.Rows.Count - 1)
                {
                    dgvBase.Rows[dgvBase.Rows.Count - 2].Selected = true;
                    dgvBase.CurrentCell = dgvBase.Rows[dgvBase.Rows.Count - 2].Cells[0];
                }
            }
        }
        
        /// <summary>
        /// 增加新行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // Setting CurrentCell raises CellEnter for the remembered row's name cell, which
            // commits the previous row through the column-0 path.
            dgvBase.CurrentCell = dgvBase.Rows[lastEditRow].Cells["clnName"];
            dgvBase.Cursor = Cursors.AppStarting;
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components, which are disposed along with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IMPLEMENT

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBase = new Alritec.Framework.Plugin.Core.Controls.CustomStyleDataGrid();
            this.clnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnRel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.cmbStringValue = new System.Windows.Forms.ComboBox();
            this.cmbFieldValue = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBase)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBase
            // 
            this.dgvBase.AllowDrop = true;
            this.dgvBase.AllowUserToAddRows = false;
            this.dgvBase.AllowUserToOrderColumns = true;
            this.dgvBase.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBase.ColumnHeadersHeight = 33;
            this.dgvBase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnName,
            this.clnField,
            this.clnRel,
            this.clnValue});
            this.dgvBase.CustomStyle = Alritec.Framework.Plugin.Core.Controls.CustomStyle.CustomStyleInvoiceTracking;
            this.dgvBase.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvBase.EnableHeadersVisualStyles = false;
            this.dgvBase.Location = new System.Drawing.Point(0, 37);
            this.dgvBase.Margin = new System.Windows.Forms.Padding(4);
            this.dgvBase.Name = "dgvBase";
            this.dgvBase.Padding = new System.Windows.Forms.Padding(3);
            this.dgvBase.RowTemplate.Height = 23;
            this.dgvBase.ScrollBarBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBase.ShowCellErrors = false;
            this.dgvBase.Size = new System.Drawing.Size(420, 258);
            this.dgvBase.TabIndex = 1;
            this.dgvBase.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBase_CellEnter);
            this.dgvBase.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvBase_CellValidating);
            this.dgvBase.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBase_RowValidating);
            this.dgvBase.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBase_CellLeave);
            // 
            // clnName
            // 
            this.clnName.DataPropertyName = "IndexName";
            this.clnName.HeaderText = "显示名";
            this.clnName.Name = "clnName";
            this.clnName.ReadOnly = true;
            this.clnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnName.Width = 98;
            // 
            // clnField
            // 
            this.clnField.DataPropertyName = "FieldName";
            this.clnField.HeaderText = "字段";
            this.clnField.Name = "clnField";
            this.clnField.ReadOnly = true;
            this.clnField.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnField.Width = 120;
            // 
            // clnRel
            // 
            this.clnRel.DataPropertyName = "Operator";
            this.clnRel.HeaderText = "关系";
            this.clnRel.Name = "clnRel";
            this.clnRel.ReadOnly = true;
            this.clnRel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnRel.Width = 87;
            // 
            // clnValue
            // 
            this.clnValue.DataPropertyName = "FieldValue";
            this.clnValue.HeaderText = "值";
            this.clnValue.Name = "clnValue";
            this.clnValue.ReadOnly = true;
            this.clnValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnValue.Width = 90;
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.Location = new System.Drawing.Point(220, 345);
            this.cmbField.Margin = new System.Windows.Forms.Padding(2);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(137, 21);
            this.cmbField.TabIndex = 5;
            this.cmbField.Visible = false;
            // 
            // cmbOperator
            // 
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.Location = new System.Drawing.Point(91, 345);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(121, 21);
            this.cmbOperator.TabIndex = 7;
            this.cmbOperator.Visible = false;
            // 
            // cmbStringValue
            // 
            this.cmbStringValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStringValue.FormattingEnabled = true;
            this.cmbStringValue.Location = new System.Drawing.Point(248, 304);
            this.cmbStringValue.Name = "cmbStringValue";
            this.cmbStringValue.Size = new System.Drawing.Size(121, 20);
            this.cmbStringValue.TabIndex = 2;
            this.cmbStringValue.Visible = false;
            // 
            // cmbFieldValue
            // 
            this.cmbFieldValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFieldValue.Location = new System.Drawing.Point(91, 304);
            this.cmbFieldValue.Margin = new System.Windows.Forms.Padding(2);
            this.cmbFieldValue.Name = "cmbFieldValue";
            this.cmbFieldValue.Size = new System.Drawing.Size(137, 21);
            this.cmbFieldValue.TabIndex = 6;
            this.cmbFieldValue.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbSelect,
            this.tsbDelete,
            this.tsbAdd});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(420, 37);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExit.Image = global::Alritec.Framework.Plugin.Core.Properties.Resources.toolStrip_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(54, 27);
            this.tsbExit.Text = "返回";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = global::Alritec.Framework.Plugin.Core.Properties.Resources.toolStrip_Select;
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(87, 34);
            this.tsbSelect.Text = "执行查询";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::Alritec.Framework.Plugin.Core.Properties.Resources.toolStrip_Delete;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(67, 34);
            this.tsbDelete.Text = "删除本行";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::Alritec.Framework.Plugin.Core.Properties.Resources.toolStrip_Add;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(43, 34);
            this.tsbAdd.Text = "增行";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // MutiConditionQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 295);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.cmbOperator);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.cmbStringValue);
            this.Controls.Add(this.cmbFieldValue);
            this.Controls.Add(this.dgvBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::Alritec.Framework.Plugin.Core.Properties.Resources.Icon;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(426, 323);
            this.MinimumSize = new System.Drawing.Size(426, 323);
            this.Name = "MutiConditionQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多条件查询";
            this.Load += new System.EventHandler(this.MutiConditionQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBase)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private IContainer components = null;
        /// <summary>
        /// Columns are reached both by name and by index: 0 clnName, 1 clnField, 2 clnRel, 3
        /// clnValue. Rows are added only by code, since user row adding is off, and every column is
        /// read-only, so values change only through the overlay combos and code.
        /// </summary>
        private Alritec.Framework.Plugin.Core.Controls.CustomStyleDataGrid dgvBase;
        private DataGridViewTextBoxColumn clnName;
        private DataGridViewTextBoxColumn clnField;
        private DataGridViewTextBoxColumn clnRel;
        private DataGridViewTextBoxColumn clnValue;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbExit;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbAdd;

    }
}
