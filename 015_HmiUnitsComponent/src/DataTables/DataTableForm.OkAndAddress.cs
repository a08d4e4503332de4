/*
 * Applies the data table settings dialog to its DataTableUnit and keeps the content grid in step
 * with the chosen address. OnOk checks the row, column and multi-language inputs, resizes or
 * rebuilds the DataCells list, gives each cell an address, then copies titles, row names, styles,
 * background, borders, security and size onto the unit. OnApply runs OnOk between two redraws and
 * passes a deep copy of the unit to updatePropertyDel. The address picker's events narrow the type
 * and format choices in dgvContent and recompute each content item's register and value counts.
 * The continuous-address check box picks the colAttrs entry in use, 0 for ordinary tables and 1
 * for continuous ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.DataTables
{
	public partial class DataTableForm : HMIBaseForm
    {
        protected override void OnOk()
        {
            // The base handler runs first. Each rejection below sets DialogResult to None, which
            // keeps the modal dialog open so the user can correct the input.
            base.OnOk();
            // In continuous mode txtRows is the total row count and txtLinesPerPage is one page,
            // so a page larger than the total is rejected. For example, 20 lines per page with 10
            // rows fails.
            if (this.chkContinuous.Checked && (int)this.txtLinesPerPage.Number > (int)this.txtRows.Number)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("总行数需要大于等于每页行数, 请重新设置"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else if (this.contents.Count == 0 && this.colAttrs[1].Where(n => n.Displayed).Count()== 0)
            {
                // This rejects the case where there are no content items and none of the
                // continuous-mode column attributes (colAttrs[1]) is displayed, which would leave
                // a table with no columns.
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("数据表格列数不能为0, 请重新设置"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                this.dataTableUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
                this.locationPanel.GetControlSize(this.dataTableUnit);

                // This is the number of cells the table must hold. In continuous mode each row has
                // one cell per content item, so 3 items and 10 rows give 30. Otherwise it is
                // columns times rows.
                int maxCount = this.chkContinuous.Checked ? (int)(this.contents.Count * this.txtRows.Number) : (int)(this.txtCols.Number * this.txtRows.Number);
                // 表格变量
                if (this.dvAddr.OnOK(this.dataTableUnit.CtrlName, this.dataTableUnit.WinNo)) { this.dataTableUnit.VarIdRef = this.dvAddr.GetAddr(); }

                #region 更新文本
                // A positive diff means the existing cell list is longer than needed. The
                // continuous branch trims from the end, and the other branch reshapes row by row
                // and column by column.
                int diff = this.dataTableUnit.DataCells.Count - maxCount;
                if (this.chkContinuous.Checked)
                {
                    if (diff > 0)
                    {
                        this.dataTableUnit.DataCells.RemoveRange(maxCount, diff);
                    }
                    // This works on a clone of the table's variable, so the per-cell changes below
                    // (type, format, count, and address stepping) never alter the table's own
                    // VarIdRef.
                    DataVarInfo varInfo = BaseVar.Clone(this.dataTableUnit.VarIdRef.VarInfo) as DataVarInfo;
                    DataCellUnit dcUnit = null;
                    // Existing cells are reused in place, null slots get a new DataCellUnit, and
                    // missing ones are appended. Cells are laid out row by row, so cell i uses
                    // content item i modulo the item count. With 3 items, cell 7 takes item 1.
                    for (int i = 0; i < maxCount; i++)
                    {
                        if (i < dataTableUnit.DataCells.Count)
                        {
                            if (dataTableUnit.DataCells[i] == null)
                                dataTableUnit.DataCells[i] = new DataCellUnit();
                            dcUnit = dataTableUnit.DataCells[i];
                        }
                        else
                        {
                            dcUnit = new DataCellUnit();
                            dataTableUnit.DataCells.Add(dcUnit);
                        }
                        int index = i % this.contents.Count;
                        // Data types below String use offset addressing (0). The rest use bit
                        // addressing (1).
                        dcUnit.AddrType = this.contents[index].DataType < VarDataTypes.String ? 0 : 1;
                        dcUnit.DataTypeStr = this.contents[index].DataTypeStr;
                        dcUnit.DataFmtStr = this.contents[index].DataFmtStr;
                        dcUnit.IntegerNum = this.contents[index].IntegerNum;
                        dcUnit.DecimalNum = this.contents[index].DecimalNum;
                        dcUnit.IsFillZero = this.contents[index].IsFillZero;
                        dcUnit.Encoding = this.contents[index].Encoding;
                        dcUnit.RegNum = this.contents[index].RegNum;
                        dcUnit.Editable = this.contents[index].Editable;
                        // The branch follows the label type of the running varInfo, which can be
                        // replaced inside the CodeSys branch as the loop walks the label nodes.
                        if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                        {
                            //更新成所引用变量
                            dcUnit.AddrSpace = 1;
                            varInfo.DataType = (short)dcUnit.DataType;
                            varInfo.DataFmt = (short)dcUnit.DataFmt;
                            // The cell's reference takes the current label variable with the
                            // cell's data type and format.
                            PartHelper.UpdateVarIdRef(dcUnit.VarIdRef, varInfo, this.dataTableUnit.CtrlName, this.dataTableUnit.WinNo);

                            CodeSysVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName,varInfo.DevId);
                            // The running variable moves to the next sibling node only when the
                            // label sits inside an array or string and that node has a data
                            // variable. Otherwise the next cell reuses the same varInfo.
                            if (label?.ParentNode?.IsArrayOrString ?? false)
                            {
                                label = label.ParentNode.GetNextLabel(label.NodeName, 1);
                                if (label?.VarInfo?.DataVar != null)
                                {
                                    varInfo = BaseVar.Clone(label.VarInfo.DataVar) as DataVarInfo;
                                    // CodesysCount records the element count of the node now in
                                    // use.
                                    varInfo.CodesysCount = varInfo.Count;
                                }
                            }
                        }
                        else if(this.dataTableUnit.VarIdRef.VarInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
                        {
                            //数据集不更新。
                        }
                        else
                        {
                            // Offset-addressed cells (AddrType 0) take one address unit step.
                            // Other cells take the step multiplied by RegNum, so a bit-addressed
                            // cell with step 1 and RegNum 4 spans 4 units.
                            int addrSpace = PartHelper.GetAddrSpace(dcUnit.DataTypeStr, varInfo);
                            if (dcUnit.AddrType == 0)
                                dcUnit.AddrSpace = addrSpace;
                            else
                                dcUnit.AddrSpace = addrSpace * dcUnit.RegNum;
                            varInfo.DataType = (short)dcUnit.DataType;
                            varInfo.DataFmt = (short)dcUnit.DataFmt;
                            // Count is in bytes. Byte and Bytes use the address span directly, and
                            // every other type doubles it, so a span of 3 gives a Count of 6.
                            varInfo.Count = (varInfo.DataType == (short)VarDataTypes.Byte || varInfo.DataType == (short)VarDataTypes.Bytes) ? dcUnit.AddrSpace : dcUnit.AddrSpace * 2;
                            PartHelper.UpdateVarIdRef(dcUnit.VarIdRef, varInfo, this.dataTableUnit.CtrlName, this.dataTableUnit.WinNo);
                            // The variable is cloned before it is advanced, so the object just
                            // handed to UpdateVarIdRef is not changed afterwards. Each following
                            // cell then starts right after the previous one. For example, address
                            // 100 with span 2 puts the next cell at 102.
                            varInfo = BaseVar.Clone(varInfo) as DataVarInfo;
                            varInfo.Addr += dcUnit.AddrSpace;
                            if (varInfo.UsedLabelType != LabelUsedType.None)
                            {
                                // Only the first cell keeps the label link. Every later cell
                                // becomes a plain register address, because a label name cannot
                                // describe the shifted address.
                                varInfo.UsedLabelType = LabelUsedType.None;
                                varInfo.UsedLabelName = string.Empty;
                            }
                        }
                    }
                    //强制不进行外设框分配内存
                    this.dataTableUnit.VarIdRef.VarInfo.IsAllowFraming = false;
                }
                else
                {
                    // In this branch the cells are stored row by row, with cc0 cells per row. The
                    // old column count is derived from the list length and the old row count.
                    int rc0 = this.dataTableUnit.RowCnt;//原行数
                    int rc1 = (int)this.txtRows.Number;//现行数

                    int cc0 = this.dataTableUnit.DataCells.Count / rc0;//原列数
                    int cc1 = this.chkContinuous.Checked ? this.contents.Count : (int)this.txtCols.Number;

                    // Rows are resized first, using the old width cc0. Shrinking drops whole rows
                    // at the tail: with rc0 5, rc1 3 and cc0 4, it removes 8 cells starting at
                    // index 12.
                    if (rc0 > rc1)
                    {
                        int s = rc1 * cc0;
                        int length = (rc0 - rc1) * cc0;
                        this.dataTableUnit.DataCells.RemoveRange(s, length);
                    }
                    else if (rc0 < rc1)
                    {
                        int length = (rc1 - rc0) * cc0;
                        // Added rows are filled with null entries (a new array holds only nulls),
                        // which later code must treat as empty cells.
                        this.dataTableUnit.DataCells.AddRange(new DataCellUnit[length]);
                    }

                    if (cc0 > cc1)
                    {
                        // Each pass cuts the extra cells from the end of one row. After a removal
                        // that row holds cc1 cells, so stepping by cc1 lands on the next row's cut
                        // point. With 3 rows, cc0 4 and cc1 2, the list goes from 12 to 10, 8 and
                        // then 6 cells.
                        for (int i = cc1; i < this.dataTableUnit.DataCells.Count; i = i + cc1)
                        {
                            this.dataTableUnit.DataCells.RemoveRange(i, cc0 - cc1);
                        }
                    }
                    else if (cc0 < cc1)
                    {
                        if (cc0 == 0)
                        {
                            // With no old columns there is nothing to interleave, so rc1 times cc1
                            // null cells are appended in one go.
                            this.dataTableUnit.DataCells.AddRange(new DataCellUnit[rc1 * cc1]);
                        }
                        else
                        {
                            // Null gaps are inserted after the first cc0 cells of each row. The
                            // loop uses <= so the last row's gap can be added at the very end of
                            // the list. With 2 rows, cc0 2 and cc1 3, inserts happen at indexes 2
                            // and 5, giving 6 cells.
                            for (int i = cc0; i <= this.dataTableUnit.DataCells.Count; i = i + cc1)
                            {
                                this.dataTableUnit.DataCells.InsertRange(i, new DataCellUnit[cc1 - cc0]);
                            }
                        }
                    }
                }
                this.dataTableUnit.AddrContinuous = this.chkContinuous.Checked;
                if (this.chkContinuous.Checked)
                {
                    // With multi-language titles on, every content item title must use a string
                    // resource, and rows missing one are listed with 1-based numbers. Returning
                    // here leaves the cell and address changes already written above in place and
                    // skips everything after this point.
                    if (chkMultiLangsUsed.Checked)
                    {
                        StringBuilder messageer = new StringBuilder();
                        for (int i = 0; i < contents.Count; i++)
                        {
                            if (!contents[i].Title.IsStringUsed)
                            {
                                messageer.AppendFormat(LanguageHelper.Ins.GetValueFromText("第{0}行 "), i + 1);
                            }
                        }
                        if (messageer.Length != 0)
                        {
                            messageer.Append(LanguageHelper.Ins.GetValueFromText("未设置多语言"));
                            MessageBox.Show(messageer.ToString(), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.DialogResult = System.Windows.Forms.DialogResult.None;
                            return;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < contents.Count; i++)
                        {
                            // Without multi-language, a title still linked to a resource table or
                            // row is reset to its default value, so it no longer points into the
                            // resource tables.
                            if (this.contents[i].Title.TableNo >= 0 || this.contents[i].Title.RowNo >= 0)
                            {
                                this.contents[i].Title.ResetDefultValue();
                            }
                        }
                    }
                }
                #endregion
                // Only the list is copied, so the unit and the dialog share the same
                // DataContentItem objects.
                this.dataTableUnit.Contents = new List<DataContentItem>(contents);
                this.dataTableUnit.ContentMultiLangsUsed = this.chkMultiLangsUsed.Checked;
                this.dataTableUnit.RowCnt = (int)this.txtRows.Number;
                this.dataTableUnit.LinesPerPage = (int)this.txtLinesPerPage.Number;
                this.dataTableUnit.ColumnCnt = (int)this.txtCols.Number;

                // 标题属性
                this.dataTableUnit.TitleUsed = this.chkTitleUsed.Checked;
                // The title text comes from the multi-language panel, while the flags record
                // whether the title and column titles are shown.
                this.dataTableUnit.TitleRes = multiLangsPanel.GetStringRes();
                this.dataTableUnit.ColTitleUsed = this.chkColTitleUsed.Checked;
                this.dataTableUnit.ColTitleMultiLangsUsed = this.chkColTitleMultiLangsUsed.Checked;

                if (chkColTitleMultiLangsUsed.Checked)
                {
                    StringBuilder sb = new StringBuilder();
                    // The column list checked is the one for the current mode. Any displayed
                    // column whose title has no resource table (TableNo below 0) is reported by
                    // its content text, and saving stops.
                    for (int i = 0; i < colAttrs[Convert.ToInt16(chkContinuous.Checked)].Count; i++)
                    {
                        TableColAttr attr = colAttrs[Convert.ToInt16(chkContinuous.Checked)][i];
                        if (attr.Displayed && attr.Title.TableNo < 0)
                        {
                            sb.AppendFormat("{0} ", attr.Content);
                        }
                    }
                    if (sb.Length > 0)
                    {
                        sb.Append(LanguageHelper.Ins.GetValueFromText("未设置多语言"));
                        MessageBox.Show(sb.ToString(), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }

                //列属性
                dataTableUnit.ColAttrs.Clear();
                int colAttrIndex = Convert.ToInt16(this.chkContinuous.Checked);
                foreach (TableColAttr attr in colAttrs[colAttrIndex])
                {
                    if (attr.Displayed)
                    {
                        // This is the same rule as for content titles: without multi-language, any
                        // resource link on a column title is reset before the column is stored.
                        if (!this.chkColTitleMultiLangsUsed.Checked &&
                            (attr.Title.TableNo >= 0 || attr.Title.RowNo >= 0))
                        {
                            attr.Title.ResetDefultValue();
                        }
                        this.dataTableUnit.ColAttrs.Add(attr);
                    }
                }
                if (this.chkContinuous.Checked)
                {
                    foreach (DataContentItem item in this.dataTableUnit.Contents)
                    {
                        TableColAttr attr = new TableColAttr(true, string.Empty, item.Title) { ColWidth = item.ColumnSize };
                        this.dataTableUnit.ColAttrs.Add(attr);
                    }
                }

                // 行属性
                this.dataTableUnit.SerialNoLen = (int)this.txtSerialNoLen.Number;
                this.dataTableUnit.RowTitleMultiLangsUsed = this.chkColNameMultiLangsUsed.Checked;
                if (this.chkColNameMultiLangsUsed.Checked)
                {
                    // The RowIds of row names without a string resource are joined with commas
                    // into the message, and saving stops if any are found.
                    var rnameNotUsed = this.rowNames.Where(t => !t.RowName.IsStringUsed).Select(t => t.RowId);
                    if (rnameNotUsed.Count() > 0)
                    {
                        MessageBox.Show(string.Format("{0}{1}", string.Join(", ", rnameNotUsed), LanguageHelper.Ins.GetValueFromText("未使用多语言")), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }
                else
                {
                    foreach (TableRowName rowName in this.rowNames)
                    {
                        if (rowName.RowName.TableNo >= 0 || rowName.RowName.RowNo >= 0)
                        {
                            rowName.RowName.ResetDefultValue();
                        }
                    }
                }
                // As with Contents, the list is new but its TableRowName items are shared with the
                // dialog.
                this.dataTableUnit.RowNames = new List<TableRowName>(this.rowNames);

                // 样式
                dataTableUnit.TotalStyle = this.tableStringStyle.GetStyle(0);
                dataTableUnit.TitleHeight = this.chkTitleUsed.Checked ? this.tableStringStyle.GetHeight(0) : 0;
                dataTableUnit.TitleStyle = this.tableStringStyle.GetStyle(1);
                this.dataTableUnit.ColTitleHeight = this.chkColTitleUsed.Checked ? this.tableStringStyle.GetHeight(1) : 0;
                dataTableUnit.TextStyle = this.tableStringStyle.GetStyle(2);
                this.dataTableUnit.TextRowHeight = this.tableStringStyle.GetHeight(2);
                PartHelper.SetFontFixed(dataTableUnit.TextStyle);
                this.dataTableUnit.SameStyleUsed = tableStringStyle.SameStyleUsed;

                // Each group of strings is checked against the style it is drawn with: the table
                // title with TotalStyle, column titles with TitleStyle, and row names with
                // TextStyle.
                FontHelper.VerifyFont(this.dataTableUnit.TitleRes, this.dataTableUnit.TotalStyle);
                var cols = this.dataTableUnit.ColAttrs.Select(n => n.Title).ToList();
                FontHelper.VerifyFont(cols, this.dataTableUnit.TitleStyle);
                var rows = this.dataTableUnit.RowNames.Select(n => n.RowName).ToList();
                FontHelper.VerifyFont(rows, this.dataTableUnit.TextStyle);

                // The table title, all column titles and all row names are collected into one list
                // and registered for this control name and window number.
                List<StringRes> list = new List<StringRes>() { this.dataTableUnit.TitleRes };
                list.AddRange(cols);
                list.AddRange(rows);
                PartHelper.UpdateReses(list, this.dataTableUnit.CtrlName, this.dataTableUnit.WinNo);

                //背景
                this.dataTableUnit.AppearMode = Convert.ToInt16(this.rdoCustom.Checked);
                if (this.dataTableUnit.AppearMode == 0)
                {
                    // The image config takes the unit's current size before the resource control
                    // checks it for changes, and it is stored as an image resource only when it
                    // differs.
                    this.config.Size = this.dataTableUnit.Size;
                    if (ProjectControl.Instance.ProjectResourceControl.IsModify(this.config, this.dataTableUnit.Key))
                    {
                        ProjectControl.Instance.ProjectResourceControl.AddImageRes(this.config.Path, this.config, this.dataTableUnit.Key);
                    }
                }
                else if (!this.dataTableUnit.Key.IsEmpty)
                {
                    // In custom mode the unit's image key no longer refers to an item.
                    this.dataTableUnit.Key.Item = null;
                }
                dataTableUnit.GridBackColor = cmbBackColor.Color.ColorToInt();
                dataTableUnit.TitleBackColor = cmbTitleBackColor.Color.ColorToInt();

                //预设
                dataTableUnit.IsFrameUsed = this.presetPanel.IsFrameUsed;
                dataTableUnit.IsHorizontalGridUsed = this.presetPanel.IsHorizontalUsed;
                dataTableUnit.IsVerticalGridUsed = this.presetPanel.IsVerticalUsed;
                //边框
                dataTableUnit.FrameStyle = dataTableUnit.IsFrameUsed ? this.framePanel.GetBorderProperty() : new BorderStyles();
                //栅格
                dataTableUnit.GridStyle = (dataTableUnit.IsHorizontalGridUsed || dataTableUnit.IsVerticalGridUsed) ? this.gridPanel.GetBorderProperty() : new BorderStyles();

                //安全
                securityPanel.GetSecureProperty(this.dataTableUnit.Perm, this.dataTableUnit.CtrlName);

                #region 宽度高度
                // The table width is the sum of all column widths. Each column's Percent is its
                // share of that sum, so widths 60 and 40 give 0.6 and 0.4. With no columns both
                // loops are skipped.
                dataTableUnit.Width = 0;
                foreach (TableColAttr column in dataTableUnit.ColAttrs)
                {
                    dataTableUnit.Width += column.ColWidth;
                }

                foreach (TableColAttr column in dataTableUnit.ColAttrs)
                {
                    column.Percent = (float)column.ColWidth / dataTableUnit.Width;
                }

                // The height is the title height plus the column-title height plus the visible
                // rows times the text row height. Continuous tables show one page, so they use
                // lines per page instead of total rows. For example, 30 + 25 + 10 × 20 gives 255,
                // and the result is then capped at the location panel's maximum.
                dataTableUnit.Height = dataTableUnit.TitleHeight + dataTableUnit.ColTitleHeight;
                int rowCount = this.chkContinuous.Checked ? (int)this.txtLinesPerPage.Number : (int)this.txtRows.Number;
                dataTableUnit.Height += rowCount * dataTableUnit.TextRowHeight;
                //限制最大高度
                if (dataTableUnit.Height > locationPanel.MaxHeight)
                {
                    dataTableUnit.Height = locationPanel.MaxHeight;
                }
                #endregion
            }
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds, widened by 10 pixels on each side, are invalidated before OnOk
            // changes the size and position. This clears whatever the previous shape drew,
            // including its outer edge.
            Rectangle rect = new Rectangle(this.dataTableUnit.X - 10, this.dataTableUnit.Y - 10, this.dataTableUnit.Width + 20, this.dataTableUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            this.OnOk();
            // A deep copy is passed to updatePropertyDel: the style panel and the row-name grid keep
            // working on this unit's objects, so further edits do not change the object passed on.
            this.updatePropertyDel?.Invoke(ObjectClone.DeepClone<DataTableUnit>(this.dataTableUnit), 0);
            // The new bounds are invalidated after the update so the changed table is redrawn, and
            // the Apply button is disabled until the next edit.
            rect = new Rectangle(this.dataTableUnit.X, this.dataTableUnit.Y, this.dataTableUnit.Width, this.dataTableUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            this.SetBtnApplyEnable(false);
        }

        protected override string OnHelp()
        {
            return base.OnHelp();
        }

        private void ChkContinuous_CheckedChanged(object sender, EventArgs e)
        {
            // Address, content and data-set groups are shown only in continuous mode, and the
            // data-set group also needs at least one content item. The row label switches between
            // total rows and rows.
            this.grpAddr.Visible = this.chkContinuous.Checked;
            this.grpContent.Visible = this.chkContinuous.Checked;
            this.grpDataSet.Visible = this.chkContinuous.Checked && this.contents.Count > 0;
            this.lblRows.Text = this.chkContinuous.Checked ? LanguageHelper.Ins.GetValueFromText("总行数") : LanguageHelper.Ins.GetValueFromText("行数");
            this.lblLinesPerPage.Visible = this.chkContinuous.Checked;
            this.txtLinesPerPage.Visible = this.chkContinuous.Checked;
            this.lblCols.Visible = !this.chkContinuous.Checked;
            this.txtCols.Visible = !this.chkContinuous.Checked;
            // The lines-per-page pair and the column-count pair trade rows 0 and 1 in columns 2
            // and 3, so the pair that is visible always sits on the top row.
            this.tlpDataSize.SetCellPosition(this.lblLinesPerPage, new TableLayoutPanelCellPosition(2, this.chkContinuous.Checked ? 0 : 1));
            this.tlpDataSize.SetCellPosition(this.txtLinesPerPage, new TableLayoutPanelCellPosition(3, this.chkContinuous.Checked ? 0 : 1));
            this.tlpDataSize.SetCellPosition(this.lblCols, new TableLayoutPanelCellPosition(2, this.chkContinuous.Checked ? 1 : 0));
            this.tlpDataSize.SetCellPosition(this.txtCols, new TableLayoutPanelCellPosition(3, this.chkContinuous.Checked ? 1 : 0));
            // The column grid is rebound to colAttrs[1] in continuous mode and colAttrs[0]
            // otherwise, so each mode keeps its own column settings.
            if (this.colAttrs != null && this.colAttrs.Length > 0)
            {
                dgvColAttr.DataSource = colAttrs[Convert.ToInt16(this.chkContinuous.Checked)];
            }
        }

        private void DvAddr_SelectedTypeChanged(object sender,EventArgs e)
        {
            // For an Omron EIP label, both combo columns become read-only and offer only the
            // label's own type and format. Otherwise they offer every type and format the address
            // picker supports.
            DataVarInfo varInfo = this.dvAddr.GetAddrInfo(false);
            VarDataTypes supportedTypes = this.dvAddr.GetSupportedTypes();
            DataGridViewComboBoxColumn column1 = this.dgvContent.Columns[1] as DataGridViewComboBoxColumn;
            column1.ReadOnly = varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel;
            List<string> strTypes = new List<string>();
            if(varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                strTypes.AddRange(GetSupportTypes((VarDataTypes)varInfo.DataType));
            }
            else
            {
                strTypes.AddRange(GetSupportTypes(supportedTypes));
            }
            // Setting DataSource to null first drops the old binding, so the new list fully
            // replaces it.
            column1.DataSource = null;
            column1.DataSource = strTypes;//各个字符串不能重复
            DataGridViewComboBoxColumn column = this.dgvContent.Columns[2] as DataGridViewComboBoxColumn;
            column.ReadOnly = varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel;
            column.DataSource = null;
            List<string> digitalFmts = new List<string>();
            if (varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                digitalFmts.Add(Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt));
            }
            else
            {
                digitalFmts.AddRange(Enum.GetNames(typeof(DigitalFmts)).ToList());
            }
            // Float is offered only when a 32-bit or 64-bit type (DWord or DDWord) is among the
            // choices.
            if (!strTypes.Contains("DWord") && !strTypes.Contains("DDWord"))
                digitalFmts.Remove("Float");
            column.DataSource = digitalFmts;
            VarDataTypes varDataType;
            // The register type parsed here is the divisor used below to turn a scalar type into a
            // register count.
            Enum.TryParse<VarDataTypes>(this.dvAddr.GetRegDataType(), out varDataType);
            if (contents == null || contents.Count == 0)
                return;
            for (int i = 0; i < contents.Count; i++)
            {
                // Each content item is brought in line with the new choices. Omron items take the
                // first listed type and format. Other items fall back to Unsigned for an unknown
                // format, and to DWord, then DDWord, for an unsupported Float type, or else to the
                // first listed type.
                if (varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
                {
                    contents[i].DataTypeStr = strTypes[0];
                    contents[i].DataFmtStr = digitalFmts[0];
                }
                else
                {
                    if (!digitalFmts.Contains(contents[i].DataFmtStr))
                    {
                        contents[i].DataFmtStr = "Unsigned";
                    }
                    if (!strTypes.Contains(contents[i].DataTypeStr))
                    {
                        if (contents[i].DataFmtStr == "Float")
                        {
                            if (strTypes.Contains("DWord"))
                                contents[i].DataTypeStr = "DWord";
                            else if (strTypes.Contains("DDWord"))
                                contents[i].DataTypeStr = "DDWord";
                        }
                        else
                        {
                            contents[i].DataTypeStr = strTypes[0];
                        }
                    }
                }

                // Decimals are kept only for Float. If NumericLen is below IntegerNum, the integer
                // digits are cut to NumericLen. If the digits together exceed it, the decimals
                // shrink: NumericLen 5, integer 3 and decimal 4 become decimal 2.
                if (contents[i].DataFmtStr != "Float" && contents[i].DecimalNum > 0)
                    contents[i].DecimalNum = 0;
                if (contents[i].NumericLen < contents[i].IntegerNum)
                {
                    contents[i].DecimalNum = 0;
                    contents[i].IntegerNum = contents[i].NumericLen;
                }
                else if (contents[i].NumericLen < contents[i].IntegerNum + contents[i].DecimalNum)
                {
                    contents[i].DecimalNum = contents[i].NumericLen - contents[i].IntegerNum;
                }

                int regnum = contents[i].RegNum;
                int numericNum = 1;
                //计算表格数据的长度
                switch (contents[i].DataType)
                {
                    case VarDataTypes.Byte:
                        regnum = (int)contents[i].DataType / (int)varDataType;
                        regnum = Math.Max(regnum, 1);
                        numericNum = 1;
                        break;
                    case VarDataTypes.Word:
                        regnum = (int)contents[i].DataType / (int)varDataType;
                        regnum = Math.Max(regnum, 1);
                        numericNum = 1;
                        break;
                    case VarDataTypes.DWord:
                        regnum = (int)contents[i].DataType / (int)varDataType;
                        regnum = Math.Max(regnum, 1);
                        numericNum = 2;
                        break;
                    case VarDataTypes.DDWord:
                        regnum = (int)contents[i].DataType / (int)varDataType;
                        regnum = Math.Max(regnum, 1);
                        numericNum = 4;
                        break;
                    case VarDataTypes.Bytes:
                        numericNum = regnum;
                        break;
                    case VarDataTypes.Words:
                        numericNum = 2 * regnum;
                        break;
                    case VarDataTypes.DWords:
                        numericNum = 4 * regnum;
                        break;
                    case VarDataTypes.DDWords:
                        numericNum = 8 * regnum;
                        break;
                }
                contents[i].NumericNum = numericNum;
                contents[i].RegNum = regnum;
            }
            // The grid is refreshed so it shows the values changed in the bound content items.
            this.dgvContent.Refresh();
        }

        private void DvAddr_AddrChanged(object sender, EventArgs e)
        {
            DataVarInfo varInfo = this.dvAddr.GetAddrInfo(false);
            if (varInfo == null)
                return;
            // For a CodeSys label inside an array or string, the register count may reach the end
            // of the parent node: MaxRange 9 at address 4 allows 6. A label that is not inside an
            // array or string allows only 1.
            if (varInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                CodeSysVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varInfo.UsedLabelName, varInfo.DevId);
                if (label?.ParentNode?.IsArrayOrString ?? false)
                {
                    this.xjNudRegNum.XJMaxValue = label.ParentNode.MaxRange - varInfo.Addr + 1;
                    nudRegNum.Maximum = xjNudRegNum.XJMaxValue;
                }
                else
                {
                    this.xjNudRegNum.XJMaxValue = 1;
                    nudRegNum.Maximum = 1;
                }
            }
            else if (varInfo.UsedLabelType == LabelUsedType.None)
            { //增加起始寄存器数支持的范围
                // For a plain device address, the limit runs from the start address to the
                // register type's highest address. Other label types leave the limits unchanged.
                Hmi.Project.Modules.FormDisplayUnit.OuterDeviceRegInfo ri = ProjectControl.Instance.ProjectPortVarControl.GetOutReginfo(varInfo.DBId, varInfo.RegType);
                this.xjNudRegNum.XJMaxValue = ri.GetAddrMax(true) - varInfo.Addr + 1;
                this.nudRegNum.Maximum = xjNudRegNum.XJMaxValue;
            }
            // The selected content row is reloaded into the editor so it reflects the new register
            // limit.
            if (this.dgvContent.SelectedRows.Count > 0)
            {
                int index = this.dgvContent.SelectedRows[0].Index;
                this.SetContentData(this.contents[index]);
            }
        }

        private List<string> GetSupportTypes(VarDataTypes supportedTypes)
        {
            // Each scalar flag adds both the plain type and its _String form. Each array flag adds
            // only the _String form, and only when it is not already present, so no name appears
            // twice.
            List<string> strTypes = new List<string>();
            if (supportedTypes.HasFlag(VarDataTypes.Byte))
            {
                strTypes.Add("Byte");
                strTypes.Add("Byte_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.Word))
            {
                strTypes.Add("Word");
                strTypes.Add("Word_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.DWord))
            {
                strTypes.Add("DWord");
                strTypes.Add("DWord_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.DDWord))
            {
                strTypes.Add("DDWord");
                strTypes.Add("DDWord_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.Bytes) && !strTypes.Contains("Byte_String"))
            {
                strTypes.Add("Byte_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.Words) && !strTypes.Contains("Word_String"))
            {
                strTypes.Add("Word_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.DWords) && !strTypes.Contains("DWord_String"))
            {
                strTypes.Add("DWord_String");
            }
            if (supportedTypes.HasFlag(VarDataTypes.DDWords) && !strTypes.Contains("DDWord_String"))
            {
                strTypes.Add("DDWord_String");
            }
            // The names are sorted in descending order, so Byte and Word support gives
            // Word_String, Word, Byte_String, Byte. Callers that take the first entry get the
            // first name in that order.
            strTypes.Sort((a, b) => -a.CompareTo(b));
            return strTypes;
        }
    }
}
