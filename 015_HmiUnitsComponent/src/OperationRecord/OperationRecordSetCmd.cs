/*
 * Handles the operation record settings menu item by showing the settings dialog modally. Only
 * when the user confirms with OK, it gathers the settings unit's variable references and passes
 * them to the address window under the settings variable name.
 */
using Hmi.Core;
using Hmi.Project.Control;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.Var;
using Hmi.UI.MainWin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// 操作记录设置菜单事件
    /// </summary>
    internal class OperationRecordSetCmd : Hmi.Frame.Comm.IMenuCommand
    {
        public void MenuClick(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog after it closes, whichever button was pressed.
            using (OperationRecordSetForm form = new OperationRecordSetForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    List<DataVarIdRef> ll = new List<DataVarIdRef>();
                    ProjectControl.AddVars(ll, ProjectControl.Instance.ProjectPagesControl.GetOperationRecordSetUnit());
                    HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("").UpdateVarIdRefs(ll, OperationRecordSetUnit.OperationRecordSetDatavarName, 0);
                }
            }
        }
    }
}
