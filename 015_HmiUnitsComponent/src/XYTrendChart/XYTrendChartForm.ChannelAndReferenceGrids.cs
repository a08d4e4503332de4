/*
 * Backs the chart settings form's channel grid, curve-style editors, reference-line grid and scale
 * and grid toggles, writing edits into the shared channels and references lists. Entering a
 * variable cell in dgvChannel lays a button over it that opens a variable picker; the chosen
 * variable then fixes which data types and formats its neighbouring combo cells offer. The type
 * and format combos keep each other consistent, so a Float format and a Word type are not left
 * paired. The current channel row's curve, line and dot styles are loaded into their editors when
 * the row changes, and editor changes are stored back on that row. Reference rows are added and
 * removed both from the counter and from the buttons, and their ids are renumbered so they stay
 * 1-based and consecutive.
 */
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;
using Newtonsoft.Json;
using OfficePickers.ColorPicker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.XYTrendChart
{
    public partial class XYTrendChartForm : HMIBaseForm
    {
        /// <summary>
        /// Builds the type names a variable may use, as strings for a combo cell's DataSource; a
        /// null variable gives an empty list.
        /// </summary>
        private List<string> GetSupportTypes(DataVarInfo varInfo)
        {
            List<string> types = new List<string>() { };
            if (varInfo == null)
                return types;
            // System and CodeSys label variables offer only their own data type.
            if (varInfo.UsedLabelType == LabelUsedType.UsedSystemLabel || varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                types.Add(Enum.GetName(typeof(VarDataTypes), varInfo.DataType));
                return types;
            }
            // Other variables offer the types flagged on their register, in the order Word,
            // DWord, Float. An unknown register yields an empty list.
            OuterDeviceRegInfo regInfo = ProjectControl.Instance.ProjectDeviceControl.GetReg(varInfo.DevId, varInfo.RegType);
            if (regInfo != null)
            {
                // SupportedTypes is read as a flag set, so a register flagged for both Word and
                // Float yields ["Word", "Float"].
                VarDataTypes supportedTypes = (VarDataTypes)regInfo.SupportedTypes;
                if (supportedTypes.HasFlag(VarDataTypes.Word))
                    types.Add(VarDataTypes.Word.ToString());
                if (supportedTypes.HasFlag(VarDataTypes.DWord))
                    types.Add(VarDataTypes.DWord.ToString());
                if (supportedTypes.HasFlag(VarDataTypes.Float))
                    types.Add(VarDataTypes.Float.ToString());
            }
            return types;
        }

        /// <summary>
        /// Builds the format names a variable may use as combo items. Every path ends in Distinct,
        /// because the full enum name list can be added more than once.
        /// </summary>
        private List<string> GetSupportFmts(DataVarInfo varInfo)
        {
            List<string> fmts = Enum.GetNames(typeof(DigitalFmts)).ToList();
            // With no variable, every format name is offered, including Float.
            if (varInfo == null)
                return fmts.Distinct().ToList();
            // A CodeSys label variable also gets the full name list, and its own format is already
            // one of those names, so Distinct leaves the list unchanged.
            if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                fmts.Add(Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt));
                return fmts.Distinct().ToList();
            }
            // This second copy of the names is a duplicate that Distinct removes before returning.
            fmts.AddRange(Enum.GetNames(typeof(DigitalFmts)).ToList());
            // Float format is only kept for DWord and Float data types.
            if (varInfo.DataType != (int)VarDataTypes.DWord && varInfo.DataType != (int)VarDataTypes.Float)
            {
                // Example: for a Word variable, the result is every format name except "Float".
                fmts.RemoveAll(p => (p == "Float"));
            }
            return fmts.Distinct().ToList();
        }

        #region---------数据源部分代码------------
        /// <summary>
        /// Runs on each cell entry. It removes any earlier overlay so only one button sits on the
        /// grid, then prepares the entered cell by column: 1, 4 and 7 hold variables, 2 and 5 data
        /// types, and 3 and 6 formats.
        /// </summary>
        private void DgvChannel_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvChannel.Controls.Clear();
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 4 || e.ColumnIndex == 7) && e.RowIndex >= 0)
            {
                //X轴变量寄存器 or Y轴变量寄存器 or 地址
                Rectangle rec = dgvChannel.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The button takes the cell's formatted text, which DgvChannel_CellFormatting
                // turns into the variable's name, and its Click opens the picker in Btn_Click.
                Button btn = new Button
                {
                    Text = (dgvChannel[e.ColumnIndex, e.RowIndex]).FormattedValue.ToString(),
                    BackColor = Color.White,
                    AutoEllipsis = true
                };
                btn.Font = new Font("Calibri", 9);
                btn.Visible = true;
                btn.Location = new Point(rec.Left - 1, rec.Top - 1);
                btn.Location = rec.Location;
                btn.Width = rec.Width - 1;
                btn.Height = rec.Height - 1;
                btn.Click += new EventHandler(Btn_Click);
                dgvChannel.Controls.Add(btn);
            }
            else if ((e.ColumnIndex == 2 || e.ColumnIndex == 5) && e.RowIndex >= 0)
            {
                //X轴变量数据类型 or Y轴变量数据类型
                DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)dgvChannel[e.ColumnIndex, e.RowIndex];

                // CodeSys label variables have a fixed type and format, so their combo cells are read-only.
                cmbCell.ReadOnly = e.ColumnIndex == 2 ? channels[e.RowIndex].XAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel : channels[e.RowIndex].YAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;

                // Column 2 draws on the row's X variable and column 5 on its Y variable.
                List<string> datasrc = GetSupportTypes(e.ColumnIndex == 2 ? channels[e.RowIndex].XAsixVarInfo : channels[e.RowIndex].YAsixVarInfo);
                List<string> orignSrc = (List<string>)cmbCell.DataSource;

                // The DataSource is replaced only when the list's content changed, so an unchanged
                // combo keeps its existing list object.
                if (!datasrc.SequenceEqual(orignSrc))
                {
                    cmbCell.DataSource = datasrc;
                }
            }
            else if ((e.ColumnIndex == 3 || e.ColumnIndex == 6) && e.RowIndex >= 0)
            {
                //X轴变量数据格式 or Y轴变量数据格式
                DataGridViewComboBoxCell cmbCell = dgvChannel[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;

                // Column 3 is the X format and column 6 the Y format, read-only for CodeSys label
                // variables as with the type cells.
                cmbCell.ReadOnly = e.ColumnIndex == 3 ? channels[e.RowIndex].XAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel : channels[e.RowIndex].YAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;

                List<string> datasrc = GetSupportFmts(e.ColumnIndex == 3 ? channels[e.RowIndex].XAsixVarInfo : channels[e.RowIndex].YAsixVarInfo);
                List<string> orignSrc = (List<string>)cmbCell.DataSource;

                if (!datasrc.SequenceEqual(orignSrc))
                {
                    cmbCell.DataSource = datasrc;
                }
            }
            // Runs for every entered cell, whatever the column, so moving to a new row swaps the
            // style editors to that row.
            LoadChannelLineStyle(e.RowIndex);
        }


        /// <summary>
        /// Handles a click on the overlay button. The current cell's variable is edited in place
        /// through a ref parameter, then written back to the cell, and the row's type and format
        /// cells are rebuilt to match it.
        /// </summary>
        private void Btn_Click(object sender, System.EventArgs e)
        {
            Button btn = sender as Button;
            // CurrentCell is still the cell the button covers, because the button was created on
            // entry to that cell.
            DataVarInfo curDataVarInfo = dgvChannel.CurrentCell.Value as DataVarInfo;
            string rst = string.Empty;
            //地址寄存器
            if (dgvChannel.CurrentCell.ColumnIndex == 7)
                rst = PartHelper.RegGridButtonClickEvent(ref curDataVarInfo, LanguageHelper.Ins.GetValueFromText("地址寄存器"));
            //变量寄存器
            else
                rst = PartHelper.SetAddrInfoByBit(ref curDataVarInfo, LanguageHelper.Ins.GetValueFromText("地址寄存器"), true);
            // An empty result leaves the button text as it was.
            if (!string.IsNullOrEmpty(rst))
                btn.Text = rst;
            // Writing the edited object back is what stores the change in the row; the button
            // alone only shows text.
            dgvChannel.CurrentCell.Value = curDataVarInfo;
            // Both lists are built before the column check, although only columns 1 and 4 use
            // them; for column 7 only the cell value is stored.
            List<string> supportTypes = GetSupportTypes(curDataVarInfo);
            List<string> supportFmts = GetSupportFmts(curDataVarInfo);
            int rowIndex = dgvChannel.CurrentCell.RowIndex;
            if (dgvChannel.CurrentCell.ColumnIndex == 1)
            {
                (dgvChannel[2, rowIndex] as DataGridViewComboBoxCell).ReadOnly = curDataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
                (dgvChannel[3, rowIndex] as DataGridViewComboBoxCell).ReadOnly = curDataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
                // The channel's type and format strings are taken straight from the picked
                // variable, so the row follows the new variable even if the combos were set
                // differently before.
                channels[rowIndex].XAsixTypeStr = ((VarDataTypes)curDataVarInfo.DataType).ToString();
                channels[rowIndex].XAsixFmtStr = ((DigitalFmts)curDataVarInfo.DataFmt).ToString();
                // CodeSys label variables get single-entry lists holding their own type and format, so the
                // read-only cells still show a value from their list.
                if (curDataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    (dgvChannel[2, rowIndex] as DataGridViewComboBoxCell).DataSource = new List<string>() { ((VarDataTypes)curDataVarInfo.DataType).ToString() };
                    (dgvChannel[3, rowIndex] as DataGridViewComboBoxCell).DataSource = new List<string>() { ((DigitalFmts)curDataVarInfo.DataFmt).ToString() };
                }
                else
                {
                    (dgvChannel[2, rowIndex] as DataGridViewComboBoxCell).DataSource = supportTypes;
                    (dgvChannel[3, rowIndex] as DataGridViewComboBoxCell).DataSource = supportFmts;
                }
            }
            else if (dgvChannel.CurrentCell.ColumnIndex == 4)
            {
                (dgvChannel[5, rowIndex] as DataGridViewComboBoxCell).ReadOnly = curDataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
                (dgvChannel[6, rowIndex] as DataGridViewComboBoxCell).ReadOnly = curDataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
                // Same update as for column 1, applied to the Y-axis cells 5 and 6 and the
                // channel's Y strings.
                channels[rowIndex].YAsixTypeStr = ((VarDataTypes)curDataVarInfo.DataType).ToString();
                channels[rowIndex].YAsixFmtStr = ((DigitalFmts)curDataVarInfo.DataFmt).ToString();
                if (curDataVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                {
                    (dgvChannel[5, rowIndex] as DataGridViewComboBoxCell).DataSource = new List<string>() { ((VarDataTypes)curDataVarInfo.DataType).ToString() };
                    (dgvChannel[6, rowIndex] as DataGridViewComboBoxCell).DataSource = new List<string>() { ((DigitalFmts)curDataVarInfo.DataFmt).ToString() };
                }
                else
                {
                    (dgvChannel[5, rowIndex] as DataGridViewComboBoxCell).DataSource = supportTypes;
                    (dgvChannel[6, rowIndex] as DataGridViewComboBoxCell).DataSource = supportFmts;
                }
            }
            // Refresh redraws the rebuilt combo cells, and Focus returns keyboard focus from the
            // button to the grid.
            dgvChannel.Refresh();
            dgvChannel.Focus();
        }


        /// <summary>
        /// Keeps an overlay button lined up with its cell while the grid scrolls, since a child
        /// control does not move with the cells by itself.
        /// </summary>
        private void DgvChannel_Scroll(object sender, ScrollEventArgs e)
        {
            foreach (Control cont in dgvChannel.Controls)
            {
                if (cont is Button)
                {
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                    {
                        // Horizontal scroll values are pixels. Example: scrolling right from 0 to
                        // 40 moves the button 40 pixels left.
                        cont.Left += e.OldValue - e.NewValue;
                    }
                    else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        // Vertical scroll values count rows, so the delta is scaled by the row
                        // template height. Example: from row 5 to row 7 at height 22 moves the
                        // button up 44 pixels.
                        cont.Top += dgvChannel.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Variable cells store a DataVarInfo object, and only its display name is shown as the
        /// cell text.
        /// </summary>
        private void DgvChannel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 4 || e.ColumnIndex == 7) && e.Value is DataVarInfo)
            {
                DataVarInfo varInfo = e.Value as DataVarInfo;
                e.Value = PartHelper.GetVarInfoName(varInfo);
            }
        }

        /// <summary>
        /// The grid passes its combo editing control here each time a cell goes into edit mode.
        /// Handlers are attached by column name and removed again in the Leave handlers, so they do
        /// not pile up on a reused control.
        /// </summary>
        private void DgvChannel_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combox = e.Control as ComboBox;
            if (combox != null)
            {
                if (dgvChannel.CurrentCell.OwningColumn.Name.Equals("XAsixType") || dgvChannel.CurrentCell.OwningColumn.Name.Equals("YAsixType"))
                {
                    combox.SelectedValueChanged += new EventHandler(CmbType_SelectedValueChanged);
                    combox.Leave += new EventHandler(CmbType_Leave);
                }
                if (dgvChannel.CurrentCell.OwningColumn.Name.Equals("XAsixFmt") || dgvChannel.CurrentCell.OwningColumn.Name.Equals("YAsixFmt"))
                {
                    combox.SelectedValueChanged += new EventHandler(CmbFmt_SelectedValueChanged);
                    combox.Leave += new EventHandler(CmbFmt_Leave);
                }
            }
        }

        /// <summary>
        /// Runs when a type is picked. It narrows the format list in the next column and saves the
        /// type and format pair to the channel.
        /// </summary>
        private void CmbType_SelectedValueChanged(object sender, EventArgs e)
        {
            int rowIndex = dgvChannel.CurrentCell.RowIndex;
            int colIndex = dgvChannel.CurrentCell.ColumnIndex;
            if (colIndex != 2 && colIndex != 5)
                return;
            string curType = dgvChannel[colIndex, rowIndex].EditedFormattedValue.ToString();
            VarDataTypes dataType;
            // Text that does not parse as a data type is treated as Word.
            if (!Enum.TryParse(curType, out dataType))
                dataType = VarDataTypes.Word;
            // The pre-increment moves colIndex to the format column beside the type, so below 3
            // means the X axis and 6 the Y axis.
            string fmt = dgvChannel[++colIndex, rowIndex].Value.ToString();
            List<string> fmts = Enum.GetNames(typeof(DigitalFmts)).ToList();
            //数据类型不包含Byte Floating类型时去除fmt中的Floating项
            if (dataType == VarDataTypes.Word)
            {
                // A Word type paired with a Float format shows a warning and resets the format to
                // Unsigned before the pair is saved.
                if (fmt == "Float")
                {
                    MessageBox.Show(dataType.ToString() + LanguageHelper.Ins.GetValueFromText("不支持Float数据格式"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvChannel[colIndex, rowIndex].Value = "Unsigned";
                    fmt = "Unsigned";
                }
                // Only Word drops Float; any other parsed type gets every format name.
                fmts.Remove("Float");
            }
            (dgvChannel[colIndex, rowIndex] as DataGridViewComboBoxCell).DataSource = fmts;
            if (colIndex == 3)
            {
                channels[rowIndex].XAsixTypeStr = curType;
                channels[rowIndex].XAsixFmtStr = fmt;
            }
            else if (colIndex == 6)
            {
                channels[rowIndex].YAsixTypeStr = curType;
                channels[rowIndex].YAsixFmtStr = fmt;
            }
            dgvChannel.Refresh();
        }

        /// <summary>
        /// Mirror of CmbType_SelectedValueChanged for the format columns: it narrows the type list
        /// in the previous column and saves the pair to the channel.
        /// </summary>
        private void CmbFmt_SelectedValueChanged(object sender, EventArgs e)
        {
            int rowIndex = dgvChannel.CurrentCell.RowIndex;
            int colIndex = dgvChannel.CurrentCell.ColumnIndex;
            if (colIndex != 3 && colIndex != 6)
                return;
            string curFmt = dgvChannel[colIndex, rowIndex].EditedFormattedValue.ToString();
            DigitalFmts digFmt;
            // Text that does not parse as a format is treated as BCD, which leaves the type list
            // unfiltered.
            if (!Enum.TryParse(curFmt, out digFmt))
            {
                digFmt = DigitalFmts.BCD;
            }
            // The pre-decrement moves colIndex to the type column before the format, so 2 means
            // the X axis and 5 the Y axis.
            string type = dgvChannel[--colIndex, rowIndex].Value.ToString();
            List<string> types = new List<string>() { };
            if (colIndex == 2)
                types = GetSupportTypes(channels[rowIndex].XAsixVarInfo);
            else if (colIndex == 5)
                types = GetSupportTypes(channels[rowIndex].YAsixVarInfo);
            //浮点数时只能是DoubleWord或者Floating
            if (digFmt == DigitalFmts.Float)
            {
                // Example: picking Float while the type is Word warns the user, sets the type cell
                // to DWord and saves DWord with Float.
                if (type == "Byte" || type == "Word")
                {
                    MessageBox.Show(type + LanguageHelper.Ins.GetValueFromText("数据类型不支持Float数据格式"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvChannel[colIndex, rowIndex].Value = "DWord";
                    type = "DWord";
                }
                // The offered list starts from the register's supported types, so with Float it
                // keeps only DWord and Float among those.
                if (types.Contains("Byte"))
                    types.Remove("Byte");
                if (types.Contains("Word"))
                    types.Remove("Word");
            }
            (dgvChannel[colIndex, rowIndex] as DataGridViewComboBoxCell).DataSource = types;
            if (colIndex == 2)
            {
                channels[rowIndex].XAsixTypeStr = type;
                channels[rowIndex].XAsixFmtStr = curFmt;
            }
            else if (colIndex == 5)
            {
                channels[rowIndex].YAsixTypeStr = type;
                channels[rowIndex].YAsixFmtStr = curFmt;
            }
            dgvChannel.Refresh();
        }

        /// <summary>
        /// Removes the selection handler when the editor loses focus, so a later edit of another
        /// cell does not trigger it.
        /// </summary>
        private void CmbType_Leave(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            cmb.SelectedValueChanged -= new EventHandler(CmbType_SelectedValueChanged);
        }

        private void CmbFmt_Leave(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            cmb.SelectedValueChanged -= new EventHandler(CmbFmt_SelectedValueChanged);
        }

        /// <summary>
        /// Cancelling here stops the grid from showing its default data error dialog.
        /// </summary>
        private void DgvChannel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Drops overlay buttons once the grid loses focus, unless the button itself has focus.
        /// </summary>
        private void DgvChannel_LostFocus(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvChannel.Controls.Count; i++)
            {
                if (dgvChannel.Controls[i] is Button && !dgvChannel.Controls[i].Focused)
                {
                    dgvChannel.Controls.RemoveAt(i);
                }
            }
        }
        #endregion


        #region---------数据显示设置部分代码------------

        /// <summary>
        /// The index is compared with currentChannelRow, so moving between cells of the same row
        /// does not reload the editors and overwrite them.
        /// </summary>
        private void LoadChannelLineStyle(int index)
        {
            if (index == currentChannelRow)
                return;
            cmbCurveStyle.SetValue(channels[index].CurveStyle);
            linePanel.SetBorderProperty(channels[index].LineStyle);
            dotPanel.SetDotProperty(channels[index].DotStyle);
            currentChannelRow = index;
        }
        /// <summary>
        /// Rearranges the style groups for the chosen curve style and stores the style on the
        /// current channel.
        /// </summary>
        private void CmbCurveStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCurveStyle.SelectedIndex < 0 || cmbCurveStyle.SelectedIndex >= cmbCurveStyle.Items.Count)
                return;
            // Style 3 puts the dot group in table row 3 and the line group below it; any other
            // style puts the line group first.
            if (cmbCurveStyle.SelectedIndex == 3)
            {
                tlpData.SetCellPosition(grpDotStyle, new TableLayoutPanelCellPosition(0, 3));
                tlpData.SetCellPosition(grpLineStyle, new TableLayoutPanelCellPosition(0, 4));
            }
            else
            {
                tlpData.SetCellPosition(grpLineStyle, new TableLayoutPanelCellPosition(0, 3));
                tlpData.SetCellPosition(grpDotStyle, new TableLayoutPanelCellPosition(0, 4));
            }
            // The line group shows for styles 0, 1, 2 and 4, and the dot group for styles 3 and 4,
            // so style 4 shows both.
            grpLineStyle.Visible = !(cmbCurveStyle.SelectedIndex != 0 && cmbCurveStyle.SelectedIndex != 1 && cmbCurveStyle.SelectedIndex != 2) || cmbCurveStyle.SelectedIndex == 4;
            grpDotStyle.Visible = cmbCurveStyle.SelectedIndex == 3 || cmbCurveStyle.SelectedIndex == 4;
            // The index is checked against the row count before the channel list is written.
            int index = dgvChannel.CurrentRow.Index;
            if (index >= 0 && index < dgvChannel.RowCount)
            {
                channels[index].CurveStyle = cmbCurveStyle.GetValue();
            }
        }


        /// <summary>
        /// Stores the line editor's settings on the channel of the grid's current row.
        /// </summary>
        private void LinePanel_ValueChanged(object sender, EventArgs e)
        {
            int index = dgvChannel.CurrentRow.Index;
            if (index >= 0 && index < dgvChannel.RowCount)
            {
                channels[index].LineStyle = linePanel.GetBorderProperty();
            }
        }

        /// <summary>
        /// Stores the dot editor's settings on the channel of the grid's current row.
        /// </summary>
        private void DotPanel_ValueChanged(object sender, EventArgs e)
        {
            int index = dgvChannel.CurrentRow.Index;
            if (index >= 0 && index < dgvChannel.RowCount)
            {
                channels[index].DotStyle = dotPanel.GetDotProperty();
            }
        }
        #endregion


        #region---------参考线部分代码------------

        /// <summary>
        /// Brings the reference list to the counter's value, comparing it with the grid's current
        /// row count.
        /// </summary>
        private void NudReferenceNum_ValueChanged(object sender, EventArgs e)
        {
            int change = (int)nudReferenceNum.Value - dgvReference.RowCount;
            int startIndex = dgvReference.RowCount;
            // Example: 3 rows and a value of 5 give change 2, which adds items with ids 4 and 5,
            // then selects and scrolls to row index 4.
            if (change > 0)
            {
                //Add
                for (int i = startIndex; i < startIndex + change; i++)
                    references.Add(new XYTrendReferenceItem(i + 1));
                dgvReference.Rows[startIndex + change - 1].Selected = true;
                dgvReference.FirstDisplayedScrollingRowIndex = (startIndex + change - 1);
            }
            else if (change < 0)
            {
                //Delete
                for (int i = 0; i < Math.Abs(change); i++)
                {
                    // Removal runs from the end, so lowering the counter drops the last references
                    // first.
                    references.RemoveAt(--startIndex);
                }
            }
        }

        /// <summary>
        /// Adds one reference with id RowCount + 1 and raises the counter to match, stopping at the
        /// counter's maximum.
        /// </summary>
        private void BtnAddReference_Click(object sender, EventArgs e)
        {
            if (dgvReference.RowCount >= nudReferenceNum.Maximum)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("参考线数已达到最大值"),
                LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int index = dgvReference.RowCount;
            references.Add(new XYTrendReferenceItem(index + 1));
            // The item is added before the counter is raised, so the counter's handler compares
            // the new value with a row count that already includes the new item.
            nudReferenceNum.Value++;
            dgvReference.Rows[index].Selected = true;
            dgvReference.FirstDisplayedScrollingRowIndex = index;
        }

        /// <summary>
        /// Deletes the selected reference, lowers the counter, renumbers the later ids and moves
        /// the selection to a remaining row.
        /// </summary>
        private void BtnDelReference_Click(object sender, EventArgs e)
        {
            // Overlays are cleared first, so no picker or button is left over a row that is being
            // removed.
            dgvReference.Controls.Clear();
            if (dgvReference.SelectedRows.Count == 0)
                return;
            int selectedIndex = dgvReference.SelectedRows[0].Index;
            references.RemoveAt(selectedIndex);
            nudReferenceNum.Value--;
            if (dgvReference.RowCount == 0)
                return;
            // Example: with ids 1 to 4, deleting index 1 turns ids 3 and 4 into 2 and 3.
            for (int i = selectedIndex; i < references.Count; ++i)
                references[i].Id--;
            // When the last row was deleted, the selection moves up one row; otherwise the row
            // that took its place is selected.
            if (selectedIndex == dgvReference.RowCount)
                selectedIndex--;
            dgvReference.Rows[selectedIndex].Selected = true;
        }

        /// <summary>
        /// Lays a color picker over column 2 or a points button over column 4 of the entered
        /// reference cell, after clearing any earlier overlay.
        /// </summary>
        private void DgvReference_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvReference.Controls.Clear();
            Rectangle rec = dgvReference.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            if (e.ColumnIndex == 2)
            {
                //线颜色
                ComboBoxColorPicker cmbColor = new ComboBoxColorPicker()
                {
                    Color = (Color)dgvReference[e.ColumnIndex, e.RowIndex].FormattedValue,
                    Location = rec.Location,
                    Size = rec.Size,
                    Visible = true
                };
                cmbColor.SelectedColorChanged += new EventHandler(ColorPick_SelectedColorChanged);
                dgvReference.Controls.Add(cmbColor);
            }
            else if (e.ColumnIndex == 4)
            {
                //点集
                Button btn = new Button
                {
                    Text = GetPtDesc(references[e.RowIndex].Pts),
                    BackColor = Color.White,
                    Font = new Font("Calibri", 9),
                    Location = rec.Location,
                    Width = rec.Width - 1,
                    Height = rec.Height - 1,
                    Visible = true
                };
                btn.Click += new EventHandler(BtnPoint_Click);
                dgvReference.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Joins points as "[X,Y]" pairs, for example "[1,2][3,4]"; an empty list gives an empty
        /// string.
        /// </summary>
        private string GetPtDesc(List<ReferencePoint> pts)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (ReferencePoint pt in pts)
            {
                sb.AppendFormat("[{0},{1}]", pt.X, pt.Y);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Saves the chosen color on the reference of the grid's current row.
        /// </summary>
        private void ColorPick_SelectedColorChanged(object sender, EventArgs e)
        {
            ComboBoxColorPicker combox = sender as ComboBoxColorPicker;
            references[dgvReference.CurrentRow.Index].LineColorStr = combox.Color;
        }

        /// <summary>
        /// Edits the current reference's points in a dialog, changing the item only when the dialog
        /// returns OK.
        /// </summary>
        private void BtnPoint_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            int rowIndex = dgvReference.CurrentRow.Index;
            if (rowIndex < 0 || rowIndex >= references.Count)
                return;
            XYTrendReferenceItem curItem = references[rowIndex];
            // The dialog works on a deep clone, so edits made before a cancel leave the item's
            // points unchanged.
            using (CurvePointForm form = new CurvePointForm(ObjectClone.DeepClone(curItem.Pts)))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    btn.Text = GetPtDesc(form.Pts);
                    curItem.Pts = form.Pts;
                }
            }
        }

        /// <summary>
        /// Drops the overlay button or color picker once the grid loses focus, unless that control
        /// has focus.
        /// </summary>
        private void DgvReference_LostFocus(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvReference.Controls.Count; i++)
            {
                Control ctrl = dgvReference.Controls[i];
                if ((ctrl is Button || ctrl is ComboBoxColorPicker) && !ctrl.Focused)
                {
                    dgvReference.Controls.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Column 1 accepts any value float.TryParse reads; other text shows an error and the edit
        /// is cancelled.
        /// </summary>
        private void DgvReference_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                float temp;
                if (float.TryParse(e.Value.ToString(), out temp))
                {
                    dgvReference[e.ColumnIndex, e.RowIndex].Value = temp;
                }
                else
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入格式有误, 请输入浮点数或整数"), LanguageHelper.Ins.GetValueFromText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvReference.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Column 4 holds the point list itself and displays its text form.
        /// </summary>
        private void DgvReference_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                e.Value = GetPtDesc(e.Value as List<ReferencePoint>);
            }
        }

        /// <summary>
        /// As for the channel grid, cancelling keeps the default data error dialog from appearing.
        /// </summary>
        private void DgvReference_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        #endregion


        #region---------数据显示设置部分代码------------
        /// <summary>
        /// One checkbox shows or hides both axis grid counts and the grid panel together.
        /// </summary>
        private void ChkGridUsed_CheckedChanged(object sender, EventArgs e)
        {
            xjXAsixGridNum.Visible = chkGridUsed.Checked;
            xjYAsixGridNum.Visible = chkGridUsed.Checked;
            gridPanel.Visible = chkGridUsed.Checked;
        }
        #endregion

        #region---------刻度部分代码------------

        /// <summary>
        /// Unchecked, the X scale group collapses to a 30-pixel header; checked, it grows to 235
        /// pixels to fit the panel.
        /// </summary>
        private void ChkUseScaleX_CheckedChanged(object sender, EventArgs e)
        {
            xScalePanel.Visible = chkUseScaleX.Checked;
            grpScaleX.Height = chkUseScaleX.Checked ? 235 : 30;
        }

        private void ChkUseScaleY_CheckedChanged(object sender, EventArgs e)
        {
            yScalePanel.Visible = chkUseScaleY.Checked;
            grpScaleY.Height = chkUseScaleY.Checked ? 235 : 30;
        }

        /// <summary>
        /// Passes the scale panel's Act and Bct values to both X limit editors, so the upper and
        /// lower limits get the same values.
        /// </summary>
        private void XScalePanel_NumericChanged(object sender, ScaleEventArgs e)
        {
            novUpperX.SetLmtValue(e.Act, e.Bct);
            novLowerX.SetLmtValue(e.Act, e.Bct);
        }

        /// <summary>
        /// Passes the scale panel's Act and Bct values to both Y limit editors, so the upper and
        /// lower limits get the same values.
        /// </summary>
        public void YScalePanel_NumericChanged(object sender, ScaleEventArgs e)
        {
            novUpperY.SetLmtValue(e.Act, e.Bct);
            novLowerY.SetLmtValue(e.Act, e.Bct);
        }
        #endregion

        /// <summary>
        /// Disposes the components container only for an explicit dispose, then calls the base
        /// form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
