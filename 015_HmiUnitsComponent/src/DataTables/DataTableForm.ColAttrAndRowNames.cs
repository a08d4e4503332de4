/*
*	文件名：		DataTableForm.cs
*	功能：		数据表编辑页面
*	技术特点：	双语  多语种  国际化
*/
using Hmi.Project.Res;
using Hmi.Project.Units.Resource;
using Hmi.UI.Forms;
using Hmi.UI.Forms.LabelStringForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.UI.Forms.General.ResourceForm;
using System.ComponentModel;
using Hmi.Project.Control;

#pragma warning disable CS0109, IDE1006 // 与 WinForm 代码部分一致。
namespace Hmi.Units.Component.DataTables {
    /// <summary>
    /// HMIPage中数据表的编辑页
    /// </summary>
    public partial class DataTableForm : HMIBaseForm {
        /// <summary>
        /// Keeps any floating picker button aligned with its cell while the grid scrolls. A
        /// horizontal scroll from 40 to 60 moves the button 20 pixels left. A vertical scroll
        /// counts rows, so it is multiplied by the row height: from row 2 to row 3 with 22-pixel
        /// rows moves it up 22 pixels.
        /// </summary>
        private void DgvColAttr_Scroll(object sender, ScrollEventArgs e) {
            foreach (Control control in dgvColAttr.Controls) {
                if (control is System.Windows.Forms.Button) {
                    System.Windows.Forms.Button btn = control as System.Windows.Forms.Button;
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                        btn.Left += e.OldValue - e.NewValue;
                    } else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) {
                        btn.Top += dgvContent.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Drops the floating buttons once the grid loses focus. A button that has focus is kept,
        /// so a click on it still reaches its handler.
        /// </summary>
        private void DgvColAttr_LostFocus(object sender, EventArgs e) {
            for (int i = 0; i < dgvColAttr.Controls.Count; i++) {
                if (dgvColAttr.Controls[i] is System.Windows.Forms.Button && !dgvColAttr.Controls[i].Focused)
                    dgvColAttr.Controls.RemoveAt(i);
            }
        }

        /// <summary>
        /// Column 2 holds StringRes values. It shows the text for the current language when
        /// multilingual column titles are on; otherwise it passes -1. Only the first string found
        /// is shown, and an empty or null result shows as blank.
        /// </summary>
        private void DgvColAttr_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0) {
                StringRes value = e.Value as StringRes;
                if (value != null) {
                    string[] strs = value.FindStringByIndex(chkColTitleMultiLangsUsed.Checked ? languageIndex : -1);
                    if (strs == null || strs.Length == 0)
                        e.Value = string.Empty;
                    else
                        e.Value = strs[0];
                }
            }
        }
        /// <summary>
        /// Text typed into column 2 is wrapped in a new StringRes, so the bound column keeps that
        /// type. On a FormatException, ParsingApplied is false and the grid falls back to its own
        /// parsing.
        /// </summary>
        private void DgvColAttr_CellParsing(object sender, DataGridViewCellParsingEventArgs e) {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0) {
                try {
                    e.Value = new StringRes(e.Value.ToString());
                    e.ParsingApplied = true;
                } catch (FormatException) {
                    e.ParsingApplied = false;
                }
            }
        }
        /// <summary>
        /// Only column 2 sets Cancel to false. Data errors in other columns keep the grid's default
        /// handling.
        /// </summary>
        private void DgvColAttr_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if (e.ColumnIndex == 2) {
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Fits the grid to its rows: 23 pixels per row plus 24 for the header, up to 139. For
        /// example, 3 rows give 93, while 6 rows would give 162 and are capped at 139.
        /// </summary>
        private void DgvColAttr_DataSourceChanged(object sender, EventArgs e) {
            if (dgvColAttr.DataSource == null) return;
            dgvColAttr.Height = dgvColAttr.RowCount * 23 + 24;
            if (dgvColAttr.Height > 139) dgvColAttr.Height = 139;
        }

        /// <summary>
        /// 在“复选框”的切换之后立即提交当前的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvColAttr_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Committing at once makes CellValueChanged fire as soon as the box is toggled, not
            // only when the user leaves the cell.
            if (dgvColAttr.IsCurrentCellDirty && dgvColAttr.CurrentCell.ColumnIndex == 0) dgvColAttr.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Row 0's checkbox turns the serial-number length inputs on or off. Row 1's checkbox turns
        /// the column-name options on or off and shows or hides the row-name grid. The edited value
        /// is read, so it matches the box just committed.
        /// </summary>
        private void DgvColAttr_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == 0) {
                bool isEnabled = (bool)dgvColAttr[0, e.RowIndex].EditedFormattedValue;
                if (e.RowIndex == 0) {
                    lblSerialNoLen.Enabled = isEnabled;
                    txtSerialNoLen.Enabled = isEnabled;
                } else if (e.RowIndex == 1) {
                    lblColName.Enabled = isEnabled;
                    chkColNameMultiLangsUsed.Enabled = isEnabled;
                    dgvRowName.Visible = isEnabled;
                }
            }
        }
     
        /// <summary>
        /// When names are multilingual, column 1 becomes read-only, and names are then chosen only
        /// through the picker button added in CellEnter.
        /// </summary>
        private void ChkColNameMultiLangsUsed_CheckedChanged(object sender, EventArgs e) {
            dgvRowName.Columns[1].ReadOnly = chkColNameMultiLangsUsed.Checked;
        }
        #region 行名的设置

        /// <summary>
        /// 进入“行名列”的单元格，需要加一个按钮用来调用条件表格管理页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvRowName_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // Clearing first ensures at most one picker button sits on the grid at a time.
            dgvRowName.Controls.Clear();
            if (chkColNameMultiLangsUsed.Checked && e.ColumnIndex == 1) {
                Rectangle rectangle = dgvRowName.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                System.Windows.Forms.Button button = new System.Windows.Forms.Button() {
                    Text = "...",
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 9f),
                    Location = new Point(rectangle.Right - 35, rectangle.Top),
                    Width = 34,
                    Height = rectangle.Height - 1,
                    Visible = true,
                };
                button.Click += BtnRowName_Click;
                dgvRowName.Controls.Add(button);
            }
        }

        private void BtnRowName_Click(object sender, EventArgs e) {
            // The grid's row index is used directly as an index into rowNames, so the grid rows
            // must stay in the same order as that list.
            int rowIndex = dgvRowName.CurrentRow.Index;
            StringRes s = rowNames[rowIndex].RowName;
            var stringLabelDT = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            var table = new StringStatusForm(s.TableNo, s.RowNo);
            if (table.ShowDialog() == DialogResult.OK) {
                if (table.CurrentTable != -1 && table.CurrentRow != -1) {
                    // Changes the StringRes object stored in rowNames, not a copy. It does so only
                    // after OK, and only when the dialog returns both a table and a row other than
                    // -1.
                    s.TableNo = (short)table.CurrentTable;
                    s.RowNo = (short)table.CurrentRow;
                }
            }
            // Refresh re-runs CellFormatting, so the cell shows the text for the newly chosen
            // table and row.
            dgvRowName.Refresh();
        }
        private void DgvRowName_Scroll(object sender, ScrollEventArgs e) {
            foreach (Control control in dgvRowName.Controls) {
                if (control is System.Windows.Forms.Button) {
                    System.Windows.Forms.Button btn = control as System.Windows.Forms.Button;
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                        btn.Left += e.OldValue - e.NewValue;
                    } else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) {
                        btn.Top += dgvContent.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }

        private void DgvRowName_LostFocus(object sender, EventArgs e) {
            for (int i = 0; i < dgvRowName.Controls.Count; i++) {
                if (dgvRowName.Controls[i] is System.Windows.Forms.Button && !dgvRowName.Controls[i].Focused)
                    dgvRowName.Controls.RemoveAt(i);
            }
        }
        /// <summary>
        /// Formats like the column-attribute grid but for every column. It uses the column-name
        /// multilingual checkbox to decide whether to pass languageIndex or -1.
        /// </summary>
        private void DgvRowName_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            StringRes value = e.Value as StringRes;
            if (value != null) {
                string[] strs = value.FindStringByIndex(chkColNameMultiLangsUsed.Checked ? languageIndex : -1);
                if (strs == null || strs.Length == 0)
                    e.Value = string.Empty;
                else
                    e.Value = strs[0];
            }
        }
        /// <summary>
        /// Every parsed value in this grid is turned into a StringRes. Text that fails with a
        /// FormatException is left to the grid's default parsing.
        /// </summary>
        private void DgvRowName_CellParsing(object sender, DataGridViewCellParsingEventArgs e) {
            try {
                e.Value = new StringRes(e.Value.ToString());
                e.ParsingApplied = true;
            } catch (FormatException) {
                e.ParsingApplied = false;
            }
        }
        private void DgvRowName_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if (e.ColumnIndex == 1) e.Cancel = false;
        }
        #endregion
        private void RdoAppear_CheckedChanged(object sender, EventArgs e) {
            RadioButton rdo = sender as RadioButton;
            // Both radio buttons share this handler. The event for the button being unchecked is
            // ignored, so each switch is handled once. Any other name does nothing.
            if (!rdo.Checked) return;
            switch (rdo.Name) {
                case "rdoSource":
                    rdoCustom.Checked = false;
                    tlpSource.Visible = true;
                    tlpCustom.Visible = false;
                    break;
                case "rdoCustom":
                    rdoSource.Checked = false;
                    tlpSource.Visible = false;
                    tlpCustom.Visible = true;
                    break;
            }
        }

        private void BtnStyleChoose_Click(object sender, EventArgs e) {
            // The current config is passed in, and it is replaced only when the dialog closes with
            // OK. Cancel keeps the previous style.
            TableStyleForm tableStyle = new TableStyleForm(config, "DataForm_??.svg", @"Resource\Pic\DataForm");
            if (tableStyle.ShowDialog() == DialogResult.OK) {
                config = tableStyle.Config;
            }
        }
        private void PresetPanel_SelectedStyleChanged(object sender, EventArgs e) {
            // The frame group is shown only when the preset uses a frame. The grid group is shown
            // when either horizontal or vertical lines are used.
            grpFrame.Visible = presetPanel.IsFrameUsed;
            grpGrid.Visible = presetPanel.IsHorizontalUsed || presetPanel.IsVerticalUsed;
        }

        private void GrpCustom_VisibleChanged(object sender, EventArgs e) {
            // Picks the group height from which subgroups are visible: 382 when both are shown,
            // 162 when neither is, and 270 when exactly one is.
            if (grpFrame.Visible && grpGrid.Visible)
                grpCustom.Height = 294 + 8 + 80;
            else if (!grpFrame.Visible && !grpGrid.Visible)
                grpCustom.Height = 162;
            else
                grpCustom.Height = 270;
        }
        /// <summary>
        /// Frees the designer's component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore CS0109, IDE1006 // 与 WinForm 代码部分一致。
