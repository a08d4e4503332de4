/*
 * Edits the item list of a drop-down menu in the dgvMenuInfo grid and keeps the tempInfo entries
 * in step with it. Column 1 holds each item's number, which is checked for format and uniqueness
 * and then parsed according to digitalType; column 2 holds the item's content, either as plain
 * text or, in multi-language mode, as a string-resource reference chosen through a floating "..."
 * button. The up and down buttons reorder entries while the last entry stays fixed. The shared
 * isOnValidating flag stops the mouse-leave, validating and end-edit handlers from checking the
 * same cell twice, and btnInfo links the single floating button to its cell so that later paint
 * and scroll events can move it.
 */
using Hmi.Project.DataTables;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.UI.Forms;
using Hmi.Project.Res;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.DropDownMenu
{
    /// <summary>
    /// 下拉菜单配置窗体
    /// </summary>
    public partial class DropDownMenuForm : HMIBaseForm
    {
        /// <summary>
        /// Looks for the first number between min and max that no non-string tempInfo value matches
        /// within 1E-6. Counting up, it steps by increase; counting down, it steps by 1. If nothing
        /// is free, it flips increase through the ref parameter, so the caller sees the new
        /// direction, and retries once. If that retry also fails, it returns double.MinValue.
        /// Example: used values 1,2,3, current1=1, max=3, min=0, increase=1: the upward search
        /// finds nothing, increase becomes -1, and the downward search returns 0.
        /// </summary>
        double GetNextNumber(ref int increase, double current1, double max, double min, bool isContinue = true)
        {
            double next = double.MinValue;

            if(increase > 0)
            {
                for (double i = current1; i <= max; i += increase)
                {
                    if (this.tempInfo.Where(n => !(n.Value is string) && Math.Abs((n.Value - i)) < 1E-6).Count() == 0)
                    {
                        next = i;
                        break;
                    }
                }
            }
            else if(increase < 0)
            {
                for(double i = current1; i >= min; i--)
                {
                    if (this.tempInfo.Where(n => !(n.Value is string) && Math.Abs((n.Value - i)) < 1E-6).Count() == 0)
                    {
                        next = i;
                        break;
                    }
                }
            }

            if (next == double.MinValue & isContinue)
            {
                increase = -increase;
                return GetNextNumber(ref increase, current1, max, min, false);
            }
            else
                return next;
        }

        private void RtbUp_Click(object sender, EventArgs e)
        {
            // At least three entries are needed because the first and last positions can never
            // move up.
            if (tempInfo.Count < 3 || dgvMenuInfo.CurrentRow == null)
                return;

            int curRow = dgvMenuInfo.CurrentRow.Index;
            // The last entry always stays last, so it is never moved.
            if (curRow == 0 || curRow == tempInfo.Count - 1)
                return;

            //switch row
            var swapRow = tempInfo[curRow];

            // Swaps the two entries and their Index values. Example: entries at positions 1 and 2
            // with Index 1 and 2; afterwards position 1 holds the former second entry with Index
            // 1, and position 2 holds the former first entry with Index 2.
            tempInfo[curRow] = tempInfo[curRow - 1];
            tempInfo[curRow].Index = swapRow.Index;
            tempInfo[curRow-1] = swapRow;

            var info = tempInfo[curRow - 1];
            info.Index = info.Index - 1;


            // Moves the current cell with the entry, in the same column, so repeated clicks keep
            // moving the same item.
            dgvMenuInfo.CurrentCell = dgvMenuInfo.Rows[curRow - 1].Cells[dgvMenuInfo.CurrentCell.ColumnIndex];
            SetBtnApplyEnable(true);
        }

        private void RtbDown_Click(object sender, EventArgs e)
        {
            if (tempInfo.Count < 3 || dgvMenuInfo.CurrentRow == null)
                return;

            int curRow = dgvMenuInfo.CurrentRow.Index;
            // The entry just above the last one cannot move down, because the last entry stays
            // fixed at the bottom.
            if (curRow == tempInfo.Count - 1 || curRow == tempInfo.Count - 2)
                return;

            //switch row

            var swapRow = tempInfo[curRow];

            tempInfo[curRow] = tempInfo[curRow + 1];
            tempInfo[curRow].Index = swapRow.Index;
            tempInfo[curRow + 1] = swapRow;

            var info = tempInfo[curRow + 1];
            info.Index = info.Index + 1;
            
            dgvMenuInfo.CurrentCell = dgvMenuInfo.Rows[curRow + 1].Cells[dgvMenuInfo.CurrentCell.ColumnIndex];
            SetBtnApplyEnable(true);
        }

        #region dgvMenuInfo

        /// <summary>
        /// Clearing the grid's controls and btnInfo on every cell entry means at most one "..."
        /// button exists at a time.
        /// </summary>
        private void DgvMenuInfo_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvMenuInfo.Controls.Clear();
            btnInfo.Clear();

            if (!chkMultiLangs.Checked)
                return;

            if (e.ColumnIndex == 2)
            {
                Rectangle rect = this.dgvMenuInfo.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                Button btn = new Button() { Text = "..." };
                btn.Name = "btn";
                btn.Font = new Font("微软雅黑", 9F);
                btn.Visible = true;

                // The button is the cell height plus 10 wide, capped at the cell width. Example: a
                // 100x22 cell gives a 32x21 button placed flush with the cell's right edge.
                btn.Width = rect.Height + 10 < rect.Width ? rect.Height + 10 : rect.Width;
                btn.Height = rect.Height - 1;
                btn.Click += Btn_Click;

                this.dgvMenuInfo.Controls.Add(btn);

                // The column and row are stored so that DgvMenuInfo_RowPostPaint can find the cell
                // again.
                btnInfo.Add(btn, new int[] { e.ColumnIndex, e.RowIndex });

                btn.Location = new Point(rect.Right - btn.Width, rect.Y); 
            }
        }
        private void DgvMenuInfo_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            if (dgvMenuInfo.Controls.ContainsKey("btn"))
            {
                Button btn = dgvMenuInfo.Controls["btn"] as Button;
                //Button类型的才进行调整
                if (btnInfo.ContainsKey(btn))
                {
                    // Refresh only repaints the button; its size and position are recomputed in
                    // DgvMenuInfo_RowPostPaint.
                    btn.Refresh();
                }
            }
        }

        private void DgvMenuInfo_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (dgvMenuInfo.Controls.ContainsKey("btn"))
            {
                Button btn = dgvMenuInfo.Controls["btn"] as Button;
                //Button类型的才进行调整
                if (btnInfo.ContainsKey(btn))
                {
                    btn.Refresh();
                }
            }
        }

        private void DgvMenuInfo_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (dgvMenuInfo.Controls.ContainsKey("btn"))
            {
                //控制可以跟着表格左右移动
                Button btn = dgvMenuInfo.Controls["btn"] as Button;
                //Button类型的才进行调整
                if (btnInfo.ContainsKey(btn))
                {
                    // Runs on each row repaint and places the button over its stored cell again.
                    // Here the width uses height plus 15, so a 100x22 cell gives a 37-pixel-wide
                    // button.
                    Rectangle rect = this.dgvMenuInfo.GetCellDisplayRectangle(btnInfo[btn][0], btnInfo[btn][1], true);

                    btn.Width = rect.Height + 15 < rect.Width ? rect.Height + 15 : rect.Width;
                    btn.Height = rect.Height - 1;
                    btn.Location = new Point(rect.Right - btn.Width, rect.Y);
                }
            }
        }

        private void DgvMenuInfo_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.Value == null)
                return;

            if (e.ColumnIndex == 2)
            {
                try
                {
                    // Content text is stored as typed, and ParsingApplied tells the grid to skip
                    // its own conversion.
                    dgvMenuInfo[e.ColumnIndex, e.RowIndex].Value = e.Value;
                    e.ParsingApplied = true;
                }
                catch (FormatException)
                {
                    e.ParsingApplied = false;
                }
            }
        }

        private void DgvMenuInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell dc = dgvMenuInfo.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Skipped while DgvMenuInfo_CellMouseLeave or DgvMenuInfo_CellValidating is checking
            // the cell, because those handlers write tempInfo themselves.
            if(e.ColumnIndex== 1 && !isOnValidating)
            {
                double value = 0;
                bool isValidity = false;
                if (digitalType == DigitalTypes.Unsigned_8Bit || digitalType == DigitalTypes.Hex_8Bit)
                {
                    byte e1;
                    // Unsigned and hex types are both read as hexadecimal text. Example: "FF"
                    // gives 255, while "100" overflows a byte, so TryParse fails and tempInfo is
                    // left unchanged.
                    if (byte.TryParse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out e1))
                    {
                        value = e1;
                        isValidity = true;
                    }
                }
                else if (digitalType == DigitalTypes.Unsigned_16Bit || digitalType == DigitalTypes.Hex_16Bit)
                {
                    ushort e1;
                    if (ushort.TryParse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out e1))
                    {
                        value = e1;
                        isValidity = true;
                    }
                }
                else if (digitalType == DigitalTypes.Unsigned_32Bit || digitalType == DigitalTypes.Hex_32Bit)
                {
                    uint e1;
                    if (uint.TryParse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out e1))
                    {
                        value = e1;
                        isValidity = true;
                    }
                }
                else if (digitalType == DigitalTypes.Unsigned_64Bit || digitalType == DigitalTypes.Hex_64Bit)
                {
                    ulong e1;
                    if (ulong.TryParse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out e1))
                    {
                        value = e1;
                        isValidity = true;
                    }
                }
                else if (digitalType == DigitalTypes.Float_32Bit || digitalType == DigitalTypes.Float_64Bit)
                {
                    var index = dc.Value.ToString().IndexOf('.');
                    if (index == -1)
                        value = Convert.ToDouble(dc.Value.ToString());
                    else
                        value = MathHelper.RoundSafe(Convert.ToDouble(dc.Value.ToString()), dc.Value.ToString().Length - index - 1);
                    isValidity = true;
                }
                else
                {
                    value = Convert.ToDouble(dc.Value.ToString());
                    isValidity = true;
                }

                if (isValidity)
                {
                    tempInfo[e.RowIndex].Value = value;
                    // ValueDisplay is the text form of the number for the current digitalType.
                    tempInfo[e.RowIndex].ValueDisplay = PartHelper.ConvertValue(value, digitalType);
                }

                isOnValidating = false;
            }
        }


        private void DgvMenuInfo_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell dc = dgvMenuInfo.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Does nothing unless the user has changed the cell's text.
            if (dc.EditedFormattedValue.Equals(dc.Value))
                return;

            // Commits a number edit as soon as the mouse leaves the cell, except on the last row.
            // isOnValidating stays set during the check so the other handlers do not repeat it.
            if(e.ColumnIndex == 1 && e.RowIndex != tempInfo.Count-1 && !isOnValidating)
            {
                isOnValidating = true;
                if (!CellValueValidate(dc.EditedFormattedValue.ToString(),dc.ColumnIndex,dc.RowIndex))
                {
                    dgvMenuInfo.CancelEdit();
                    isOnValidating = false;
                }
                else
                {
                    // Validation has already passed, so the throwing Parse methods are used here.
                    // Text with no '.' is rounded to 0 decimals.
                    dc.Value = dc.EditedFormattedValue;
                    double value = 0;
                    if (digitalType == DigitalTypes.Unsigned_8Bit || digitalType == DigitalTypes.Hex_8Bit)
                        value = byte.Parse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    else if (digitalType == DigitalTypes.Unsigned_16Bit || digitalType == DigitalTypes.Hex_16Bit)
                        value = ushort.Parse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    else if (digitalType == DigitalTypes.Unsigned_32Bit || digitalType == DigitalTypes.Hex_32Bit)
                        value = uint.Parse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    else if (digitalType == DigitalTypes.Unsigned_64Bit || digitalType == DigitalTypes.Hex_64Bit)
                        value = ulong.Parse(dc.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    else if(digitalType == DigitalTypes.Float_32Bit || digitalType == DigitalTypes.Float_64Bit)
                    {
                        var index = dc.Value.ToString().IndexOf('.');
                        if (index == -1)
                            value = MathHelper.RoundSafe(Convert.ToDouble(dc.Value.ToString()), 0);
                        else
                            value = MathHelper.RoundSafe(Convert.ToDouble(dc.Value.ToString()), dc.Value.ToString().Length - index - 1);
                    }
                    else
                        value = Convert.ToDouble(dc.Value.ToString());

                    tempInfo[dc.RowIndex].Value = value;
                    tempInfo[dc.RowIndex].ValueDisplay = PartHelper.ConvertValue(value, digitalType);

                    isOnValidating = false;
                }
            }
            else if(e.ColumnIndex == 2)
            {
                if (e.RowIndex != tempInfo.Count - 1)
                {
                    // Leaving a content cell on any row but the last calls LimitWH.
                    LimitWH();
                }
            }
        }
        /// <summary>
        /// 值法或输入是否合法checkValue:检查的值、column:当前列、row当前行
        /// 数字需唯一、文本无唯一性、数字的检查是否是正确小数
        /// </summary>
        private bool CellValueValidate(string value, int col, int row)
        {
            double temp;
            // PartHelper.Verified checks the text against digitalType; the parsed number in temp
            // is not used.
            if (!PartHelper.Verified(value, digitalType, out temp))
            {
                return false;
            }
            else
            {
                // Compares the text against every other row except the last. A duplicate shows a
                // localized warning and rejects the value.
                for (int i = 0; i < dgvMenuInfo.RowCount - 1; i++)
                {

                    if (value == (dgvMenuInfo[col, i].Value ?? string.Empty).ToString() &&
                         i != row)
                    {
                        MessageBox.Show(value.ToString() + " " + LanguageHelper.Ins.GetValueFromText("已存在"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                return true;
            }
        }

        private void DgvMenuInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //不重写会提示异常；
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                // Handling this event replaces the grid's default error prompt, and Cancel=false
                // lets the grid move on from the cell.
                e.Cancel = false;
            }

        }
        private void DgvMenuInfo_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            var dgv = sender as DataGridView;
            if (dgv.Columns[e.ColumnIndex].Name == "Value" && !isOnValidating)
            {
                // Unchanged text needs no check.
                if (dgv[e.ColumnIndex, e.RowIndex].FormattedValue.Equals(e.FormattedValue))
                {
                    return;
                }
                isOnValidating = true;
                if (!CellValueValidate(e.FormattedValue.ToString(), e.ColumnIndex, e.RowIndex))
                {
                    dgv.CancelEdit();
                    // Cancelling keeps focus in the cell after the edit is reverted.
                    e.Cancel = true;
                }
                // Resetting the flag lets DgvMenuInfo_CellEndEdit parse the accepted value
                // afterwards.
                isOnValidating = false;
            }

        }

        private void DgvMenuInfo_Scroll(object sender, ScrollEventArgs e)
        {
            foreach(Control ctrl in dgvMenuInfo.Controls)
            {
                if(ctrl is Button)
                {
                    var btn = ctrl as Button;
                    if(e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                    {
                        // Horizontal scroll values are pixels, so the button moves by the same
                        // amount in the opposite direction.
                        btn.Left += e.OldValue - e.NewValue;
                    }
                    else if(e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    {
                        // Vertical scroll values count rows. Example: scrolling down 2 rows of
                        // height 22 moves the button up 44 pixels.
                        btn.Top += dgvMenuInfo.RowTemplate.Height * (e.OldValue - e.NewValue);
                    }
                }
            }
        }
        #endregion

        //打开“文本资源选择” 界面
        private void Btn_Click(object sender, EventArgs e)
        {
            if (dgvMenuInfo.SelectedCells.Count == 0)
                return;
            
            //得到Label、String两表
            int curRow = dgvMenuInfo.CurrentCell.RowIndex;

            // Takes the content of the row holding the current cell, not the row of the button's
            // stored cell.
            StringRes res = tempInfo[curRow].Content;

            StringLabelDT dt = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            // Opens the chooser already set to the current table and row.
            using (StringStatusForm frm = new StringStatusForm(res.TableNo,res.RowNo))//Label, String
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // -1 means nothing was chosen, so the existing reference is kept.
                    if(frm.CurrentTable != -1 && frm.CurrentRow != -1)
                    {
                        res.TableNo = (short)frm.CurrentTable;
                        res.RowNo = (short)frm.CurrentRow;
                    }
                }
            }

            // Redraws the grid so the content column shows the chosen resource.
            dgvMenuInfo.Refresh();

        }

        private void ChkMultiLangs_CheckedChanged(object sender, EventArgs e)
        {
            // In multi-language mode, content is chosen only through the "..." button, so the
            // column becomes read-only.
            dgvMenuInfo.Columns["Content"].ReadOnly = chkMultiLangs.Checked;

            // Removes any floating button; a new one appears on the next cell entry if the mode is
            // on.
            dgvMenuInfo.Controls.Clear();
            foreach(var info in tempInfo)
            {
                if (!chkMultiLangs.Checked)
                {
                    // Turning the mode off sets every entry's resource reference to -1, the same
                    // "none" value the chooser uses.
                    info.Content.TableNo = -1;
                    info.Content.RowNo = -1;
                }
            }
        }
    }
}
