/*
 * Edits the recipe tables in a dialog, working on the list returned by ObjectClone.DeepClone of
 * the project's tables, and replaces the project's tables with that list in OnOk. recipeTbs is
 * bound at once to two list boxes and a combo box, whose shared selection picks the table whose
 * elements dgvElement shows as a BindingList over that table's recipeTb list. The element add,
 * insert, delete, copy and paste handlers keep each item's Id equal to its row index. They keep
 * the table's RecipeLen and the length text box equal to the running sum of UsedNum, and rebuild
 * tmpTitle from the elements. Import reads a table sheet into a DataTable, then a recipe data
 * sheet, and rebinds all three controls to a new list.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeManagerForm : HMIBaseForm
    {
        /// <summary>
        /// Working list of tables. Import replaces it with a new instance, after which the list,
        /// group and combo controls are rebound to it.
        /// </summary>
        private BindingList<RecipeTable> recipeTbs;
        /// <summary>
        /// 选中配方表的元素名称（Id -> 名称），配方表控件据此更新列标题
        /// </summary>
        public Dictionary<int, string> tmpTitle = new Dictionary<int, string>();
        /// <summary>
        /// Items captured by Copy, stored in row order. Paste inserts clones of them, so they can
        /// be pasted into a different table than the one they came from.
        /// </summary>
        private List<RecipeItem> copyedRecipeItems;
        /// <summary>
        /// True when no name check is running. IsRecipeNameUsed clears it while its message boxes
        /// are open, so a nested call returns at once.
        /// </summary>
        private bool verifyFinishFlag = true;
        /// <summary>
        /// Upper bound on elements per table, checked by add, insert and paste before any element
        /// is added.
        /// </summary>
        private readonly int maxElementCount = 1308;
        /// <summary>
        /// Set by the import prompt: true replaces all tables with the imported ones, false merges
        /// the imported rows into the current tables. It is reset after every import attempt.
        /// </summary>
        private bool recipeCovered;

        /// <summary>
        /// 选中的配方表名
        /// </summary>
        public string RecipeName { get; set; }

        /// <summary>
        /// 配方管理：编辑工程配方表的副本，确定后写回工程
        /// </summary>
        /// <param name="ctrlName">打开本窗口的控件名（菜单打开时为空）</param>
        /// <param name="winNo">该控件所在的画面号（菜单打开时为 -1）</param>
        public RecipeManagerForm(string ctrlName, int winNo)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // OnOk later clears the project's table control and adds this list back in its current
            // order.
            recipeTbs = new BindingList<RecipeTable>(ObjectClone.DeepClone(ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable()));
            // Only the designer's columns are shown; the two combo columns below are bound by
            // property name to fixed value lists.
            dgvElement.AutoGenerateColumns = false;
            dataType.DataPropertyName = "DataTypeStr";
            dataType.DataSource = new List<string> { "Bit", "Byte", "Word", "DWord", "DDWord", "Float", "Byte_String", "Word_String", "DWord_String", "DDWord_String" };
            dataFormat.DataPropertyName = "DataFmtStr";
            dataFormat.DataSource = Enum.GetNames(typeof(DigitalFmts));
            // Handlers are attached before the DataSource assignments, so binding the combo box
            // can already raise SelectedIndexChanged.
            BindEvents();
            // The three lists share one list, so one selection (and one CurrencyManager) drives them.
            lstRecipes.DataSource = recipeTbs;
            lstGroups.DataSource = recipeTbs;
            cmbRecipeId.DataSource = recipeTbs;
            // RecipeName is given after construction, so the table is selected on Load.
            Load += (sender, e) =>
            {
                // Looks up the table passed in through RecipeName. When no tag matches, index is
                // -1 and the default selection stays.
                int index = recipeTbs.ToList().FindIndex(t => t.RecipeTag == RecipeName);
                if (index >= 0)
                    cmbRecipeId.SelectedIndex = index;
                // Called explicitly because assigning an unchanged SelectedIndex raises no event,
                // e.g. when the wanted table is already at index 0.
                CmbRecipeId_SelectedIndexChanged(cmbRecipeId, EventArgs.Empty);
            };
        }

        private void BindEvents()
        {
            btnAddRecipe.Click += BtnAddRecipe_Click;
            btnDelRecipe.Click += BtnDelRecipe_Click;
            // The table name is validated when the text box loses focus, not on each keystroke.
            txtRecipeTag.Leave += (sender, e) => IsRecipeNameUsed();
            cmbRecipeId.SelectedIndexChanged += CmbRecipeId_SelectedIndexChanged;
            cmbRecipeId.DrawItem += CmbRecipeId_DrawItem;
            lstRecipes.DrawItem += LstRecipes_DrawItem;
            lstRecipes.MeasureItem += LstRecipes_MeasureItem;
            lstGroups.DrawItem += LstAllRecipes_DrawItem;
            lstGroups.MeasureItem += LstGroups_MeasureItem;
            lstGroups.MouseClick += LstAllRecipes_MouseClick;
            // Switching tabs rebuilds the data grid for the group selected in lstGroups; Math.Max
            // maps no selection (-1) to group 0.
            tabRecipe.SelectedIndexChanged += (sender, e) => CreateRecipeDataTable(Math.Max(0, lstGroups.SelectedIndex));
            tsBtnAdd.Click += TsBtnAdd_Click;
            tsBtnInsert.Click += TsBtnInsertRecipe_Click;
            tsBtnDel.Click += TsBtnDel_Click;
            tsBtnDelAll.Click += TsBtnDelAll_Click;
            tsBtnCopy.Click += TsBtnCopy_Click;
            tsBtnPaste.Click += TsBtnPaste_Click;
            tsBtnImport.Click += TsBtnImport_Click;
            tsBtnExport.Click += TsBtnExport_Click;
            tsBtnRecipeAdd.Click += TsBtnRecipeAdd_Click;
            tsBtnRecipeInsert.Click += TsBtnRecipeIns_Click;
            tsBtnRecipeDel.Click += TsBtnRecipeDel_Click;
            tsBtnRecipeDelAll.Click += TsBtnRecipeDelAll_Click;
            tsBtnSearchData.Click += TsBtnSearchData_Click;
            tsTxtSearchData.KeyUp += TsTxtSearchData_KeyUp;
            tsTxtSearchData.TextChanged += TsTxtSearchData_TextChanged;
            dgvElement.CellFormatting += DgvElement_CellFormatting;
            dgvElement.EditingControlShowing += DgvElement_EditingControlShowing;
            dgvElement.CellValidating += DgvElement_CellValidating;
            dgvElement.CellMouseLeave += DgvElement_CellMouseLeave;
            dgvElement.DataError += DgvElement_DataError;
            dgvElement.DataSourceChanged += DgvElement_DataSourceChanged;
            dgvElement.CellBeginEdit += DgvElement_CellBeginEdit;
            dgvElement.SelectionChanged += (sender, e) => SetBtnStatus();
            nudRecipeGrpNum.ValueChanged += NudRecipeGrpNum_ValueChanged;
            chkOutAddr.CheckedChanged += ChkOutAddr_CheckedChanged;
            rdoNum.CheckedChanged += RdoVar_CheckedChanged;
            rdoName.CheckedChanged += RdoVar_CheckedChanged;
            btnNumVar.Click += BtnNumVar_Click;
            btnNameVar.Click += BtnNameVar_Click;
        }

        /// <summary>
        /// 选中配方表：显示其名称、长度、数据条数、外部地址与元素
        /// </summary>
        private void CmbRecipeId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty; the grid is then unbound and the
            // buttons updated.
            var tb = cmbRecipeId.SelectedItem as RecipeTable;
            tmpTitle.Clear();
            if (tb == null)
            {
                dgvElement.DataSource = null;
                SetBtnStatus();
                return;
            }
            txtRecipeTag.Text = tb.RecipeTag;
            // Makes the loaded tag the text that Undo returns to when IsRecipeNameUsed rejects an
            // edit.
            txtRecipeTag.ClearUndo();
            txtRecipeLen.Text = tb.RecipeLen.ToString();
            // Clamps the stored data count into the box's range, because assigning a Value outside
            // Minimum..Maximum throws ArgumentOutOfRangeException.
            nudRecipeGrpNum.Value = Math.Max(nudRecipeGrpNum.Minimum, Math.Min(nudRecipeGrpNum.Maximum, tb.RecipeDataNum));
            chkOutAddr.Checked = tb.ExternalAddrUsed;
            rdoNum.Checked = tb.SearchType == 0;
            rdoName.Checked = tb.SearchType == 1;
            // Called directly so the outer-address controls follow the table even when Checked did
            // not change and no event fired.
            ChkOutAddr_CheckedChanged(chkOutAddr, EventArgs.Empty);
            var numVar = tb.VarIdRef.VarInfo;
            // Shows the table's number variable on btnNumVar and, below, its name variable on
            // btnNameVar.
            PartHelper.InitControlByVar(tb.VarIdRef, ref numVar, 0, btnNumVar);
            var nameVar = tb.NameVarIdRef.VarInfo;
            PartHelper.InitControlByVar(tb.NameVarIdRef, ref nameVar, 2, btnNameVar);
            foreach (var item in tb.recipeTb)
                tmpTitle[item.Id] = item.Tag;
            // BindingList wraps the table's own recipeTb list, so grid edits and the element
            // handlers change the table directly.
            dgvElement.DataSource = new BindingList<RecipeItem>(tb.recipeTb);
            SetBtnStatus();
        }

        /// <summary>
        /// Replaces the project's tables with the edited list and records the selected tag in
        /// RecipeName for the caller. It then marks the project as edited.
        /// </summary>
        protected override void OnOk()
        {
            var control = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl;
            control.Clear();
            control.AddRange(recipeTbs.ToList());
            RecipeName = (cmbRecipeId.SelectedItem as RecipeTable)?.RecipeTag;
            ProjectControl.Instance.ProjectSettingControl.MarkEditPrj(true);
        }

        /// <summary>
        /// Checks the edited tag. An empty tag, a tag that StringHelper flags for a special
        /// character, or another table's tag is rejected and the box is reverted with Undo.
        /// Otherwise the tag is stored and the lists are rebound.
        /// </summary>
        private void IsRecipeNameUsed()
        {
            if (!verifyFinishFlag)
                return;
            // Cleared before any message box opens; every path below sets it back to true.
            verifyFinishFlag = false;

            if (string.IsNullOrEmpty(txtRecipeTag.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方表名不能为空"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtRecipeTag.Undo();
                verifyFinishFlag = true;
            }
            else if (StringHelper.IsSpecialCharSingleBracket(txtRecipeTag.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方表名不能含有非法字符反斜杠'"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtRecipeTag.Undo();
                verifyFinishFlag = true;
            }
            else
            {
                var tb = (RecipeTable) cmbRecipeId.SelectedItem;
                // A single match that is the selected table itself is its unchanged name and
                // passes. E.g. with Recipe_0 and Recipe_1 and Recipe_1 selected, typing Recipe_0
                // finds one match that is not tb and reverts.
                var tbRecipe = recipeTbs.Where(n => n.RecipeTag == txtRecipeTag.Text).ToList();
                if (tbRecipe.Count > 1 || (tbRecipe.Count == 1 && tbRecipe[0] != tb))
                {
                    MessageBox.Show(txtRecipeTag.Text + LanguageHelper.Ins.GetValueFromText("已存在"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRecipeTag.Undo();
                    verifyFinishFlag = true;
                    return;
                }
                tb.RecipeTag = txtRecipeTag.Text;
                verifyFinishFlag = true;
                // Setting DataSource to null and back makes both list boxes re-read their items so
                // the renamed tag is drawn.
                lstRecipes.DataSource = null;
                lstRecipes.DataSource = recipeTbs;
                lstGroups.DataSource = null;
                lstGroups.DataSource = recipeTbs;
            }
        }

        /// <summary>
        /// Returns true and shows one message listing every user, for controls recorded in
        /// UsedCtrls (window key to control names) that still exist on that window. Entries whose
        /// window has no shapes or whose control name is not found are ignored.
        /// </summary>
        private bool IsRecipeUsed()
        {
            if (cmbRecipeId.SelectedItem == null)
                return false;
            var rt = (RecipeTable)cmbRecipeId.SelectedItem;
            if (rt.UsedCtrls.Count == 0)
                return false;
            var stb = new StringBuilder();
            foreach (var item in rt.UsedCtrls)
            {
                var shapes = ProjectControl.Instance.ProjectPagesControl.GetAllWindowBaseShape(item.Key);
                if (shapes == null || shapes.Count == 0)
                    continue;
                foreach (var ctrlNameItem in item.Value)
                {
                    int index = shapes.FindIndex(t => t.CtrlName == ctrlNameItem);
                    if (index < 0)
                        continue;
                    stb.AppendFormat(LanguageHelper.Ins.GetValueFromText("已被 窗口[{0}] - {1} 使用\r\n"), item.Key, ctrlNameItem);
                }
            }

            if (stb.Length == 0)
                return false;
            MessageBox.Show(stb.ToString(), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return true;
        }

        private void BtnAddRecipe_Click(object sender, EventArgs e)
        {
            var ri = new RecipeTable();
            // 当前已含有配方数
            int tagNo = recipeTbs.Count;
            // Starts at the table count and counts up until Recipe_N is free. E.g. with Recipe_0
            // and Recipe_2, the count 2 finds Recipe_2 taken and picks Recipe_3.
            while (true)
            {
                if (recipeTbs.Where(n => n.RecipeTag == "Recipe_" + tagNo).Count() == 0)
                {
                    ri.RecipeTag = "Recipe_" + tagNo;
                    break;
                }
                tagNo++;
            }
            // A new table starts with a single element with Id 0, so its RecipeLen equals that
            // element's UsedNum.
            var elem = new RecipeItem(0, LanguageHelper.Ins.GetValueFromText("元素") + "0");
            ri.RecipeLen = elem.UsedNum;
            ri.recipeTb.Add(elem);
            recipeTbs.Add(ri);
            //注意顺序
            cmbRecipeId.SelectedIndex = recipeTbs.Count - 1;

            // When the first table is added, binding may already have selected index 0, so the
            // assignment raises no event and the display is refreshed by hand.
            if (cmbRecipeId.SelectedIndex == 0)
                //更新
                CmbRecipeId_SelectedIndexChanged(cmbRecipeId, EventArgs.Empty);

            //状态
            SetBtnStatus();
        }

        /// <summary>
        /// Deletes the selected table unless IsRecipeUsed reports users. Deleting the last
        /// remaining table first empties and disables the editors.
        /// </summary>
        private void BtnDelRecipe_Click(object sender, EventArgs e)
        {
            if (cmbRecipeId.SelectedIndex < 0 || cmbRecipeId.SelectedIndex >= cmbRecipeId.Items.Count)
                return;
            var recipeItemIndex = cmbRecipeId.SelectedIndex;
            var rt = (RecipeTable) cmbRecipeId.SelectedItem;
            if (IsRecipeUsed())
                return;
            // The table's number variable reference is cleared before the table is removed.
            if (!rt.VarIdRef.IsEmpty)
            {
                rt.VarIdRef.Clear();
            }

            if (recipeTbs.Count == 1)
            {
                txtRecipeTag.Clear();
                dgvElement.DataSource = null;
                dgvData.DataSource = null;
                nudRecipeGrpNum.Enabled = false;
                pnlOuterAddr.Enabled = false;
                chkOutAddr.Checked = false;
            }
            // After removal the same index points at the next table; if the removed table was the
            // last, it steps back one. E.g. deleting index 2 of 3 selects 1, and deleting the only
            // table gives -1, so nothing is selected.
            recipeTbs.RemoveAt(recipeItemIndex);
            if (recipeItemIndex == recipeTbs.Count)
                --recipeItemIndex;
            if (recipeItemIndex >= 0 && recipeItemIndex < cmbRecipeId.Items.Count)
            {
                // Binding may already have moved the selection to this index without an event, so
                // the display is refreshed directly.
                if (cmbRecipeId.SelectedIndex == recipeItemIndex)
                    // 注意更新
                    CmbRecipeId_SelectedIndexChanged(cmbRecipeId, null);
                else
                    cmbRecipeId.SelectedIndex = recipeItemIndex;
            }
            //状态
            SetBtnStatus();
        }

        private void TsBtnAdd_Click(object sender, EventArgs e)
        {
            // Null when no table is selected, because the grid is then unbound.
            var recipeNames = dgvElement.DataSource as BindingList<RecipeItem>;

            if (recipeNames == null)
            {
                LoggingService.Error(@"当前配方表为空");
                return;
            }

            if (recipeNames.Count == maxElementCount)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方元素数量已达上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var tags = recipeNames.Select(n => n.Tag).ToList();
            // The dialog gets the next Id (the element count) and the existing tags; its Items are
            // appended in order.
            var addElementForm = new RecipeElementForm(recipeNames.Count, tags);
            if (addElementForm.ShowDialog() == DialogResult.OK)
            {
                // The running length starts from the text box, which shows the table's RecipeLen.
                int recipeLen = Convert.ToInt32(txtRecipeLen.Text);
                var dataNameList = new List<string>();
                // New elements get "0" for each data-set name found on the first element, so every
                // element carries the same keys.
                if (recipeNames.Count > 0 && recipeNames[0].RecipeData.Count > 0)
                {
                    dataNameList = recipeNames[0].RecipeData.Keys.ToList();
                }

                foreach (var elem in addElementForm.Items)
                {
                    foreach (var variableName in dataNameList)
                    {
                        elem.RecipeData.Add(variableName, "0");
                    }
                    recipeNames.Add(elem);
                    //注意递增
                    recipeLen += elem.UsedNum;
                }

                //注意顺序
                txtRecipeLen.Text = recipeLen.ToString();
                if (cmbRecipeId.SelectedItem != null)
                {
                    ((RecipeTable) cmbRecipeId.SelectedItem).RecipeLen = recipeLen;
                }
                // Clears the selection, then selects and scrolls to the new last row.
                for (int i = 0; i < dgvElement.RowCount; i++)
                {
                    dgvElement.Rows[i].Selected = false;
                }
                dgvElement.Rows[dgvElement.RowCount - 1].Selected = true;
                dgvElement.FirstDisplayedScrollingRowIndex = dgvElement.RowCount - 1;
            }
            // 更新状态
            SetBtnStatus();
        }

        private void TsBtnInsertRecipe_Click(object sender, EventArgs e)
        {
            if (dgvElement.SelectedRows.Count == 0)
                return;
            if (dgvElement.RowCount == maxElementCount)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方元素数量已达上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var elementNames = (BindingList<RecipeItem>) dgvElement.DataSource;
            // Inserts after the highest selected row, e.g. rows 2 and 5 selected give index 6.
            int index = dgvElement.SelectedRows[0].Index;
            for (int i = 1; i < dgvElement.SelectedRows.Count; i++)
                index = Math.Max(index, dgvElement.SelectedRows[i].Index);
            index++;
            var tags = elementNames.Select(n => n.Tag).ToList();
            var addElementForm = new RecipeElementForm(index, tags);
            if (addElementForm.ShowDialog() == DialogResult.OK)
            {
                int nRecipeLen = Convert.ToInt32(txtRecipeLen.Text);
                var dataNameList = new List<string>();
                if (elementNames.Count > 0 && elementNames[0].RecipeData.Count > 0)
                {
                    dataNameList = elementNames[0].RecipeData.Keys.ToList();
                }

                foreach (var elem in addElementForm.Items)
                {
                    foreach (var variableName in dataNameList)
                    {
                        elem.RecipeData.Add(variableName, "0");
                    }
                    // index advances past each inserted element and ends one past the inserted
                    // block.
                    elementNames.Insert(index++, elem);
                    nRecipeLen += elem.UsedNum;
                }
                //注意顺序
                txtRecipeLen.Text = nRecipeLen.ToString();
                if (cmbRecipeId.SelectedItem != null)
                {
                    ((RecipeTable) cmbRecipeId.SelectedItem).RecipeLen = nRecipeLen;
                }
                // Only the rows after the inserted block are renumbered. The inserted items keep
                // the Ids from the dialog, which was given the insert position.
                for (int i = index; i < elementNames.Count; i++)
                    elementNames[i].Id = i;
                for (int i = 0; i < dgvElement.RowCount; i++)
                    dgvElement.Rows[i].Selected = (i >= index - addElementForm.Items.Count) && (i < index);
                // Rebuilt from scratch because the Ids after the insert point shifted.
                tmpTitle.Clear();
                for (int i=0; i< elementNames.Count; i++)
                {
                    tmpTitle.Add(elementNames[i].Id, elementNames[i].Tag);
                }
                dgvElement.FirstDisplayedScrollingRowIndex = index - 1;
            }
            //更新状态
            SetBtnStatus();
        }

        private void TsBtnDel_Click(object sender, EventArgs e)
        {
            if (dgvElement.SelectedRows.Count == 0)
                return;

            var dataSource = (BindingList<RecipeItem>) dgvElement.DataSource;
            int nDelNums = dgvElement.SelectedRows.Count;

            // Usage is checked only when the delete would leave the table empty.
            if ((dgvElement.RowCount == nDelNums || dgvElement.RowCount == 1) && IsRecipeUsed())
                return;

            int index = dgvElement.SelectedRows[0].Index;
            int length = Convert.ToInt32(txtRecipeLen.Text);

            while (nDelNums > 0)
            {
                // Removing a row also drops it from SelectedRows, so the first remaining selected
                // row is re-read on each pass; index keeps the lowest removed position.
                int i = dgvElement.SelectedRows[0].Index;
                //记录最小的索引位置，用于定位
                if (index > i)
                    index = i;
                //注意递减
                length -= dataSource[i].UsedNum;
                tmpTitle.Remove(dataSource[i].Id);
                dataSource.RemoveAt(i);
                nDelNums--;
            }

            // Selects the row that moved into the lowest removed position, or the new last row
            // when the deletion reached the end.
            if (dgvElement.RowCount > 0)
            {
                if (index >= dgvElement.RowCount)
                {
                    dgvElement.Rows[index - 1].Selected = true;
                }
                else
                {
                    dgvElement.Rows[index].Selected = true;
                }
            }

            //注意顺序
            txtRecipeLen.Text = length.ToString();
            if (cmbRecipeId.SelectedItem != null)
            {
                ((RecipeTable) cmbRecipeId.SelectedItem).RecipeLen = length;
            }
            // Rows before the lowest removed index kept their positions, so renumbering starts
            // there.
            for (int i = index; i < dataSource.Count; i++)
                dataSource[i].Id = i;

            // After the removals the map's count is used as the number of remaining elements; it
            // is then rebuilt with their new Ids and tags.
            var titleTmp = ObjectClone.DeepClone<Dictionary<int, string>>(tmpTitle);
            tmpTitle.Clear();
            for (int i = 0; i < titleTmp.Count; i++)
                tmpTitle.Add(dataSource[i].Id, dataSource[i].Tag);
            //更新状态
            SetBtnStatus();
        }

        /// <summary>
        /// Clears every element of the shown table after the usage check and sets the length to 0.
        /// </summary>
        private void TsBtnDelAll_Click(object sender, EventArgs e)
        {
            var dataSource = (BindingList<RecipeItem>) dgvElement.DataSource;

            if (IsRecipeUsed())
                return;
            dataSource.Clear();
            tmpTitle.Clear();
            txtRecipeLen.Text = 0.ToString();
            if (cmbRecipeId.SelectedItem != null)
            {
                ((RecipeTable) cmbRecipeId.SelectedItem).RecipeLen = 0;
            }
            //更新状态
            SetBtnStatus();
        }

        private void TsBtnCopy_Click(object sender, EventArgs e)
        {
            if (dgvElement.SelectedRows.Count == 0)
                return;
            var dataSource = (BindingList<RecipeItem>) dgvElement.DataSource;
            if (copyedRecipeItems == null)
            {
                copyedRecipeItems = new List<RecipeItem>();
            }

            var lstSelectedRows = dgvElement.SelectedRows.Cast<DataGridViewRow>().ToList();
            // SelectedRows does not follow row order, so the rows are sorted by index to keep the
            // elements' original order.
            lstSelectedRows.Sort((x, y) => { return x.Index - y.Index; });
            copyedRecipeItems.Clear();

            for (int i = 0; i < lstSelectedRows.Count; i++)
            {
                // Stores the item objects themselves; Paste works on clones of them.
                copyedRecipeItems.Add(dataSource[lstSelectedRows[i].Index]);
            }

            //更新状态
            SetBtnStatus();
        }

        private void TsBtnPaste_Click(object sender, EventArgs e)
        {
            if (copyedRecipeItems == null)
                return;
            if (dgvElement.RowCount >= maxElementCount)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方元素数量已达上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var dataSource = (BindingList<RecipeItem>) dgvElement.DataSource;
            // With no selection the paste goes at the end; otherwise it goes after the highest
            // selected row.
            int index = dgvElement.RowCount;
            if (dgvElement.SelectedRows.Count > 0)
            {
                index = dgvElement.SelectedRows[0].Index;
                for (int i = 1; i < dgvElement.SelectedRows.Count; i++)
                    index = Math.Max(index, dgvElement.SelectedRows[i].Index);
                index = index + 1;
            }

            var recipeData = new List<KeyValuePair<string, string>>();
            if (dgvElement.RowCount > 0)
            {
                // The first row's data-set names define the layout that every pasted item must
                // match.
                recipeData = dataSource[0].RecipeData.ToList();
            }

            // 判重用
            List<string> elementNames = dataSource.Select(n => n.Tag).ToList();

            // 复制出来元素的总长度
            int tmpRecipeLen = 0;

            foreach (var item in copyedRecipeItems)
            {
                // 超出限制不添加
                if (dataSource.Count == maxElementCount)
                {
                    break;
                }
                // The tag and data changes below are made on the value returned by
                // ObjectClone.DeepClone, not on the stored item.
                var tmp = ObjectClone.DeepClone<RecipeItem>(item);
                // 添加元素，保证元素间的数据长度统一
                if (recipeData.Count > 0)
                {
                    // 数据类型相同先做备份，标签可能不同
                    var keys = tmp.RecipeData.Values.ToList();
                    tmp.RecipeData.Clear();

                    // Values are mapped to the target's names by position. E.g. copied values [5,
                    // 7] into a table with names A, B, C give A=5, B=7, C=0; extra copied values
                    // are dropped.
                    for (int j = 0; j < recipeData.Count; j++)
                    {
                        // 保留原来的数据
                        if (j < keys.Count)
                            tmp.RecipeData.Add(recipeData[j].Key, keys[j]);
                        else
                            tmp.RecipeData.Add(recipeData[j].Key, "0");
                    }
                }
                else
                {
                    // The target table has no data sets, so the pasted item carries none.
                    tmp.RecipeData.Clear();
                }

                // 复制的后缀处理
                int nCurTime = 0;
                string name = tmp.Tag;
                // Builds the new tag. Elem becomes Elem_Copyed, Elem_Copyed becomes Elem_Copyed(1)
                // and Elem_Copyed(3) becomes Elem_Copyed(4). Any other text after the last _Copyed
                // gets _Copyed appended again.
                int nIndex = name.LastIndexOf("_Copyed");
                if (nIndex == -1)
                {
                    name += "_Copyed";
                }
                else
                {
                    string type = name.Substring(nIndex);
                    if (type == "_Copyed")
                    {
                        name += "(1)";
                        nCurTime = 1;
                    }
                    else
                    {
                        string cnt = type.Replace("_Copyed", "");
                        if (cnt.StartsWith("(") && cnt.EndsWith(")") &&
                            int.TryParse(cnt.Trim(new char[] { '(', ')' }), out nCurTime))
                        {
                            name = name.Substring(0, nIndex) + string.Format("_Copyed({0})", ++nCurTime);
                        }
                        else
                        {
                            name += "_Copyed";
                        }
                    }
                }

                // Retries until no existing or earlier pasted tag equals the name
                // case-insensitively, incrementing the (n) counter. nIndex + 7 keeps the text
                // through _Copyed, which is seven characters long. E.g. Elem_Copyed(1) taken gives
                // Elem_Copyed(2).
                while (true)
                {
                    var sp = elementNames.Where(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (sp.Count() == 0)
                    {
                        // Recording the chosen tag makes later items in the same paste avoid it.
                        elementNames.Add(name);
                        break;
                    }
                    else
                    {
                        nIndex = name.LastIndexOf("_Copyed");
                        if (nCurTime == 0)
                        {
                            name += string.Format("({0})", ++nCurTime);
                        }
                        else
                        {
                            name = name.Substring(0, nIndex + 7) + string.Format("({0})", ++nCurTime);
                        }

                    }
                }
                tmp.Tag = name; // 只换新加元素的标签名

                // Each item goes in after the previous one, so the copied order is kept.
                dataSource.Insert(index++, tmp);
                //注意递增
                tmpRecipeLen += item.UsedNum;
            }
            // RecipeLen is increased by the pasted lengths, and the text box then shows the stored
            // value.
            if (cmbRecipeId.SelectedItem != null)
            {
                ((RecipeTable) cmbRecipeId.SelectedItem).RecipeLen += tmpRecipeLen;
                txtRecipeLen.Text = ((RecipeTable) cmbRecipeId.SelectedItem).RecipeLen.ToString();
            }

            // Every Id is renumbered to its row index, and the rows just before index are selected
            // as the pasted block.
            for (int i = 0; i < dataSource.Count; i++)
            {
                dataSource[i].Id = i;
                dgvElement.Rows[i].Selected = i >= index - copyedRecipeItems.Count && i < index;
            }
            dgvElement.FirstDisplayedScrollingRowIndex = index - 1;
            //更新状态
            SetBtnStatus();
        }

        private void TsBtnImport_Click(object sender, EventArgs e)
        {
            // Asks only when tables exist; with none, recipeCovered stays false and rows are
            // merged into the empty list.
            if (recipeTbs.Count > 0)
            {
                var isCovered = MessageBox.Show(LanguageHelper.Ins.GetValueFromText("是否覆盖当前配方表(Y/S)?"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                recipeCovered = isCovered == DialogResult.Yes ? true : false;
            }

            //弹出文件对话框
            var dr = openFileDlgImport.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // CreateRecipeTable(true) supplies the DataTable whose columns and TableName, used
                // as the sheet name, drive the parse.
                if ( ImportFromExcel(openFileDlgImport.FileName, CreateRecipeTable(true)))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方表导入成功"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方表导入失败"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // Reset so that a later import asks again.
            recipeCovered = false;
        }

        private bool ImportFromExcel(string path, DataTable dt)
        {
            if (string.IsNullOrEmpty(path) && File.Exists(path))
                return false;
            try
            {
                FileInfo workbookFile = new FileInfo(path);
                if (!workbookFile.Exists)
                {
                    LoggingService.Error("导入文件" + path + "不存在");
                    return false;
                }
                ExcelPackage package = new ExcelPackage(workbookFile);
                if (package == null)
                {
                    LoggingService.Error("ExcelPackage生成失败");
                    return false;
                }
                // The sheet is looked up by the DataTable's name.
                var excelSheet = package.Workbook.Worksheets[dt.TableName];
                if (excelSheet == null)
                {
                    LoggingService.Error("ExcelWorksheet生成失败");
                    return false;
                }
                // Row 1 holds headers; data starts at row 2, and sheet column j + 1 fills
                // DataTable column j. Reading stops at the first row whose first cell is blank.
                for (int i = 2; i <= excelSheet.Dimension.Rows; i++)
                {
                    var row = new object[dt.Columns.Count];
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Blank cells become "" so the ToString calls below and in
                        // ParseRecipeTable never see null.
                        row[j] = excelSheet.Cells[i, j + 1].Value ?? "";
                    }

                    if (row[0].ToString().Trim().Length == 0)
                        break;
                    dt.Rows.Add(row);
                }

                // In overwrite mode the list starts empty and replaces the existing tables only at
                // the end, so a missing sheet or file leaves them untouched.
                var tables = recipeCovered ? new List<RecipeTable>() : new List<RecipeTable>(recipeTbs);
                //解析配方表
                foreach (DataRow item in dt.Rows)
                {
                    // Each sheet row adds one element to the table named in that row.
                    ParseRecipeTable(item, ref tables);
                }

                //解析Excel内配方数据表
                var recSheet = package.Workbook.Worksheets[LanguageHelper.Ins.GetValueFromText("配方数据")];
                if (recSheet == null)
                    recSheet = package.Workbook.Worksheets["配方数据"];
                LoadRecipeData(recSheet, ref tables);

                //注意顺序
                recipeTbs = null;
                recipeTbs = new BindingList<RecipeTable>(tables);
                lstRecipes.DataSource = recipeTbs;
                lstGroups.DataSource = recipeTbs;
                cmbRecipeId.DataSource = recipeTbs;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each row describes one element. The table is found by tag or created, and the element is
        /// appended with Id equal to the table's current count, so row order in the sheet sets
        /// element order.
        /// </summary>
        private void ParseRecipeTable(DataRow row, ref List<RecipeTable> tables)
        {
            //解析配方组信息
            string tableName = row["配方组名称"].ToString();
            if (string.IsNullOrEmpty(tableName))
                return;
            var rt = tables.Find(t => t.RecipeTag == tableName);
            if (rt == null)
            {
                rt = new RecipeTable { RecipeTag = tableName };
                tables.Add(rt);
            }
            int tmp;
            // Every row for a table overwrites RecipeDataNum, so the last parsed row for that
            // table wins.
            if (int.TryParse(row["配方数据量"].ToString(), out tmp))
            {
                rt.RecipeDataNum = tmp;
            }

            //解析组下数据
            var item = new RecipeItem(rt.Count, row["元素名称"].ToString())
            {
                DataTypeStr = row["元素类型"].ToString(),
                DataFmtStr = row["元素格式"].ToString()
            };

            // Non-string types always use one word. String types take UsedNum from the column, and
            // an unparsable value keeps the constructor's default.
            if (!item.DataTypeStr.Contains("String"))
            {
                item.UsedNum = 1;
            }
            else
            {
                int usedNum;
                if (int.TryParse(row["占用字数"].ToString(), out usedNum))
                {
                    item.UsedNum = usedNum;
                }
            }
            int integerNum, decimalNum;
            // Integer digits are kept only in 1..NumericLen-1, and decimals only below the room
            // left. E.g. NumericLen 10 with 6 integer digits allows 0..3 decimals.
            if (int.TryParse(row["整数位"].ToString(), out integerNum))
            {
                if (integerNum > 0 && integerNum < item.NumericLen)
                    item.IntegerNum = integerNum;
            }
            if (int.TryParse(row["小数位"].ToString(), out decimalNum))
            {
                if (decimalNum >= 0 && decimalNum < item.NumericLen - item.IntegerNum)
                    item.DecimalNum = decimalNum;
            }
            rt.Add(item);

            //解析外部地址
            bool used;
            // Like the data count, the last parsed row for a table sets ExternalAddrUsed.
            if (bool.TryParse(row["使用外部地址"].ToString(), out used))
            {
                rt.ExternalAddrUsed = used;
            }
        }

        /// <summary>
        /// Scans column 2 for the header cell; the row below it names a table. That row and each
        /// following row with an empty column 2 and a filled column 3 carry one data set: its name
        /// in column 3, then one value per element from column 4.
        /// </summary>
        private void LoadRecipeData(ExcelWorksheet workSheet, ref List<RecipeTable> tables)
        {
            int i = 1;
            while (i <= workSheet.Dimension.Rows)
            {
                if (workSheet.Cells[i, 2].Value == null || !workSheet.Cells[i, 2].Value.Equals("配方组名称"))
                {
                    i++;
                    continue;
                }

                // ++i moves from the header cell to the tag row below it.
                string recipeTag = workSheet.Cells[++i, 2].Value.ToString();
                var tb = tables.Find(t => t.RecipeTag == recipeTag);
                // Data for a table that is not in the list is skipped and scanning resumes.
                if (tb == null)
                {
                    ++i;
                    continue;
                }
                LoadRecipeItem(tb, workSheet.Cells, i++);

                // Continuation rows belong to the same table until column 2 has a value again or
                // column 3 is empty.
                while (workSheet.Cells[i, 2].Value == null && workSheet.Cells[i, 3].Value != null)
                {
                    LoadRecipeItem(tb, workSheet.Cells, i++);
                }
            }
        }

        /// <summary>
        /// Adds the data set named in column 3 to every element, reading element j's value from
        /// column j + 4. A blank cell becomes "0", as does any value that VerifyInputValue returns
        /// false for.
        /// </summary>
        private void LoadRecipeItem(RecipeTable table, ExcelRange cells, int row)
        {
            if (cells[row, 3].Value == null)
                return;
            string name = cells[row, 3].Value.ToString();
            for (int j = 0; j < table.Count; j++)
            {
                var item = table.Get(j);
                string value = (cells[row, j + 4].Value ?? "0").ToString();
                if (!VerifyInputValue(item, ref value))
                    value = "0";
                item.RecipeData.Add(name, value.ToString());
            }
        }
        /// <summary>
        /// Writes CreateRecipeTable(false) to the chosen file; a message is shown only when
        /// ExportToExcel reports success.
        /// </summary>
        private void TsBtnExport_Click(object sender, EventArgs e)
        {
            var dr = saveFileDlgExport.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string path = saveFileDlgExport.FileName;
                if ( ExportToExcel(path, CreateRecipeTable(false)))
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("配方表导出成功"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

    }
}
