/*
 * Event handlers for the recipe table settings form. Choosing a recipe table loads its items into
 * dgvRecipe and its column list into dgvTable, and both lists are cached per RecipeTag in
 * recipeReses and recipeAttrs, so edits survive switching between recipes. Ticking Show on a
 * recipe item adds or removes a matching RecipeColAttr in dgvTable. The "序号" and "名称" entries stay
 * at the front of that list and are shown or hidden through row visibility rather than removed. In
 * multi-language mode a single "..." button is laid over the focused cell, recorded in btnInfo,
 * and moved by the resize, paint and scroll handlers. The remaining handlers enable or show the
 * title, colour, border, grid and search settings to match their checkboxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.LabelStringForms;
using Hmi.UI.Forms.General;
using Hmi.UI.Forms.General.ResourceForm;
using Hmi.BaseTool;
using Hmi.Project.Res;
using Hmi.Project.DataTables;

namespace Hmi.Units.Component.Recipe {
    public partial class RecipeTableForm : HMIBaseForm {
        #region 事件方法
        private void CmbRecipe_SelectedIndexChanged(object sender, EventArgs e) {
            // With no recipe selected, both grids lose their data and every option checkbox is
            // disabled; the colour and serial-style controls are then recomputed from those
            // disabled states.
            if (this.cmbRecipe.SelectedItem == null) {
                this.dgvRecipe.DataSource = null;
                chkAllDisplay.Enabled = false;
                chkEditable.Enabled = false;
                this.chkIndexSync.Enabled = false;
                this.chkMultiLangs.Enabled = false;
                chkSerialNo.Enabled = false;
                chkRowTitle.Enabled = false;
                chkColTitle.Enabled = false;
                lblColorColTitle.Enabled = chkColTitle.Enabled && chkColTitle.Checked;
                cmbColorColTitle.Enabled = chkColTitle.Enabled && chkColTitle.Checked;
                this.grpSerialStyle.Visible = chkSerialNo.Checked && chkSerialNo.Enabled;
                return;
            }

            //读取配方表
            BindingList<RecipeItem> newList = null;
            RecipeTable recipeTable = this.cmbRecipe.SelectedItem as RecipeTable;
            // Lists are cached per RecipeTag, so returning to a recipe reuses the same
            // BindingList, including any Show or Editable changes made earlier.
            if (recipeReses.ContainsKey(recipeTable.RecipeTag)) {
                newList = recipeReses[recipeTable.RecipeTag];
            }
            else {
                newList = new BindingList<RecipeItem>();
                RecipeTable recipe = this.cmbRecipe.SelectedItem as RecipeTable;
                // On first load every item starts hidden and read-only, so the column list built
                // below starts with only the fixed entries.
                foreach (RecipeItem item in recipe.Get()) {
                    item.Show = false;
                    item.Editable = false;
                    newList.Add(item);
                }
                recipeReses.Add(recipeTable.RecipeTag, newList);
            }
            this.dgvRecipe.DataSource = newList;
            // Takes the row count from the first item's RecipeData; an empty recipe gives 0.
            if (newList != null && newList.Count > 0)
                recipeRowCount = newList.First().RecipeData.Count;
            else
                recipeRowCount = 0;
            // Sets the tri-state "all display" and "editable" checkboxes from the flags of the
            // list now bound.
            this.EnsureShowAndEdit();

            //表标题
            if (string.IsNullOrEmpty(multiLangsPanel.GetString())) {
                multiLangsPanel.SetString(0, recipeTable.RecipeTag);
            }

            //配方表列属性
            BindingList<RecipeColAttr> list;
            if (recipeAttrs.ContainsKey(recipeTable.RecipeTag)) {
                list = recipeAttrs[recipeTable.RecipeTag];
            }
            else {
                list = new BindingList<RecipeColAttr>();
                // A new column list starts with the "序号" entry and then the "名称" entry, each only
                // if its checkbox is ticked, which keeps them at the front as the later handlers
                // expect.
                if (this.chkSerialNo.Checked) {
                    list.Add(new RecipeColAttr("序号", LanguageHelper.Ins.GetValueFromText("序号")));
                }
                if (this.chkRowTitle.Checked) {
                    list.Add(new RecipeColAttr("名称", LanguageHelper.Ins.GetValueFromText("名称")));
                }
                recipeAttrs.Add(recipeTable.RecipeTag, list);
            }
            this.dgvTable.DataSource = list;

            // Binding is suspended because WinForms refuses to hide the row at the current binding
            // position; without this, setting Visible to false could throw.
            CurrencyManager currencyManager = (CurrencyManager)this.BindingContext[this.dgvTable.DataSource];
            currencyManager.SuspendBinding();
            int index = list.ToList().FindIndex(t => t.Title == "序号");
            if (index >= 0 && index < list.Count) {
                this.dgvTable.Rows[index].Visible = this.chkSerialNo.Checked;
            }
            index = list.ToList().FindIndex(t => t.Title == "名称");
            if (index >= 0 && index < list.Count) {
                this.dgvTable.Rows[index].Visible = this.chkRowTitle.Checked;
            }
            currencyManager.ResumeBinding();

            // The option checkboxes are usable only when the recipe has at least one item.
            this.chkAllDisplay.Enabled = newList != null && newList.Count > 0;
            chkEditable.Enabled = this.chkAllDisplay.Enabled;
            this.chkIndexSync.Enabled = this.chkAllDisplay.Enabled;
            this.chkMultiLangs.Enabled = chkAllDisplay.Enabled;
            chkSerialNo.Enabled = chkAllDisplay.Enabled;
            chkRowTitle.Enabled = chkAllDisplay.Enabled;
            chkColTitle.Enabled = chkAllDisplay.Enabled;
            lblColorColTitle.Enabled = chkColTitle.Enabled && chkColTitle.Checked;
            cmbColorColTitle.Enabled = chkColTitle.Enabled && chkColTitle.Checked;
            this.grpSerialStyle.Visible = chkSerialNo.Checked && chkSerialNo.Enabled;
        }

        /// <summary>
        /// Maps the Show and Editable flags of all items onto tri-state checkboxes: none set gives
        /// Unchecked, all set gives Checked, and anything else gives Indeterminate. For example, 2
        /// of 5 items shown gives Indeterminate.
        /// </summary>
        private void EnsureShowAndEdit() {
            BindingList<RecipeItem> list = this.dgvRecipe.DataSource as BindingList<RecipeItem>;
            List<RecipeItem> showList = list.Where(n => n.Show == true).ToList();
            if (showList.Count == 0)
                chkAllDisplay.CheckState = CheckState.Unchecked;
            else if (showList.Count == list.Count)
                chkAllDisplay.CheckState = CheckState.Checked;
            else
                chkAllDisplay.CheckState = CheckState.Indeterminate;
            List<RecipeItem> editList = list.Where(n => n.Editable == true).ToList();
            if (editList.Count == 0)
                chkEditable.CheckState = CheckState.Unchecked;
            else if (editList.Count == list.Count)
                chkEditable.CheckState = CheckState.Checked;
            else
                chkEditable.CheckState = CheckState.Indeterminate;
        }

        private void BtnEditRecipe_Click(object sender, EventArgs e) {
            // Opens the recipe manager on the recipe now selected in the combo box.
            RecipeManagerForm formRecipeManager = new RecipeManagerForm(recipeTableUnit.CtrlName, recipeTableUnit.WinNo) {
                RecipeName = this.cmbRecipe.Text
            };
            if (formRecipeManager.ShowDialog() == DialogResult.OK) {
                // After the manager is confirmed, the tables are reloaded and the combo box is
                // rebound. Its DataSource is cleared first so the new list is really rebound.
                this.LoadRecipeTables(formRecipeManager);
                this.cmbRecipe.DataSource = null;
                var list = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable();
                this.cmbRecipe.DataSource = list;
                this.cmbRecipe.DisplayMember = "RecipeTag";
                // Reselects the recipe named in the manager; if no tag matches, the combo box
                // keeps whatever item the rebinding selected.
                int index = list.FindIndex(t => t.RecipeTag == formRecipeManager.RecipeName);
                if (index >= 0) {
                    this.cmbRecipe.SelectedIndex = index;
                }
            }
        }

        private void ChkAllDisplay_Click(object sender, EventArgs e) {
            BindingList<RecipeItem> recipeList = dgvRecipe.DataSource as BindingList<RecipeItem>;
            BindingList<RecipeColAttr> tableList = dgvTable.DataSource as BindingList<RecipeColAttr>;
            // Checking adds one column entry for every item, copying its Id so the default-order
            // button can sort by it.
            if (chkAllDisplay.CheckState == CheckState.Checked) {
                for (int i = 0; i < recipeList.Count; i++) {
                    recipeList[i].Show = true;
                    tableList.Add(new RecipeColAttr(recipeList[i].Tag) { Id = recipeList[i].Id });
                }
                chkAllDisplay.CheckState = CheckState.Checked;
            }
            else {
                // offset counts the fixed "序号" and "名称" entries. Everything after them is removed,
                // so with both present and 7 entries, 5 removals at index 2 leave just those two.
                int offset = 0;
                if (tableList.Any(t => t.Title == "序号"))
                    offset++;
                if (tableList.Any(t => t.Title == "名称"))
                    offset++;
                for (int i = 0; i < recipeList.Count; i++)
                    recipeList[i].Show = false;
                int count = tableList.Count - offset;
                for (int i = 0; i < count; i++)
                    tableList.RemoveAt(offset);
                chkAllDisplay.CheckState = CheckState.Unchecked;
            }
            // Refresh redraws the item flags that were changed directly on the objects.
            dgvRecipe.Refresh();
        }

        private void ChkEditable_Click(object sender, EventArgs e) {
            BindingList<RecipeItem> list = this.dgvRecipe.DataSource as BindingList<RecipeItem>;
            // Sets the same Editable value on every item. The final state is then forced to
            // Checked or Unchecked, so the click never leaves the box Indeterminate.
            if (this.chkEditable.CheckState == CheckState.Checked) {
                for (int i = 0; i < list.Count; i++) {
                    list[i].Editable = true;
                }
                chkEditable.CheckState = CheckState.Checked;
            }
            else {
                for (int i = 0; i < list.Count; i++) {
                    list[i].Editable = false;
                }
                chkEditable.CheckState = CheckState.Unchecked;
            }
            dgvRecipe.Refresh();
        }

        private void DgvRecipe_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Committing on dirty makes a checkbox toggle raise CellValueChanged at once instead
            // of when the cell loses focus.
            var curCell = (sender as DataGridView);
            if (curCell != null)
                curCell.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgvRecipe_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (this.dgvRecipe.SelectedRows.Count == 0)
                return;
            //显示按钮
            BindingList<RecipeItem> items = this.dgvRecipe.DataSource as BindingList<RecipeItem>;
            BindingList<RecipeColAttr> cols = this.dgvTable.DataSource as BindingList<RecipeColAttr>;
            // The changed row is taken from the first selected row, not from e.RowIndex; with no
            // row selected the handler returns early.
            int curRow = this.dgvRecipe.SelectedRows[0].Index;
            // Column 0 is treated as the Show flag. Showing an item appends its column entry, and
            // hiding it removes the entry with the same Id.
            if (e.ColumnIndex == 0) {
                if (items[curRow].Show) {
                    cols.Add(new RecipeColAttr(items[curRow].Tag) { Id = items[curRow].Id });
                }
                else {
                    List<int> colIds = cols.Select(n => n.Id).ToList();
                    int index = colIds.FindIndex(t => t == items[curRow].Id);
                    if (index >= 0)
                        cols.RemoveAt(index);
                }
                // Counts the items whose Show equals the changed row's value. If that is fewer
                // than all items, the flags are mixed. For example, with 5 items and the row set
                // to true, 3 true items give Indeterminate.
                List<bool> list = items.Where(n => n.Show == items[curRow].Show)
                                        .Select(n => n.Show).ToList();
                if (list.Count != items.Count)//部分选中
                    chkAllDisplay.CheckState = CheckState.Indeterminate;
                else if (items[curRow].Show)//全选中
                    chkAllDisplay.CheckState = CheckState.Checked;
                else
                    chkAllDisplay.CheckState = CheckState.Unchecked;
            }
            else if (e.ColumnIndex == 3) {
                // Column 3 is treated as the Editable flag, and the same count gives the tri-state
                // value of chkEditable.
                List<bool> list = items.Where(n => n.Editable == items[curRow].Editable)
                                        .Select(n => n.Editable).ToList();
                if (list.Count != items.Count)//部分选中
                    chkEditable.CheckState = CheckState.Indeterminate;
                else if (items[curRow].Editable)
                    chkEditable.CheckState = CheckState.Checked;
                else
                    chkEditable.CheckState = CheckState.Unchecked;
            }
        }

        private void DgvRecipe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // The check reads this row's "dataType" cell, and a value containing "String" shows
            // "/" in every data column instead of its value.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 6) {//6=配方数据开始列号，整数和Null
                if (dgvRecipe["dataType", e.RowIndex].Value.ToString().Contains("String")) {//若当行数据类型表达式为字符串
                    e.Value = "/";
                }
            }
        }

        private void DgvRecipe_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Marks data errors as cancelled from column 5 onward; earlier columns keep the grid's
            // default handling.
            if (e.ColumnIndex >= 5) {
                e.Cancel = true;
            }
        }

        private void NudTotalRows_ValueChanged(object sender, EventArgs e) {
            // Limits rows per page to the total row count. For example, lowering the total to 20
            // also caps a per-page value above 20.
            this.nudPerPageRows.Maximum = this.nudTotalRows.Value;
        }

        private void ChkTitleUsed_CheckedChanged(object sender, EventArgs e) {
            this.multiLangsPanel.Enabled = this.chkTitleUsed.Checked;
            // Index 0 of tableStringStyle is used for the table title and index 1 for the column
            // titles (see ChkColTitle_CheckedChanged).
            this.tableStringStyle.SetTitleUsed(chkTitleUsed.Checked, 0);
            lblColorTitle.Enabled = chkTitleUsed.Checked;
            cmbColorTitle.Enabled = chkTitleUsed.Checked;
        }

        /// <summary>“多语言”检查框状态改变事件</summary>
        private void ChkMultiLangs_CheckedChanged(object sender, EventArgs e) {
            // In multi-language mode colDesc cannot be typed into, so the text is chosen through
            // the "..." button dialog; any existing overlay button is removed.
            this.dgvTable.Columns["colDesc"].ReadOnly = this.chkMultiLangs.Checked;
            this.dgvTable.Controls.Clear();
            this.dgvTable.Refresh();
        }

        private void DgvTable_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            // Column 2 holds the column width. It must be an integer from 1 to the screen width;
            // otherwise a message is shown and CancelEdit restores the old value. With a screen
            // width of 800, entering 900 shows "[1 - 800]".
            if (e.ColumnIndex == 2 && e.RowIndex >= 0) {
                int w = ProjectControl.Instance.ProjectSettingControl.GetScreenWidth();
                int colW = 0;
                if (!int.TryParse(e.FormattedValue.ToString(), out colW)) {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽仅能输入正整数"),
                        LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvTable.CancelEdit();
                }
                else if (colW <= 0 || colW > w) {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("列宽超出可用范围") + $"[1 - {w}]",
                        LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvTable.CancelEdit();
                }
            }
        }

        /// <summary>在单元格绑定到数据源并呈现其值</summary>
        private void DgvTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.ColumnIndex == 1 && e.Value != null) {
                StringRes stringRes = e.Value as StringRes;
                if (stringRes != null) {
                    // Index -1 is passed when multi-language is off, and languageIndex otherwise.
                    // The first string found is displayed, or an empty string if none is found.
                    string[] strs = stringRes.FindStringByIndex(this.chkMultiLangs.Checked ? this.languageIndex : -1);
                    if (strs == null || strs.Length == 0) {
                        e.Value = string.Empty;
                    }
                    else {
                        e.Value = strs[0];
                    }
                }
            }
        }

        /// <summary>当单元格的值需要转换时</summary>
        private void DgvTable_CellParsing(object sender, DataGridViewCellParsingEventArgs e) {
            if (e.ColumnIndex == 1 && e.Value != null) {
                try {
                    // Text typed into column 1 is wrapped in a new StringRes. If that throws
                    // FormatException, ParsingApplied is false and the grid falls back to its own
                    // parsing.
                    e.Value = new StringRes(e.Value.ToString());
                    e.ParsingApplied = true;
                }
                catch (FormatException) {
                    e.ParsingApplied = false;
                }
            }
        }

        private void DgvTable_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if (e.ColumnIndex == 1) {
                // Leaves column 1 data errors not cancelled.
                e.Cancel = false;
            }
        }

        /// <summary>光标进入单元格</summary>
        private void DgvTable_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // Only one overlay button exists at a time: the previous one and its btnInfo entry are
            // dropped on every cell entry.
            dgvTable.Controls.Clear();
            this.btnInfo.Clear();
            if (!this.chkMultiLangs.Checked) return;
            if (e.ColumnIndex == 1) {
                //新建button
                Rectangle rect = dgvTable.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Button btn = new Button { Text = "..." };
                btn.Font = new Font("Arial", 7);
                btn.Name = "btn";
                btn.Visible = true;
                // The button width is the cell height plus 10, capped at the cell width. For an
                // 80×22 cell it is 32 wide and sits against the right edge.
                btn.Width = (rect.Height + 10) < rect.Width ? rect.Height + 10 : rect.Width;
                btn.Height = rect.Height;
                btn.Click += Btn_Click;
                dgvTable.Controls.Add(btn);
                // btnInfo records the cell's column and row, and the name "btn" is how the resize
                // and paint handlers find the button again.
                btnInfo.Add(btn, new int[] { e.ColumnIndex, e.RowIndex });
                btn.Location = new Point(rect.Right - btn.Width, rect.Y);
            }
        }
        /// <summary>"..."按钮的点击事件</summary>
        private void Btn_Click(object sender, EventArgs e) {//弹出辅助器
            if (dgvTable.SelectedCells.Count == 0)
                return;
            // The dialog edits the Desc of the selected row's column entry, starting from its
            // current table and row numbers.
            int row = dgvTable.SelectedCells[0].RowIndex;
            var desc = (dgvTable.DataSource as BindingList<RecipeColAttr>)[row].Desc;
            var tables = ProjectControl.Instance.ProjectDataTableControl.StringLabelTableControl.GetDT();
            StringStatusForm form = new StringStatusForm(desc.TableNo, desc.RowNo);
            if (form.ShowDialog() == DialogResult.OK) {
                // A new table and row are stored only when the dialog returns OK and both are set,
                // meaning neither is -1.
                if (form.CurrentTable != -1 && form.CurrentRow != -1) {
                    desc.TableNo = (short)form.CurrentTable;
                    desc.RowNo = (short)form.CurrentRow;
                }
            }
            dgvTable.Refresh();
        }
        //行/列宽度变化，则调整“...”按钮控件
        private void DgvTable_RowHeightChanged(object sender, DataGridViewRowEventArgs e) {//行变化
            // Refits the overlay button to its recorded cell after a row height change: width is
            // the cell height plus 15, capped at the cell width, and height is one pixel less than
            // the cell.
            if (dgvTable.Controls.ContainsKey("btn")) {
                Button tmp = dgvTable.Controls["btn"] as Button;
                if (btnInfo.ContainsKey(tmp)) {
                    Rectangle rect = dgvTable.GetCellDisplayRectangle(btnInfo[tmp][0], btnInfo[tmp][1], true);
                    tmp.Width = (rect.Height + 15) < rect.Width ? rect.Height + 15 : rect.Width;
                    tmp.Height = rect.Height - 1;
                    tmp.Location = new Point(rect.Right - tmp.Width, rect.Y);
                }
            }
        }

        private void DgvTable_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {//列变化
            // Same refit as for a row height change, run when a column width changes.
            if (dgvTable.Controls.ContainsKey("btn")) {
                Button tmp = dgvTable.Controls["btn"] as Button;
                if (btnInfo.ContainsKey(tmp)) {
                    Rectangle rect = dgvTable.GetCellDisplayRectangle(btnInfo[tmp][0], btnInfo[tmp][1], true);
                    tmp.Width = (rect.Height + 15) < rect.Width ? rect.Height + 15 : rect.Width;
                    tmp.Height = rect.Height - 1;
                    tmp.Location = new Point(rect.Right - tmp.Width, rect.Y);
                }
            }
        }

        private void DgvTable_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            if (dgvTable.Controls.ContainsKey("btn")) {
                Button tmp = dgvTable.Controls["btn"] as Button;
                if (btnInfo.ContainsKey(tmp)) {
                    Rectangle rect = dgvTable.GetCellDisplayRectangle(btnInfo[tmp][0], btnInfo[tmp][1], true);
                    // GetCellDisplayRectangle gives an empty rectangle for a cell that is not on
                    // screen, so the button is hidden while its cell is scrolled out of view.
                    if (rect.Width == 0 || rect.Height == 0) {
                        tmp.Visible = false;
                    }
                    else {
                        tmp.Visible = true;
                    }
                }
            }
        }
        //滚动滚动条，dgvTable的按钮也滚动
        private void DgvTable_Scroll(object sender, ScrollEventArgs e) {
            foreach (Control ctrl in dgvTable.Controls) {
                if (ctrl is Button) {
                    Button btn = ctrl as Button;
                    // Horizontal scroll values are in pixels, but vertical ones are in rows, so
                    // the vertical shift is multiplied by the row template height. Scrolling down
                    // 2 rows with 22-pixel rows moves the button up 44 pixels.
                    if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                        btn.Left += (e.OldValue - e.NewValue);
                    }
                    else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) {
                        btn.Top += (dgvTable.RowTemplate.Height * (e.OldValue - e.NewValue));
                    }
                }
            }
        }

        private void ChkSerialNo_CheckedChanged(object sender, EventArgs e) {//“序号”
            int index = 0;
            var list = this.dgvTable.DataSource as BindingList<RecipeColAttr>;
            // When ticked, the "序号" entry, either the existing one or a new one, is moved to index
            // 0 and index stays 0.
            if (chkSerialNo.Checked) {
                RecipeColAttr colAttr = list.ToList().Find(t => t.Title == "序号");
                if (colAttr != null) {
                    list.Remove(colAttr);
                }
                else {
                    colAttr = new RecipeColAttr("序号", LanguageHelper.Ins.GetValueFromText("序号"));
                }
                list.Insert(0, colAttr);
            }
            else {
                // When unticked, the entry is kept in the list and only its row is hidden; if it
                // is missing, it is first inserted at index 0.
                int tmp = list.ToList().FindIndex(t => t.Title == "序号");
                if (tmp == -1) {
                    list.Insert(index, new RecipeColAttr("序号", LanguageHelper.Ins.GetValueFromText("序号")));
                }
                else {
                    index = tmp;
                }
            }
            CurrencyManager currencyManager = (CurrencyManager)this.BindingContext[this.dgvTable.DataSource];
            currencyManager.SuspendBinding();
            // The row is hidden or shown with binding suspended. The "名称" row's visibility is then
            // reapplied, because its position may have shifted.
            this.dgvTable.Rows[index].Visible = this.chkSerialNo.Checked;
            index = list.ToList().FindIndex(t => t.Title == "名称");
            if (index >= 0 && index < list.Count) {
                this.dgvTable.Rows[index].Visible = this.chkRowTitle.Checked;
            }
            currencyManager.ResumeBinding();
            this.grpSerialStyle.Visible = chkSerialNo.Checked && chkSerialNo.Enabled;
        }

        private void ChkRowTitle_CheckedChanged(object sender, EventArgs e) {//“名称”
            // The target position for "名称" is 1 when "序号" is ticked and 0 otherwise.
            int index = Convert.ToInt32(chkSerialNo.Checked);
            var list = this.dgvTable.DataSource as BindingList<RecipeColAttr>;
            if (chkRowTitle.Checked) {
                RecipeColAttr colAttr = list.ToList().Find(t => t.Title == "名称");
                if (colAttr != null) {
                    list.Remove(colAttr);
                }
                else {
                    colAttr = new RecipeColAttr("名称", LanguageHelper.Ins.GetValueFromText("名称"));
                }
                list.Insert(index, colAttr);
            }
            else {
                // When unticked, the "名称" entry stays in the list but is hidden, and it is
                // inserted first if missing.
                int tmp = list.ToList().FindIndex(t => t.Title == "名称");
                if (tmp == -1) {
                    list.Insert(index, new RecipeColAttr("名称", LanguageHelper.Ins.GetValueFromText("名称")));
                }
                else {
                    index = tmp;
                }
            }
            CurrencyManager currencyManager = (CurrencyManager)this.BindingContext[this.dgvTable.DataSource];
            currencyManager.SuspendBinding();
            this.dgvTable.Rows[index].Visible = this.chkRowTitle.Checked;
            // Reapplies the "序号" row visibility after "名称" has been moved.
            index = list.ToList().FindIndex(t => t.Title == "序号");
            if (index >= 0 && index < list.Count) {
                this.dgvTable.Rows[index].Visible = this.chkSerialNo.Checked;
            }
            currencyManager.ResumeBinding();
        }

        private void ChkColTitle_CheckedChanged(object sender, EventArgs e) {
            this.tableStringStyle.SetTitleUsed(chkColTitle.Checked, 1);
            lblColorColTitle.Enabled = chkColTitle.Checked;
            cmbColorColTitle.Enabled = chkColTitle.Checked;
        }
        //TableStringStyleCtrl
        private void TableStringStyle_SelectedLanguageChanged(object sender, Hmi.BaseTool.EventArg.IntEventArgs e) {
            // Refreshing makes DgvTable_CellFormatting redraw column 1 in the newly chosen
            // language.
            this.languageIndex = e.Info;
            dgvTable.Refresh();
        }
        //列表：“上移”
        private void BtnUp_Click(object sender, EventArgs e) {
            if (dgvTable.SelectedCells.Count == 0)
                return;
            int curRow = dgvTable.SelectedCells[0].RowIndex;
            // Moving up is allowed only when the row above is not one of the ticked fixed rows.
            // With both ticked, row 3 can move up, but row 2 cannot.
            if ((chkSerialNo.Checked && chkRowTitle.Checked && curRow > 2) || (chkSerialNo.Checked != chkRowTitle.Checked && curRow > 1) || (!chkSerialNo.Checked && !chkRowTitle.Checked && curRow > 0)) {
                var list = dgvTable.DataSource as BindingList<RecipeColAttr>;
                // The item above is removed and reinserted at curRow, so the selected item moves
                // up by one.
                var item = list[curRow - 1];
                list.RemoveAt(curRow - 1);
                list.Insert(curRow, item);
            }
        }
        //列表：“下移”
        private void BtnDown_Click(object sender, EventArgs e) {
            if (dgvTable.SelectedCells.Count == 0)
                return;
            int curRow = dgvTable.SelectedCells[0].RowIndex;
            // The selected row must be past the ticked fixed rows and not the last row. The row
            // below is then moved above it, and the grid scrolls so curRow is the first row shown.
            if (((chkSerialNo.Checked && chkRowTitle.Checked && curRow > 1) || (chkSerialNo.Checked != chkRowTitle.Checked && curRow > 0) || (!chkSerialNo.Checked && !chkRowTitle.Checked && curRow > -1)) && curRow < dgvTable.RowCount - 1) {
                var list = dgvTable.DataSource as BindingList<RecipeColAttr>;
                var item = list[curRow + 1];
                list.RemoveAt(curRow + 1);
                list.Insert(curRow, item);
                dgvTable.FirstDisplayedScrollingRowIndex = curRow;
            }
        }
        //列表：默认显示顺序
        private void BtnDefault_Click(object sender, EventArgs e) {
            var list = dgvTable.DataSource as BindingList<RecipeColAttr>;
            // Sorts a copy by Id and then refills the same BindingList, so the grid binding and
            // the instance cached in recipeAttrs stay the same.
            List<RecipeColAttr> items = new List<RecipeColAttr>(list);
            items.Sort((x, y) => { return x.Id.CompareTo(y.Id); });
            list.Clear();
            foreach (var item in items) list.Add(item);
        }
        //外观模式改变
        private void RdoMode_CheckedChanged(object sender, EventArgs e) {
            var radio = sender as RadioButton;
            // The unchecked radio also raises this event, so it is ignored here and does not undo
            // the switch.
            if (!radio.Checked)
                return;
            // Exactly one of the two layout panels is shown, and the other radio button is
            // unchecked to match.
            if (radio.Name == "rdoSource") {
                tlpSource.Visible = true;
                tlpCustom.Visible = false;
                rdoCustom.Checked = false;
            }
            else if (radio.Name == "rdoCustom") {
                tlpCustom.Visible = true;
                tlpSource.Visible = false;
                rdoSource.Checked = false;
            }
        }
        //样式设置
        private void BtnStyleChoose_Click(object sender, EventArgs e) {
            // The configuration is replaced only when the style dialog returns OK and a non-null
            // Config.
            TableStyleForm form = new TableStyleForm(this.config, "DataForm_??.svg", @"Resource\Pic\DataForm");
            if (form.ShowDialog() == DialogResult.OK) {
                if (form.Config != null) {
                    this.config = form.Config;
                }
            }
        }

        private void ChkDiffColor_CheckedChangd(object sender, EventArgs e) {
            // With alternating colours the first colour label names the odd rows and the even-row
            // colour controls appear; without them it is a single background colour.
            this.lblOddColor.Text = chkDiffColor.Checked ? LanguageHelper.Ins.GetValueFromText("奇行颜色") : LanguageHelper.Ins.GetValueFromText("背景颜色");
            this.lblEvenColor.Visible = chkDiffColor.Checked;
            this.cmbEvenColor.Visible = chkDiffColor.Checked;
        }

        private void PresetPanel_SelectedStyleChanged(object sender, EventArgs e) {
            this.grpBorder.Visible = presetPanel.IsFrameUsed;
            // A border or grid group that becomes visible with a size of 0 is given size 1, so the
            // chosen preset is actually drawn.
            if (this.grpBorder.Visible && borderPanel.BorderSize == 0) {
                borderPanel.BorderSize = 1;
            }
            this.grpGrid.Visible = presetPanel.IsHorizontalUsed || presetPanel.IsVerticalUsed;
            if (this.grpGrid.Visible && gridPanel.BorderSize == 0) {
                gridPanel.BorderSize = 1;
            }
            // The custom group height has three fixed values: one when both border and grid groups
            // are shown, one when neither is shown, and one in between when only one is shown.
            if (this.presetPanel.IsFrameUsed && (this.presetPanel.IsHorizontalUsed || this.presetPanel.IsVerticalUsed)) {
                this.grpCustom.Height = 422;
            }
            else if (!this.presetPanel.IsFrameUsed && !this.presetPanel.IsHorizontalUsed && !this.presetPanel.IsVerticalUsed) {
                this.grpCustom.Height = 166;
            }
            else {
                this.grpCustom.Height = 294;
            }
        }

        private void ChkSearchUsed_CheckedChanged(object sender, EventArgs e) {
            this.grpMethod.Visible = chkSearchUsed.Checked;
            this.grpSetting.Visible = chkSearchUsed.Checked;
            // When search is turned on, keyword search is selected by default if no search method
            // is chosen yet.
            if (!rdoByKeyword.Checked && !rdoByGroupNo.Checked && !rdoByVarInfo.Checked)
                rdoByKeyword.Checked = true;
        }
        #endregion
    }
}
