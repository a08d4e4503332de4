/*
 * Edits the content part of a data-table form: a grid of content items, a detail panel for the
 * selected item, and grids of row names and column attributes. Grid rows share their index with
 * the `contents` list, so each handler reads the selected or current row and then changes
 * `contents[index]`. After each change, `SetContentData` loads that item into the detail panel and
 * the grid is refreshed. In the detail panel, `UpdateContentData` writes control changes back to
 * the item. The data-type and data-format combo boxes in the grid limit each other's choices, and
 * both recompute register and numeric counts from the register type that `dvAddr` reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Hmi.OBVITEC;
using Hmi.UI.Forms;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.BaseTool;

using DotNet.Utilities;
using Hmi.BaseTool.EventArg;
namespace Hmi.Units.Component.DataTables
{
    public partial class DataTableForm : HMIBaseForm
    {
        /// <summary>
        /// Type codes at or above this value count as string types; lower codes count as numeric
        /// types. Many checks below use it to show "-", lock cells, or pick the string or numeric
        /// panel layout.
        /// </summary>
        private const int StringDataTypeStart = 32;

        /// <summary>
        /// With multi-language titles on, column 0 becomes read-only, so titles are chosen through
        /// the "..." overlay button instead of typed. The value is copied to the column-title
        /// checkbox, whose handler copies it back. Because CheckedChanged fires only when the value
        /// really changes, the two handlers stop after one round trip.
        /// </summary>
        private void ChkContentMultiLangsUsed_CheckedChanged(object sender, EventArgs e)
        {
            dgvContent.Columns[0].ReadOnly = chkMultiLangsUsed.Checked;
            if (chkMultiLangsUsed.Checked)
            {
                dgvContent.Controls.Clear();
            }
            chkColTitleMultiLangsUsed.Checked = chkMultiLangsUsed.Checked;
            if (dgvContent.Visible)
            {
                dgvContent.Refresh();
            }
        }

        /// <summary>
        /// Runs after the click has already changed the check state. Any state other than Checked,
        /// Indeterminate included, clears Editable on every item. Setting CheckState again removes
        /// the indeterminate state left by single-row edits.
        /// </summary>
        private void ChkAllEdit_Click(object sender, EventArgs e)
        {
            if (chkAllEdit.CheckState == CheckState.Checked)
            {
                for (int i = 0; i < contents.Count; i++) contents[i].Editable = true;
                chkAllEdit.CheckState = CheckState.Checked;
            }
            else
            {
                for (int i = 0; i < contents.Count; i++) contents[i].Editable = false;
                chkAllEdit.CheckState = CheckState.Unchecked;
            }
            dgvContent.Refresh();
        }

        /// <summary>
        /// Builds a new item whose data type comes from the register type of the selected address.
        /// Without a label, it takes the register type and format. With a user label, it takes the
        /// label's type and format. In any other case, including a null address info, the type is
        /// raised to the register type when it is lower. If the register type does not parse, the
        /// item is added with its default values.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            DataContentItem newItem = new DataContentItem();
            VarDataTypes regDataType;
            if (Enum.TryParse<VarDataTypes>(dvAddr.GetRegDataType(), out regDataType))
            {
                DataVarInfo dataVar = dvAddr.GetAddrInfo(false);
                if (dataVar?.UsedLabelType == LabelUsedType.NoUsedLabel)
                {
                    newItem.DataType = regDataType;
                    newItem.DateFmt = (DigitalFmts)dataVar.DataFmt;
                }
                // When there is no label, this test is false and the else branch runs, but the
                // type already equals the register type, so nothing changes.
                if (dataVar?.UsedLabelType == LabelUsedType.UsedUserLabel)
                {
                    newItem.DataType = (VarDataTypes)dataVar.DataType;
                    newItem.DateFmt = (DigitalFmts)dataVar.DataFmt;
                }
                else if (newItem.DataType < regDataType)
                {
                    newItem.DataType = regDataType;
                }
                int regNum = 0;
                int numericNum = 0;
                // A byte register forces a Byte item that uses one register, whatever the label
                // says.
                if (regDataType == VarDataTypes.Byte)
                {
                    newItem.DataType = regDataType;
                    regNum = 1;
                    numericNum = 1;
                }
                else
                {
                    // Scalar types use 1, 2 or 4 registers. Array types start with one register
                    // and 1, 2 or 4 numeric units per register. Any other type, such as a string
                    // type, gets one register and keeps a numeric count of 0.
                    switch (newItem.DataType)
                    {
                        case VarDataTypes.Word:
                            regNum = 1;
                            numericNum = 1;
                            break;
                        case VarDataTypes.DWord:
                            regNum = 2;
                            numericNum = 2;
                            break;
                        case VarDataTypes.DDWord:
                            regNum = 4;
                            numericNum = 4;
                            break;
                        case VarDataTypes.Bytes:
                            regNum = 1;
                            numericNum = regNum;
                            break;
                        case VarDataTypes.Words:
                            regNum = 1;
                            numericNum = 2 * regNum;
                            break;
                        case VarDataTypes.DWords:
                            regNum = 1;
                            numericNum = 4 * regNum;
                            break;
                        default:
                            regNum = 1;
                            break;
                    }
                }
                newItem.NumericNum = numericNum;
                newItem.RegNum = regNum;
            }
            contents.Add(newItem);
            // This relies on the grid having added a row for the new item, so the last row index
            // equals contents.Count - 1.
            dgvContent.Rows[contents.Count - 1].Selected = true;
            dgvContent.FirstDisplayedScrollingRowIndex = (contents.Count - 1);
            SetContentData(newItem);
            grpDataSet.Visible = true;
            chkMultiLangsUsed.Enabled = contents.Count > 0;
            chkAllEdit.Enabled = contents.Count > 0;
            btnDel.Enabled = contents.Count > 0;
        }

        /// <summary>
        /// After removing the selected item, the selection moves to the row that took its place. If
        /// the last row was deleted, it moves to the new last row. For example, with 3 rows,
        /// deleting index 2 leaves RowCount 2, so index 1 is selected.
        /// </summary>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            if (dgvContent.SelectedRows.Count == 0) return;
            int index = dgvContent.SelectedRows[0].Index;
            contents.RemoveAt(index);
            if (dgvContent.RowCount > 0)
            {
                if (index == dgvContent.RowCount) index--;
                dgvContent.Rows[index].Selected = true;
                SetContentData(contents[index]);
                grpDataSet.Visible = true;
                chkMultiLangsUsed.Enabled = true;
                chkAllEdit.Enabled = true;
                btnDel.Enabled = true;
            }
            else
            {
                grpDataSet.Visible = false;
                chkMultiLangsUsed.Enabled = false;
                chkAllEdit.Enabled = false;
                btnDel.Enabled = false;
            }
        }

        private void DgvContent_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the check box in column 4 as soon as it is clicked. Without this,
            // CellValueChanged would fire only when the cell lost focus, and the all-edit box
            // would lag behind.
            if (dgvContent.IsCurrentCellDirty && dgvContent.CurrentCell.ColumnIndex == 4) dgvContent.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Counts how many items match the new Editable value. If all match, the all-edit box shows
        /// that value. Otherwise it shows Indeterminate.
        /// </summary>
        private void DgvContent_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool editable = (bool)dgvContent[e.ColumnIndex, e.RowIndex].EditedFormattedValue;
                int cnt = 0;
                foreach (var item in contents) { if (item.Editable == editable) cnt++; }
                if (cnt == contents.Count) chkAllEdit.CheckState = editable ? CheckState.Checked : CheckState.Unchecked;
                else chkAllEdit.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Any earlier overlay button is removed first, so at most one exists at a time. In
        /// multi-language mode, column 0 gets a 34-pixel "..." button placed against the right edge
        /// of the cell and sized to the cell's height.
        /// </summary>
        private void DgvContent_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvContent.Controls.Clear();
            if (e.ColumnIndex == 0 && chkMultiLangsUsed.Checked)
            {
                Rectangle r = dgvContent.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Button btnCol = new Button
                {
                    Text = "...",
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 9F),
                    Location = new System.Drawing.Point(r.Right - 35, r.Top),
                    Width = 34,
                    Height = r.Height - 1,
                    Visible = true
                };
                btnCol.Click += new EventHandler(BtnMultiLangs_Click);
                dgvContent.Controls.Add(btnCol);
            }
        }

        /// <summary>
        /// Opens the string-label picker preset to the item's current table and row. The title is
        /// changed only on OK, and only if both a table and a row were picked (neither is -1). The
        /// values are narrowed to short.
        /// </summary>
        private void BtnMultiLangs_Click(object sender, EventArgs e)
        {
            int rIndex = dgvContent.SelectedRows[0].Index;
            StringRes title = contents[rIndex].Title;
            StringLabelDT dt = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            StringStatusForm statusForm = new StringStatusForm(title.TableNo, title.RowNo);
            if (statusForm.ShowDialog() == DialogResult.OK)
            {
                if (statusForm.CurrentTable != -1 && statusForm.CurrentRow != -1)
                {
                    title.TableNo = (short)statusForm.CurrentTable;
                    title.RowNo = (short)statusForm.CurrentRow;
                }
            }
            dgvContent.Refresh();
        }

        /// <summary>
        /// Keeps the overlay button over its cell while the grid scrolls. Horizontal values are
        /// pixel offsets. Vertical values are treated as row counts times the template row height.
        /// For example, scrolling down 2 rows with 22-pixel rows moves the button up 44 pixels.
        /// </summary>
        private void DgvContent_Scroll(object sender, ScrollEventArgs e)
        {
            foreach (Control c in dgvContent.Controls)
            {
                if (c is Button)
                {
                    Button btn = c as Button;
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                    {
                        btn.Left += (e.OldValue - e.NewValue);
                    }
                    else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        btn.Top += dgvContent.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Removes overlay buttons that do not hold focus. A button the user just clicked keeps
        /// focus, so its Click handler can still run.
        /// </summary>
        private void DgvContent_LostFocus(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvContent.Controls.Count; i++)
            {
                if (dgvContent.Controls[i] is Button)
                {
                    if (!dgvContent.Controls[i].Focused)
                    {
                        dgvContent.Controls.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// The grid reuses its editing combo box, so handlers are attached each time editing starts
        /// and removed again in the Leave handlers. Without that, the same handler would run
        /// several times per change. The wheel handler stops scrolling from changing the selection
        /// by accident.
        /// </summary>
        private void DgvContent_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvContent.CurrentCell.OwningColumn.Name.Equals("DataType") && e.Control is ComboBox)
            {
                ComboBox cmbCol = e.Control as ComboBox;
                cmbCol.SelectedValueChanged += new EventHandler(CmbType_SelectedValueChanged);
                cmbCol.Leave += new EventHandler(CmbType_Leave);
                cmbCol.MouseWheel += ComboBox_MouseWheel;
            }
            if (dgvContent.CurrentCell.OwningColumn.Name.Equals("DataFmt") && e.Control is ComboBox)
            {
                ComboBox cmbCol = e.Control as ComboBox;
                cmbCol.SelectedValueChanged += new EventHandler(CmbFmt_SelectedValueChanged);
                cmbCol.Leave += new EventHandler(CmbFmt_Leave);
                cmbCol.MouseWheel += ComboBox_MouseWheel;
            }
        }

        /// <summary>
        /// Reads the edited type text. A name with an underscore suffix is a string type, and its
        /// code is the base code times 32. Parsing failures are logged and the row stays as it was.
        /// It then limits the format column, recomputes register and numeric counts, and clamps the
        /// integer and decimal digits to the item's numeric length.
        /// </summary>
        private void CmbType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (dgvContent.SelectedRows.Count == 0) return;
            int rowIndex = dgvContent.SelectedRows[0].Index;
            int colIndex = dgvContent.CurrentCell.ColumnIndex;

            VarDataTypes dtType = VarDataTypes.Word;
            string strValue = dgvContent[colIndex, rowIndex].EditedFormattedValue.ToString();
            var strDataType = strValue.Split('_');
            VarDataTypes type;
            if (Enum.TryParse<VarDataTypes>(strDataType[0], out type))
            {
                if (strDataType.Length > 1)
                {
                    type = (VarDataTypes)((int)type * 32);
                }
                dtType = type;
            }
            else
            {
                LoggingService.Error($"数据类型{strValue}解析失败");
                return;
            }
            // The format column is assumed to be directly to the right of the type column.
            string dateFmt = dgvContent[++colIndex, rowIndex].Value.ToString();
            List<string> dateFmts = Enum.GetNames(typeof(DigitalFmts)).ToList();
            // Byte and Word cannot use Float. If the current format is Float, a warning is shown
            // and the format is reset to Unsigned.
            if (dtType == VarDataTypes.Byte || dtType == VarDataTypes.Word)
            {
                dateFmts.Remove("Float");
                (dgvContent[colIndex, rowIndex] as DataGridViewComboBoxCell).DataSource = dateFmts;
                if (dateFmt == "Float")
                {
                    MessageBox.Show(dtType.ToString() + LanguageHelper.Ins.GetValueFromText("不支持") + "Float", LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvContent[colIndex, rowIndex].Value = "Unsigned";
                }
            }
            else
            {
                (dgvContent[colIndex, rowIndex] as DataGridViewComboBoxCell).DataSource = dateFmts;
                // String types always fall back to Unsigned. Numeric types keep their current
                // format.
                dgvContent[colIndex, rowIndex].Value = (int)dtType < StringDataTypeStart ? dateFmt : "Unsigned";
            }
            VarDataTypes regDataType;
            if (Enum.TryParse<VarDataTypes>(dvAddr.GetRegDataType(), out regDataType))
            {
                // For scalar types, the register count is the type's code divided by the register
                // type's code, with a minimum of 1. For example, a type code twice the register
                // code needs 2 registers. Array types keep 1 register, with 1, 2 or 4 numeric
                // units per register. String types keep 1 and 1.
                int regNum = 1;
                int numericNum = 1;
                switch (dtType)
                {
                    case VarDataTypes.Byte:
                        regNum = (int)dtType / (int)regDataType;
                        regNum = Math.Max(regNum, 1);
                        numericNum = 1;
                        break;
                    case VarDataTypes.Word:
                        regNum = (int)dtType / (int)regDataType;
                        regNum = Math.Max(regNum, 1);
                        numericNum = 1;
                        break;
                    case VarDataTypes.DWord:
                        regNum = (int)dtType / (int)regDataType;
                        regNum = Math.Max(regNum, 1);
                        numericNum = 2;
                        break;
                    case VarDataTypes.DDWord:
                        regNum = (int)dtType / (int)regDataType;
                        regNum = Math.Max(regNum, 1);
                        numericNum = 4;
                        break;
                    case VarDataTypes.Bytes:
                        numericNum = regNum;
                        break;
                    case VarDataTypes.Words:
                        numericNum = 2 * regNum;
                        break;
                    case VarDataTypes.DWords:
                        numericNum = 4 * regNum;
                        break;
                }
                contents[rowIndex].NumericNum = numericNum;
                contents[rowIndex].RegNum = regNum;
            }
            contents[rowIndex].DataTypeStr = strValue;
            // Clamps the digits to NumericLen. For example, with length 5, Integer 7 becomes
            // Integer 5 and Decimal 0. Integer 3 with Decimal 4 becomes Decimal 2.
            if ((int)dtType < StringDataTypeStart)
            {
                if (contents[rowIndex].IntegerNum > contents[rowIndex].NumericLen)
                {
                    contents[rowIndex].IntegerNum = contents[rowIndex].NumericLen;
                    contents[rowIndex].DecimalNum = 0;
                }
                else if (contents[rowIndex].IntegerNum + contents[rowIndex].DecimalNum > contents[rowIndex].NumericLen)
                {
                    contents[rowIndex].DecimalNum = contents[rowIndex].NumericLen - contents[rowIndex].IntegerNum;
                }
            }
            SetContentData(contents[rowIndex]);
            dgvContent.Refresh();
        }

        private void CmbType_Leave(object sender, EventArgs e)
        {
            ComboBox cmbcol = sender as ComboBox;
            // A newly created delegate for the same method on the same instance counts as equal,
            // so this removes the handler attached when editing started.
            cmbcol.SelectedValueChanged -= new EventHandler(CmbType_SelectedValueChanged);
            cmbcol.MouseWheel -= ComboBox_MouseWheel;
        }

        /// <summary>
        /// Opposite of the type handler. If the format text fails to parse, the error is logged and
        /// Unsigned is used instead of stopping. The type column is assumed to be directly to the
        /// left.
        /// </summary>
        private void CmbFmt_SelectedValueChanged(object sender, EventArgs e)
        {
            int rowIndex = dgvContent.CurrentCell.RowIndex;
            int colIndex = dgvContent.CurrentCell.ColumnIndex;
            DigitalFmts fmt = DigitalFmts.Unsigned;
            string strValue = dgvContent[colIndex, rowIndex].EditedFormattedValue.ToString();
            DigitalFmts tmp;
            if (Enum.TryParse<DigitalFmts>(strValue, out tmp))
            {
                fmt = tmp;
            }
            else
            {
                LoggingService.Error($"数据格式{strValue}解析失败");
            }
            string strtype = dgvContent[--colIndex, rowIndex].Value.ToString();
     
            var dt = dvAddr.GetSupportedTypes();
            List<string> dateTypes = GetSupportTypes(dt);
            // Float removes Byte and Word from the type list. If the row already has one of them,
            // it is changed to DWord, fixed values are written into columns 3, 5 and 6, and the
            // register count becomes 4 for byte registers or 2 otherwise.
            if (fmt == DigitalFmts.Float)
            {
                dateTypes.Remove("Byte");
                dateTypes.Remove("Word");
                (dgvContent[colIndex, rowIndex] as DataGridViewComboBoxCell).DataSource = dateTypes;
                if (strtype == "Byte" || strtype == "Word")
                {
                    MessageBox.Show((LanguageHelper.Ins.GetValueFromText("当前数据类型不支持Float数据格式")), LanguageHelper.Ins.GetValueFromText("警告"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvContent[colIndex, rowIndex].Value = "DWord";
                    dgvContent[3, rowIndex].Value = 1;
                    dgvContent[5, rowIndex].Value = 4;
                    dgvContent[6, rowIndex].Value = 0;
                    contents[rowIndex].RegNum = dvAddr.GetRegDataType() == "Byte" ? 4 : 2;
                }
            }
            else
            {
                (dgvContent[colIndex, rowIndex] as DataGridViewComboBoxCell).DataSource = dateTypes;
                dgvContent[colIndex, rowIndex].Value = strtype;
            }
            contents[rowIndex].DataFmtStr = strValue;
            // BCD and Hex have no decimal part, so the decimal input is set to zero and disabled.
            bool isLenShow = strValue != "BCD" && strValue != "Hex";
            nudDecimal.Value = isLenShow ? nudDecimal.Value : 0;
            lblDecimalNum.Enabled = isLenShow;
            nudDecimal.Enabled = isLenShow;
            SetContentData(contents[rowIndex]);
            dgvContent.Refresh();
        }

        private void CmbFmt_Leave(object sender, EventArgs e)
        {
            ComboBox cmbcol = sender as ComboBox;
            cmbcol.SelectedValueChanged -= new EventHandler(CmbFmt_SelectedValueChanged);
            cmbcol.MouseWheel -= ComboBox_MouseWheel;
        }

        /// <summary>
        /// WinForms passes HandledMouseEventArgs for wheel events. Setting Handled keeps the combo
        /// box from moving its selection.
        /// </summary>
        private void ComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs hme = (HandledMouseEventArgs)e;
            hme.Handled = true;
        }

        /// <summary>
        /// Only changes what is displayed, not the stored values. Column 0 shows the first string
        /// of the title for the selected language, or for index -1 when multi-language is off, and
        /// an empty string if there is none. String types show "-" in columns 2, 5 and 6. Numeric
        /// types show "-" in columns 7 and 8. Columns 7 and 9 show enum names.
        /// </summary>
        private void DgvContent_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null) return;
            if (e.ColumnIndex == 0)
            {
                if (e.Value is StringRes rs)
                {
                    string[] strTitle = rs.FindStringByIndex(chkMultiLangsUsed.Checked ? languageIndex : -1);
                    if (strTitle == null || strTitle.Length == 0) e.Value = string.Empty; else e.Value = strTitle[0];
                }
            }
            else if (e.ColumnIndex == 2)
            {
                if ((int)contents[e.RowIndex].DataType >= StringDataTypeStart)
                {
                    e.Value = "-";
                }
            }
            else if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
            {
                if ((int)contents[e.RowIndex].DataType >= StringDataTypeStart)
                {
                    e.Value = "-";
                }
            }
            //编码
            else if (e.ColumnIndex == 7)
            {
                if ((int)contents[e.RowIndex].DataType < StringDataTypeStart) e.Value = "-";
                else e.Value = ((EncodeCode)e.Value).ToString();
            }
            else if (e.ColumnIndex == 8)
            {
                if ((int)contents[e.RowIndex].DataType < StringDataTypeStart) e.Value = "-";
            }
            else if (e.ColumnIndex == 9)
            {
                e.Value = ((Alignments)e.Value).ToString();
            }
        }

        /// <summary>
        /// Turns typed text in column 0 back into a StringRes. If that throws FormatException,
        /// ParsingApplied stays false and the grid's own parsing takes over.
        /// </summary>
        private void DgvContent_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.Value != null && e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                try
                {
                    e.Value = new StringRes(e.Value.ToString());
                    e.ParsingApplied = true;
                }
                catch (FormatException) { e.ParsingApplied = false; }
            }
        }

        private void DgvContent_SelectionChange(object sender, EventArgs e)
        {
            if (dgvContent.SelectedRows.Count == 0) return;
            int rowIndex = dgvContent.SelectedRows[0].Index;
            // Checks the index against the list, because selection can change while rows are being
            // added or removed.
            if (rowIndex >= 0 && rowIndex < contents.Count)
            {
                SetContentData(contents[rowIndex]);
            }
        }

        private void DgvContent_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Clears Cancel only for title cells. Other columns keep the grid's default data-error
            // handling.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                e.Cancel = false;
            }
        }

        private void DgvContent_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= contents.Count) return;

            DataContentItem item = contents[e.RowIndex];
            // Column 2 is locked for string types, matching the "-" that CellFormatting shows
            // there.
            if ((int)item.DataType >= StringDataTypeStart)
            {
                if (e.ColumnIndex == 2)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// A shared handler for the detail-panel controls. The target property is chosen by the
        /// sender's type and then its Name, and it always writes to the selected row. A
        /// NumericUpDown with an unmatched name sets the column size. The combo box's index is used
        /// directly as the encoding code.
        /// </summary>
        private void UpdateContentData(object sender, EventArgs e)
        {
            if (dgvContent.RowCount == 0) return;
            int selected = dgvContent.SelectedRows[0].Index;
            if (sender is System.Windows.Forms.NumericUpDown)
            {
                System.Windows.Forms.NumericUpDown nud = sender as System.Windows.Forms.NumericUpDown;
                if (nud.Name == "InputBox")
                {
                    // After the register count changes, the numeric count is derived again. Scalar
                    // types keep 1, 2 or 4. Array types scale with the count: for example, Words
                    // with 3 registers gives 6.
                    contents[selected].RegNum = (int)nud.Value;
                    int numericNum = 1;
                    switch (contents[selected].DataType)
                    {
                        case VarDataTypes.Byte:
                            numericNum = 1;
                            break;
                        case VarDataTypes.Word:
                            numericNum = 1;
                            break;
                        case VarDataTypes.DWord:
                            numericNum = 2;
                            break;
                        case VarDataTypes.DDWord:
                            numericNum = 4;
                            break;
                        case VarDataTypes.Bytes:
                            numericNum = contents[selected].RegNum;
                            break;
                        case VarDataTypes.Words:
                            numericNum = 2 * contents[selected].RegNum;
                            break;
                        case VarDataTypes.DWords:
                            numericNum = 4 * contents[selected].RegNum;
                            break;
                    }
                    contents[selected].NumericNum = numericNum;
                }
                else if (nud.Name == "nudInteger")
                {
                    contents[selected].IntegerNum = (int)nud.Value;
                }
                else if (nud.Name == "nudDecimal")
                {
                    contents[selected].DecimalNum = (int)nud.Value;
                    // The integer limit shrinks as decimals grow, with a minimum of 1. For
                    // example, length 10 with 3 decimals allows at most 7 integer digits.
                    int maxInteger = contents[selected].NumericLen - contents[selected].DecimalNum;
                    nudInteger.Maximum = Math.Max(maxInteger, 1);
                }
                else
                {
                    contents[selected].ColumnSize = (int)nud.Value;
                }
            }
            else if (sender is System.Windows.Forms.ComboBox)
            {
                System.Windows.Forms.ComboBox cmb = sender as System.Windows.Forms.ComboBox;
                contents[selected].Encoding = (EncodeCode)cmb.SelectedIndex;
            }
            else if (sender is CheckBox)
            {
                CheckBox chk = sender as CheckBox;
                contents[selected].IsFillZero = chk.Checked;
            }
            dgvContent.Refresh();
        }

        /// <summary>
        /// Does nothing for null. It picks the string or numeric layout, then clamps the stored
        /// digits to the limits before showing them. For example, with length 6, DecimalNum 4 and 3
        /// allowed decimals, the decimals become 3, the integer limit becomes 3, and IntegerNum 5
        /// becomes 3. Clamped values are written back to the item.
        /// </summary>
        private void SetContentData(DataContentItem item)
        {
            if (item == null)
                return;
            if ((int)item.DataType >= StringDataTypeStart)
                LoadStringType();
            else
                LoadNumericType(item.DataFmtStr != "BCD" && item.DataFmtStr != "Hex");
            tlpDataSet.Visible = true;
            if ((int)item.DataType < StringDataTypeStart)
            {
                int decimals = ConvertHelper.DecimalLen(item.DataFmtStr, item.DataTypeStr, true);
                int dec = Math.Min(item.DecimalNum, decimals);
                int intMax = item.NumericLen - dec;
                if (intMax < 1) intMax = 1;
                int integer = Math.Min(item.IntegerNum, intMax);
                // Each Maximum is set before its Value, so the value assigned is always within the
                // control's range.
                nudDecimal.Maximum = decimals;
                nudDecimal.Value = dec;
                nudInteger.Maximum = intMax;
                nudInteger.Value = integer;
                if (item.IntegerNum != integer) item.IntegerNum = integer;
                if (item.DecimalNum != dec) item.DecimalNum = dec;
            }
            chkFillZero.Checked = item.IsFillZero;
            nudColSize.Value = item.ColumnSize;
            cmbEncode.SelectedIndex = (int)item.Encoding;
            // The register count shown is capped at the control's Maximum, but the item keeps its
            // own value.
            nudRegNum.Value = item.RegNum > nudRegNum.Maximum ? nudRegNum.Maximum : item.RegNum;
        }

        /// <summary>
        /// Swaps rows 0 and 2 of the panel so the integer and decimal inputs sit in the top row and
        /// the encoding and register inputs move down and are hidden. The argument enables only the
        /// decimal input.
        /// </summary>
        private void LoadNumericType(bool isVisible)
        {
            tlpDataSet.SetCellPosition(lblIntegerNum, new TableLayoutPanelCellPosition(0, 0));
            tlpDataSet.SetCellPosition(nudInteger, new TableLayoutPanelCellPosition(1, 0));
            tlpDataSet.SetCellPosition(lblDecimalNum, new TableLayoutPanelCellPosition(2, 0));
            tlpDataSet.SetCellPosition(nudDecimal, new TableLayoutPanelCellPosition(3, 0));
            tlpDataSet.SetCellPosition(lblEncode, new TableLayoutPanelCellPosition(0, 2));
            tlpDataSet.SetCellPosition(cmbEncode, new TableLayoutPanelCellPosition(1, 2));
            tlpDataSet.SetCellPosition(xjNudRegNum, new TableLayoutPanelCellPosition(2, 2));

            lblIntegerNum.Visible = true;
            nudInteger.Visible = true;
            lblDecimalNum.Visible = true;
            lblDecimalNum.Enabled = isVisible;
            nudDecimal.Visible = true;
            nudDecimal.Enabled = isVisible;
            chkFillZero.Visible = true;
            lblEncode.Visible = false;
            cmbEncode.Visible = false;
            xjNudRegNum.Visible = false;
        }

        /// <summary>
        /// Mirror of LoadNumericType: encoding and register-count inputs go to the top row, and the
        /// digit and fill-zero inputs are hidden.
        /// </summary>
        private void LoadStringType()
        {
            tlpDataSet.SetCellPosition(lblIntegerNum, new TableLayoutPanelCellPosition(0, 2));
            tlpDataSet.SetCellPosition(nudInteger, new TableLayoutPanelCellPosition(1, 2));
            tlpDataSet.SetCellPosition(lblDecimalNum, new TableLayoutPanelCellPosition(2, 2));
            tlpDataSet.SetCellPosition(nudDecimal, new TableLayoutPanelCellPosition(3, 2));
            tlpDataSet.SetCellPosition(lblEncode, new TableLayoutPanelCellPosition(0, 0));
            tlpDataSet.SetCellPosition(cmbEncode, new TableLayoutPanelCellPosition(1, 0));
            tlpDataSet.SetCellPosition(xjNudRegNum, new TableLayoutPanelCellPosition(2, 0));

            lblIntegerNum.Visible = false;
            nudInteger.Visible = false;
            lblDecimalNum.Visible = false;
            nudDecimal.Visible = false;
            chkFillZero.Visible = false;
            lblEncode.Visible = true;
            cmbEncode.Visible = true;
            xjNudRegNum.Visible = true;
        }

        private void TxtRows_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtCols.Focus();
            }
        }

        private void TxtRows_LostFocus(object sender, EventArgs e)
        {
            // Grows or shrinks rowNames to the entered count, trimming from the end. New entries
            // are numbered by their position. For example, going from 3 to 5 adds entries 3 and 4.
            int difference = (int)txtRows.Number - rowNames.Count;
            if (difference > 0)
            {
                for (int i = 0; i < difference; i++)
                    rowNames.Add(new TableRowName(rowNames.Count));
            }
            else if (difference < 0)
            {
                for (int i = 0; i < Math.Abs(difference); i++)
                    rowNames.RemoveAt(rowNames.Count - 1);
            }

            dgvRowName.Controls.Clear();
        }

        private void TxtCols_KeyUp(object sender, KeyEventArgs e)
        {
            // In continuous mode, Enter does not send focus back to the rows box.
            if (e.KeyCode == Keys.Enter && chkContinuous.Checked == false)
            {
                txtRows.Focus();
            }
        }

        private void TxtCols_LostFocus(object sender, EventArgs e)
        {
            // The first list of column attributes has 2 leading entries that are not counted as
            // columns. New attributes are numbered Count - 2. For example, with Count 3 and 4
            // columns entered, 3 attributes numbered 1, 2 and 3 are added.
            int offset = 2;
            int difference = (int)txtCols.Number - (colAttrs[0].Count - offset);
            if (difference > 0)
            {
                for (int i = 0; i < difference; i++)
                    colAttrs[0].Add(new TableColAttr(true, colAttrs[0].Count - offset));
            }
            else if (difference < 0)
            {
                for (int i = 0; i < Math.Abs(difference); i++)
                    colAttrs[0].RemoveAt(colAttrs[0].Count - 1);
            }
            // 24 pixels for the header plus 23 per row, capped at 139. For example, 6 rows would
            // need 162 pixels, so the height becomes 139.
            dgvColAttr.Height = 24 + colAttrs[0].Count * 23;
            if (dgvColAttr.Height > 139)
            {
                dgvColAttr.Height = 139;
            }
        }

        private void ChkTitleUsed_CheckedChanged(object sender, EventArgs e)
        {
            multiLangsPanel.Enabled = chkTitleUsed.Checked;
            // Index 0 is the table title. The column-title handler below uses index 1.
            tableStringStyle.SetTitleUsed(chkTitleUsed.Checked, 0);
        }

        private void ChkColTitleUsed_CheckedChanged(object sender, EventArgs e)
        {
            chkColTitleMultiLangsUsed.Visible = chkColTitleUsed.Checked;
            tableStringStyle.SetTitleUsed(chkColTitleUsed.Checked, 1);
        }

        private void ChkColTitleMultiLangsUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Column 2 of the column grid becomes read-only while multi-language is on. The value
            // is copied back to the content checkbox, which ends the round trip started in
            // ChkContentMultiLangsUsed_CheckedChanged.
            dgvColAttr.Columns[2].ReadOnly = chkColTitleMultiLangsUsed.Checked;
            if (!chkColTitleMultiLangsUsed.Checked)
            {
                dgvColAttr.Controls.Clear();
            }
            chkMultiLangsUsed.Checked = chkColTitleMultiLangsUsed.Checked;
            if (dgvColAttr.Visible)
            {
                dgvColAttr.Refresh();
            }
        }

        private void TableStringStyle_SelectedLanguageChanged(object sender, IntEventArgs e)
        {
            // Stores the language index that CellFormatting reads, then repaints all three grids
            // so they show it.
            languageIndex = e.Info;
            dgvContent.Refresh();
            dgvColAttr.Refresh();
            dgvRowName.Refresh();
        }

        private void DgvColAttr_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The attribute in column 0 can be edited only in the first two rows.
            if (e.ColumnIndex == 0 && e.RowIndex > 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same overlay button as the content grid, for the title cells in column 2. Entering any
        /// cell removes the previous button first.
        /// </summary>
        private void DgvColAttr_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvColAttr.Controls.Clear();
            if (chkColTitleMultiLangsUsed.Checked && e.ColumnIndex == 2)
            {
                Rectangle r = dgvColAttr.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Button btnCol = new Button
                {
                    Text = "...",
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 9F),
                    Location = new System.Drawing.Point(r.Right - 35, r.Top),
                    Width = 34,
                    Height = r.Height - 1,
                    Visible = true
                };
                btnCol.Click += new EventHandler(BtnColAttr_Click);
                dgvColAttr.Controls.Add(btnCol);
            }
        }

        /// <summary>
        /// Same picker flow as the content titles, but the attribute is read from the grid's
        /// BindingList at the selected row.
        /// </summary>
        private void BtnColAttr_Click(object sender, EventArgs e)
        {
            int rIndex = dgvColAttr.SelectedRows[0].Index;
            StringRes title = ((BindingList<TableColAttr>)dgvColAttr.DataSource)[rIndex].Title;
            StringLabelDT dt = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            StringStatusForm statusForm = new StringStatusForm(title.TableNo, title.RowNo);
            if (statusForm.ShowDialog() == DialogResult.OK)
            {
                if (statusForm.CurrentTable != -1 && statusForm.CurrentRow != -1)
                {
                    title.TableNo = (short)statusForm.CurrentTable;
                    title.RowNo = (short)statusForm.CurrentRow;
                }
            }
            dgvColAttr.Refresh();
        }
    }
}
