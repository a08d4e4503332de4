/*
 * Lets the user view and edit the project's user-permission table in the dgvPermission grid on the
 * system settings form. BindingUserPermits binds a copy of the global UserPermits list, made by
 * ObjectClone.DeepClone, and seeds an admin row when the list is empty. The add, modify and delete
 * buttons and the grid's cell events change that bound list, mostly through UserPermissionSetFrm
 * dialogs. GetUserPermits later writes the grid rows back into the global list and userDT.Users.
 * Row 0 is kept as the admin row: the delete button stays disabled for it and its column 3 cannot
 * be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Project.Units;
using Hmi.Project.Control;
using Hmi.BaseTool;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Hmi.Project.DataTables;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {
        /// <summary>
        /// Binding comes first because every handler registered next reads dgvPermission.DataSource
        /// as a BindingSource.
        /// </summary>
        private void UserLinitPageInit()
        {
            BindingUserPermits();
            RegisterUserLimitPageBtnEvent();
        }

        /// <summary>
        /// Rebuilds the project's global user list and userDT.Users from the grid's bound rows, so
        /// both end up in grid order with the same count; anything not in the grid is dropped. A user
        /// keeps the on/off (Enable) that 用户权限管理 gave its name.
        /// </summary>
        private void GetUserPermits()
        {
            var userPermits = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits;
            userPermits.Clear();
            // The names of enabled users are captured before userDT.Users is cleared, because
            // clearing would lose them. Matching is by name, so duplicate names all receive the
            // same Enable.
            var enabled = userDT.Users.Where(u => u.Enable).Select(u => u.Uname).ToList();
            userDT.Users.Clear();
            var bindingSource = dgvPermission.DataSource as BindingSource;
            for (int i = 0; i < bindingSource.Count; i++)
            {
                var item = bindingSource[i] as UserPermit;
                // A set flag variable is pointed at the global system-set control in window 0.
                if (!item.FlagVar.IsEmpty)
                {
                    item.FlagVar.VarInfo.CtrlName = GSysSet.GSystemSetDatavarName;
                    item.FlagVar.VarInfo.WinNo = 0;

                    if (item.FlagVar.VarInfo.OffsetDataVar != null)
                    {
                        item.FlagVar.VarInfo.OffsetDataVar.CtrlName = GSysSet.GSystemSetDatavarName;
                        item.FlagVar.VarInfo.OffsetDataVar.WinNo = 0;
                        // When an offset variable exists, RawAddr is set to the current Addr.
                        item.FlagVar.VarInfo.RawAddr = item.FlagVar.VarInfo.Addr;
                    }
                }

                userPermits.Add(item);
                userDT.Users.Add(new UserItem(item.UserName, item.PreSetPwd, item.Region, item.FlagVar) { Enable = enabled.Contains(item.UserName) });
            }
        }

        /// <summary>
        /// Builds a preset UserPermit with Id 0 and Region 2. The collection initializer adds key 0
        /// to the PerimitDescribe dictionary the object already holds, rather than replacing it.
        /// </summary>
        private UserPermit AdminLimitInit()
        {
            return new UserPermit() { Id = 0, UserName = "权限1", PreSetPwd = "666666", UserPermision = "1:管理员权限", PerimitDescribe = { { 0, "管理员权限" } }, Region = 2 };
        }

        /// <summary>
        /// Returns keys 0 through 30, which is 31 entries, each mapped to an empty string.
        /// </summary>
        private Dictionary<int, string> CreateAdminPerm()
        {
            var dict = new Dictionary<int, string>();
            for (int i = 0; i < 31; i++)
            {
                dict.Add(i, "");
            }
            return dict;
        }

        private void BindingUserPermits()
        {
            dgvPermission.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvPermission.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvPermission.AutoGenerateColumns = false;
            var userPermits = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet.UserPermits;
            userPermits = ObjectClone.DeepClone(userPermits);
            if (userPermits.Count == 0)
            {
                userPermits.Add(new UserPermit() { Id = 0, UserName = "admin", PreSetPwd = "666666", UserPermision = "管理员", PerimitDescribe = CreateAdminPerm(), Region = 2147483646 });
            }
            dgvPermission.DataSource = new BindingSource() { DataSource = userPermits };
            // Delete is allowed only when a row other than row 0 is selected.
            btnDel.Enabled = dgvPermission.SelectedRows.Count > 0 && dgvPermission.SelectedRows[0].Index > 0;
        }

        private void RegisterUserLimitPageBtnEvent()
        {
            btnAdd.Click += AddUserLimit;
            btnModify.Click += ModifyUserLimit;
            btnDel.Click += DelUserLimit;
            dgvPermission.CellBeginEdit += DgvPermission_CellBeginEdit;
            dgvPermission.CellMouseDoubleClick += DgvPermission_CellMouseDoubleClick;
            dgvPermission.CellClick += DgvPermission_CellClick;
            dgvPermission.CellFormatting += DgvPermission_CellFormatting;
        }

        private void ModifyUserLimit(object sender, EventArgs e)
        {
            if (dgvPermission.SelectedRows.Count == 0)
            {
                return;
            }
            var selectedIndex = dgvPermission.SelectedRows[0].Index;

            // This guards against a selection index outside the rows currently shown.
            if (selectedIndex < 0 || selectedIndex >= dgvPermission.RowCount)
            {
                return;
            }

            var bindingSource = dgvPermission.DataSource as BindingSource;
            List<string> userNames = (bindingSource.DataSource as List<UserPermit>).Select(t => t.UserName).ToList();
            // The dialog receives the bound object itself plus every row's user name, so on OK a
            // Refresh is enough to show the edits.
            using (UserPermissionSetFrm frm = new UserPermissionSetFrm(bindingSource[selectedIndex] as UserPermit, userNames))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    dgvPermission.Refresh();
                }
            }
        }

        private void AddUserLimit(object sender, EventArgs e)
        {
            var bindingSource = dgvPermission.DataSource as BindingSource;
            // An empty grid gets the default admin row directly, with no dialog.
            if (bindingSource.Count == 0)
            {
                bindingSource.Add(new UserPermit() { Id = 0, UserName = "admin", PreSetPwd = "666666", UserPermision = "管理员", PerimitDescribe = CreateAdminPerm(), Region = 2147483646 });
            }
            else
            {
                var rows = dgvPermission.RowCount;
                // The new Id is the current row count; for example, rows with Ids 0, 1 and 2 give
                // Id 3.
                var perm = new UserPermit() { Id = rows };
                List<string> userNames = (bindingSource.DataSource as List<UserPermit>).Select(t => t.UserName).ToList();
                using (UserPermissionSetFrm frm = new UserPermissionSetFrm(perm, userNames))
                {
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The object added is the one the dialog returns in Perm.
                        bindingSource.Add(frm.Perm);
                    }
                }
            }
        }

        private void DelUserLimit(object sender, EventArgs e)
        {
            if (dgvPermission.SelectedRows.Count == 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择需要删除的权限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var bindingSource = dgvPermission.DataSource as BindingSource;
            var selectedIndex = dgvPermission.SelectedRows[0].Index;
            if (selectedIndex < 0 || selectedIndex >= bindingSource.Count)
            {
                return;
            }
            // After removal, Ids past the deleted row are shifted down to stay contiguous. For
            // example, deleting Id 1 from 0, 1, 2, 3 turns the former 2 and 3 into 1 and 2.
            bindingSource.RemoveAt(selectedIndex);
            for (int i = selectedIndex; i < bindingSource.Count; i++)
            {
                (bindingSource[i] as UserPermit).Id--;
            }
        }

        private void DgvPermission_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Column 3 of the admin row in row 0 cannot be edited in place.
            if (e.RowIndex == 0 && e.ColumnIndex == 3)
            {
                e.Cancel = true;
            }
        }

        private void DgvPermission_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only double-clicks on columns 2 or lower open the modify dialog, which includes the
            // row header column at -1; the flag columns 4 and 5 have their own click handling.
            if (e.ColumnIndex > 2)
            {
                return;
            }
            ModifyUserLimit(sender, e);
        }

        private void DgvPermission_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This runs before the bounds check, so clicking a header or row 0 disables delete.
            btnDel.Enabled = e.RowIndex > 0 && e.ColumnIndex >= 0;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // SetControlByVar works on a local copy passed by ref, which is then written back to
            // the reference.
            if (e.ColumnIndex == 4 && dgvPermission[e.ColumnIndex, e.RowIndex].Value is DataVarIdRef varIdRef)
            {
                var dataVarInfo = varIdRef.VarInfo;
                PartHelper.SetControlByVar(ref dataVarInfo, 1, null, false);
                varIdRef.VarInfo = dataVarInfo;
            }
            else if (e.ColumnIndex == 5)
            {
                (dgvPermission[4, e.RowIndex].Value as DataVarIdRef).Clear();
                // The refresh redraws column 4 after its reference was cleared.
                dgvPermission.Refresh();
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("标志位已重置"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void DgvPermission_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 4 shows the variable's name from GetVarName instead of the reference object;
            // a reference without VarInfo shows as empty.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                var dataVarIdRef = e.Value as DataVarIdRef;
                if (dataVarIdRef != null)
                {
                    var varInfo = dataVarIdRef.VarInfo;
                    if (varInfo != null)
                        e.Value = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
                    else
                        e.Value = string.Empty;
                }
            }
        }

    }
}
