/*
 * Shows a dialog for picking one variable label from a tree of CodeSysVarLabel nodes, drawn as an
 * indented flat list in a read-only DataGridView. _showLabels holds the visible rows in tree
 * order. Expanding a branch inserts its children right after it, collapsing removes its
 * descendants, and CellValueNeeded draws the indentation and +/- markers from each row's Level.
 * Expanding and searching show a leaf only if its data type passes the _addrMode flags. A
 * background task builds _totals, the whole tree flattened and fully expanded, and text search
 * filters that list once it is ready. Clicking a leaf sets SelectedValue; double-clicking a leaf
 * also closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    public class OPCUANEW : HMIBaseForm
    {
        /// <summary>
        /// Flag set of LabelVarType values that a leaf's data type must match to be listed; see
        /// CheckDataLabelType.
        /// </summary>
        private int _addrMode;
        /// <summary>
        /// Copy of the root's top-level labels, used as the starting rows when building _totals.
        /// </summary>
        private List<CodeSysVarLabel> _rootNode;
        /// <summary>
        /// Optional path of a label to reveal and select when the dialog opens.
        /// </summary>
        private string _node = string.Empty;

        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtSearch;
        private DataGridView dataGridViewNode;
        private DataGridViewTextBoxColumn NodeName;
        private DataGridViewTextBoxColumn TypeClass;
        private DataGridViewTextBoxColumn Comment;
        private TextBox txtLabel;
        private IContainer components = null;

        /// <summary>
        /// The chosen leaf label, read by the caller after the dialog closes; set to null on
        /// cancel.
        /// </summary>
        public CodeSysVarLabel SelectedValue { get; set; }
        /// <summary>
        /// Row in _showLabels of the label found from _node, or -1 when there is no path or no
        /// match.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// The grid is bound to this BindingSource, so swapping its DataSource replaces the whole
        /// row set.
        /// </summary>
        private BindingSource _source = new BindingSource();
        //显示数据加载过滤处理，刷新时使用
        private List<CodeSysVarLabel> _showLabels = new List<CodeSysVarLabel>();

        public OPCUANEW(CodeSysVarLabel root, int addrMode, string node = "")
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            _addrMode = addrMode;
            _node = node;
            // ResetIsExp must run before the search task starts, because that task's AddSub calls
            // set IsExp again on the same label objects.
            _rootNode = root.SubLabels.ToList();
            InitUI();
            InitEvent();
            ResetIsExp(root);
            _searchTask = new Task(() =>
               {
                   SetSearchSource();
               });
            _searchTask.Start();
            //只是第一次展示的设备列表，故直接添加即可
            _showLabels.AddRange(root.SubLabels);

            if (!string.IsNullOrWhiteSpace(_node))
            {
                // The path is split on '/', '.' and '['. For example, "A/B.arr[3]" gives "A", "B",
                // "arr", "3]". Each segment is expanded in turn, and the index of the last matched
                // row is kept for OPCUANEW_Shown.
                _selectedIndex = Expand(_node.Split(new char[] { '/', '.', '[' }).ToList(), root);
            }

            _source.DataSource = _showLabels;
            dataGridViewNode.DataSource = _source;
        }
        private void InitUI()
        {
            dataGridViewNode.AutoGenerateColumns = false;
            btnHelp.Visible = false;
            btnApply.Visible = false;
            Text = LanguageHelper.Ins.GetValueFromText("CodeSys标签");
        }
        private void InitEvent()
        {
            dataGridViewNode.CellDoubleClick += DataGridViewNode_CellDoubleClick;
            dataGridViewNode.CellClick += DataGridViewNode_CellClick;
            dataGridViewNode.DataError += DataGridViewNode_DataError;
            Shown += OPCUANEW_Shown;
        }
      
        /// <summary>
        /// 重置源数据展开状态
        /// </summary>
        /// <param name="label"></param>
        private void ResetIsExp(CodeSysVarLabel label)
        {
            label.IsExp = false;

            if (label.SubLabels.Count > 0)
                label.SubLabels.ForEach(x => ResetIsExp(x));
        }
        /// <summary>
        /// 展开树
        /// </summary>
        /// <param name="node">节点列表</param>
        /// <param name="rootLabel">根节点</param>
        /// <returns></returns>
        private int Expand(List<string> node, CodeSysVarLabel rootLabel)
        {
            // An array element segment such as "3]" lost its '[' in the split. It therefore
            // matches a child named "[3]".
            var firstNote = rootLabel.SubLabels.FirstOrDefault(x => x.NodeName == node[0] || (node[0].EndsWith("]") && x.NodeName.Equals("[" + node[0])));
            // Any segment with no matching child stops the walk, and the method returns -1.
            // Ancestors expanded up to that point stay expanded.
            if (firstNote == null)
                return -1;
            AddSub(firstNote, _showLabels);
            if (node.Count > 1)
            {
                node.RemoveAt(0);
                return Expand(node, firstNote);
            }
            else
            {
                // The final segment's row index in _showLabels. AddSub on a leaf inserts nothing,
                // so the index is unaffected.
                return _showLabels.IndexOf(firstNote);
            }
        }

        /// <summary>
        /// 根据地址类型检查标签数据类型是否满足地址类型要求
        /// </summary>
        /// <param name="label"></param>
        private bool CheckDataLabelType(DataVarLabel label)
        {
            if (label == null)
                return false;
            // The mode is a set of LabelVarType flags: 1 bit, 2 byte, 4 string. A mode with none of
            // them rejects every leaf.
            return ((_addrMode & (int)LabelVarType.Bit) != 0 && label.IsBit)
                || ((_addrMode & (int)LabelVarType.Byte) != 0 && label.IsByte)
                || ((_addrMode & (int)LabelVarType.String) != 0 && label.IsString);
        }

        /// <summary>
        /// 获取空格
        /// </summary>
        /// <param name="level">级数</param>
        /// <returns></returns>
        private string getSpace(int level)
        {
            var result = string.Empty;
            for (var i = level; i > 0; i--)
            {
                result += " ";
            }
            return result;
        }
        /// <summary>
        /// 删除sub的子节点
        /// </summary>
        /// <param name="sub"></param>
        private void RemoveSub(CodeSysVarLabel sub)
        {
            sub.IsExp = false;
            // Rows are matched to children by reference, so only this node's own children are
            // removed. The recursion then removes grandchildren too.
            _showLabels.RemoveAll(x => sub.SubLabels.Any(y => ReferenceEquals(y, x)));
            sub.SubLabels.ForEach(x => RemoveSub(x));
        }
        /// <summary>
        /// 添加sub的子节点
        /// </summary>
        /// <param name="sub">要展开的节点</param>
        /// <param name="labelList">添加节点来源</param>
        private void AddSub(CodeSysVarLabel sub, List<CodeSysVarLabel> labelList, bool expandAll = false, string searchText = "")
        {
            // Children get their parent's Level plus one. CellValueNeeded uses this number as the
            // indent width.
            sub.SubLabels.ForEach(x => x.Level = sub.Level + 1);
            int index = DescIndexOf(sub, labelList);

            // With an empty searchText, every branch child passes, but a leaf child passes only if
            // its VarInfo matches _addrMode.
            var subLabels = sub.SubLabels.Where(x => SearchText(x, searchText));
            if (subLabels != null && subLabels.Count() > 0)
            {
                // Children go directly after the parent's row. IsExp is set only if at least one
                // child was inserted.
                labelList.InsertRange(index + 1, subLabels);
                sub.IsExp = true;
            }

            if (expandAll)
            {
                // Every child branch is recursed into in order. Each branch's children land right
                // after that branch, so the list ends up in depth-first order.
                var sonNode = sub.SubLabels.Where(x => x.SubLabels.Count > 0);
                if (sonNode.Count() > 0)
                {
                    foreach (var item in sonNode)
                    {
                        AddSub(item, labelList, expandAll, searchText);
                    }
                }
            }
        }
        /// <summary>
        /// 在list中查找sub最后位置
        /// </summary>
        /// <param name="sub"></param>
        /// <param name="labelList"></param>
        /// <returns></returns>
        private int DescIndexOf(CodeSysVarLabel sub, List<CodeSysVarLabel> labelList)
        {
            // Scans backwards and skips leaves, since only a branch can be the parent being looked
            // for. For [A, B, C] with sub B, the result is 1 and the children are inserted at 2.
            var i = labelList.Count - 1;
            while (i >= 0)
            {
                if (labelList[i].SubLabels.Count == 0)
                {
                    i--;
                    continue;
                }

                if (labelList[i].Equals(sub))
                    return i;
                i--;
            }
            // If sub is not in the list, the result is the last index, so the children are
            // appended at the end.
            return labelList.Count - 1;
        }

        /// <summary>
        /// 设置源
        /// </summary>
        /// <param name="source"></param>
        /// <param name="searchValue">搜索文本</param>
        private void SetSource(List<CodeSysVarLabel> source, string searchValue = "")
        {
            // Builds a new filtered list rather than filtering in place. The grid then picks up
            // the changed row count when the BindingSource is rebound.
            _showLabels = source.Where(x => SearchCompare(x, searchValue)).ToList();
            _source.DataSource = _showLabels;
            dataGridViewNode.Refresh();
        }
        private bool SearchCompare(CodeSysVarLabel x, string searchValue="")
        {
            // A label passes when the text is empty or its name or description contains the text,
            // ignoring case. It must also be a branch, or a leaf whose VarInfo passes
            // CheckDataLabelType.
            return (searchValue.Length == 0
                || x.NodeName.IndexOf(searchValue, StringComparison.OrdinalIgnoreCase) >= 0
                || x.VarInfo?.Description?.IndexOf(searchValue, StringComparison.OrdinalIgnoreCase) >= 0)
                    &&
                    ((x.SubLabels.Count == 0 && CheckDataLabelType(x.VarInfo)) || x.SubLabels.Count > 0);
        }

        /// <summary>
        /// 选中子节点，选中第二级后展开或折叠
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SelectNode(int rowIndex)
        {
            // A row counts as expanded when the next row has the same NodeName as one of its
            // children. This uses names, not the IsExp flag. The last row is always treated as
            // collapsed.
            var isExp = rowIndex < _showLabels.Count - 1 && _showLabels[rowIndex].SubLabels.FirstOrDefault(x => x.NodeName.Equals(_showLabels[rowIndex + 1].NodeName)) != null;
            if (isExp)
            {
                RemoveSub(_showLabels[rowIndex]);
            }
            else
            {
                AddSub(_showLabels[rowIndex], _showLabels);
            }
            // Re-filters with empty text, which drops leaves that fail the type check, then
            // rebinds so the inserted or removed rows appear.
            SetSource(_showLabels, "");
        }

        /// <summary>
        /// 查找节点是否满足搜索
        /// </summary>
        /// <param name="label">要查找的节点</param>
        /// <param name="text">文本</param>
        /// <returns></returns>
        private bool SearchText(CodeSysVarLabel label, string text)
        {
            bool result = false;
            // A leaf must pass both the type check and the text match. A branch needs only the
            // text match.
            if (label.SubLabels.Count == 0)
                result = CheckDataLabelType(label.VarInfo) &&
                (text.Length == 0 || label.NodeName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || label.VarInfo?.Description.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                ;
            else
                result = text.Length == 0 || label.NodeName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || label.VarInfo?.Description?.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;

            return result;
        }
        private void OPCUANEW_Load(object sender, EventArgs e)
        {

        }
        private void OPCUANEW_Shown(object sender, EventArgs e)
        {
            // Bounds are checked against the grid's row count, because _selectedIndex is -1 when
            // no path matched.
            if (_selectedIndex < 0 || _selectedIndex > dataGridViewNode.Rows.Count - 1)
                return;
            dataGridViewNode.ClearSelection();
            dataGridViewNode.Rows[_selectedIndex].Selected = true;
            dataGridViewNode.CurrentCell = dataGridViewNode.Rows[_selectedIndex].Cells[0];
            dataGridViewNode.CurrentRow.Selected = true;

            // A branch can be highlighted by the path, but only a leaf becomes SelectedValue.
            if (_showLabels[_selectedIndex].SubLabels.Count == 0)
                SelectedValue = _showLabels[_selectedIndex];
            txtLabel.Text = _showLabels[_selectedIndex].VarInfo?.LabelName;
        }

        /// <summary>
        /// Handling DataError with no action stops the grid from showing its default error dialog.
        /// </summary>
        private void DataGridViewNode_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        private void DataGridViewNode_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.RowIndex > _showLabels.Count - 1)
                    return;
                // A branch row toggles only from the name column, where its +/- marker is drawn.
                // Clicks in other columns are ignored.
                if (_showLabels[e.RowIndex].SubLabels.Count > 0)
                {
                    //只有选择列进行展开和关闭
                    if (e.ColumnIndex != 0)
                        return;
                    SelectNode(e.RowIndex);
                    return;
                }

                // A leaf click records the choice and shows its label name without closing the
                // dialog.
                SelectedValue = _showLabels[e.RowIndex];
                txtLabel.Text = SelectedValue.VarInfo?.LabelName ?? string.Empty;
            }
            catch (Exception ex)
            {
                LoggingService.Error("codesys选择出错", ex);
            }
        }
        private void DataGridViewNode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex > _showLabels.Count - 1)
                return;
            // Double-clicking a branch toggles it from any column. Double-clicking a leaf accepts
            // it and closes the dialog.
            if (_showLabels[e.RowIndex].SubLabels.Count > 0)
            {
                SelectNode(e.RowIndex);
            }
            else
            {
                SelectedValue = _showLabels[e.RowIndex];
                OnOk();
            }
        }
        /// <summary>
        /// 显示字符
        /// </summary>
        private void dataGridViewNode_CellValueNeeded(object sender, DataGridViewCellValueEventArgs eve)
        {
            //下面这个if语句是在显示最后一行的新建编辑行时发生的
            if (eve.RowIndex == dataGridViewNode.RowCount)
            {
                return;
            }
            else if (eve.RowIndex > _source.Count - 1)
            {
                return;
            }
            else
            {
                var cellValue = string.Empty;

                // Columns 0, 1 and 2 show name, data type and description; any other column gets
                // an empty string.
                if (eve.ColumnIndex == 0)
                    cellValue = _showLabels[eve.RowIndex].NodeName;
                else if (eve.ColumnIndex == 1)
                    cellValue = _showLabels[eve.RowIndex].TypeClass;
                else if (eve.ColumnIndex == 2)
                    cellValue = _showLabels[eve.RowIndex].VarInfo?.Description ?? string.Empty;

                if (eve.ColumnIndex == 0)
                {
                    // A branch gets Level spaces plus a two-character marker, and a leaf gets
                    // Level+2 spaces. The names therefore line up: a Level 1 branch shows " +
                    // Name" and a Level 1 leaf shows "   Name".
                    if (_showLabels[eve.RowIndex].SubLabels.Count > 0)
                    {
                        // This is the same expanded-state test by child name used in SelectNode.
                        // "- " means open and "+ " means closed.
                        var space = eve.RowIndex < _showLabels.Count - 1 && _showLabels[eve.RowIndex].SubLabels.FirstOrDefault(x => x.NodeName.Equals(_showLabels[eve.RowIndex + 1].NodeName)) != null ? "- " : "+ ";
                        cellValue = getSpace(_showLabels[eve.RowIndex].Level) + space + cellValue;
                    }
                    else
                        cellValue = getSpace(_showLabels[eve.RowIndex].Level + 2) + cellValue;
                }

                eve.Value = cellValue;
            }
        }

        private void Search_TextChanged(object sender, EventArgs e)
        {
            // Until the background build of _totals has finished, the search is run again once
            // it completes.
            if (!_SearchInited)
            {
                _searchTask.ContinueWith(t =>
                {
                    if (t.Status == TaskStatus.RanToCompletion && !IsDisposed)
                        Search_TextChanged(sender, e);
                    else if (t.IsFaulted)
                        LoggingService.Error("codesys搜索列表加载出错", t.Exception);
                }, TaskScheduler.FromCurrentSynchronizationContext());
                return;
            }
            // Once ready, the search filters the fully expanded _totals list. Empty text therefore
            // shows every branch and type-matching leaf, not the collapsed tree.
            string searchValue = txtSearch.Text.Trim();
            SetSource(_totals, searchValue);
        }
        private List<CodeSysVarLabel> _totals = new List<CodeSysVarLabel>();
        private bool _SearchInited = false;
        private Task _searchTask;

        private void SetSearchSource()
        {
            // Runs on a worker thread. Roots go in first, and each root branch is then expanded in
            // full in place, giving a depth-first flat list.
            _totals.AddRange(_rootNode);
            _rootNode.ForEach(x =>
            {
                if (x.SubLabels.Count > 0)
                {
                    AddSub(x, _totals, true);
                }
            });
            // Set only after _totals is complete. Search_TextChanged reads this flag to decide
            // whether to wait.
            _SearchInited = true;
        }
        protected override void OnOk()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        protected override void OnCancel()
        {
            // SelectedValue is cleared so the caller reads null after a cancel, even if a leaf was
            // clicked earlier.
            SelectedValue = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the read-only selected-label box at top left, the search box at top right, and
        /// the grid across both columns below. The grid runs in virtual mode, so its cell text
        /// comes from CellValueNeeded.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dataGridViewNode = new DataGridView();
            this.NodeName = new DataGridViewTextBoxColumn();
            this.TypeClass = new DataGridViewTextBoxColumn();
            this.Comment = new DataGridViewTextBoxColumn();
            this.txtSearch = new TextBox();
            this.txtLabel = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewNode)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewNode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtLabel, 0, 0);
            this.tableLayoutPanel1.Location = new Point(0, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(715, 366);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // dataGridViewNode
            // 
            this.dataGridViewNode.AllowUserToAddRows = false;
            this.dataGridViewNode.AllowUserToDeleteRows = false;
            this.dataGridViewNode.AllowUserToResizeColumns = false;
            this.dataGridViewNode.AllowUserToResizeRows = false;
            this.dataGridViewNode.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridViewNode.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewNode.BackgroundColor = SystemColors.Control;
            this.dataGridViewNode.Columns.AddRange(new DataGridViewColumn[] {
            this.NodeName,
            this.TypeClass,
            this.Comment});
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewNode, 2);
            this.dataGridViewNode.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewNode.Location = new Point(3, 39);
            this.dataGridViewNode.Name = "dataGridViewNode";
            this.dataGridViewNode.ReadOnly = true;
            this.dataGridViewNode.RowTemplate.Height = 23;
            this.dataGridViewNode.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNode.Size = new Size(709, 324);
            this.dataGridViewNode.TabIndex = 2;
            this.dataGridViewNode.VirtualMode = true;
            this.dataGridViewNode.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridViewNode_CellValueNeeded);
            // 
            // NodeName
            // 
            this.NodeName.FillWeight = 45F;
            this.NodeName.HeaderText = "标签名称";
            this.NodeName.Name = "NodeName";
            this.NodeName.ReadOnly = true;
            // 
            // TypeClass
            // 
            this.TypeClass.FillWeight = 20F;
            this.TypeClass.HeaderText = "数据类型";
            this.TypeClass.Name = "TypeClass";
            this.TypeClass.ReadOnly = true;
            // 
            // Comment
            // 
            this.Comment.FillWeight = 35F;
            this.Comment.HeaderText = "注释";
            this.Comment.Name = "Comment";
            this.Comment.ReadOnly = true;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = AnchorStyles.Left;
            this.txtSearch.Location = new Point(467, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(244, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new EventHandler(this.Search_TextChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.Anchor = AnchorStyles.Left;
            this.txtLabel.Location = new Point(3, 7);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.ReadOnly = true;
            this.txtLabel.Size = new Size(457, 21);
            this.txtLabel.TabIndex = 3;
            // 
            // OPCUANEW
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(723, 424);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OPCUANEW";
            this.Load += new EventHandler(this.OPCUANEW_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewNode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
