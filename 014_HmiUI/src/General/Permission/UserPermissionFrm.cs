using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Hmi.Project.Permission;
using Hmi.BaseTool;
using Hmi.UI.Service;

namespace Hmi.UI.General.Permission
{
    public partial class UserPermissionFrm : Forms.HMIBaseForm
    {
        private UserPermissionManager pmsManager = new UserPermissionManager();
        /// <summary>
        /// Set by any click on a data cell, by a changed cell value, by 添加 and by 删除. OnOk writes to the database only when it is true.
        /// </summary>
        private bool modified;
        public UserPermissionFrm()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        /// <summary>
        /// 重加载
        /// </summary>
        private void Reload()
        {
            // Replaces PermissionList from the user service and rebuilds every row, so unsaved
            // grid edits are lost.
            pmsManager.PermissionList = HMIService.GetService<IUserService>().GetHMIUserList();
            this.dataGridView1.Rows.Clear();

            int perIndex = 0;
            foreach (PermissionUser pu in pmsManager.PermissionList)
            {
                DataGridViewTextBoxCell numberCell = new DataGridViewTextBoxCell();
                numberCell.Value = (perIndex + 1).ToString();

                DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
                nameCell.Value = pu._userName;

                DataGridViewComboBoxCell stateCell = new DataGridViewComboBoxCell();
                stateCell.Items.Add("off");
                stateCell.Items.Add("on");
                // Status 0 shows as "off" and any other value as "on".
                stateCell.Value = pu._status == 0 ? "off" : "on";

                DataGridViewTextBoxCell passwordCell = new DataGridViewTextBoxCell();
                passwordCell.Value = pu._password.ToString();

                DataGridViewRow curRow = new DataGridViewRow();
                curRow.Cells.Add(numberCell);
                curRow.Cells.Add(nameCell);
                curRow.Cells.Add(stateCell);
                curRow.Cells.Add(passwordCell);

                //计算每个权限当前值
                for (int i = 0; i <= 31; i++)
                {
                    DataGridViewCheckBoxCell rtv = new DataGridViewCheckBoxCell();
                    if (pmsManager.VerifyPermission(perIndex, i) == 1)
                    {
                        rtv.Value = true;
                    }
                    else
                    {
                        rtv.Value = false;
                    }
                    curRow.Cells.Add(rtv);
                    // Row 0 is the super user. Its permission checkboxes are locked here, and the
                    // click and remove handlers also refuse changes to that row.
                    if (perIndex == 0)
                    {
                        rtv.ReadOnly = true;
                    }
                }
                this.dataGridView1.Rows.Add(curRow);
                perIndex++;
            }
        }
        
        /// <summary>
        /// Rebuilds PermissionList from the grid in row order, so grid row i becomes list index i.
        /// Then it saves the whole list over the database. False when it stopped on a bad name or was cancelled.
        /// </summary>
        private bool CoverSql()
        {
            if (MessageBox.Show(LanguageHelper.Ins.GetValueFromText("确定写入并覆盖数据库?"),
                LanguageHelper.Ins.GetValueFromText("数据库操作"),
                MessageBoxButtons.OKCancel) ==  DialogResult.OK)
            {
                pmsManager.PermissionList.Clear();//清空重写
                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                {
                    DataGridViewRow curCol = dataGridView1.Rows[i];
                    // Grid columns are 0 index, 1 user name, 2 status, 3 password, and 4 to 35 for
                    // permission bits 0 to 31.
                    int ret = pmsManager.AddPermissionUser(curCol.Cells[1].Value.ToString(),//参数起始为1
                        curCol.Cells[3].Value.ToString(),
                        curCol.Cells[2].Value.ToString() == "on" ? 1 : 0);//状态
                    // -1 means an empty name and -2 a duplicate. Returning here skips
                    // SaveHmiUserList, so the database is not written. Rows added before this one
                    // stay in PermissionList.
                    if (ret == -1)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("用户名不能为空！"));
                        return false;
                    }
                    else if (ret == -2)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("用户名不能重复！"));
                        return false;
                    }
                    // Cell j + 4 carries permission bit j.
                    for (int j = 0; j < 32; j++)
                    {
                        pmsManager.EditPermission(i,
                        (uint)(j),
                        (bool)(curCol.Cells[j + 4]).Value
                        );
                    }

                }
                //覆盖数据库
                HMIService.GetService<IUserService>().SaveHmiUserList(pmsManager.PermissionList);
                return true;
            }
            return false;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            //加载框出现出界
            dataGridView1.DataError += (object sender1, DataGridViewDataErrorEventArgs e1) => { };
            // Mono makes the grid's BindingContext when a 状态 cell is first edited and ends that edit blank: make it now.
            dataGridView1.BindingContext = BindingContext;
            modified = false;
            Reload();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.CurrentCellDirtyStateChanged += new EventHandler(dataGridView1_CurrentCellDirtyStateChanged);
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
            dataGridView1.CellValueChanged += (object sender1, DataGridViewCellEventArgs e1) => modified = true;
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)//防止添加
                return;
            // Column 3 and everything after it (password and permission bits) are refused for the
            // super user.
            if (e.RowIndex == 0 && e.ColumnIndex >= 3)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("超级用户的权限不可更改！"));
                return;
            }

            // Any click outside the header and the super user's locked cells counts as a change,
            // even one that alters nothing.
            modified = true;
            // A row added since the list was filled is in the grid only.
            if (e.ColumnIndex == 1 && e.RowIndex < pmsManager.PermissionList.Count)
            {
                //! 不存储用户名
                PermissionUser curPmsUser = pmsManager.PermissionList[e.RowIndex];
            }

            if (e.ColumnIndex >= 4)
            {
                DataGridViewCheckBoxCell cbCell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                pmsManager.EditPermission(e.RowIndex,
                    (uint)(e.ColumnIndex - 4),
                    (bool)cbCell.Value
                    );
            }
        }

        private void _btnAddPms_Click(object sender, EventArgs e)
        {
            DataGridViewRow curRow = new DataGridViewRow();

            DataGridViewTextBoxCell numberCell = new DataGridViewTextBoxCell();
            // With 3 rows, the new row shows "4" and the default name "user4".
            numberCell.Value = (this.dataGridView1.RowCount + 1).ToString();

            DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
            nameCell.Value = "user" + (this.dataGridView1.RowCount + 1).ToString();

            DataGridViewComboBoxCell stateCell = new DataGridViewComboBoxCell();
            stateCell.Items.Add("on");
            stateCell.Items.Add("off");
            stateCell.Value = "off";

            DataGridViewTextBoxCell passwordCell = new DataGridViewTextBoxCell();
            passwordCell.Value = "";

            //! 添加权限数
            curRow.Cells.Add(numberCell);
            curRow.Cells.Add(nameCell);
            curRow.Cells.Add(stateCell);
            curRow.Cells.Add(passwordCell);

            for (int i = 1; i <= 32; i++)
            {
                DataGridViewCheckBoxCell rtv = new DataGridViewCheckBoxCell();
                rtv.Value = false;
                curRow.Cells.Add(rtv);
            }

            // The row goes into the grid only. PermissionList picks it up when CoverSql rebuilds
            // from the grid.
            this.dataGridView1.Rows.Add(curRow);
            modified = true;
        }

        private void _btnRmvPms_Click(object sender, EventArgs e)
        {
            // At least one entry always stays, and row 0 can never be removed.
            if (this.dataGridView1.RowCount > 1)
            {
                if (this.dataGridView1.CurrentRow.Index == 0)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("超级用户不可删除！"));
                }
                else
                {
                    DataGridViewRow dRow = this.dataGridView1.CurrentRow;
                    // Removes the same index from the list and the grid so their positions stay
                    // aligned. A row added since the list was filled is in the grid only.
                    if (dRow.Index < pmsManager.PermissionList.Count)
                        pmsManager.PermissionList.RemoveAt(dRow.Index);
                    this.dataGridView1.Rows.Remove(dRow);
                    modified = true;
                }
            }
        }

        protected override void OnOk()
        {
            // Mono's combo box cell keeps a chosen 状态 in its editing control until the edit ends.
            dataGridView1.EndEdit();
            if (modified && !CoverSql())
            {
                // A bad name or a cancelled save keeps the window open, its edits with it.
                this.DialogResult = DialogResult.None;
                return;
            }

            // OK is set when nothing changed or the list was saved.
            this.DialogResult = DialogResult.OK;
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void _btnSave2SQL_Click(object sender, EventArgs e)
        {
            CoverSql();
        }

        private void _btnCoverFromSql_Click(object sender, EventArgs e)
        {
            // Asks first because Reload discards all current grid edits.
            if (MessageBox.Show(LanguageHelper.Ins.GetValueFromText("确定还原当前设置（此举会丢失当前改动）?"), LanguageHelper.Ins.GetValueFromText("覆盖"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                this.Reload();
        }
    }
}
