/*
 * Handles editing in the recipe manager's two grids. In dgvElement each row defines a recipe
 * element through its name (column 1), type (2), format (3), count (4), integer digits (5) and
 * decimal digits (6). In dgvData each row is one data set, holding one value per element in column
 * element index + 2. Element edits go through ValidateCellValue, which recomputes the recipe
 * length and reformats stored values. Each RecipeItem keeps its values in RecipeData keyed by data
 * name, with a value's position treated as its data row index. The remaining handlers write
 * external-address settings into the RecipeTable selected in cmbRecipeId.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe {
	public partial class RecipeManagerForm : HMIBaseForm
    {
		/// <summary>
		/// Runs when the format combo box of the selected element row changes. It limits the type
		/// choices to the new format, reconciles the digit counts, then re-encodes every stored
		/// value from the old format to the new one.
		/// </summary>
		private void CmbFmt_SelectedValueChanged(object sender, EventArgs e)
		{
			// Assumes exactly one element row is selected; SelectedRows[0] throws if none is.
			var index = dgvElement.SelectedRows[0].Index;
			var fmt = DigitalFmts.Default;
			// EditedFormattedValue is read instead of Value because the combo edit has not been
			// committed yet. Text that does not parse as a DigitalFmts keeps Default.
			string fmtStr = dgvElement[3, index].EditedFormattedValue.ToString();
			if (Enum.TryParse(fmtStr, out DigitalFmts result))
				fmt = result;
			// The type is captured before its combo cell's DataSource is replaced below, so it can
			// be restored or checked afterwards.
			var oldType = ((DataGridViewComboBoxCell)dgvElement[2, index]).Value.ToString();
            List<string> formats = new List<string>
            {
                "Byte",
                "Word",
                "DWord",
                "DDWord",
                "Byte_String",
                "Word_String",
                "DWord_String",
                "DDWord_String"
            };
            //Float格式不支持Byte和Word类型
            if (fmt == DigitalFmts.Float) {
                // Float values need at least four bytes, so the one- and two-byte types are
                // dropped from the type list.
                formats.Remove("Byte");
                formats.Remove("Word");
                ((DataGridViewComboBoxCell)dgvElement[2, index]).DataSource = formats;
                // A row already typed Byte or Word cannot stay that way under Float, so it is
                // forced to DWord with a count of 1.
                if (oldType == "Byte" || oldType == "Word") {
                    // Recipe length is the sum of all element counts. For example, a length of 10
                    // with this row counting 3 becomes 7 here, and 8 after the new count of 1 is
                    // added back.
                    int addLen = Convert.ToInt32(txtRecipeLen.Text);
                    addLen -= Convert.ToInt32(dgvElement[4, index].Value);
                    MessageBox.Show(oldType + LanguageHelper.Ins.GetValueFromText("类型不支持Float格式"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Columns 4, 5 and 6 are the count, integer digits and decimal digits. A DWord
                    // element is reset to 4 integer digits and no decimals.
                    dgvElement[2, index].Value = "DWord";
                    dgvElement[4, index].Value = 1;
                    dgvElement[5, index].Value = 4;
                    dgvElement[6, index].Value = 0;
                    addLen++;
                    txtRecipeLen.Text = addLen.ToString();
                    // The RecipeTable is only updated when a recipe is selected; the text box is
                    // updated either way.
                    if (cmbRecipeId.SelectedItem != null) {
                        ((RecipeTable)cmbRecipeId.SelectedItem).RecipeLen = addLen;
                    }
                }
            }
            else {
                ((DataGridViewComboBoxCell)dgvElement[2, index]).DataSource = formats;
                // Replacing the DataSource can leave the cell without its value, so the type read
                // earlier is written back.
                dgvElement[2, index].Value = oldType;
            }
			// The grid is bound to a BindingList<RecipeItem>, so the row index doubles as the item
			// index.
			var temp = dgvElement.DataSource as BindingList<RecipeItem>;
			Debug.Assert(index < temp.Count);
			var itemCell = temp[index];
			//更新选择数据格式
			var olgFmt = itemCell.DataFmt;
			itemCell.DataFmtStr = fmtStr;
			//小数改整数时整数格式小数位数值修改
			if (itemCell.DataFmt < DigitalFmts.Hex && itemCell.DecimalNum > 0) {
				// Any format ordered before Hex in DigitalFmts is treated as taking no decimal
				// digits.
				itemCell.DecimalNum = 0;
            }
            // Integer and decimal digits must fit in NumericLen. For example, with NumericLen 5,
            // IntegerNum 4 and DecimalNum 3, decimals drop to 1. With IntegerNum 6, integers
            // become 5 and decimals 0.
            if (itemCell.IntegerNum + itemCell.DecimalNum > itemCell.NumericLen) {
                if (itemCell.IntegerNum > itemCell.NumericLen) {
                    itemCell.IntegerNum = itemCell.NumericLen;
                    itemCell.DecimalNum = 0;
                } else {
                    itemCell.DecimalNum = itemCell.NumericLen - itemCell.IntegerNum;
                }
            }
            //修改数据格式时该条数据列表中所有value值按格式修改
            List<KeyValuePair<string, string>> entries = itemCell.RecipeData.ToList();
            // Each value is decoded with the old format and re-encoded with the item's new
            // settings. Its slot in the list is replaced in place, so keys and their order are
            // kept.
            for (int i = 0; i < entries.Count; i++)
            {
                string key = entries[i].Key;
                double value = ConvertToDouble(entries[i].Value, itemCell.DataType, olgFmt);
                string newValue = ConvertToString(value, itemCell);
                entries.RemoveAt(i);
                entries.Insert(i, new KeyValuePair<string, string>(key, newValue));
            }
            // Only values change, never keys, so ToDictionary cannot meet a duplicate key here.
            itemCell.RecipeData = entries.ToDictionary(k => k.Key, k => k.Value);
            // Refresh repaints the grid so the new DataFmt and digit counts show.
            dgvElement.Refresh();
		}

		/// <summary>
		/// Detaches the type handler when its combo box loses focus, so later value changes on that
		/// control no longer run it. EndEdit then commits the pending cell value.
		/// </summary>
		private void CmbType_Leave(object sender, EventArgs e)
		{
			var tmpC = sender as ComboBox;
			tmpC.SelectedValueChanged -= CmbType_SelectedValueChanged;
			dgvElement.EndEdit();
		}
		/// <summary>
		/// Same as CmbType_Leave, for the format combo box and CmbFmt_SelectedValueChanged.
		/// </summary>
		private void CmbFmt_Leave(object sender, EventArgs e)
		{
			var tmpC = sender as ComboBox;
			tmpC.SelectedValueChanged -= CmbFmt_SelectedValueChanged;
			dgvElement.EndEdit();
		}

		/// <summary>
		/// Only the name, count, integer-digit and decimal-digit columns are checked. Header cells
		/// (row -1) are skipped.
		/// </summary>
		private void DgvElement_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if ((e.ColumnIndex == 1 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6) && e.RowIndex >= 0)
			{
                ValidateCellValue(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Also checks the numeric columns when the pointer leaves a cell. For columns 5 and 6,
        /// ValidateCellValue acts only while the cell is in edit mode; column 4 has no such guard.
        /// </summary>
        private void DgvElement_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6) && e.RowIndex >= 0) {
                ValidateCellValue(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Checks one element-grid cell and applies accepted input to the bound RecipeItem.
        /// Rejected input is shown in a message box and dropped with CancelEdit, which discards the
        /// edit and keeps the previous value. e.Cancel is never set.
        /// </summary>
        private void ValidateCellValue(int columnIndex, int rowIndex) {
            BindingList<RecipeItem> rcpEles = (BindingList<RecipeItem>)dgvElement.DataSource;
            if (columnIndex == 1 && rowIndex >= 0 )
            {
                // The typed text is read from EditedFormattedValue because the edit is not
                // committed yet.
                var name = dgvElement[1, rowIndex].EditedFormattedValue.ToString();
                if (string.IsNullOrEmpty(name))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方元素名不能为空"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvElement.CancelEdit();
                }
                else
                {
                    // Both the literal column titles and their translations are reserved, since
                    // element names become column headers of the data grid.
                    if (name == "序号" || name == "名称" || name == LanguageHelper.Ins.GetValueFromText("序号") || name == LanguageHelper.Ins.GetValueFromText("名称"))
                    {
                        MessageBox.Show(name + LanguageHelper.Ins.GetValueFromText("元素名称不能与配方表列名相同"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dgvElement.CancelEdit();
                        return;
                    }
                    // Names are compared case-insensitively. The check assumes each item's Id
                    // equals its row index, so a single match on this same row counts as no clash.
                    List<RecipeItem> items = rcpEles.Where(n => n.Tag.Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (items.Count > 1 || (items.Count == 1 && items[0].Id != rowIndex))
                    {
                        MessageBox.Show(name + LanguageHelper.Ins.GetValueFromText("元素名称已存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dgvElement.CancelEdit();
                        return;
                    }
                    // An accepted name is stored in tmpTitle at this row's index.
                    tmpTitle[rowIndex] = name;
                }
            }
            else if (columnIndex == 4 && rowIndex >= 0)
            {
                // The upper limit is MaxByteCount divided by the element's byte size: 1 for Byte,
                // 2 for Word, 4 for DWord, 8 for DDWord. Any other type gets the full
                // MaxByteCount.
                int maxNum = (rcpEles[rowIndex].DataType == VarDataTypes.Byte ? ConstValueBase.MaxByteCount
                : rcpEles[rowIndex].DataType == VarDataTypes.Word ? ConstValueBase.MaxByteCount / 2
                : rcpEles[rowIndex].DataType == VarDataTypes.DWord ? ConstValueBase.MaxByteCount / 4
                : rcpEles[rowIndex].DataType == VarDataTypes.DDWord ? ConstValueBase.MaxByteCount / 8
                : ConstValueBase.MaxByteCount);
                // Input must parse as a short and fall in 1..maxNum; text that does not parse
                // fails the same way as an out-of-range number.
                if (!(short.TryParse(dgvElement[4, rowIndex].EditedFormattedValue.ToString(), out short cellValue) && cellValue >= 1 && cellValue <= maxNum))
                {
                    MessageBox.Show(string.Format("{0}\r\n{1}[1 ~ {2}]", LanguageHelper.Ins.GetValueFromText("输入个数无效"), LanguageHelper.Ins.GetValueFromText("个位范围"), maxNum), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvElement.CancelEdit();
                }
                else
                {
                    // The total is rebuilt from every element, using the new count for this row.
                    // For example, counts 2, 3 and 1 with row 1 changed to 5 give 2 + 5 + 1 = 8.
                    int totalNum = 0;
                    //更改使用个数后重新累计配方长度
                    for (int i = 0; i < rcpEles.Count; i++)
                    {
                        if (i == rowIndex)
                        {
                            totalNum += cellValue;
                            rcpEles[i].UsedNum = cellValue;
                        }
                        else
                        {
                            totalNum += rcpEles[i].UsedNum;
                        }
                    }
                    txtRecipeLen.Text = totalNum.ToString();
                    if (cmbRecipeId.SelectedItem != null)
                    {
                        ((RecipeTable)cmbRecipeId.SelectedItem).RecipeLen = totalNum;
                    }
                    //字符串类型单元格value值修改后赋值
                    var rcpEle = rcpEles[rowIndex];
                    //改变使用个数后已有的value值个数变化时也要修改列表中的vale值
                    List<KeyValuePair<string, string>> entries = rcpEle.RecipeData.ToList();
                    for (int i = 0; i < entries.Count; i++)
                    {
                        string key = entries[i].Key;
                        string value = entries[i].Value;
                        // Only types ordered after String in VarDataTypes are re-verified, because
                        // a changed count can make an existing value too long or too short.
                        if (rcpEle.DataType > VarDataTypes.String)
                        {
                            // VerifyInputString may rewrite value through ref. The slot is
                            // replaced only when it returns false, and only the value changes, so
                            // keys are kept.
                            if (!VerifyInputString(rcpEle, ref value, false))
                            {
                                entries.RemoveAt(i);
                                entries.Insert(i, new KeyValuePair<string, string>(key, value));
                            }
                        }
                    }
                    rcpEle.RecipeData = entries.ToDictionary(k => k.Key, k => k.Value);
                }
            }
            else if (columnIndex == 5 && rowIndex >= 0 && dgvElement[5, rowIndex].IsInEditMode)
            {
                // The integer digits may use whatever NumericLen the decimals leave. For example,
                // NumericLen 6 with 2 decimals allows 1 to 4.
                int intLen = (rcpEles[rowIndex].NumericLen - rcpEles[rowIndex].DecimalNum);
                if (int.TryParse(dgvElement[5, rowIndex].EditedFormattedValue.ToString(), out int cellValue))
                {
                    if (cellValue < 1 || cellValue > intLen)
                    {
                        // When only one digit is available, the message states the single allowed
                        // value instead of a range.
                        if (intLen == 1)
                        {
                            MessageBox.Show(string.Format("{0}\r\n{1}",
                                LanguageHelper.Ins.GetValueFromText("输入整数位数无效"),
                                LanguageHelper.Ins.GetValueFromText("整数位仅能为1")),
                                LanguageHelper.Ins.GetValueFromText("警告"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(string.Format("{0}\r\n{1}[1 ~ {2}]",
                                LanguageHelper.Ins.GetValueFromText("输入整数位数无效"),
                                LanguageHelper.Ins.GetValueFromText("整数位范围"),
                                intLen),
                                LanguageHelper.Ins.GetValueFromText("警告"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        dgvElement.CancelEdit();
                        return;
                    }
                    // Only after the new count passes is it stored; then every numeric value is
                    // re-encoded in the current format so it matches the new integer width.
                    var rcpEle = rcpEles[rowIndex];
                    rcpEle.IntegerNum = cellValue;
                    List<KeyValuePair<string, string>> entries = rcpEle.RecipeData.ToList();
                    for (int i = 0; i < entries.Count; i++)
                    {
                        string key = entries[i].Key;
                        // Types ordered before String in VarDataTypes are treated as numeric here;
                        // other types keep their values.
                        if (rcpEle.DataType < VarDataTypes.String)
                        {
                            double oldValue = ConvertToDouble(entries[i].Value, rcpEle.DataType, rcpEle.DataFmt);
                            string newValue = ConvertToString(oldValue, rcpEle);
                            entries.RemoveAt(i);
                            entries.Insert(i, new KeyValuePair<string, string>(key, newValue));
                        }
                    }
                    rcpEle.RecipeData = entries.ToDictionary(k => k.Key, k => k.Value);
                }
                else
                {
                    // Text that is not an integer at all gets the same range message as an
                    // out-of-range number.
                    MessageBox.Show(string.Format("{0}\r\n{1}[1 ~ {2}]",
                        LanguageHelper.Ins.GetValueFromText("输入整数位数无效"),
                        LanguageHelper.Ins.GetValueFromText("整数位范围"),
                        intLen),
                        LanguageHelper.Ins.GetValueFromText("警告"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    dgvElement.CancelEdit();
                }
            }
            else if (columnIndex == 6 && rowIndex >= 0 && dgvElement[6, rowIndex].IsInEditMode)
            {
                //小数位数不能超过剩余位数及该格式和类型允许的小数位数
                int decimalLen = Math.Min(
                    rcpEles[rowIndex].NumericLen - rcpEles[rowIndex].IntegerNum,
                    ConvertHelper.DecimalLen(rcpEles[rowIndex].DataFmtStr, rcpEles[rowIndex].DataTypeStr, true)
                    );
                // The limit is the smaller of the digits left after the integer part and what
                // ConvertHelper.DecimalLen allows for this format and type. For example, with
                // NumericLen 6, 4 integer digits and 3 allowed by DecimalLen, the limit is 2.
                if (int.TryParse(dgvElement[6, rowIndex].EditedFormattedValue.ToString(), out int cellValue))
                {
                    if (cellValue < 0 || cellValue > decimalLen)
                    {
                        if (decimalLen == 0)
                        {
                            MessageBox.Show(string.Format("{0}\r\n{1}",
                                LanguageHelper.Ins.GetValueFromText("输入小数位数无效"),
                                LanguageHelper.Ins.GetValueFromText("小数位仅能为0")),
                                LanguageHelper.Ins.GetValueFromText("警告"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(string.Format("{0}\r\n{1}[0 ~ {2}]",
                                LanguageHelper.Ins.GetValueFromText("输入小数位数无效"),
                                LanguageHelper.Ins.GetValueFromText("小数位数范围"),
                                decimalLen),
                                LanguageHelper.Ins.GetValueFromText("警告"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        dgvElement.CancelEdit();
                        return;
                    }
                    // The accepted decimal count is stored before re-encoding, because
                    // ConvertToString reads the item's digit settings.
                    var rcpEle = rcpEles[rowIndex];
                    rcpEle.DecimalNum = cellValue;
                    List<KeyValuePair<string, string>> entries = rcpEle.RecipeData.ToList();
                    for (int i = 0; i < entries.Count; i++)
                    {
                        string key = entries[i].Key;
                        if (rcpEle.DataType < VarDataTypes.String)
                        {
                            double oldValue = ConvertToDouble(entries[i].Value, rcpEle.DataType, rcpEle.DataFmt);
                            string newValue = ConvertToString(oldValue, rcpEle);
                            entries.RemoveAt(i);
                            entries.Insert(i, new KeyValuePair<string, string>(key, newValue));
                        }
                    }
                    rcpEle.RecipeData = entries.ToDictionary(k => k.Key, k => k.Value);
                }
                else
                {
                    MessageBox.Show(string.Format("{0}\r\n{1}",
                        LanguageHelper.Ins.GetValueFromText("输入小数位数无效"),
                        LanguageHelper.Ins.GetValueFromText("小数位仅能为0")),
                        LanguageHelper.Ins.GetValueFromText("警告"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    dgvElement.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Handling this event stops DataGridView from showing its default error dialog for
        /// conversion errors in the element grid.
        /// </summary>
        private void DgvElement_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// The number of data sets may not drop below the number already stored. That number is
		/// read from the first element, because all elements hold the same set of data names.
		/// </summary>
		private void NudRecipeGrpNum_ValueChanged(object sender, EventArgs e)
		{
			if (dgvElement.DataSource == null) return;
			var temp = (BindingList<RecipeItem>)dgvElement.DataSource;
			if (temp.Count > 0)
			{
				//改变配方数据容量只能增加或保持不变，然后检测改变的容量是否小于已经存在数据量，然后弹出提示
				int value = temp[0].RecipeData.Count;
				// Writing nudRecipeGrpNum.Value back raises ValueChanged again, and that second
				// pass passes the check and stores the corrected count.
				if (nudRecipeGrpNum.Value < value)
				{
					MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("配方数据已存在{0}条数据, 配方数据量无法少于配方数据"), dgvData.RowCount), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					nudRecipeGrpNum.Value = value;
				}
			}
			((RecipeTable)cmbRecipeId.SelectedItem).RecipeDataNum = (int)this.nudRecipeGrpNum.Value;
		}
		/// <summary>
		/// Saves whether an external address is used and shows the lookup radio buttons only while
		/// it is. A variable button shows only when its mode is both enabled and selected.
		/// </summary>
		private void ChkOutAddr_CheckedChanged(object sender, EventArgs e)
        {
            if (cmbRecipeId.SelectedItem == null) return;
            RecipeTable rcpTb = (RecipeTable)cmbRecipeId.SelectedItem;
            rcpTb.ExternalAddrUsed = chkOutAddr.Checked;
            rdoNum.Visible = chkOutAddr.Checked;
			rdoName.Visible = chkOutAddr.Checked;
			btnNumVar.Visible = chkOutAddr.Checked && rdoNum.Checked;
			btnNameVar.Visible = chkOutAddr.Checked && rdoName.Checked;
            // When neither lookup mode is chosen, by-number (SearchType 0) becomes the default.
            if (!rdoNum.Checked && !rdoName.Checked)
            {
                rdoNum.Checked = true;
                rcpTb.SearchType = 0;
            }

        }

        /// <summary>
        /// Shared by both lookup radio buttons, which are told apart by control name. Checking one
        /// clears the other here, and the checked one sets SearchType: 0 for rdoNum, 1 for rdoName.
        /// </summary>
        private void RdoVar_CheckedChanged(object sender, EventArgs e)
		{
            if (cmbRecipeId.SelectedItem == null) return;
			RecipeTable rcpTb = (RecipeTable)cmbRecipeId.SelectedItem;
			var rdo = sender as RadioButton;
			if (rdo.Name == "rdoNum")
			{
				btnNumVar.Visible = rdoNum.Checked;
                if (rdoNum.Checked && rdoName.Checked)
                {
                    rdoName.Checked = false;
                }
                // Unchecking raises this handler too, so SearchType is written only for the button
                // that became checked.
                if (rdo.Checked)
                {
                    rcpTb.SearchType = 0;
                }
            }
			else if (rdo.Name == "rdoName")
			{
				btnNameVar.Visible = rdoName.Checked;
                if (rdoNum.Checked && rdoName.Checked)
                {
                    rdoNum.Checked = false;
                }
                if (rdo.Checked)
                {
                    rcpTb.SearchType = 1;
                }
            }

		}

		/// <summary>
		/// VarInfo is copied into a local because a property cannot be passed by ref. The value
		/// SetControlByVar leaves in it is then written back to VarIdRef.
		/// </summary>
		private void BtnNumVar_Click(object sender, EventArgs e)
		{
			if (cmbRecipeId.SelectedItem == null || !(cmbRecipeId.SelectedItem is RecipeTable rcpTb)) return;
			var v = rcpTb.VarIdRef.VarInfo;
			PartHelper.SetControlByVar(ref v, 0, btnNumVar, false);
			rcpTb.VarIdRef.VarInfo = v;

		}

		/// <summary>
		/// Same pattern as BtnNumVar_Click, for NameVarIdRef and btnNameVar, with 2 in place of 0
		/// as the second argument.
		/// </summary>
		private void BtnNameVar_Click(object sender, EventArgs e)
		{
			if (cmbRecipeId.SelectedItem == null || !(cmbRecipeId.SelectedItem is RecipeTable rcpTb)) return;
			var v = rcpTb.NameVarIdRef.VarInfo;
			PartHelper.SetControlByVar(ref v, 2, btnNameVar, false);
			rcpTb.NameVarIdRef.VarInfo = v;
		}

		/// <summary>
		/// Handles committed edits in the data grid. Column 1 holds the data name, and columns from
		/// 2 on hold one element's value each.
		/// </summary>
		private void DgvData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				//扩展单元格时所有配方数据中名称也要更改
				List<RecipeItem> rcps = recipeTbs[lstGroups.SelectedIndex].Get();
				// A data name is the key at this row's position in every element's RecipeData, so
				// renaming it must rebuild every element's dictionary.
				foreach (var rcp in rcps) {
                    List<KeyValuePair<string, string>> entries = rcp.RecipeData.Select(n => n).ToList();
                    if (entries.Count > e.RowIndex) {
                        string keyName = entries[e.RowIndex].Key;
                        // A cleared name cell gets its previous key back. That write raises this
                        // event again with a non-null value, so this pass ends.
                        if (dgvData[e.ColumnIndex, e.RowIndex].Value == null) {
                            dgvData[e.ColumnIndex, e.RowIndex].Value = keyName;
                            return;
                        }
                        keyName = dgvData[e.ColumnIndex, e.RowIndex].Value.ToString();
                        string value = entries[e.RowIndex].Value;
                        entries.RemoveAt(e.RowIndex);
                        entries.Insert(e.RowIndex, new KeyValuePair<string, string>(keyName, value));
                        rcp.RecipeData = entries.ToDictionary(k => k.Key, k => k.Value);
                    }
                }
			}
			else if (e.ColumnIndex > 1 && e.RowIndex >= 0)
			{
				int index = e.ColumnIndex - 2;
                if (index < 0 || index >= dgvElement.RowCount) return;
                RecipeItem rcp = recipeTbs[lstGroups.SelectedIndex].Get(index);
				if (rcp == null) return;
				List<KeyValuePair<string, string>> entries = rcp.RecipeData.Select(n => n).ToList();
				if (entries.Count > e.RowIndex)
				{
					string key = entries[e.RowIndex].Key;
					string strValue = dgvData[e.ColumnIndex, e.RowIndex].Value.ToString();
					// String types are normalised by VerifyInputString and others by
					// VerifyInputValue; either may rewrite strValue.
					if (rcp.DataType > VarDataTypes.String)
						VerifyInputString(rcp, ref strValue, false);
					else
						VerifyInputValue(rcp, ref strValue);
					// If normalising changed the text, it is written to the cell. That write
					// raises this event again, and the second pass stores the already-normal
					// value.
					if (dgvData[e.ColumnIndex, e.RowIndex].Value.ToString() != strValue)
					{
						dgvData[e.ColumnIndex, e.RowIndex].Value = strValue;
						return;
					}
					entries.RemoveAt(e.RowIndex);
					entries.Insert(e.RowIndex, new KeyValuePair<string, string>(key, strValue));
					rcp.RecipeData = entries.ToDictionary(k => k.Key, k => k.Value);
				}
			}
		}

		/// <summary>
		/// Checks data-grid input before it is committed. Rejection is done through CancelEdit
		/// rather than e.Cancel.
		/// </summary>
		private void DgvData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
            // The checks run one after another without returning, so one entry can fail more than
            // one of them.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0) {
                //扩展单元格
                //检查名称是否为空 和已有列表中相同
                if (e.FormattedValue.Equals("")) {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("数据名称不能为空, 请输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvData.CancelEdit();
                }
                //检查是否已存在
                var recipe = recipeTbs[lstGroups.SelectedIndex].Get(0);
                List<string> strList = recipe.RecipeData.Keys.ToList();
                int indexOf = strList.IndexOf(e.FormattedValue.ToString());
                if ((indexOf >= 0) && (indexOf != e.RowIndex)) {
                    MessageBox.Show(string.Format("{0}{1}", e.FormattedValue, LanguageHelper.Ins.GetValueFromText("已存在, 请重新输入")), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvData.CancelEdit();
                }
                //检查非法字符
                if (StringHelper.IsSpecialCharSingleBracket(e.FormattedValue.ToString().Replace("\r\n", "").Replace("\r", "").Replace("\n", ""))) {
                    MessageBox.Show(e.FormattedValue.ToString() + LanguageHelper.Ins.GetValueFromText("元素名包含非法字符！请重新输入"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvData.CancelEdit();
                }
            }
            else if (e.ColumnIndex > 1 && e.RowIndex >= 0)
            {
                //值格式验证
                int index = e.ColumnIndex - 2;
                if (index < 0 || index >= dgvElement.RowCount) return;
                RecipeItem rcp = recipeTbs[lstGroups.SelectedIndex].Get(index);
                if (rcp == null) return;

                string str = e.FormattedValue.ToString();
                if (string.IsNullOrEmpty(str))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("单元格值不能为空"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvData.CancelEdit();
                }
                else if (rcp.DataType > VarDataTypes.String)
                {
                    // Here VerifyInputString gets true, whereas the value-changed path passes
                    // false.
                    if (!VerifyInputString(rcp, ref str, true))
                    {
                        dgvData.CancelEdit();
                    }
                }
                else if (!VerifyInputValue(rcp, ref str))
                {
                    dgvData.CancelEdit();
                }
            } else if (e.ColumnIndex == 0)
            {
                // Column 0 must hold an integer that fits in int; anything else is rejected.
                if (int.TryParse(e.FormattedValue.ToString(), out int result)) return;
                else
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入数字格式不正确或超int类型上限"));
                    dgvData.CancelEdit();
                }
            }
		}
	}
}
