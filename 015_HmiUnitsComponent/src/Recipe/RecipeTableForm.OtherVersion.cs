/*
 * Backs the recipe table settings dialog, an HMIBaseForm that carries a RecipeTableUnit and
 * handlers for its grids, check boxes, buttons and search controls. LoadRecipeTables reads the
 * recipe buffer of a RecipeManagerForm. It trims the first non-empty table's first record to the
 * tags listed in that table's column attributes. It then makes every non-empty table share that
 * item list and those column attributes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.BaseTool.EventArg;
using Hmi.Project;
using Hmi.Project.DataTables;
using Hmi.Project.Res;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeTableForm : HMIBaseForm
    {
        public RecipeTableUnit RecipeTableObject { get; set; }
        public RecipeTableForm(RecipeTableUnit recipeTableUnit, UpdatePropertyDel updateHandler, bool isOnCreate) { }

        protected override CreateParams CreateParams { get; }

        private void RecipeTableForm_Load(object sender, EventArgs e) { }

        protected override void OnOk() { }

        protected override void OnApply() { }

        /// <summary>
        /// Unifies the buffered recipe tables in place on form.RecipeBufferDic.RecipeDict, so the
        /// first table's layout becomes the layout of all of them, and nothing is returned.
        /// </summary>
        private void LoadRecipeTables(RecipeManagerForm form)
        {
            // Tables whose value is null or has no records are dropped here, so they keep their
            // own items and, through the next filter, their own column attributes.
            var tables = form.RecipeBufferDic.RecipeDict.App
                                    .Where(t => t.Value != null && t.Value.Count > 0).ToDictionary(t => t.Key, t => t.Value);
            // colAttrs is a separate dictionary built by ToDictionary, so the loop below can write
            // into ColumnAttrDict while walking colAttrs keys.
            var colAttrs = form.RecipeBufferDic.RecipeDict.ColumnAttrDict.Where(t => tables.ContainsKey(t.Key))
                            .ToDictionary(t => t.Key, t => t.Value);
            // Picks the first entry in dictionary enumeration order; the predicate repeats the
            // filter above, so this is simply the first kept table.
            var firstTable = tables.FirstOrDefault(t => t.Value != null && t.Value.Count > 0);
            var col1 = colAttrs.FirstOrDefault(t => t.Key == firstTable.Key);

            // When no table was kept, or the first table has no column attribute entry,
            // FirstOrDefault yields a default pair that this check treats as not found, and
            // nothing is changed.
            if (firstTable.Key != null && col1.Key != null)
            {
                // Removes items whose Tag matches no column TagName; for example, with column tags
                // A and B and items tagged A, B and C, only C is removed.
                firstTable.Value[0].RecipeItems.RemoveAll(n => !col1.Value.Select(m => m.TagName).Contains(n.Tag));
                foreach (var table in tables.Values)
                {
                    // Assigns the one list object to record 0 of every table, the first table
                    // included, so a later edit through any table shows in all; records after
                    // index 0 are left as they were.
                    table[0].RecipeItems = firstTable.Value[0].RecipeItems;
                }
                foreach (var key in colAttrs.Keys.ToList())
                {
                    // Every kept table key is pointed at the same column attribute value as the
                    // first table, matching the shared item list set above.
                    form.RecipeBufferDic.RecipeDict.ColumnAttrDict[key] = col1.Value;
                }
            }
        }

        private void SetSearchMethod(int method) { }

        private void CmbRecipe_SelectedIndexChanged(object sender, EventArgs e) { }

        private void EnsureShowAndEdit() { }

        private void BtnEditRecipe_Click(object sender, EventArgs e) { }

        private void ChkAllDisplay_Click(object sender, EventArgs e) { }

        private void ChkEditable_Click(object sender, EventArgs e) { }

        private void DgvRecipe_CurrentCellDirtyStateChanged(object sender, EventArgs e) { }

        private void DgvRecipe_CellValueChanged(object sender, DataGridViewCellEventArgs e) { }

        private void DgvRecipe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) { }

        private void DgvRecipe_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

        private void NudTotalRows_ValueChanged(object sender, EventArgs e) { }

        private void ChkTitleUsed_CheckedChanged(object sender, EventArgs e) { }

        private void ChkMultiLangs_CheckedChanged(object sender, EventArgs e) { }

        private void DgvTable_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) { }

        private void DgvTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) { }

        private void DgvTable_CellParsing(object sender, DataGridViewCellParsingEventArgs e) { }

        private void DgvTable_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

        private void DgvTable_CellEnter(object sender, DataGridViewCellEventArgs e) { }

        private void Btn_Click(object sender, EventArgs e) { }

        private void DgvTable_RowHeightChanged(object sender, DataGridViewRowEventArgs e) { }

        private void DgvTable_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) { }

        private void DgvTable_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) { }

        private void DgvTable_Scroll(object sender, ScrollEventArgs e) { }

        private void ChkSerialNo_CheckedChanged(object sender, EventArgs e) { }

        private void ChkRowTitle_CheckedChanged(object sender, EventArgs e) { }

        private void ChkColTitle_CheckedChanged(object sender, EventArgs e) { }

        private void TableStringStyle_SelectedLanguageChanged(object sender, IntEventArgs e) { }

        private void BtnUp_Click(object sender, EventArgs e) { }

        private void BtnDown_Click(object sender, EventArgs e) { }

        private void BtnDefault_Click(object sender, EventArgs e) { }

        private void RdoMode_CheckedChanged(object sender, EventArgs e) { }

        private void BtnStyleChoose_Click(object sender, EventArgs e) { }

        private void ChkDiffColor_CheckedChangd(object sender, EventArgs e) { }

        private void PresetPanel_SelectedStyleChanged(object sender, EventArgs e) { }

        private void ChkSearchUsed_CheckedChanged(object sender, EventArgs e) { }

        private void RdoSearch_CheckedChanged(object sender, EventArgs e) { }

        private void BtnSearchCtrl_Click(object sender, EventArgs e) { }

        private void VupKeyWord_ValueChanged(object sender, EventArgs e) { }

        private void BtnSearchVar_Click(object sender, EventArgs e) { }

        private void TlpDisplay_CellPaint(object sender, TableLayoutCellPaintEventArgs e) { }

        private void TlpCustom_CellPaint(object sender, TableLayoutCellPaintEventArgs e) { }

        private void GrpFocus_paint(object sender, PaintEventArgs e) { }

        protected override void Dispose(bool disposing) { base.Dispose(disposing); }

        private void InitializeComponent() { }
    }
}
