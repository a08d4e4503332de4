/*
 * Reacts to changes on the drop-down menu editor form and fills that form from the `dropDownMenu`
 * object. When the read address's type changes, each editable row of `tempInfo` is floored for
 * non-float types and range-checked by `PartHelper.CheckRange`. The row is then moved past any row
 * already holding that value, and the grid is rebound with its last row locked. The menu-count
 * combo box is validated on mouse leave and on focus loss, and two radio handlers switch the form
 * between content editing and command editing. `SetDisplay` runs `InitDefaultKey` first to
 * register the default images, then copies styles, picture keys, colors and index marks from
 * `dropDownMenu` into the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.Units.Component.DropDownMenu
{
    public partial class DropDownMenuForm : HMIBaseForm
    {
        /// <summary>
        /// 读地址类型发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DvRead_DataTypeChanged(object sender, EventArgs e)
        {
            //获取最新的类型            
            string readType = dvRead.GetTypeAndFormat();
            // If the type string does not parse to a `DigitalTypes` member, or equals the current
            // `digitalType`, the handler returns and no row is rewritten.
            DigitalTypes newType;
            if (!Enum.TryParse(readType, out newType))
            {
                return;
            }
            if (digitalType == newType)
            {
                return;
            }
            //先全部截掉小数位
            dgvMenuInfo.EndEdit();
            // `EndEdit` commits any open cell edit, and clearing `CurrentCell` takes the grid out
            // of edit mode, so the loop below can rewrite values that the grid might otherwise
            // hold in an editing control.
            dgvMenuInfo.CurrentCell = null;
            // `digitalType` is updated before the loop because the float check, `CheckRange` and
            // `ConvertValue` all read the new type.
            digitalType = newType;
            for (int i = 0; i < tempInfo.Count - 1; i++)// 由于最后一个因为不可编辑无法赋值，所以修改成循环次数 - 1
            {
                // Each pass works on a local copy of the value and writes it back only after
                // flooring, range checking and de-duplication.
                double value = tempInfo[i].Value;

                // Any type other than the two float types loses its fraction, e.g. 3.7 becomes 3
                // and -2.5 becomes -3.
                if (digitalType != DigitalTypes.Float_32Bit && digitalType != DigitalTypes.Float_64Bit)
                {
                    value = Math.Floor(value);
                }
                //真正的值溢出时
                int sumData = PartHelper.CheckRange(ref value, digitalType);
                // `CheckRange` may change `value` through `ref`. A nonzero result replaces
                // `increaseValue`, the step used below to move away from duplicates, and a zero
                // result leaves the previous step in place.
                if (sumData != 0)
                {
                    increaseValue = sumData;
                }
                //存储相同值的情况
                int sumAdd = 0;
                // Searches for other rows whose value equals `value + sumAdd` within 0.000001,
                // adding `increaseValue` each time until no row matches. Example: row `i` holds
                // 3.7 under an integer type, so it is floored to 3; other rows hold 3 and 4, and
                // `increaseValue` is 1. `sumAdd` goes 0 (matches 3), 1 (matches 4), 2 (no match),
                // so the row ends at 5.
                while (true)
                {
                    List<MenuContontLst> matches = tempInfo.Where(n =>
                                      !(n.Value is string)
                                   && Math.Abs(n.Value - value - sumAdd) < 0.000001
                                    && (n.Value != tempInfo[i].Value)// 要排除自己，因为 +0 也在范围内， 导致会无限循环
                    ).ToList();
                    if (matches.Count() == 0)
                    {
                        break;
                    }
                    sumAdd += increaseValue;
                }
                // The shifted value is stored together with its display text, which `ConvertValue`
                // builds for the new type with -1 as its third argument.
                value = value + sumAdd;
                tempInfo[i].Value = value;
                tempInfo[i].ValueDisplay = PartHelper.ConvertValue(value, digitalType, -1);
            }

            // The bindings are cleared and `DataSource` set to null before the same list is
            // assigned again, so the grid rebuilds its rows from the rewritten items.
            // `AutoGenerateColumns` is false so the existing designer columns are reused rather
            // than new ones generated.
            dgvMenuInfo.DataBindings.Clear();
            dgvMenuInfo.DataSource = null;
            this.dgvMenuInfo.AutoGenerateColumns = false;
            dgvMenuInfo.DataSource = tempInfo;

            // Rebinding recreates the cells, so the last row, the default entry the loop skips,
            // has its `Value` cell made read-only again here.
            if(dgvMenuInfo.Rows.Count > 0)
            {
                dgvMenuInfo.Rows[dgvMenuInfo.Rows.Count - 1].Cells["Value"].ReadOnly = true;
            }            
            dgvMenuInfo.Refresh();

            // Type and format come from the bound read address, or fall back to `Word` and
            // `Unsigned` when none is bound.
            VarDataTypes type = GetDataType();//数据类型
            DigitalFmts fmt = GetDataFormat(); //数据格式

            // The decimal-places label and spinner are shown only for `BCD`. The spinner's maximum
            // comes from `ConvertHelper.DecimalLen`, which is given the format and type names as
            // strings.
            if (fmt == DigitalFmts.BCD)
            {
                nudDecimal.Maximum = ConvertHelper.DecimalLen(fmt.ToString(), type.ToString(), false);

                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
        }

        private void CmbMenuNum_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 鼠标离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbMenuNum_MouseLeave(object sender, EventArgs e)
        {
            // Non-integer text resets the count to "1". A value above the item count is clamped to
            // that count, and a value below 1 is reset to "1". Example: with 3 items, typing 7
            // shows a message and sets the text to "3". Both range checks test the originally
            // parsed number, so at most one of them fires.
            var text = this.cmbMenuNum.Text;

            if (!StringHelper.IsInteger(text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入整数数字"), LanguageHelper.Ins.GetValueFromText("提示"));
                this.cmbMenuNum.Text = "1";
            }
            else
            {
                //小于1 大于正整数范围
                var convertRunner = cmbMenuNum.Text.Trim();
                var convertNum = Convert.ToInt32(convertRunner);
                if (convertNum > this.cmbMenuNum.Items.Count)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出范围"), LanguageHelper.Ins.GetValueFromText("提示"));
                    this.cmbMenuNum.Text = this.cmbMenuNum.Items.Count.ToString();
                }
                if (convertNum < 1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出范围"), LanguageHelper.Ins.GetValueFromText("提示"));
                    this.cmbMenuNum.Text = "1";
                }

                // The selection is made from the text as it stands after any reset, so it reflects
                // the clamped value.
                this.cmbMenuNum.SelectedItem = Convert.ToInt32(this.cmbMenuNum.Text);
            }
        }

        /// <summary>
        /// 失去焦点值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbMenuNum_Leave(object sender, EventArgs e)
        {
            // Runs the same validation as the mouse-leave handler when the combo box loses focus,
            // so a typed count is checked whichever way the user leaves it.
            var text = this.cmbMenuNum.Text;

            if (!StringHelper.IsInteger(text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入整数数字"), LanguageHelper.Ins.GetValueFromText("提示"));
                this.cmbMenuNum.Text = "1";
            }
            else
            {
                //小于1 大于正整数范围
                var convertRunner = cmbMenuNum.Text.Trim();
                var convertNum = Convert.ToInt32(convertRunner);
                if (convertNum > this.cmbMenuNum.Items.Count)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出范围"), LanguageHelper.Ins.GetValueFromText("提示"));
                    this.cmbMenuNum.Text = this.cmbMenuNum.Items.Count.ToString();
                }
                if (convertNum < 1)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入不能超出范围"), LanguageHelper.Ins.GetValueFromText("提示"));
                    this.cmbMenuNum.Text = "1";
                }
                this.cmbMenuNum.SelectedItem = Convert.ToInt32(this.cmbMenuNum.Text);
            }
        }

        /// <summary>
        /// 选择内容设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbContentEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Content mode shows the content group, hides the command panel, enables `groupBox2`
            // and the index panel, and passes false to `RefreshFontFixed`.
            if (this.rbContentEdit.Checked)
            {
                gpContentEdit.Show();
                panelCmd.Hide();
                groupBox2.Enabled = true;
                panelIndex.Enabled = true;
                sspMarkStyle.RefreshFontFixed(false);
            }
        }

        /// <summary>
        /// 选择指令编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbCmd_CheckedChanged(object sender, EventArgs e)
        {
            // Command mode reverses the content-mode settings. It resets the index mark to the
            // first entry before disabling the index panel, so the style shown is entry 0.
            if (this.rbCmd.Checked)
            {
                gpContentEdit.Hide();
                panelCmd.Show();
                groupBox2.Enabled = false;
                if(cmbIndexMark != null && cmbIndexMark.Items.Count > 0) cmbIndexMark.SelectedIndex = 0;
                panelIndex.Enabled = false;
                sspMarkStyle.RefreshFontFixed(true);
            }
        }

        /// <summary>
        /// 获取数据类型
        /// </summary>
        /// <returns></returns>
        private VarDataTypes GetDataType()
        {
            // When no read address is bound, the type falls back to Word.
            VarDataTypes dataType = VarDataTypes.Word;
            // `GetAddrInfo(false)` returning null is the case where the `Word` default is kept.
            DataVarInfo dataVarInfo = dvRead.GetAddrInfo(false);

            if (dataVarInfo != null)
            {
                // The stored `DataType` is cast straight to `VarDataTypes` with no range check.
                dataType = (VarDataTypes)dataVarInfo.DataType;
            }

            return dataType;
        }

        /// <summary>
        /// Mirrors `GetDataType` but reads `DataFmt` and casts it to `DigitalFmts`.
        /// </summary>
        private DigitalFmts GetDataFormat()
        {
            // When no read address is bound, the format falls back to Unsigned.
            DigitalFmts dataFmt = DigitalFmts.Unsigned;
            DataVarInfo dataVarInfo = dvRead.GetAddrInfo(false);

            if (dataVarInfo != null)
            {
                dataFmt = (DigitalFmts)dataVarInfo.DataFmt;
            }

            return dataFmt;
        }

        private void DgvMenuInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// 编辑相关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvMenuInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            //编辑模式变更时取消所有事件
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The grid reuses one editing control across cells, so the four handlers are first
                // removed and then added back only when the current cell is in column 1. Without
                // the removal they would stack up with every edit.
                DataGridView dataGridView = sender as DataGridView;
                DataGridViewTextBoxEditingControl textBoxEditingControl = e.Control as DataGridViewTextBoxEditingControl;

                textBoxEditingControl.KeyPress -= DgvMenuInfo_KeyPress;
                textBoxEditingControl.KeyDown -= DgvMenuInfo_KeyDown;
                textBoxEditingControl.KeyUp -= DgvMenuInfo_KeyUp;
                textBoxEditingControl.LostFocus -= DgvMenuInfo_LostFocus;
                if (dataGridView.CurrentCell.ColumnIndex == 1)
                {
                    //注册键盘按下事件
                    textBoxEditingControl.KeyPress += DgvMenuInfo_KeyPress;
                    textBoxEditingControl.KeyDown += DgvMenuInfo_KeyDown;
                    textBoxEditingControl.KeyUp += DgvMenuInfo_KeyUp;
                    textBoxEditingControl.LostFocus += DgvMenuInfo_LostFocus;
                }
            }
        }


        private void DgvMenuInfo_KeyUp(object sender, KeyEventArgs e)
        {
            // Reads the caret position, full text and selected text of the editing text box; none
            // of these values is used afterwards.
            int sindex = ((TextBox)sender).SelectionStart;//光标插入数据的开始位置  
            string oldStr = ((TextBox)sender).Text;//光标插入之前的数据  
            string newStr = ((TextBox)sender).SelectedText;//光标插入的当前数据  
        }


        private void DgvMenuInfo_KeyDown(object sender, KeyEventArgs e)
        {
            int sindex = ((TextBox)sender).SelectionStart;//光标插入数据的开始位置  
            string oldStr = ((TextBox)sender).Text;//光标插入之前的数据  
            string newStr = ((TextBox)sender).SelectedText;//光标插入的当前数据   
            // Rows are split into the last row, which the grid marks as the default entry, and the
            // editable rows before it. Rows with a negative index fall into neither branch.
            if (dgvMenuInfo.CurrentRow == null) return;
            int rowIndex = dgvMenuInfo.CurrentRow.Index;
            if (rowIndex == tempInfo.Count - 1)
            {
                //最后一行，标识默认值
            }
            else if (rowIndex >= 0 && rowIndex < tempInfo.Count - 1)
            {

            }
        }

        private void DgvMenuInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int sindex = ((TextBox)sender).SelectionStart;//光标插入数据的开始位置  
            string oldStr = ((TextBox)sender).Text;//光标插入之前的数据  
            string newStr = ((TextBox)sender).SelectedText;//光标插入的当前数据  
            // Same row split as the key-down handler, applied on each typed character.
            if (dgvMenuInfo.CurrentRow == null) return;
            int rowIndex = dgvMenuInfo.CurrentRow.Index;
            if (rowIndex == tempInfo.Count - 1)
            {
                //最后一行，标识默认值
            }
            else if (rowIndex >= 0 && rowIndex < tempInfo.Count - 1)
            {

            }
        }

        private void DgvMenuInfo_LostFocus(object sender, EventArgs e)
        {
            int sindex = ((TextBox)sender).SelectionStart;//光标插入数据的开始位置  
            string oldStr = ((TextBox)sender).Text;//光标插入之前的数据  
            string newStr = ((TextBox)sender).SelectedText;//光标插入的当前数据  
            // Same row split, applied when the editing text box loses focus.
            if (dgvMenuInfo.CurrentRow == null) return;
            int rowIndex = dgvMenuInfo.CurrentRow.Index;
            if (rowIndex == tempInfo.Count - 1)
            {
                //最后一行，标识默认值
            }
            else if (rowIndex >= 0 && rowIndex < tempInfo.Count - 1)
            {

            }
        }



        /// <summary>
        /// 设置显示内容
        /// </summary>
        private void SetDisplay()
        {
            // `InitDefaultKey` fills `picKeyQDefault` and `picKeyDefault` before the rest of the
            // form is loaded from `dropDownMenu`.
            InitDefaultKey();

            

            // 内容设置
            tempStyle.Clear();
            // `tempStyle` is a working copy of `MenuStyle`, rebuilt from scratch on every call so
            // edits stay off the menu object until they are saved.
            tempStyle.AddRange(dropDownMenu.MenuStyle.ToList());

            // Mode 0 takes the whole `PicKey` array into `picKey`. Any other mode takes only its
            // first element into `picKeyQ`.
            if (dropDownMenu.MenuMode == 0)
            {
                picKey = dropDownMenu.PicKey;
            }
            else
            {
                picKeyQ = dropDownMenu.PicKey[0];
            }

            ProcessImg();

            // File details are shown only when a first image config exists and its file is on
            // disk. Example: "menu.01.svg" gives name "menu", type "svg", and size in the form "W
            // × H".
            if (resImgCfgs != null && resImgCfgs.Count > 0 && resImgCfgs[0] != null && File.Exists(resImgCfgs[0].Path))
            {
                FileInfo fileInfo = new FileInfo(resImgCfgs[0].Path);
                this.txtName.Text = fileInfo.Name.Split('.')[0];
                this.txtType.Text = fileInfo.Extension.Substring(1);
                this.txtSize.Text = resImgCfgs[0].Size.Width.ToString() + " × " + resImgCfgs[0].Size.Height.ToString();
            }
            else
            {
                this.txtName.Text = string.Empty;
                this.txtType.Text = string.Empty;
                this.txtSize.Text = string.Empty;
            }

            // The stored integer colors are turned into `Color` values for the three color
            // pickers.
            cbcpSelectColor.Color = ConvertHelper.IntToColor(dropDownMenu.SelectColor);
            cbcpBgColor.Color = ConvertHelper.IntToColor(dropDownMenu.BgColor);
            cbcpFrameColor.Color = ConvertHelper.IntToColor(dropDownMenu.FrameColor);

            List<string> indexMarks = new List<string>();
            // Builds one index mark per style; the last one gets an "(error)" suffix. Example: 3
            // styles give "0", "1" and "2(error)".
            for (int i = 0; i < tempStyle.Count; i++)
            {
                if (i == tempStyle.Count - 1)
                {
                    indexMarks.Add((i.ToString()) + "(error)");
                }
                else
                {
                    indexMarks.Add(i.ToString());
                }
            }
            cmbIndexMark.DataSource = indexMarks;
            if (indexMarks.Count > 0) cmbIndexMark.SelectedIndex = 0;


            // The font panel is enabled and loaded from the first style only when `MenuStyle` has
            // entries; otherwise it stays disabled.
            if (dropDownMenu.MenuStyle.Length > 0)
            {
                panelFont.Enabled = true;
                sspMarkStyle.SetFontProperty(dropDownMenu.MenuStyle[0]);
            }
            else
            {
                panelFont.Enabled = false;
            }

            #region
            // Hides the auto-size, underline and delete-line checkboxes inside the style panel's
            // `tlpFont` by name. Each lookup is null-checked, so a checkbox that is absent is
            // skipped.
            if (this.sspMarkStyle.Controls["tlpFont"].Controls["chkAutoSize"] != null)
            {
                this.sspMarkStyle.Controls["tlpFont"].Controls["chkAutoSize"].Hide();
            }

            if (this.sspMarkStyle.Controls["tlpFont"].Controls["chkUnderLine"] != null)
            {
                this.sspMarkStyle.Controls["tlpFont"].Controls["chkUnderLine"].Hide();
            }


            if (this.sspMarkStyle.Controls["tlpFont"].Controls["chkDelLine"] != null)
            {
                this.sspMarkStyle.Controls["tlpFont"].Controls["chkDelLine"].Hide();
            }
            #endregion
            
        }



        /// <summary>
        /// 初始化默认图片
        /// </summary>
        private void InitDefaultKey()
        {

            // 设置文字样式
            ResImageConfig imgCfg = ProjectControl.Instance.ProjectResourceControl.CreateConfig("Resource/Pic/Menu/menu_01_d.svg", this.dropDownMenu.Size);
            // Each default SVG config is created at the menu's size. Its fill and grid layers are
            // flagged as used only when the layer exists and has a name.
            if (imgCfg != null && imgCfg.FillLayer != null && !string.IsNullOrEmpty(imgCfg.FillLayer.LayerName))
            {
                imgCfg.FillLayer.IsFillUsed = true;
            }
            if (imgCfg != null && imgCfg.GridLayer != null && !string.IsNullOrEmpty(imgCfg.GridLayer.LayerName))
            {
                imgCfg.GridLayer.IsFillUsed = true;
            }
            // The `menu_01_d` image is registered as the default for `picKeyQDefault`, which
            // `SetDisplay` pairs with the non-zero menu mode.
            this.picKeyQDefault = ProjectControl.Instance.ProjectResourceControl.AddImageRes(imgCfg.Path, imgCfg);


            // 设置图片1样式
            ResImageConfig imgCfg1 = ProjectControl.Instance.ProjectResourceControl.CreateConfig("Resource/Pic/Menu/menu_01_a.svg", this.dropDownMenu.Size);
            if (imgCfg1 != null && imgCfg1.FillLayer != null && !string.IsNullOrEmpty(imgCfg1.FillLayer.LayerName))
            {
                imgCfg1.FillLayer.IsFillUsed = true;
            }
            if (imgCfg1 != null && imgCfg1.GridLayer != null && !string.IsNullOrEmpty(imgCfg1.GridLayer.LayerName))
            {
                imgCfg1.GridLayer.IsFillUsed = true;
            }
            // The three remaining images fill `picKeyDefault` slots 0, 1 and 2 in fixed order, so
            // the array needs at least three elements.
            this.picKeyDefault[0] = ProjectControl.Instance.ProjectResourceControl.AddImageRes(imgCfg1.Path, imgCfg1);

            // 设置图片2样式
            ResImageConfig imgCfg2 = ProjectControl.Instance.ProjectResourceControl.CreateConfig("Resource/Pic/Menu/menu_01_b.svg", this.dropDownMenu.Size);
            if (imgCfg2 != null && imgCfg2.FillLayer != null && !string.IsNullOrEmpty(imgCfg2.FillLayer.LayerName))
            {
                imgCfg2.FillLayer.IsFillUsed = true;
            }
            if (imgCfg2 != null && imgCfg2.GridLayer != null && !string.IsNullOrEmpty(imgCfg2.GridLayer.LayerName))
            {
                imgCfg2.GridLayer.IsFillUsed = true;
            }
            // Slot 1 takes the `menu_01_b` image, registered the same way as slot 0.
            this.picKeyDefault[1] = ProjectControl.Instance.ProjectResourceControl.AddImageRes(imgCfg2.Path, imgCfg2);

            // 设置图片3样式
            ResImageConfig imgCfg3 = ProjectControl.Instance.ProjectResourceControl.CreateConfig("Resource/Pic/Menu/menu_04_c.svg", this.dropDownMenu.Size);
            if (imgCfg3 != null && imgCfg3.FillLayer != null && !string.IsNullOrEmpty(imgCfg3.FillLayer.LayerName))
            {
                imgCfg3.FillLayer.IsFillUsed = true;
            }
            if (imgCfg3 != null && imgCfg3.GridLayer != null && !string.IsNullOrEmpty(imgCfg3.GridLayer.LayerName))
            {
                imgCfg3.GridLayer.IsFillUsed = true;
            }
            // Slot 2 takes the `menu_04_c` image, completing the three defaults.
            this.picKeyDefault[2] = ProjectControl.Instance.ProjectResourceControl.AddImageRes(imgCfg3.Path, imgCfg3);
        }
    }
}
