/*
 * The form edits the project's label tables or its status library through a group list on the left
 * (tables or statuses) and a grid on the right (a table's rows or a status's states, with one
 * column per language). Picking a group refills the grid through LoadRows. A language cell edit is
 * written straight into the string array of the data object, so edits reach the data as they are
 * typed, not at OK. The public constructors set CurrentTable and CurrentRow, or CurrentStatus,
 * before LoadGroups so that it can select the starting group and row. OnOk later sets them from
 * the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.DataTables;

namespace Hmi.UI.Forms.LabelStringForms
{
    /// <summary>
    /// Editor of the project's text library. Opened with a table and row it edits the string
    /// tables (a row holds one text in each language); opened with a status tag it edits the status
    /// library (a status holds one text per state and language). OK returns the row or status chosen.
    /// </summary>
    public class StringStatusForm : HMIBaseForm
    {
        /// <summary>
        /// Fixed at construction. SelectedTable returns null in status mode and SelectedStatus
        /// returns null in table mode, so every handler's if/else picks the right data table from
        /// them.
        /// </summary>
        private readonly bool statusMode;
        private readonly StringLabelDT labelDT;
        private readonly StringStatusDT statusDT;
        private readonly ListBox lstGroups;
        private readonly DataGridView dgvRows;
        private readonly TextBox txtTag;
        /// <summary>
        /// True while LoadRows refills the grid, so that any CellValueChanged raised then is not
        /// written back into the data.
        /// </summary>
        private bool loading;

        /// <summary>
        /// -1 means no table, and CurrentRow -1 means no row. The default constructor starts with
        /// both at -1, which matches nothing, so the first table is shown.
        /// </summary>
        public int CurrentTable { get; private set; } = -1;

        public int CurrentRow { get; private set; } = -1;

        public string CurrentStatus { get; private set; } = string.Empty;

        /// <summary>Edits the string tables from the first (the project tree's label library).</summary>
        public StringStatusForm() : this(-1, -1)
        {
        }

        /// <summary>Edits the string tables, starting at the given table and row.</summary>
        public StringStatusForm(int table, int row) : this(false)
        {
            // Set before LoadGroups, which reads them to choose the starting table and row; the
            // chained private constructor has already run by now.
            CurrentTable = table;
            CurrentRow = row;
            LoadGroups();
        }

        /// <summary>Edits the status library, starting at the given status.</summary>
        public StringStatusForm(string status) : this(true)
        {
            // Null becomes empty so that the Tag comparison in LoadGroups always has a string to
            // compare with.
            CurrentStatus = status ?? string.Empty;
            LoadGroups();
        }

        /// <summary>
        /// The part shared by both public constructors: it picks the data tables, builds the layout
        /// and wires the events, but loads no data. Each public constructor loads the data itself
        /// after setting its start position.
        /// </summary>
        private StringStatusForm(bool statusMode)
        {
            this.statusMode = statusMode;
            var dataTables = UIHelper.Ins.Project.DataTables;
            labelDT = dataTables.StrLabelDT;
            statusDT = dataTables.StrStatusDT;
            Text = statusMode ? "状态库" : "文本库";
            Size = new Size(760, 460);

            // Two columns (a fixed 180 px group list and a grid that fills the rest) over two rows
            // (the content and a 34 px button strip).
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            lstGroups = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            dgvRows = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
            // Column 0 holds the row id or the state index and is read-only. Grid column c (from 1
            // up) maps to language c-1, the mapping DgvRows_CellValueChanged relies on.
            dgvRows.Columns.Add("colId", statusMode ? "状态" : "ID");
            dgvRows.Columns[0].ReadOnly = true;
            for (int i = 0; i < ConstValueBase.LangDefaultCount; i++)
                dgvRows.Columns.Add("colLang" + i, "语言" + (i + 1));
            var groupButtons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            // Shown only in status mode, where a new status needs a name typed here before Add.
            txtTag = new TextBox { Width = 80, Visible = statusMode };
            var btnAddGroup = new Button { Text = "新增", AutoSize = true };
            var btnDelGroup = new Button { Text = "删除", AutoSize = true };
            groupButtons.Controls.AddRange(new Control[] { txtTag, btnAddGroup, btnDelGroup });
            var rowButtons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            var btnAddRow = new Button { Text = statusMode ? "新增状态" : "新增行", AutoSize = true };
            var btnDelRow = new Button { Text = statusMode ? "删除状态" : "删除行", AutoSize = true };
            rowButtons.Controls.AddRange(new Control[] { btnAddRow, btnDelRow });
            tlp.Controls.Add(lstGroups, 0, 0);
            tlp.Controls.Add(dgvRows, 1, 0);
            tlp.Controls.Add(groupButtons, 0, 1);
            tlp.Controls.Add(rowButtons, 1, 1);
            Controls.Add(tlp);
            tlp.BringToFront();
            LanguageHelper.Ins.SetControlLaunguage(this);

            // Setting SelectedIndex in LoadGroups also lands here. LoadGroups still calls LoadRows
            // itself, because an index that does not change (such as -1 on an empty list) raises
            // no event.
            lstGroups.SelectedIndexChanged += (s, e) => LoadRows();
            dgvRows.CellValueChanged += DgvRows_CellValueChanged;
            btnAddGroup.Click += BtnAddGroup_Click;
            btnDelGroup.Click += BtnDelGroup_Click;
            btnAddRow.Click += BtnAddRow_Click;
            btnDelRow.Click += BtnDelRow_Click;
        }

        private StringLabelTable SelectedTable => statusMode ? null : lstGroups.SelectedItem as StringLabelTable;

        private StringStatusItem SelectedStatus => statusMode ? lstGroups.SelectedItem as StringStatusItem : null;

        /// <summary>
        /// Refills the list from the data table of the current mode, selects the group named by
        /// CurrentStatus or CurrentTable, and reloads the grid. With an empty data table nothing is
        /// selected and the grid stays empty.
        /// </summary>
        private void LoadGroups()
        {
            lstGroups.Items.Clear();
            if (statusMode)
            {
                lstGroups.DisplayMember = "Tag";
                foreach (var item in statusDT.Get()) lstGroups.Items.Add(item);
                // FindIndex gives -1 when no tag matches, which leaves no selection until the
                // fallback below.
                lstGroups.SelectedIndex = statusDT.Get().FindIndex(t => t.Tag == CurrentStatus);
            }
            else
            {
                lstGroups.DisplayMember = "TableId";
                foreach (var table in labelDT.Get()) lstGroups.Items.Add(table);
                lstGroups.SelectedIndex = labelDT.Get().FindIndex(t => t.TableId == CurrentTable);
            }
            // Example: CurrentTable -1 matches no table, so with three tables the first one is
            // selected.
            if (lstGroups.SelectedIndex < 0 && lstGroups.Items.Count > 0) lstGroups.SelectedIndex = 0;
            LoadRows();
        }

        /// <summary>The rows of the selected table, or the states of the selected status.</summary>
        private void LoadRows()
        {
            loading = true;
            dgvRows.Rows.Clear();
            if (SelectedTable != null)
            {
                foreach (var row in SelectedTable.Rows)
                    AddGridRow(row.RowId, row.Langs);
                // CurrentRow is focused only inside the table it belongs to, since the same RowId
                // in another table is a different row. Cells[1] is the first language column,
                // because column 0 is read-only.
                int ix = SelectedTable.TableId == CurrentTable ? SelectedTable.Rows.FindIndex(r => r.RowId == CurrentRow) : -1;
                if (ix >= 0) dgvRows.CurrentCell = dgvRows.Rows[ix].Cells[1];
            }
            else if (SelectedStatus != null)
            {
                // A state has no id of its own, so grid row i shows index i and maps back to
                // Langs[i].
                for (int i = 0; i < SelectedStatus.Langs.Count; i++)
                    AddGridRow(i, SelectedStatus.Langs[i]);
            }
            loading = false;
        }

        /// <summary>
        /// Cells past the end of langs stay null, and entries past LangDefaultCount are not shown.
        /// Example: with 3 languages and langs of length 2, the values are [id, l0, l1, null].
        /// </summary>
        private void AddGridRow(int id, string[] langs)
        {
            var values = new object[ConstValueBase.LangDefaultCount + 1];
            values[0] = id;
            for (int i = 0; i < ConstValueBase.LangDefaultCount && langs != null && i < langs.Length; i++)
                values[i + 1] = langs[i];
            dgvRows.Rows.Add(values);
        }

        /// <summary>
        /// Maps a grid row back to the live array in the data, which holds only because LoadRows
        /// adds grid rows in the same order as Rows or Langs. Writing into the returned array
        /// changes the data itself.
        /// </summary>
        private string[] LangsOf(int gridRow)
        {
            if (SelectedTable != null) return SelectedTable.Rows[gridRow].Langs;
            return SelectedStatus?.Langs[gridRow];
        }

        private void DgvRows_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (-1) and the read-only id column 0.
            if (loading || e.RowIndex < 0 || e.ColumnIndex < 1) return;
            var langs = LangsOf(e.RowIndex);
            // Column c writes language c-1, so a column beyond a shorter array is ignored. A
            // cleared cell is stored as an empty string, not null.
            if (langs != null && e.ColumnIndex - 1 < langs.Length)
                langs[e.ColumnIndex - 1] = dgvRows.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// In table mode a new table is added and selected with no row focused. In status mode the
        /// typed tag must be non-empty and not used by another status.
        /// </summary>
        private void BtnAddGroup_Click(object sender, EventArgs e)
        {
            if (!statusMode)
            {
                CurrentTable = labelDT.AddTable().TableId;
                CurrentRow = -1;
                LoadGroups();
                return;
            }
            string tag = txtTag.Text.Trim();
            if (tag.Length == 0 || statusDT.FindIndex(tag) >= 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText(tag.Length == 0 ? "请输入状态名称" : "状态名称已存在"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var items = statusDT.Get();
            // The new Id is one above the largest existing Id (0 for the first status), so it does
            // not collide even when deletes leave gaps; for example, ids 0, 1 and 4 give 5. The
            // new status starts with one state whose texts are all null.
            var item = new StringStatusItem(items.Count == 0 ? 0 : items.Max(t => t.Id) + 1, tag) { Langs = new List<string[]> { new string[ConstValueBase.LangDefaultCount] } };
            statusDT.Add(item);
            // Makes LoadGroups select the status just added.
            CurrentStatus = tag;
            txtTag.Clear();
            LoadGroups();
        }

        /// <summary>
        /// After a delete, the Current value no longer matches any group, so LoadGroups falls back
        /// to the first group.
        /// </summary>
        private void BtnDelGroup_Click(object sender, EventArgs e)
        {
            if (SelectedTable != null) labelDT.RemoveTable(SelectedTable.TableId);
            else if (SelectedStatus != null) statusDT.Remove(SelectedStatus);
            else return;
            LoadGroups();
        }

        /// <summary>
        /// AddRow returns the new row's id. Setting CurrentTable to this table makes LoadRows focus
        /// that row. In status mode an empty state is appended instead.
        /// </summary>
        private void BtnAddRow_Click(object sender, EventArgs e)
        {
            if (SelectedTable != null)
            {
                CurrentTable = SelectedTable.TableId;
                CurrentRow = labelDT.AddRow(CurrentTable, new StringLabelItem());
            }
            else if (SelectedStatus != null)
                SelectedStatus.Langs.Add(new string[ConstValueBase.LangDefaultCount]);
            LoadRows();
        }

        private void BtnDelRow_Click(object sender, EventArgs e)
        {
            // The row of the current cell is the one deleted; with no current cell nothing
            // happens.
            int ix = dgvRows.CurrentCell?.RowIndex ?? -1;
            if (ix < 0) return;
            // A status always keeps at least one state, so deleting its last remaining state does
            // nothing.
            if (SelectedTable != null) labelDT.RemoveRow(SelectedTable.TableId, SelectedTable.Rows[ix].RowId);
            else if (SelectedStatus != null && SelectedStatus.Langs.Count > 1) SelectedStatus.Langs.RemoveAt(ix);
            LoadRows();
        }

        /// <summary>
        /// Sets the values the caller reads back. In status mode this is the selected status's tag,
        /// or empty. In table mode it is the table and the row id of the current cell, with both at
        /// -1 when no table is selected or no cell is current.
        /// </summary>
        protected override void OnOk()
        {
            if (statusMode)
            {
                CurrentStatus = SelectedStatus?.Tag ?? string.Empty;
                return;
            }
            int ix = dgvRows.CurrentCell?.RowIndex ?? -1;
            CurrentTable = SelectedTable != null && ix >= 0 ? SelectedTable.TableId : -1;
            CurrentRow = CurrentTable != -1 ? SelectedTable.Rows[ix].RowId : -1;
        }
    }
}
