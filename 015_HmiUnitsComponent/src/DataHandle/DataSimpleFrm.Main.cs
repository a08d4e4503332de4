/*
 * Lists a project's data-sampling groups under a chosen group name and lets the user add, insert,
 * modify or delete them. The constructor deep-copies the incoming SimpleConfig, so edits touch
 * only the copy until OnOk hands it to the project's sampling control. The combo box lists
 * EditGroupNames in order, and RefreshUnits rebuilds groupUnits from the units whose
 * SimpleGroupName equals the selected name's number, so a grid row index is also an index into
 * groupUnits. EditUnit writes flags and indices into the copy, opens DataSimpleConfigFrm on it and
 * adopts that form's SampleCfg on OK.
 */
using Hmi.Core;
using Hmi.Project.Control;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Hmi.UI.MainWin;
using Hmi.BaseTool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle
{
    /// <summary>
    /// 数据采样：采样组的分组与列表，添加、插入、修改在 DataSimpleConfigFrm 中编辑一个采样组。
    /// DataSimpleFrm.cs is another version of this dialog (its list, undo and variable classes are found nowhere); this one edits the project's SimpleConfig.
    /// </summary>
    public partial class DataSimpleFrm : HMIBaseForm
    {
        public string OpenStyleCtrlName { get; set; }
        public int WinNo { get; set; }//win窗口表示编辑哪套图库，-1表示第一个图库 

        /// <summary>
        /// 编辑中的采样设置（打开时的副本，确定后存入工程）
        /// </summary>
        public SimpleConfig SimpleConfig { get; private set; }

        /// <summary>
        /// Units of the selected group name in grid order: grid row i is groupUnits[i].
        /// RefreshUnits replaces the list each time it runs.
        /// </summary>
        private List<DataSimpleUnit> groupUnits = new List<DataSimpleUnit>();

        public DataSimpleFrm(SimpleConfig simpleConfig, int winNo, string openStyleCtrlName, int group = -1, int no = -1)
        {
            OpenStyleCtrlName = openStyleCtrlName;
            WinNo = winNo;
            // Controls must exist before handlers are attached and groups are loaded.
            InitializeComponent();
            // Cancelling the dialog leaves the caller's SimpleConfig untouched.
            SimpleConfig = SerializableHelper.DeepCopyByBinary<SimpleConfig>(simpleConfig);
            btnAddGroup.Click += AddSampleGroup;
            btnAddVar.Click += (sender, e) => EditUnit(false, false);
            btnInsertVar.Click += (sender, e) => EditUnit(true, false);
            btnModifyVar.Click += (sender, e) => EditUnit(false, true);
            SimpleInfodgv.DoubleClick += (sender, e) => EditUnit(false, true);
            btnDel.Click += Delete;
            cmbSimpleGroup.SelectedIndexChanged += (sender, e) => RefreshUnits();
            LoadGroups();
            // Preselects the name whose number equals group; for example, group 3 matches an entry
            // whose FixNo parses to 3.
            int groupIdx = SimpleConfig.EditGroupNames.FindIndex(t => GroupNo(t) == group);
            // With no match the first name is taken, or none when the list is empty. Setting -1 on
            // an empty box raises no SelectedIndexChanged, so the explicit RefreshUnits below
            // fills the grid in every case.
            cmbSimpleGroup.SelectedIndex = groupIdx >= 0 ? groupIdx : (cmbSimpleGroup.Items.Count > 0 ? 0 : -1);
            RefreshUnits();
            // Selects the row whose SimpleGroupNo equals no; the default -1 usually matches
            // nothing.
            int row = groupUnits.FindIndex(t => t.SimpleGroupNo == no);
            if (row >= 0) SimpleInfodgv.CurrentCell = SimpleInfodgv.Rows[row].Cells[0];
        }

        /// <summary>
        /// 组名编号：“第3组”为 3，无编号（如“全部”）为 -1
        /// </summary>
        private static int GroupNo(SimpleGroupEdit groupEdit)
        {
            // Only a FixNo containing a digit is parsed; a null or digit-free FixNo gives -1.
            return groupEdit.FixNo != null && groupEdit.FixNo.Any(char.IsDigit) ? PartHelper.GetIntInString(groupEdit.FixNo) : -1;
        }

        private void LoadGroups()
        {
            cmbSimpleGroup.Items.Clear();
            foreach (SimpleGroupEdit item in SimpleConfig.EditGroupNames)
            {
                // Item order matches EditGroupNames, so SelectedIndex indexes that list directly.
                cmbSimpleGroup.Items.Add($"{item.FixNo}:{item.EditName}");
            }
        }

        /// <summary>
        /// 所选组名的编号，未选时 -1（未分组的采样组）
        /// </summary>
        public int GetSelectSampleNameNo()
        {
            return cmbSimpleGroup.SelectedIndex < 0 ? -1 : GroupNo(SimpleConfig.EditGroupNames[cmbSimpleGroup.SelectedIndex]);
        }

        /// <summary>
        /// 所选采样组的组号，未选时 -1
        /// </summary>
        public int GetSelectSimpleGroupNo()
        {
            return SimpleInfodgv.CurrentRow == null ? -1 : groupUnits[SimpleInfodgv.CurrentRow.Index].SimpleGroupNo;
        }

        private void RefreshUnits()
        {
            int groupName = GetSelectSampleNameNo();
            // With nothing selected the number is -1, so only units filed under -1 are shown.
            groupUnits = SimpleConfig.DataSimpleUintsLst.FindAll(t => t.SimpleGroupName == groupName);
            SimpleInfodgv.Rows.Clear();
            string[] modes = { "周期采样", "触发采样", "定时采样" };
            foreach (DataSimpleUnit unit in groupUnits)
            {
                // CollectMode 0, 1 and 2 map to the three names, so 1 shows 触发采样; any other value
                // leaves the cell blank.
                SimpleInfodgv.Rows.Add(unit.SimpleGroupNo, unit.SimpleDescribe, unit.CollectMode >= 0 && unit.CollectMode < modes.Length ? modes[unit.CollectMode] : string.Empty, unit.ChannelSetLst.Count);
            }
        }

        /// <summary>
        /// 新增组名：编号为已有最大编号加一
        /// </summary>
        private void AddSampleGroup(object sender, EventArgs e)
        {
            // With names numbered 1 and 4 the new one is 5; names without a number count as -1,
            // and an empty list starts at 1.
            int no = SimpleConfig.EditGroupNames.Select(GroupNo).DefaultIfEmpty(0).Max() + 1;
            SimpleConfig.EditGroupNames.Add(new SimpleGroupEdit(string.Format(LanguageHelper.Ins.GetValueFromText("第{0}组"), no), LanguageHelper.Ins.GetValueFromText("采样组") + no));
            LoadGroups();
            // Selecting the new entry raises SelectedIndexChanged, which refreshes the grid.
            cmbSimpleGroup.SelectedIndex = cmbSimpleGroup.Items.Count - 1;
        }

        /// <summary>
        /// 添加（末尾）、插入（当前行前）或修改当前行的采样组
        /// </summary>
        private void EditUnit(bool insert, bool modify)
        {
            DataSimpleUnit current = SimpleInfodgv.CurrentRow == null ? null : groupUnits[SimpleInfodgv.CurrentRow.Index];
            // Insert and modify need a current row; adding does not.
            if ((insert || modify) && current == null) return;
            // A sampling group belongs to a group name: with none chosen, one is added first.
            if (cmbSimpleGroup.SelectedIndex < 0) AddSampleGroup(null, EventArgs.Empty);
            // The combo text has the form "FixNo:EditName".
            SimpleConfig.SimpleGroupName = cmbSimpleGroup.SelectedIndex < 0 ? string.Empty : cmbSimpleGroup.Text;
            SimpleConfig.InsertFlag = insert;
            SimpleConfig.ModifyFlag = modify;
            // This is the index in the whole DataSimpleUintsLst, not in groupUnits; it is 0 when
            // there is no current row.
            SimpleConfig.SimpleTableRowIndex = current == null ? 0 : SimpleConfig.DataSimpleUintsLst.IndexOf(current);
            // One above the largest serial in this group; an empty group gets 1.
            SimpleConfig.SimpleSerialNo = groupUnits.Select(t => t.SimpleGroupNo).DefaultIfEmpty(0).Max() + 1;
            using (DataSimpleConfigFrm frm = new DataSimpleConfigFrm(SimpleConfig, OpenStyleCtrlName))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The editor's returned config replaces the copy, and the grid is rebuilt from
                    // it.
                    SimpleConfig = frm.SampleCfg;
                    RefreshUnits();
                }
            }
        }

        private void Delete(object sender, EventArgs e)
        {
            if (SimpleInfodgv.CurrentRow == null) return;
            // The unit object is removed from the full list, which is found through its grid row.
            SimpleConfig.DataSimpleUintsLst.Remove(groupUnits[SimpleInfodgv.CurrentRow.Index]);
            RefreshUnits();
        }

        /// <summary>
        /// 确定：编辑后的采样设置存入工程
        /// </summary>
        protected override void OnOk()
        {
            // Only here does the edited copy reach the project.
            ProjectControl.Instance.ProjectSimpleControl.SetSimpleConfig(SimpleConfig);
        }

        /// <summary>
        /// 采样设置所用的变量登记到地址窗口
        /// </summary>
        public void UpdateVarIdRefs()
        {
            List<DataVarIdRef> varIds = new List<DataVarIdRef>();
            // Reads the config stored in the project, not the edited copy, so changes appear here
            // only after OnOk.
            ProjectControl.AddVars(varIds, ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig());
            IWinAddress win = HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("");
            win.UpdateVarIdRefs(varIds, DataSimpleUnit.DataSimpleUnitCtrlName, 0);
        }
    }
}
