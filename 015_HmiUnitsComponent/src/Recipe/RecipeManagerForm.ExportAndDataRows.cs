/*
 * Builds the recipe manager's Excel export and keeps the recipe data grid, the element grid and
 * the in-memory recipe groups in step. Export flattens the groups in recipeTbs into a DataTable of
 * group, address and element columns and writes it to a first worksheet. It then adds a second
 * sheet of per-group data values and saves the package with EPPlus. The add, insert and delete row
 * handlers change the DataTable bound to dgvData and make the same change in each element's
 * RecipeData dictionary, whose keys are the data names shown in the grid's second column.
 * Element-type edits in dgvElement adjust format, length and digit counts, update the total recipe
 * length and convert the stored values to the new type.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Microsoft.Win32;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;


namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeManagerForm : HMIBaseForm
    {
        /// <summary>
        /// 导出配方
        /// </summary>
        /// <param name="excelPath">表格存储路径</param>
        /// <param name="dt">需要存储的表</param>
        /// <returns></returns>
        private bool ExportToExcel(string excelPath, DataTable dt)
        {
            // A null table is logged and reported as failure before any workbook is created, so
            // the caller gets false and no file is touched.
            if (dt == null)
            {
                LoggingService.Error("导出的数据表为空");
                return false;
            }
            // The package lives only inside this using block, so both worksheets must be filled
            // and saved before the block ends.
            using (ExcelPackage excelPackage = new ExcelPackage())
            {
                // The first sheet takes the DataTable's name, which is "配方组" when the table comes
                // from CreateRecipeTable.
                ExcelWorksheet workSheet = excelPackage.Workbook.Worksheets.Add(dt.TableName);
                // excelRange holds the column letters that end the styled ranges. It stays empty
                // when the column count is above 702.
                string excelRange = "";
                if (dt.Columns.Count < 26)
                {
                    // Single-letter case: the letter is 'A' plus the column count. For the 22
                    // columns built by CreateRecipeTable this gives 'W', so the header range is
                    // "A1:W1".
                    excelRange = ((char)(65 + dt.Columns.Count)).ToString();
                }
                else if (dt.Columns.Count <= 702)
                {
                    // Two-letter case: the first letter comes from (count - 26) / 26 and the
                    // second from (count - 26) % 26, each added to 'A'.
                    excelRange = string.Concat(
                        ((char)(65 + ((dt.Columns.Count - 26) / 26))).ToString(),
                        ((char)(65 + ((dt.Columns.Count - 26) % 26))).ToString());
                }

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Row 1 holds the column names. EPPlus cells are 1-based, so DataTable column
                    // i goes to sheet column i + 1.
                    workSheet.Cells[1, i + 1].Value = dt.Columns[i].ColumnName;
                }
                // The font, size, centring and auto-fit all apply to the same header range, so
                // changing the range logic changes every one of them.
                workSheet.Cells[string.Concat("A1:" + excelRange + "1")].Style.Font.Name = "微软雅黑";
                workSheet.Cells[string.Concat("A1:" + excelRange + "1")].Style.Font.Size = 10f;
                workSheet.Cells[string.Concat("A1:" + excelRange + "1")].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                workSheet.Cells[string.Concat("A1:" + excelRange + "1")].AutoFitColumns();

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        // Data starts at row 2, below the header. Each cell takes the raw
                        // DataTable value, so ints and bools keep their types in the sheet rather
                        // than becoming text.
                        workSheet.Cells[j + 2, k + 1].Value = dt.Rows[j][k];
                    }
                }

                StringBuilder stringBuilder = new StringBuilder();
                // The body range runs from A2 to the last data row. With no rows it still ends at
                // row 2, which keeps the address valid. For example, 5 rows with excelRange "W"
                // gives "A2:W6".
                stringBuilder.AppendFormat("A2:{0}{1}", excelRange, dt.Rows.Count == 0 ? 2 : dt.Rows.Count + 1);
                workSheet.Cells[stringBuilder.ToString()].Style.Font.Name = "微软雅黑";
                workSheet.Cells[stringBuilder.ToString()].Style.Font.Size = 10f;
                workSheet.Cells[stringBuilder.ToString()].AutoFitColumns();

                // 其它配方导出
                ExportRecipeData(excelPackage.Workbook.Worksheets.Add(LanguageHelper.Ins.GetValueFromText("配方数据")));

                // The save is skipped, and false returned, only when the target file exists and
                // FileHelper reports it occupied. Both sheets are already built by then, so
                // nothing is written on this path.
                if (FileHelper.IsFileOccupied(excelPath, true) && File.Exists(excelPath))
                {
                    LoggingService.Error(dt.TableName + "已打开, 导出失败");
                    return false;
                }
                // SaveAs creates or overwrites the file at excelPath.
                excelPackage.SaveAs(new FileInfo(excelPath));
            }
            return true;
        }

        /// <summary>
        /// 创建配方组表
        /// </summary>
        /// <param name="isImport">是否是导入, true为导入</param>
        /// <returns></returns>
        private DataTable CreateRecipeTable(bool isImport = false)
        {
            // Every value row written below fills the group and address columns (配方组名称, 设备名称
            // and so on) as well as the element columns. The address columns stay empty for a group
            // without an external address or its register, and import reads an empty cell as "", so
            // they are text.
            DataTable dt = new DataTable("配方组");

            // Column names double as the keys that the row-filling code below uses. Renaming one
            // here requires the same change there and in any import code that reads these headers.
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("配方组名称", typeof(string));
            dt.Columns.Add("配方数据量", typeof(int));
            dt.Columns.Add("使用外部地址", typeof(bool));
            dt.Columns.Add("设备名称", typeof(string));
            dt.Columns.Add("寄存器名称", typeof(string));
            dt.Columns.Add("寄存器地址", typeof(string));
            dt.Columns.Add("字节数", typeof(string));
            dt.Columns.Add("数据类型", typeof(string));
            dt.Columns.Add("数据格式", typeof(string));
            dt.Columns.Add("间接指定设备", typeof(string));
            dt.Columns.Add("间接指定寄存器", typeof(string));
            dt.Columns.Add("间接指定地址", typeof(string));
            dt.Columns.Add("间接指定字节数", typeof(string));
            dt.Columns.Add("间接指定数据类型", typeof(string));
            dt.Columns.Add("间接指定数据格式", typeof(string));
            dt.Columns.Add("元素名称", typeof(string));
            dt.Columns.Add("元素类型", typeof(string));
            dt.Columns.Add("元素格式", typeof(string));
            dt.Columns.Add("占用字数", typeof(int));
            dt.Columns.Add("整数位", typeof(int));
            dt.Columns.Add("小数位", typeof(int));

            // When isImport is true only the empty schema is returned, so a caller gets the column
            // layout with no rows.
            if (isImport == false)
            {
                // One row is written per element of each group, and the group-level values are
                // repeated on every row of that group.
                foreach (RecipeTable recipeTable in recipeTbs)
                {
                    // dev and offsetDev1 hold the device and register names of the group's
                    // address. dev1 and offsetDev hold those of its indirect (offset) variable.
                    // All four start empty so that groups without an external address leave those
                    // cells blank.
                    string dev1 = string.Empty;
                    string offsetDev1 = string.Empty;
                    string dev = string.Empty;
                    string offsetDev = string.Empty;

                    if (recipeTable.VarIdRef.IsEmpty == false &&
                        recipeTable.VarIdRef.VarInfo == null)
                    {
                        recipeTable.VarIdRef.VarInfo = recipeTable.VarIdRef.VarInfo;
                    }

                    // Device and register names are looked up once per group, before the element
                    // loop, and then reused for each of the group's rows.
                    if (recipeTable.ExternalAddrUsed == true && !recipeTable.VarIdRef.IsEmpty)
                    {
                        PrjDev prjDev = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(recipeTable.VarIdRef.VarInfo.DevId);
                        dev = prjDev.DevName;
                        offsetDev1 = ProjectControl.Instance.ProjectDeviceControl.GetRegName(recipeTable.VarIdRef.VarInfo);

                        // The indirect columns are filled only when the address variable has an
                        // OffsetDataVar. Otherwise they stay empty.
                        if (recipeTable.VarIdRef.VarInfo.OffsetDataVar != null)
                        {
                            DataVarInfo dataVarInfo = recipeTable.VarIdRef.VarInfo.OffsetDataVar;
                            PrjDev dev2 = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(dataVarInfo.DevId);
                            dev1 = dev2.DevName;
                            offsetDev = ProjectControl.Instance.ProjectDeviceControl.GetRegName(dataVarInfo);
                        }
                    }
                    // recipeTable.Get() yields the group's elements. A group with no elements adds
                    // no rows at all.
                    foreach (var item in recipeTable.Get())
                    {
                        var r = dt.NewRow();

                        // 序号 runs across all groups because it uses the table's current row count.
                        // For example, a group of 2 elements followed by a group of 3 gives 1
                        // through 5.
                        r["序号"] = dt.Rows.Count + 1;
                        r["配方组名称"] = recipeTable.RecipeTag;
                        r["配方数据量"] = recipeTable.RecipeDataNum;
                        r["使用外部地址"] = recipeTable.ExternalAddrUsed;
                        if (recipeTable.ExternalAddrUsed == true && !recipeTable.VarIdRef.IsEmpty)
                        {
                            r["设备名称"] = dev;
                            r["寄存器名称"] = offsetDev1;
                            r["寄存器地址"] = recipeTable.VarIdRef.VarInfo.Addr;
                            r["字节数"] = recipeTable.VarIdRef.VarInfo.Count;
                            // The stored integer codes are cast to their enums so the sheet shows
                            // names rather than numbers. The same is done for the format and for
                            // the indirect variable.
                            r["数据类型"] = ((VarDataTypes)(recipeTable.VarIdRef.VarInfo.DataType)).ToString();
                            r["数据格式"] = ((DigitalFmts)(recipeTable.VarIdRef.VarInfo.DataFmt)).ToString();
                            if (recipeTable.VarIdRef.VarInfo.OffsetDataVar != null)
                            {
                                DataVarInfo dataVarInfo = recipeTable.VarIdRef.VarInfo.OffsetDataVar;
                                r["间接指定设备"] = dev1;
                                r["间接指定寄存器"] = offsetDev;
                                r["间接指定地址"] = dataVarInfo.Addr;
                                r["间接指定字节数"] = dataVarInfo.Count;
                                r["间接指定数据类型"] = ((VarDataTypes)(dataVarInfo.DataType)).ToString();
                                r["间接指定数据格式"] = ((DigitalFmts)(dataVarInfo.DataFmt)).ToString();
                            }
                        }

                        r["元素名称"] = item.Tag;
                        r["元素类型"] = item.DataTypeStr;
                        r["元素格式"] = item.DataFmtStr;
                        r["占用字数"] = item.UsedNum;
                        r["整数位"] = item.IntegerNum;
                        r["小数位"] = item.DecimalNum;
                        dt.Rows.Add(r);
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// 导出配方历史数据
        /// </summary>
        /// <param name="workSheet"></param>
        private void ExportRecipeData(ExcelWorksheet workSheet)
        {
            // h is the next sheet row to write. w grows to the largest data count seen and bounds
            // the auto-fit range at the end.
            int h = 1;
            int w = 1;
            for (int i = 0; i < recipeTbs.Count; i++)
            {
                var recipeTb = recipeTbs[i];

                // Each group starts with a header row: number, group name and data name in columns
                // 1 to 3, with element names added from column 4 onward.
                workSheet.Cells[h, 1].Value = LanguageHelper.Ins.GetValueFromText("序号");
                workSheet.Cells[h, 2].Value = LanguageHelper.Ins.GetValueFromText("配方组名称");
                workSheet.Cells[h, 3].Value = LanguageHelper.Ins.GetValueFromText("数据名称");
                // After this increment h points at the group's first data row, which also carries
                // the group's number and name.
                h++;

                workSheet.Cells[h, 1].Value = i + 1;
                workSheet.Cells[h, 2].Value = recipeTb.RecipeTag;

                var recipeItems = recipeTb.Get();
                if (recipeItems.Count > 0)
                {
                    // Each element j fills column j + 4. Its tag goes in the header row above, and
                    // its values go downward in the order of its RecipeData entries.
                    for (int j = 0; j < recipeItems.Count; j++)
                    {
                        // h1 restarts at the group's first data row for every element, so all
                        // elements share the same rows.
                        int h1 = h;
                        workSheet.Cells[h1 - 1, j + 4].Value = recipeItems[j].Tag;

                        foreach (var item in recipeItems[j].RecipeData)
                        {
                            // Column 3 takes the data name from whichever element reaches that row
                            // first, so later elements do not overwrite it.
                            if (workSheet.Cells[h1, 3].Value == null)
                                workSheet.Cells[h1, 3].Value = item.Key;

                            workSheet.Cells[h1++, j + 4].Value = item.Value;
                        }
                    }
                    // Row advance and width use the first element's data count. For a group whose
                    // first element has 4 entries, h moves 4 rows down past the data block.
                    w = Math.Max(w, recipeItems[0].RecipeData.Count);
                    h += recipeItems[0].RecipeData.Count;
                }
            }
            // The auto-fit covers rows 1 to h and columns 1 to w.
            using (var r = workSheet.Cells[1, 1, h, w])
            {
                r.AutoFitColumns();
            }
        }

        #region 配方组
        /// <summary>
        /// 插入数据组
        /// </summary>
        private void TsBtnRecipeAdd_Click(object sender, EventArgs e)
        {
            // 检查是否超过最大数据量
            if (lstGroups.SelectedItem == null) return;
            // The selected list item is the RecipeTable whose data rows are shown in dgvData.
            RecipeTable recipeTb = (RecipeTable)lstGroups.SelectedItem;

            // RecipeDataNum is the group's row limit. Adding stops with a message once the grid
            // holds that many rows.
            if (dgvData.RowCount == recipeTb.RecipeDataNum)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前配方已达数据上限"),
                                 LanguageHelper.Ins.GetValueFromText("提示"),
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
                return;
            }
            // The new row's number and default name both start from the current row count. For 3
            // rows this is 3 and "数据3" in the translated prefix.
            int dataNo = dgvData.RowCount;
            string dataName = LanguageHelper.Ins.GetValueFromText("数据") + dataNo;
            // 存在配方列表元素不一样 去元素名称最多的
            List<string> objectNames = new List<string>();

            if (recipeTb.Count > 0)
                objectNames = recipeTb.Get(0).RecipeData.Keys.ToList();

            while (true)
            {
                if (objectNames.FindIndex(t => t == dataName) == -1)
                {
                    break;
                }
                // The number is bumped until the name is free. For example, if "数据3" is taken and
                // "数据4" is free, the row becomes number 4, named "数据4".
                dataName = LanguageHelper.Ins.GetValueFromText("数据") + ++dataNo;
            }
            DataTable rdtbl = dgvData.DataSource as DataTable;
            var r = rdtbl.NewRow();
            r["序号"] = dataNo;
            r["名称"] = dataName;
            foreach (var item in recipeTb.Get())
            {
                // An element name with special characters stops the add with a message.
                if (StringHelper.IsSpecialCharSingleBracket(item.Tag))
                {
                    MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("元素【{0}】含有非法字符，请修改元素名称!"), item.Tag),
                                     LanguageHelper.Ins.GetValueFromText("提示"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                    return;
                }
                // The grid cell and the element's RecipeData get the same string, which
                // ConvertToString builds from 0 for that element's type, so the grid and the model
                // hold equal defaults.
                r[item.Tag] = ConvertToString(0, item);

                item.RecipeData.Add(dataName, r[item.Tag].ToString());
            }
            rdtbl.Rows.Add(r);
            // Clearing and re-assigning DataSource rebinds the grid, so the id column's read-only
            // flag and the unsortable columns are set again right after.
            dgvData.DataSource = null;
            dgvData.DataSource = rdtbl;
            dgvData.Columns["id"].ReadOnly = true;
            for (int i = 0; i < dgvData.RowCount; i++)
            {
                // Only the new last row stays selected, and the grid scrolls to it.
                dgvData.Rows[i].Selected = (i == dgvData.RowCount - 1);
            }
            dgvData.FirstDisplayedScrollingRowIndex = (dgvData.RowCount - 1);
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                // Sorting is turned off so grid row indexes keep matching the row positions used
                // by insert and delete.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            SetBtnStatus();
        }

        /// <summary>
        /// Builds the default name the same way as the add handler but places the new row after the
        /// selection instead of at the end.
        /// </summary>
        private void TsBtnRecipeIns_Click(object sender, EventArgs e)
        {
            // 检查是否超过最大数据量
            if (lstGroups.SelectedItem == null) return;
            RecipeTable recipeTb = (RecipeTable)lstGroups.SelectedItem;

            if (dgvData.RowCount == recipeTb.RecipeDataNum)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前配方已达数据上限"),
                                 LanguageHelper.Ins.GetValueFromText("提示"),
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
                return;
            }
            int dataNo = dgvData.RowCount;
            string dataName = LanguageHelper.Ins.GetValueFromText("数据") + dataNo;
            // 存在配方列表元素不一样 去元素名称最多的
            List<string> objectNames = new List<string>();

            if (recipeTb.Count > 0)
                objectNames = recipeTb.Get(0).RecipeData.Keys.ToList();

            while (true)
            {
                if (objectNames.FindIndex(t => t == dataName) == -1)
                {
                    break;
                }
                dataName = LanguageHelper.Ins.GetValueFromText("数据") + ++dataNo;
            }

            // The insertion point is one past the highest selected row index, or the end when
            // nothing is selected. For example, with rows 1 and 3 selected out of 5, the new row
            // goes to index 4.
            int maxSelectedRowIndex = dgvData.RowCount;
            if (dgvData.SelectedRows.Count > 0)
            {
                maxSelectedRowIndex = dgvData.SelectedRows[0].Index;
                for (int i = 1; i < dgvData.SelectedRows.Count; i++)
                {
                    maxSelectedRowIndex = Math.Max(maxSelectedRowIndex, dgvData.SelectedRows[i].Index);
                }
                maxSelectedRowIndex++;
            }
            DataTable rdtbl = dgvData.DataSource as DataTable;
            var r = rdtbl.NewRow();
            r["序号"] = maxSelectedRowIndex;
            r["名称"] = dataName;
            // Each element's RecipeData is turned into a list, the new entry with value "0" is
            // inserted at the insertion index, and a new dictionary is built from that list and
            // assigned back to RecipeData.
            for (int i = 0; i < recipeTb.Count; i++)
            {
                RecipeItem item = recipeTb.Get()[i];
                if (StringHelper.IsSpecialCharSingleBracket(item.Tag))
                {
                    MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("元素【{0}】含有非法字符，请修改元素名称!"), item.Tag),
                                     LanguageHelper.Ins.GetValueFromText("提示"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                    return;
                }
                var t = item.RecipeData.ToList();
                t.Insert(maxSelectedRowIndex,
                    new KeyValuePair<string, string>(dataName, "0"));
                item.RecipeData = t.ToDictionary(p => p.Key, p => p.Value);
                r[item.Tag] = 0;
            }

            // The DataTable row is inserted at the same index used for the RecipeData lists.
            rdtbl.Rows.InsertAt(r, maxSelectedRowIndex);
            dgvData.DataSource = null;
            dgvData.DataSource = rdtbl;
            dgvData.Columns["id"].ReadOnly = true;
            for (int i = 0; i < dgvData.RowCount; i++)
            {
                // Rows after the inserted one are renumbered in column 0 to their row index. The
                // inserted row keeps the number it was given.
                if (i > maxSelectedRowIndex)
                    dgvData[0, i].Value = i;

                dgvData.Rows[i].Selected = (i == maxSelectedRowIndex);
            }
            dgvData.FirstDisplayedScrollingRowIndex = maxSelectedRowIndex;
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            SetBtnStatus();
        }

        private void TsBtnRecipeDel_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a group is chosen and at least one data row is selected.
            if (dgvData.SelectedRows.Count == 0 || lstGroups.SelectedItem == null) return;

            RecipeTable recipeTb = (RecipeTable)lstGroups.SelectedItem;
            DataTable rdtbl = dgvData.DataSource as DataTable;

            // The loop runs once per originally selected row and each time takes SelectedRows[0].
            // It reads that row's name from column 1 before removing the row, then deletes that
            // name from every element's RecipeData.
            int removeCount = dgvData.SelectedRows.Count;
            int minRowIndex = dgvData.SelectedRows[0].Index;
            while (removeCount > 0)
            {
                minRowIndex = dgvData.SelectedRows[0].Index;
                string dataName = dgvData[1, minRowIndex].Value.ToString();

                rdtbl.Rows.RemoveAt(minRowIndex);
                foreach (var item in recipeTb.Get())
                {
                    if (item.RecipeData.ContainsKey(dataName))
                    {
                        item.RecipeData.Remove(dataName);
                    }
                }
                removeCount--;
            }
            // Rows from the last removed index onward are renumbered in column 0 to their row
            // index.
            for (int i = minRowIndex; i < dgvData.RowCount; i++)
            {
                dgvData[0, i].Value = i;
            }
            // When the removed rows were at the end, so that the count now equals that index, the
            // new last row is selected.
            if (dgvData.RowCount > 0 && dgvData.RowCount == minRowIndex)
            {
                dgvData.Rows[dgvData.RowCount - 1].Selected = true;
            }
            dgvData.DataSource = null;
            dgvData.DataSource = rdtbl;
            dgvData.Columns["id"].ReadOnly = true;
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            SetBtnStatus();
        }

        private void TsBtnRecipeDelAll_Click(object sender, EventArgs e)
        {
            // Debug.Assert only checks the index in debug builds.
            Debug.Assert(lstGroups.SelectedIndex < recipeTbs.Count);
            // 清除配方内所有数据组
            int selectedIndex = lstGroups.SelectedIndex;
            // The group is taken from recipeTbs by the list's selected index, not from the
            // selected item as in the other handlers.
            RecipeTable selectRecipeTb = recipeTbs[selectedIndex];
            List<RecipeItem> items = selectRecipeTb.Get();
            foreach (RecipeItem item in items)
            {
                // Every element's stored data is cleared and every row of the bound table is
                // removed. The element columns stay, so new rows can be added again.
                item.RecipeData.Clear();
            }
            DataTable rdtbl = dgvData.DataSource as DataTable;
            rdtbl.Clear();
            SetBtnStatus();
        }

        private void TsBtnRecipeCopy_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
                return;
        }

        private void TsBtnRecipePaste_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SetBtnStatus 设置按钮状态
        /// </summary>
        private void SetBtnStatus()
        {

            // Each control is enabled from a count: group-level controls need at least one entry
            // in lstRecipes, and element buttons need rows in dgvElement.
            cmbRecipeId.Enabled = lstRecipes.Items.Count > 0;
            txtRecipeTag.Enabled = lstRecipes.Items.Count > 0;
            btnDelRecipe.Enabled = lstRecipes.Items.Count > 0;
            tsBtnAdd.Enabled = lstRecipes.Items.Count > 0;
            tsBtnInsert.Enabled = dgvElement.RowCount > 0;
            tsBtnDel.Enabled = dgvElement.RowCount > 0;
            tsBtnDelAll.Enabled = tsBtnDel.Enabled;
            // Copy needs a selected element row. Paste needs a non-null copyedRecipeItems.
            tsBtnCopy.Enabled = dgvElement.SelectedRows.Count > 0;
            tsBtnPaste.Enabled = copyedRecipeItems != null;
            tsBtnImport.Enabled = lstRecipes.Items.Count > 0;
            tsBtnExport.Enabled = lstRecipes.Items.Count > 0;
            //选中项存在才能进行编辑
            toolStripLabel1.Enabled = dgvData.RowCount > 0;
            tsTxtSearchData.Enabled = dgvData.RowCount > 0;
            // Adding a data row also needs more than two grid columns, that is at least one
            // element column besides 序号 and 名称.
            tsBtnRecipeAdd.Enabled = lstGroups.Items.Count > 0 && dgvData.ColumnCount > 2;
            tsBtnRecipeInsert.Enabled = dgvData.RowCount > 0;
            tsBtnRecipeDel.Enabled = dgvData.RowCount > 0;
            tsBtnRecipeDelAll.Enabled = dgvData.RowCount > 0;
        }
        #endregion

        #region 其它
        /// <summary>
        /// 数据表的不同列的 不能编辑的单元格隐藏
        /// </summary>
        private void DgvElement_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns 3, 5 and 6 are checked against the type in column 2 and the format in column
            // 3. Rows whose type or format is null are left as they are.
            if ((e.ColumnIndex == 3 || e.ColumnIndex == 5 || e.ColumnIndex == 6) && e.RowIndex >= 0)
            {
                object type = dgvElement[2, e.RowIndex].Value;
                object fmt = dgvElement[3, e.RowIndex].Value;

                if ((type == null) || (fmt == null))
                {
                    return;
                }
                // For string types the format, integer-digit and decimal-digit cells show "-". For
                // BCD and Hex formats only the decimal-digit cell does. Only the displayed value
                // changes, not the cell's value.
                if (type.ToString().Contains("String"))
                    e.Value = "-";
                else
                {
                    if (e.ColumnIndex == 6 && (fmt.ToString() == "BCD" || fmt.ToString() == "Hex"))
                        e.Value = "-";
                }
            }
        }

        /// <summary>
        /// 不同单元格 赋予不同的值
        /// </summary>
        private void DgvElement_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control is matched to the current column by name: the type column gets
            // the type handlers and the format column gets the format handlers.
            if (dgvElement.CurrentCell.OwningColumn.Name.Equals("dataType") && e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                comboBox.SelectedValueChanged += new EventHandler(CmbType_SelectedValueChanged);
                comboBox.Leave += new EventHandler(CmbType_Leave);
            }
            //格式
            if (dgvElement.CurrentCell.OwningColumn.Name.Equals("dataFormat") && e.Control is ComboBox)
            {
                ComboBox comboBox1 = e.Control as ComboBox;
                comboBox1.SelectedValueChanged += new EventHandler(CmbFmt_SelectedValueChanged);
                comboBox1.Leave += new EventHandler(CmbFmt_Leave);
            }
        }

        #endregion

        /// <summary>
        /// 元素类型驱动下面两项
        /// </summary>
        private void CmbType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (dgvElement.SelectedRows.Count == 0) return;
            int r = dgvElement.SelectedRows[0].Index;

            // newType is taken from the edited text: the part before the first '_' is parsed as a
            // VarDataTypes name.
            VarDataTypes newType = VarDataTypes.Word;
            string tmpNewDataType = dgvElement[2, r].EditedFormattedValue.ToString();
            string[] tmpStrs = tmpNewDataType.Split(new char[] { '_' });
            // When the text has a '_' suffix the parsed value is multiplied by 32. If parsing
            // fails, TryParse leaves the enum's default value, which then becomes newType.
            if (Enum.TryParse(tmpStrs[0], out VarDataTypes tmpDataType))
            {
                if (tmpStrs.Length > 1)
                {
                    tmpDataType = (VarDataTypes)((int)tmpDataType * 32);
                }
            }
            newType = tmpDataType;

            // curFmt is read before the format list is replaced, so the previous choice can be
            // kept or checked.
            string curFmt = dgvElement[3, r].Value.ToString();

            List<string> sources = Enum.GetNames(typeof(DigitalFmts)).ToList();
            // Byte and Word drop Float from the format choices. A Float format already set is
            // reported and changed to Unsigned.
            if (newType == VarDataTypes.Byte || newType == VarDataTypes.Word)
            {
                sources.Remove(DigitalFmts.Float.ToString());

                (dgvElement[3, r] as DataGridViewComboBoxCell).DataSource = sources;

                if (curFmt == DigitalFmts.Float.ToString())
                {
                    MessageBox.Show(newType.ToString() + LanguageHelper.Ins.GetValueFromText("不支持") + DigitalFmts.Float.ToString(),
                        LanguageHelper.Ins.GetValueFromText("警告"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    dgvElement[3, r].Value = DigitalFmts.Unsigned.ToString();
                }
            }
            else
            {
                (dgvElement[3, r] as DataGridViewComboBoxCell).DataSource = sources;
                // Other types get the full list. Types whose code is below 32 keep the current
                // format, and the rest are set to Unsigned.
                dgvElement[3, r].Value = (int)newType < 32 ? curFmt : DigitalFmts.Unsigned.ToString();
            }
            // recipeLen starts as the total length without this element's old length. The new
            // length is added back after the switch. For example, a total of 10 with old length 3
            // changed to Word (length 1) gives 8.
            int oldLength = Convert.ToInt32(dgvElement[4, r].Value);
            int recipeLen = Convert.ToInt32(txtRecipeLen.Text) - oldLength;

            #region 类型变更 需修改长度
            switch (newType)
            {
                case VarDataTypes.Byte:
                case VarDataTypes.Word:
                case VarDataTypes.DWord:
                case VarDataTypes.DDWord:
                    dgvElement[4, r].Value = 1;//元素占用字数
                    break;
                case VarDataTypes.Bytes:
                    // Array types keep their old length but are capped at the byte limit divided
                    // by their element size: 1 for Bytes, 2 for Words, 4 for DWords and 8 for
                    // DDWords.
                    dgvElement[4, r].Value = Math.Min(oldLength,
                        Hmi.BaseTool.ConstValueBase.MaxByteCount);
                    break;
                case VarDataTypes.Words:
                    dgvElement[4, r].Value = Math.Min(oldLength,
                        Hmi.BaseTool.ConstValueBase.MaxByteCount / 2);
                    break;
                case VarDataTypes.DWords:
                    dgvElement[4, r].Value = Math.Min(oldLength,
                        Hmi.BaseTool.ConstValueBase.MaxByteCount / 4);
                    break;
                case VarDataTypes.DDWords:
                    dgvElement[4, r].Value = Math.Min(oldLength,
                        Hmi.BaseTool.ConstValueBase.MaxByteCount / 8);
                    break;

                default:
                    dgvElement[4, r].Value = Math.Min(oldLength,
                        Hmi.BaseTool.ConstValueBase.MaxByteCount);
                    break;
            }
            recipeLen += Convert.ToInt32(dgvElement[4, r].Value);
            #endregion

            // Only types whose code is 32 or less get their integer and decimal digit counts
            // adjusted.
            if ((int)newType > 32)
            {

            }
            else//设置整数位 小数位的值
            {
                // usedNum is the digit limit from ConvertHelper.NumericLen for the chosen format
                // and type.
                int usedNum = ConvertHelper.NumericLen((dgvElement[3, r].Value).ToString(), newType.ToString());
                if (int.TryParse(dgvElement[5, r].Value.ToString(), out int parseValue))
                {
                    if (!int.TryParse(dgvElement[6, r].Value.ToString(), out int decValue))
                    {
                        decValue = 0;
                    }
                    // Digits are clamped to usedNum. With usedNum 5, integer 6 becomes 5 with
                    // decimal 0. Integer 3 with decimal 4 keeps the integer and sets decimal to 2.
                    if (parseValue > usedNum)
                    {
                        dgvElement[5, r].Value = usedNum;
                        dgvElement[6, r].Value = 0;
                    }
                    else if (parseValue + decValue > usedNum)
                    {
                        dgvElement[6, r].Value = usedNum - parseValue;
                    }
                }
                else
                {
                    // A non-numeric integer cell is reset to usedNum capped at 4, with 0 decimals.
                    dgvElement[5, r].Value = (usedNum < 4 ? usedNum : 4);
                    dgvElement[6, r].Value = 0;
                }
            }
            #region 调用实时数据 需转换下格式
            var dataSource = dgvElement.DataSource
                as BindingList<RecipeItem>;
            Debug.Assert(r < dataSource.Count);

            var recipeItem = dataSource[r];

            // The old type is captured before DataTypeStr is updated, because the stored values
            // must be decoded with the type they were written in.
            VarDataTypes oldType = recipeItem.DataType;
            recipeItem.DataTypeStr = tmpNewDataType;

            #endregion

            // The new total length goes to both the text box and the selected group's RecipeLen.
            txtRecipeLen.Text = recipeLen.ToString();//元素设置
            if (cmbRecipeId.SelectedItem != null)
            {
                ((RecipeTable)cmbRecipeId.SelectedItem).RecipeLen = recipeLen;
            }


            //元素属性改变 数据类型变换
            List<KeyValuePair<string, string>> records = recipeItem.RecipeData.ToList();
            // Each stored value is read as a double using the old type and the item's DataFmt,
            // then rewritten with ConvertToString for the updated item. It is replaced at the same
            // index, so the key order is kept.
            for (int i = 0; i < records.Count; i++)
            {
                var key = records[i].Key;
                var dvalue = ConvertToDouble(records[i].Value, oldType, recipeItem.DataFmt);
                var newValue = ConvertToString(dvalue, recipeItem);
                records.RemoveAt(i);
                records.Insert(i, new KeyValuePair<string, string>(key, newValue));
            }
            // The dictionary is rebuilt from the converted list, and the grid is refreshed to show
            // the new type's values.
            recipeItem.RecipeData = records.ToDictionary(k => k.Key, k => k.Value);
            dgvElement.Refresh();
        }
    }
}
