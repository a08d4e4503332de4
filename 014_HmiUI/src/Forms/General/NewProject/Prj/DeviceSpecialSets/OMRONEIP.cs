/*
 * Lets the user pick an Omron EtherNet/IP label from a virtual grid and returns it as a
 * DataVarLabel in SelectedValue, with its display text in SelectedText. The constructor loads
 * every label for the device into _totalLabels and copies it into _showLabels, which is the list
 * the grid shows. Array rows, meaning rows whose TypeClass matches _matchRule, toggle open and
 * shut: Expand inserts one child row per element, and Reduce removes them. Both methods keep
 * ParentIndex pointing at the parent's row. CellValueNeeded reads _showLabels by row number, so
 * RowCount must be reset after every change to that list.
 */
using System;
using System.Linq;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    public partial class OMRONEIP : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Null until a row is picked. OnCancel sets it back to null.
        /// </summary>
        public Hmi.Project.Var.DataVarLabel SelectedValue { get; set; }

        public string SelectedText { get; set; }

        /// <summary>
        /// Row to select when the form is first shown, or -1 for no row. It is set from the node
        /// argument.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Rows currently in the grid. Expanded array elements sit right after their parent row,
        /// and search can replace the whole list.
        /// </summary>
        private System.Collections.Generic.List<Hmi.Project.Var.OmronEIPLabel> _showLabels = new System.Collections.Generic.List<Hmi.Project.Var.OmronEIPLabel>();
        /// <summary>
        /// Full label list for the device. Search always filters from this list, so expanded rows
        /// are not part of it.
        /// </summary>
        private System.Collections.Generic.List<Hmi.Project.Var.OmronEIPLabel> _totalLabels = new System.Collections.Generic.List<Hmi.Project.Var.OmronEIPLabel>();
        
        public OMRONEIP(int deviceID, int addrMode ,string node = "")
        {
            InitializeComponent();

            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);

            // Stays unchanged after loading. Expand and Reduce only edit _showLabels, a clone made
            // from this list.
            _totalLabels = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.GetALLOmronLabels(addrMode,deviceID);

            _showLabels = Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone
                <System.Collections.Generic.List<Hmi.Project.Var.OmronEIPLabel>>
                (_totalLabels);

            InitUI();

            InitEvent();

            // An array node such as "Arr[3]" expands its parent row and preselects the element. A
            // plain name just finds its row, and a name that is not found gives -1, so nothing is
            // selected.
            if (!string.IsNullOrWhiteSpace(node))
            {

                if (Hmi.BaseTool.StringHelper.IsContainsArray(node))
                    _selectedIndex = Expand(node);
                else
                {
                    _selectedIndex = _showLabels.FindIndex(x => x.NodeName == node);
                }
            }

            // Set last, because Expand may already have added rows.
            this.dataGridViewNode.RowCount = this._showLabels.Count;
        }


        private void InitUI()
        {
            this.dataGridViewNode.AutoGenerateColumns = false;
            this.btnHelp.Visible = false;
            this.btnApply.Visible = false;

            this.Text = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("EIP标签");
        }
        private void InitEvent()
        {
            this.dataGridViewNode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridViewNode_CellDoubleClick);
            this.dataGridViewNode.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridViewNode_CellClick);
            this.dataGridViewNode.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(DataGridViewNode_DataError);
            this.dataGridViewNode.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewNode_CellValueNeeded);
            this.Shown += OMRONEIP_Shown;
        }

        /// <summary>
        /// 展开数组
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int Expand(string node)
        {
            // For example, "Arr[3]" splits into {"Arr", "3", ""}, and a name with no brackets
            // splits into one part, leaving index at -1.
            string[] arr = node.Split(new[] { '[', ']' });

            string nodeName = arr[0];
            int index = -1;

            if (arr.Length > 1)
            {
                string indexStr = arr[1];

                int.TryParse(indexStr, out index);
            }

            var parent = _showLabels.FirstOrDefault(x => x.NodeName == nodeName);

            // Returns 0, not -1, when no row has the name or the row is not an array.
            if (parent == null)
                return 0;

            if (!Hmi.BaseTool.StringHelper.IsMatch(parent.TypeClass, _matchRule))
                return 0;

            int parentIndex = _showLabels.IndexOf(parent);

            // With MinRange 0 and MaxRange 4, count is 5. Links that point below the parent are
            // shifted by count, because that many rows are inserted under it.
            int count = Math.Max(0, parent.MaxRange - parent.MinRange + 1);
            foreach (var label in _showLabels.Where(x => x.ParentIndex > parentIndex))
                label.ParentIndex += count;

            for (int i = parent.MinRange; i <= parent.MaxRange; i++)
            {
                Project.Var.OmronEIPLabel omronEIPLabel = new Project.Var.OmronEIPLabel();
                omronEIPLabel.ParentIndex = parentIndex;
                omronEIPLabel.NodeName = string.Format("[{0}]", i);
                omronEIPLabel.TypeClass = parent.BaseType;

                // Elements go right after the parent, in order. For MinRange 1, element [1] goes
                // to parentIndex+1, [2] to parentIndex+2, and so on.
                _showLabels.Insert(parentIndex + (i - parent.MinRange) + 1, omronEIPLabel);
            }

            if (index >= 0)
            {
                // The parsed number is used as a row offset after the parent. For example, parent
                // row 2 with "[3]" gives row 6.
                _selectedIndex = parentIndex + index + 1;
            }

            // Returns the current _selectedIndex. That value is left unchanged when no bracket
            // number was parsed, as happens when SelectNode expands a row.
            return _selectedIndex;
        }

        /// <summary>
        /// 缩小数组
        /// </summary>
        /// <param name="index"></param>
        private void Reduce(int index)
        {
            if (index < 0 || index >= _showLabels.Count)
                return;

            // Removes every child of the row at index. Later ParentIndex links then move up by the
            // number removed. For example, with 5 children removed, a link of 10 becomes 5.
            int removed = _showLabels.RemoveAll(x => x.ParentIndex == index);
            foreach (var label in _showLabels.Where(x => x.ParentIndex > index))
                label.ParentIndex -= removed;
        }

        /// <summary>
        /// Returns level spaces. Zero or a negative level gives an empty string.
        /// </summary>
        private string getSpace(int level)
        {
            string space = string.Empty;

            int i = level;
            while (i > 0)
            {
                space += " ";
                i--;
            }

            return space;
        }

        private void SetSource(System.Collections.Generic.List<Hmi.Project.Var.OmronEIPLabel> source)
        {
            // The grid is virtual, so setting RowCount and refreshing makes it read _showLabels
            // again through CellValueNeeded. The source argument is not read.
            this.dataGridViewNode.RowCount = _showLabels.Count;
            this.dataGridViewNode.Refresh();
        }

        private bool SearchCompare(Hmi.Project.Var.OmronEIPLabel x, string searchValue = "")
        {
            // An empty search matches every label. Otherwise the text must appear in NodeName or
            // in Desc, ignoring case, and a null Desc counts as empty.
            return searchValue.Length == 0 || x.NodeName.IndexOf(searchValue, StringComparison.OrdinalIgnoreCase) >= 0 || (x.Desc ?? string.Empty).IndexOf(searchValue, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void SelectNode(int rowIndex)
        {
            if (rowIndex >= _showLabels.Count)
                return;

            // A row that already has children is collapsed. Any other row is expanded by its own
            // name.
            bool hasChildren = _showLabels.Where(x => x.ParentIndex == rowIndex).Count() > 0;

            if (hasChildren)
            {
                Reduce(rowIndex);
            }
            else
            {
                Expand(_showLabels[rowIndex].NodeName);
            }
            SetSource(_showLabels);
        }

        private bool SearchText(Hmi.Project.Var.OmronEIPLabel label, string text)
        {
            return SearchCompare(label, text);
        }

        private void OMRONEIP_Load(object sender, System.EventArgs e)
        {
          
        }

        void OMRONEIP_Shown(object sender, System.EventArgs e)
        {
            // Runs after the form is shown, because the rows exist only after the grid is
            // displayed. The index is checked against the grid's row count first.
            if (this._selectedIndex >= 0 && this._selectedIndex <= this.dataGridViewNode.Rows.Count - 1)
            {
                this.dataGridViewNode.ClearSelection();
                this.dataGridViewNode.Rows[_selectedIndex].Selected = true;
                this.dataGridViewNode.CurrentCell = this.dataGridViewNode.Rows[_selectedIndex].Cells[0];
                this.dataGridViewNode.CurrentRow.Selected = true;
            }
        }

        private void DataGridViewNode_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {

        }

        private void DataGridViewNode_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.RowIndex > _showLabels.Count - 1)
                    return;
                // On array rows, only clicks in the name column toggle the row. Clicks on any
                // other row pick it.
                if (Hmi.BaseTool.StringHelper.IsMatch(_showLabels[e.RowIndex].TypeClass, _matchRule))
                {
                    if (e.ColumnIndex != 0)
                        return;
                    SelectNode(e.RowIndex);
                }
                else
                {
                    SetSelectedValue(e);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception while picking is logged and the form stays open.
                Hmi.BaseTool.LoggingService.Error("codesys选择出错", ex);
            }
        }

        private void DataGridViewNode_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex > _showLabels.Count - 1)
                return;

            // A double-click toggles array rows in any column. On any other row it picks the label
            // and closes with OK.
            if (Hmi.BaseTool.StringHelper.IsMatch(_showLabels[e.RowIndex].TypeClass, _matchRule))
            {
                SelectNode(e.RowIndex);
            }
            else
            {
                SetSelectedValue(e);
                OnOk();
            }
        }

        private void SetSelectedValue(System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Hmi.Project.Var.OmronEIPLabel select = _showLabels[e.RowIndex];

            // A top-level label is converted as it is. An element is converted from its parent,
            // and Addr becomes the element number.
            if (select.ParentIndex == -1)
            {
                this.SelectedValue = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.ConvertOmronEIPLabel(select);
                txtLabel.Text = select.NodeName;
            }
            else
            {
                Hmi.Project.Var.OmronEIPLabel parent = _showLabels[select.ParentIndex];
                this.SelectedValue = Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.ConvertOmronEIPLabel(parent);
                // For example, parent at row 2 with MinRange 1: clicking row 5 gives 5-2-1+1 = 3,
                // and the text is "Arr" + "[3]".
                this.SelectedValue.DataVar.Addr = e.RowIndex - select.ParentIndex - 1 + parent.MinRange;
                txtLabel.Text = _showLabels[select.ParentIndex].NodeName + select.NodeName;
            }
            SelectedText = txtLabel.Text;
        }

        private void dataGridViewNode_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex == this.dataGridViewNode.RowCount)
            {
                return;
            }

            if (e.RowIndex > _showLabels.Count - 1)
            {
                return;
            }

            string result = string.Empty;

            // Column 0 shows the name, 1 the type and 2 the description. Any other column gets an
            // empty string.
            if (e.ColumnIndex == 0)
                result = _showLabels[e.RowIndex].NodeName;
            else if (e.ColumnIndex == 1)
                result = _showLabels[e.RowIndex].TypeClass;
            else if (e.ColumnIndex == 2)
                result = _showLabels[e.RowIndex].Desc ?? string.Empty;
            else
            {
            }

            if (e.ColumnIndex == 0)
            {
                if (Hmi.BaseTool.StringHelper.IsMatch(_showLabels[e.RowIndex].TypeClass, _matchRule))
                {

                    // "- " marks an expanded array row and "+ " a collapsed one.
                    string space = _showLabels.Where(x => x.ParentIndex == e.RowIndex).Count() > 0 ? "- " : "+ ";

                    result = getSpace(_showLabels[e.RowIndex].Level) + space + result;
                }
                else
                    result = getSpace(_showLabels[e.RowIndex].Level + 2) + result;
            }

            e.Value = result;

        }

        private void Search_TextChanged(object sender, EventArgs e)
        {
            string searchText = this.txtSearch.Text.Trim();

            // Rebuilds from the full list, so expanded element rows disappear and an empty search
            // restores every top-level label.
            _showLabels = _totalLabels.Where(x => SearchText(x, searchText)).ToList();

            SetSource(_showLabels);

        }

        protected override void OnOk()
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }

        protected override void OnCancel()
        {
            // Cleared so the caller reads null after a cancel.
            this.SelectedValue = null;

            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            Close();
        }
    }
}
