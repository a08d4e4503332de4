/*
 * Checks the recipe-table dialog and copies its settings into recipeTableUnit, rebuilds the cached
 * recipe columns from the project's recipe tables, and syncs the search-method radio buttons. OnOk
 * does the checks, in order, and then writes the unit. Each failed check sets DialogResult to None
 * and returns, so the dialog stays open. OnApply repaints the area the table covers before and
 * after calling OnOk, then passes a deep copy of the unit to the update delegate. LoadRecipeTables
 * refills the shared recipeReses and recipeAttrs maps, keeping per-table settings picked earlier.
 * SetSearchMethod puts the search radios and the controls that depend on them into the state of a
 * stored method number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Informationize;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.UI.UserControls;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Comm;
using OfficePickers.ColorPicker;

namespace Hmi.Units.Component.Recipe {
    public partial class RecipeTableForm : HMIBaseForm {
        /// <summary>
        /// CtrlDescription is written before any check runs, so the unit keeps the new description
        /// even when a later check keeps the dialog open.
        /// </summary>
        protected override void OnOk() {
            base.OnOk();
            recipeTableUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;

            // Later steps cast cmbRecipe.SelectedItem to RecipeTable and dgvTable.DataSource to
            // BindingList<RecipeColAttr>, so both must be set before anything else is read.
            if (this.cmbRecipe.SelectedItem == null || this.dgvTable.DataSource == null) {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请设置配方源"), LanguageHelper.Ins.GetValueFromText("提示"),
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Answering Yes keeps the dialog open so rows can be added first. Answering No lets
            // saving go on with a recipe that has no rows.
            if (this.recipeRowCount == 0) {
                string warnMsg = string.Format("{0}\r\n{1}", LanguageHelper.Ins.GetValueFromText("当前配方未找到数据"), LanguageHelper.Ins.GetValueFromText("是否添加数据(Y/N)?"));
                DialogResult answer = MessageBox.Show(warnMsg, LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (answer == DialogResult.Yes) {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            BindingList<RecipeColAttr> tableColAttrs = this.dgvTable.DataSource as BindingList<RecipeColAttr>;
            // Counts the columns other than the "序号" and "名称" columns. For example, a grid holding
            // only those two gives 0, so saving is blocked because no recipe element is shown.
            float temp = tableColAttrs.Where(t => t.Title != "序号" && t.Title != "名称").Count();
            if (temp == 0) {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("检测配方表未使用配方元素"), LanguageHelper.Ins.GetValueFromText("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.None;
                return;
            }
            // With multi-language on, this collects the titles of columns whose Desc has no string
            // resource in use. The "序号" and "名称" columns count only when chkSerialNo or
            // chkRowTitle shows them. Any hit lists the titles and keeps the dialog open.
            if (this.chkMultiLangs.Checked) {
                List<string> reses = new List<string>();
                foreach (RecipeColAttr attrs in tableColAttrs) {
                    if (!attrs.Desc.IsStringUsed) {
                        if (attrs.Title == "序号") {
                            if (this.chkSerialNo.Checked)
                                reses.Add(attrs.Title);
                        }
                        else if (attrs.Title == "名称") {
                            if (this.chkRowTitle.Checked)
                                reses.Add(attrs.Title);
                        }
                        else {
                            reses.Add(attrs.Title);
                        }
                    }
                }

                if (reses != null && reses.Count() > 0) {
                    MessageBox.Show(string.Format("{0}{1} {2}", LanguageHelper.Ins.GetValueFromText("显示表格: "),
                      string.Join(", ", reses), LanguageHelper.Ins.GetValueFromText("未设置多语言")), LanguageHelper.Ins.GetValueFromText("提示"),
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Records that this control, by name and window number, uses the chosen recipe.
            recipeTableUnit.RecipeId = ((RecipeTable)this.cmbRecipe.SelectedItem).RecipeTag;
            UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(recipeTableUnit.RecipeId,
                                        recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
            recipeTableUnit.IndexSync = this.chkIndexSync.Checked;
            recipeTableUnit.TotalRowCount = (int)this.nudTotalRows.Value;
            recipeTableUnit.PerPageRowCount = (int)this.nudPerPageRows.Value;

            // A default bit variable is linked only when UpdateNotice is empty, so an existing
            // link is kept.
            if (recipeTableUnit.UpdateNotice.IsEmpty) {
                PartHelper.UpdateVarIdRef(recipeTableUnit.UpdateNotice, DataVarInfo.BitVar(1, 106, -1, true), recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
            }

            recipeTableUnit.TitleUsed = this.chkTitleUsed.Checked;
            // tableStringStyle slots 0, 1 and 2 hold the title, column-title and body-text styles.
            // With the title off, the text is null, the height is 0 and the back colour is white,
            // but the slot-0 style is still stored.
            recipeTableUnit.TxtTitle = this.chkTitleUsed.Checked ? this.multiLangsPanel.GetStringRes() : null;
            recipeTableUnit.TitleStyle = this.tableStringStyle.GetStyle(0);
            recipeTableUnit.TitleHeight = this.chkTitleUsed.Checked ? this.tableStringStyle.GetHeight(0) : 0;
            recipeTableUnit.TitleBackColor = this.chkTitleUsed.Checked ? this.cmbColorTitle.Color.ColorToInt() : Color.White.ColorToInt();

            recipeTableUnit.SerialNoShown = this.chkSerialNo.Checked;
            // SerialStyle falls back to 0 when serial numbers are hidden. The font check near the
            // end only adds extra characters for style 1.
            if (recipeTableUnit.SerialNoShown) recipeTableUnit.SerialStyle = cmbSerialStyle.SelectedIndex;
            else recipeTableUnit.SerialStyle = 0;
            recipeTableUnit.RowTitleShown = this.chkRowTitle.Checked;
            recipeTableUnit.ColTitleShown = this.chkColTitle.Checked;
            recipeTableUnit.ColTitleStyle = this.tableStringStyle.GetStyle(1);
            recipeTableUnit.ColTitleHeight = this.chkColTitle.Checked ? this.tableStringStyle.GetHeight(1) : 0;
            recipeTableUnit.ColTitleBackColor = this.chkColTitle.Checked ? this.cmbColorColTitle.Color.ColorToInt() : Color.White.ColorToInt();

            recipeTableUnit.TextStyle = this.tableStringStyle.GetStyle(2);
            PartHelper.SetFontFixed(recipeTableUnit.TextStyle);

            recipeTableUnit.SameStyleUsed = this.tableStringStyle.SameStyleUsed;
            // rdoCustom gives mode 1. Mode 0 with a config registers that image resource at the
            // unit's size and stores its key. Any other case, including mode 0 with no config,
            // clears the key.
            recipeTableUnit.AppearMode = rdoCustom.Checked ? 1 : 0;
            if (recipeTableUnit.AppearMode == 0 && config != null) {
                config.Size = recipeTableUnit.Size;
                recipeTableUnit.Key = ProjectControl.Instance.ProjectResourceControl.AddImageRes(config.Path, config);
            }
            else {
                if (!recipeTableUnit.Key.IsEmpty)
                    recipeTableUnit.Key.Clear();
            }

            recipeTableUnit.OddBackColor = this.cmbOddColor.Color.ColorToInt();
            recipeTableUnit.IsDiffColor = this.chkDiffColor.Checked;
            // With alternating colours off, even rows take the odd-row colour, so every row looks
            // the same.
            if (this.chkDiffColor.Checked)
                recipeTableUnit.EvenBackColor = this.cmbEvenColor.Color.ColorToInt();
            else
                recipeTableUnit.EvenBackColor = recipeTableUnit.OddBackColor;

            recipeTableUnit.PresetBorder = this.presetPanel.GridStyle;
            // The border is kept only with an outer frame, and grid lines only with inner or
            // horizontal lines, as their panels show. Otherwise defaults are stored.
            recipeTableUnit.Border = recipeTableUnit.PresetBorder.HasFlag(GridStyleEnum.Outer) ? borderPanel.GetBorderProperty() : new BorderStyles();
            recipeTableUnit.GridStyle = recipeTableUnit.PresetBorder.HasFlag(GridStyleEnum.Inner) || recipeTableUnit.PresetBorder.HasFlag(GridStyleEnum.Horizontal) ? gridPanel.GetBorderProperty() : new BorderStyles();

            recipeTableUnit.FocusFontColor = this.cmbForeColorFocus.Color.ColorToInt();
            recipeTableUnit.FocusRowColor = this.cmbRowColorFocus.Color.ColorToInt();
            recipeTableUnit.FocusCellColor = this.cmbCellColorFocus.Color.ColorToInt();

            recipeTableUnit.IsSearchUsed = this.chkSearchUsed.Checked;
            // Maps the radios to a method number: -1 when search is off, otherwise 0 for keyword,
            // 1 for group number and 2 for variable. For example, search on with rdoByGroupNo
            // checked gives 1. Each branch below clears the references the other methods use, so
            // only the chosen method's variable links stay registered.
            recipeTableUnit.SearchMethod = !this.chkSearchUsed.Checked ? -1 : (this.rdoByKeyword.Checked ? 0 : (this.rdoByGroupNo.Checked ? 1 : 2));
            // With search off, all five variable references are cleared. KeyWord is left as it
            // was.
            if (recipeTableUnit.SearchMethod == -1) {
                if (!recipeTableUnit.SearchMethodVarIdref.IsEmpty) {
                    recipeTableUnit.SearchMethodVarIdref.Clear();
                }
                if (!recipeTableUnit.SearchCtrlVarIdRef.IsEmpty) {
                    recipeTableUnit.SearchCtrlVarIdRef.Clear();
                }
                if (!recipeTableUnit.MovKeyword.IsEmpty) {
                    recipeTableUnit.MovKeyword.Clear();
                }
                if (!recipeTableUnit.MovGroupNo.VarIdRef.IsEmpty) {
                    recipeTableUnit.MovGroupNo.VarIdRef.Clear();
                }
                if (!recipeTableUnit.SearchVarIdRef.IsEmpty) {
                    recipeTableUnit.SearchVarIdRef.Clear();
                }
            }
            else {
                // 启用搜索
                PartHelper.UpdateVarIdRef(recipeTableUnit.SearchCtrlVarIdRef, this.searchCtrlVarInfo, recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
                if (recipeTableUnit.SearchMethod == 0) {
                    if (!recipeTableUnit.SearchMethodVarIdref.IsEmpty) {
                        recipeTableUnit.SearchMethodVarIdref.Clear();
                    }
                    recipeTableUnit.KeyWord = this.txtKeyWord.Text;
                    // The movable keyword is taken from vupKeyWord only when it is marked Used.
                    // Otherwise the stored one is cleared.
                    if (vupKeyWord.Used) recipeTableUnit.MovKeyword = vupKeyWord.OnOk(recipeTableUnit.CtrlName, -1);
                    else recipeTableUnit.MovKeyword.Clear();
                    if (!recipeTableUnit.MovGroupNo.VarIdRef.IsEmpty) {
                        recipeTableUnit.MovGroupNo.VarIdRef.Clear();
                    }
                    if (!recipeTableUnit.SearchVarIdRef.IsEmpty) {
                        recipeTableUnit.SearchVarIdRef.Clear();
                    }
                }
                else if (recipeTableUnit.SearchMethod == 1) {
                    if (!recipeTableUnit.SearchMethodVarIdref.IsEmpty) {
                        recipeTableUnit.SearchMethodVarIdref.Clear();
                    }
                    recipeTableUnit.KeyWord = string.Empty;
                    if (!recipeTableUnit.MovKeyword.IsEmpty) {
                        recipeTableUnit.MovKeyword.Clear();
                    }
                    // The group number comes from movPanelGroupNo, either as a manual value or as
                    // a variable.
                    recipeTableUnit.MovGroupNo = movPanelGroupNo.GetManualOrVar(recipeTableUnit.CtrlName);

                    if (!recipeTableUnit.SearchVarIdRef.IsEmpty) {
                        recipeTableUnit.SearchVarIdRef.Clear();
                    }
                }
                else if (recipeTableUnit.SearchMethod == 2) {
                    // The variable method needs two links: the method variable here and the search
                    // variable further down.
                    PartHelper.UpdateVarIdRef(recipeTableUnit.SearchMethodVarIdref, this.searchMethodVarInfo, recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
                    recipeTableUnit.KeyWord = string.Empty;
                    if (!recipeTableUnit.MovKeyword.IsEmpty) {
                        recipeTableUnit.MovKeyword.Clear();
                    }
                    if (!recipeTableUnit.MovGroupNo.VarIdRef.IsEmpty) {
                        recipeTableUnit.MovGroupNo.VarIdRef.Clear();
                    }
                    PartHelper.UpdateVarIdRef(recipeTableUnit.SearchVarIdRef, this.searchVarInfo, recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
                }
            }
            recipeTableUnit.PngExportUnit = exportSearchPanel.GetExportUnit(recipeTableUnit.CtrlName, recipeTableUnit.WinNo);
            
            // Security and location settings are read back into the unit. Negative X or Y is then
            // clamped to 0, so the table never starts left of or above the window origin.
            securityPanel.GetSecureProperty(recipeTableUnit.Perm, recipeTableUnit.CtrlName);
            localPanel.GetControlSize(recipeTableUnit);
            if (recipeTableUnit.X < 0)
                recipeTableUnit.X = 0;
            if (recipeTableUnit.Y < 0)
                recipeTableUnit.Y = 0;

            if (dgvTable.DataSource != null) {

                foreach (RecipeColAttr attrs in tableColAttrs) {
                    // Without multi-language, any column Desc that points to a table or row
                    // (TableNo or RowNo >= 0) is reset to its default, so no text-library link
                    // remains.
                    if (!chkMultiLangs.Checked && (attrs.Desc.TableNo >= 0 || attrs.Desc.RowNo >= 0))
                        attrs.Desc.ResetDefultValue();
                }
                // Copying the list means removing hidden "序号"/"名称" columns does not change the
                // grid's bound list. The column objects are still shared, so the Height and
                // Percent set below also reach the grid's rows.
                List<RecipeColAttr> itemColAttrs = new List<RecipeColAttr>(tableColAttrs);
                if (!chkSerialNo.Checked) {
                    int index = itemColAttrs.FindIndex(t => t.Title == "序号");
                    if (index >= 0 && index < itemColAttrs.Count) {
                        itemColAttrs.RemoveAt(index);
                    }
                }
                if (!chkRowTitle.Checked) {
                    int index = itemColAttrs.FindIndex(t => t.Title == "名称");
                    if (index >= 0 && index < itemColAttrs.Count) {
                        itemColAttrs.RemoveAt(index);
                    }
                }

                // The table width is the sum of the visible column widths, and each column's
                // Percent is its share. For example, widths 60, 100 and 140 give 300 and shares
                // 0.2, 0.333 and 0.467.
                recipeTableUnit.Width = itemColAttrs.Select(x => x.Width).Sum();
                foreach (RecipeColAttr attrs in itemColAttrs) {
                    attrs.Height = this.tableStringStyle.GetHeight(2);
                    attrs.Percent = (float)attrs.Width / recipeTableUnit.Width;
                }
                recipeTableUnit.RecipeColAttrs = itemColAttrs;
                BindingList<RecipeItem> recipeItems = this.dgvRecipe.DataSource as BindingList<RecipeItem>;
                if (recipeItems != null) {
                    foreach (RecipeColAttr attr in this.recipeTableUnit.RecipeColAttrs) {
                        // Editable is copied from the first recipe item whose Tag equals the
                        // column's TitleDisplay. A column with no match becomes read-only.
                        List<bool> editables = recipeItems.Where(n => n.Tag == attr.TitleDisplay).Select(n => n.Editable).ToList();
                        attr.Editable = (editables != null && editables.Count > 0) ? editables[0] : false;
                    }
                }
                this.recipeTableUnit.ItemFlags = recipeTableUnit.SaveItems();
            }

            // Height is the title height plus the column-title height plus the first column's row
            // height times the rows per page. For example, 30 + 25 + 20 × 10 = 255.
            recipeTableUnit.Height = recipeTableUnit.TitleHeight + recipeTableUnit.ColTitleHeight + this.recipeTableUnit.RecipeColAttrs[0].Height * recipeTableUnit.PerPageRowCount;
            
            FontHelper.VerifyFont(recipeTableUnit.TxtTitle, this.recipeTableUnit.TitleStyle);
            List<StringRes> headSres = this.recipeTableUnit.RecipeColAttrs.Select(n => n.Desc).ToList();
            FontHelper.VerifyFont(headSres, this.recipeTableUnit.ColTitleStyle);
            // Gathers every character the table body can show, for the font check. Keys are added
            // once, from the first item only, while values are added from every item.
            StringBuilder sb = new StringBuilder();
            RecipeTable recipeTable = UIHelper.Ins.Project.DataTables.XJRecipeDT.Get(this.recipeTableUnit.RecipeId);
            if (recipeTable != null && recipeTable.Count > 0) {
                bool isCondition = true;
                foreach (RecipeItem item in recipeTable.Get()) {
                    foreach (KeyValuePair<string, string> pair in item.RecipeData) {
                        if (isCondition) sb.Append(pair.Key);
                        sb.Append(pair.Value);
                    }
                    isCondition = false;
                }
            }

            // TxtTitle is null when the title is off. It is still put first, ahead of the column
            // headers, when the resources are registered for this control.
            List<StringRes> allReses = new List<StringRes>() { this.recipeTableUnit.TxtTitle };
            allReses.AddRange(headSres);
            PartHelper.UpdateReses(allReses, recipeTableUnit.CtrlName, recipeTableUnit.WinNo);

            // With serial style 1, these characters are added so the body font is also checked
            // against them.
            if (this.recipeTableUnit.SerialNoShown && this.recipeTableUnit.SerialStyle == 1) {
                sb.Append("第组");
            }
            FontHelper.VerifyFont(sb.ToString(), this.recipeTableUnit.TextStyle);
        }
        protected override void OnApply() {
            base.OnApply();
            // The old bounds, widened by 10 pixels on each side, are repainted before OnOk can
            // move or resize the table. For example, X=50, Y=40, W=300, H=255 gives (40, 30, 320,
            // 275).
            Rectangle rec = new Rectangle(recipeTableUnit.X - 10, recipeTableUnit.Y - 10, recipeTableUnit.Width + 20, recipeTableUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rec);

            // OnOk's early returns only set DialogResult, so the delegate below is still invoked
            // with the unit as it stands.
            this.OnOk();
            // A deep copy is handed to the delegate: the style panel and the column grid keep
            // working on this unit's styles and column attributes, so later edits leave it as is.
            this.updatePropertyDel?.Invoke(this.recipeTableUnit.DeepClone<RecipeTableUnit>(), 0);
            // After the change, the repaint covers the new bounds exactly, with no margin.
            rec = new Rectangle(recipeTableUnit.X, recipeTableUnit.Y, recipeTableUnit.Width, recipeTableUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rec);

            // Apply is disabled until the next edit.
            this.SetBtnApplyEnable(false);
        }

        /// <summary>
        /// Rebuilds recipeReses and recipeAttrs from every recipe table in the project. Snapshots
        /// of the old entries carry each table's Show/Editable flags and column attributes over.
        /// Only tables that already had an entry get one again. A matched snapshot entry is removed
        /// so it cannot be reused.
        /// </summary>
        private void LoadRecipeTables(RecipeManagerForm form) {
            // 暂存引用相关联
            var recipeLt = this.recipeReses.ToList();
            var recipeAttrLt = this.recipeAttrs.ToList();
            recipeReses.Clear();
            recipeAttrs.Clear();
            List<RecipeTable> tables = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetAllTable();
            foreach (RecipeTable table in tables) {
                int index = -1;
                index = recipeLt.FindIndex(t => t.Key == table.RecipeTag);
                if (index >= 0 && index < recipeLt.Count) {
                    BindingList<RecipeItem> values = new BindingList<RecipeItem>();
                    foreach (RecipeItem item in table.Get()) {
                        // Show and Editable are copied from the first old item with the same Tag.
                        // Items new to the table start hidden and not editable.
                        List<RecipeItem> rets = recipeLt[index].Value.Where(n => n.Tag == item.Tag).ToList();
                        // Key列唯一  列不相同
                        item.Show = (rets != null && rets.Count > 0) ? rets[0].Show : false;
                        item.Editable = (rets != null && rets.Count > 0) ? rets[0].Editable : false;
                        values.Add(item);
                    }
                    recipeReses.Add(recipeLt[index].Key, values);
                    recipeLt.RemoveAt(index);
                }
                index = recipeAttrLt.FindIndex(t => t.Key == table.RecipeTag);
                if (index >= 0 && index < recipeAttrLt.Count) {
                    BindingList<RecipeColAttr> titles = new BindingList<RecipeColAttr>();
                    List<RecipeColAttr> attrs = recipeAttrLt[index].Value.ToList();
                    // Keys in tmpTitle are offset by 2, skipping the two leading columns. For
                    // example, key 0 renames attrs[2], setting both its Title and its first manual
                    // text. Keys past the end are skipped.
                    foreach (var pair in form.tmpTitle) {
                        if (pair.Key + 2 < attrs.Count) {
                            attrs[pair.Key + 2].Title = pair.Value;
                            attrs[pair.Key + 2].Desc.ManualTxts[0] = pair.Value;
                        }
                    }
                    RecipeColAttr rsNo = attrs.Find(t => t.Title == "序号");
                    if (rsNo != null) {
                        titles.Add(rsNo);
                    }
                    RecipeColAttr rsName = attrs.Find(t => t.Title == "名称");
                    if (rsName != null) {
                        titles.Add(rsName);
                    }
                    // A second renaming pass matches columns by Id. The column with Id i that has
                    // a title gets the i-th tmpTitle value, and an index past the values list is
                    // ignored by the catch.
                    for (int i = 0; i < attrs.Count - 2; i++) {
                        if (!string.IsNullOrEmpty(attrs.Find(m => m.Id == i)?.Title)) {
                            try {
                                attrs.Find(m => m.Id == i).Title = form.tmpTitle.Values.ToList()[i];
                                attrs.Find(m => m.Id == i).Desc.ManualTxts[0] = form.tmpTitle.Values.ToList()[i];
                            }
                            catch (ArgumentOutOfRangeException) {

                            }
                        }
                    }
                    // Shown items are appended in table order after the "序号" and "名称" columns. An
                    // item with no column of the same title gets a new column that carries its Id.
                    foreach (RecipeItem item in table.Get()) {
                        RecipeColAttr attr = attrs.Find(t => t.Title == item.Tag);
                        if (attr != null && item.Show) {
                            titles.Add(attr);
                        }
                        else if (item.Show) {
                            titles.Add(new RecipeColAttr(item.Tag, null) { Id = item.Id });
                        }
                    }
                    recipeAttrs.Add(recipeAttrLt[index].Key, titles);
                }
            }
        }

        /// <summary>
        /// Checks the radio and calls the handler directly, because setting Checked to the value it
        /// already has raises no CheckedChanged. Any value other than 0–2 changes no radio.
        /// btnMethodVar is visible only while the variable method is checked.
        /// </summary>
        private void SetSearchMethod(int method) {
            switch (method) {
                case 0:
                    this.rdoByKeyword.Checked = true;
                    this.RdoSearch_CheckedChanged(this.rdoByKeyword, EventArgs.Empty);
                    break;
                case 1:
                    this.rdoByGroupNo.Checked = true;
                    this.RdoSearch_CheckedChanged(this.rdoByGroupNo, EventArgs.Empty);
                    break;
                case 2:
                    this.rdoByVarInfo.Checked = true;
                    this.RdoSearch_CheckedChanged(this.rdoByVarInfo, EventArgs.Empty);
                    break;
            }

            this.btnMethodVar.Visible=this.rdoByVarInfo.Checked;
        }
    }
}
