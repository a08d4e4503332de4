/*
 * Edits a deep copy of the project's operation record setting: whether to record, the storage
 * position (1 to 3, shown as the three combo items) and the file naming mode (1 fixed, 2 by date,
 * 3 dynamic name read from an address). The constructor loads the copy into the controls, and OnOk
 * writes the controls back and assigns the copy to the global window, so the project's setting
 * changes only on OK. UpdateVarIdRefs registers the addresses of the project's current setting
 * with the address window.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project.Control;
using Hmi.Project.Units.OperationRecord;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Hmi.UI.MainWin;
using System;
using System.Collections.Generic;

namespace Hmi.Units.Component.OperationRecord
{
    /// <summary>
    /// 操作记录设置：是否记录、存储位置、文件命名方式（1 固定、2 按日期、3 动态文件名，动态名取自地址）。
    /// Opened by OperationRecordSetCmd and the display dialog's set button; its file was lost and is written from those callers and OperationRecordSetUnit.
    /// </summary>
    public partial class OperationRecordSetForm : HMIBaseForm
    {
        private OperationRecordSetUnit unit;
        private DataVarInfo dynamicFileNameVarInfo;

        public OperationRecordSetForm()
        {
            InitializeComponent();
            // The binary deep copy lets Cancel leave the project's setting untouched, since edits
            // go only to this copy.
            unit = SerializableHelper.DeepCopyByBinary(ProjectControl.Instance.ProjectPagesControl.GetOperationRecordSetUnit());
            chkEnable.Checked = unit.Enable;
            // Positions 1 to 3 map to combo indexes 0 to 2; any other value, such as 0, falls back
            // to index 0 (HMI).
            cmbStorage.SelectedIndex = unit.StoragePosition >= 1 && unit.StoragePosition <= 3 ? unit.StoragePosition - 1 : 0;
            rdoFixed.Checked = unit.FileNameMode == 1;
            rdoDynamic.Checked = unit.FileNameMode == 3;
            // Date mode is the fallback, so mode 2 and any unknown mode such as 0 or 5 check the
            // date button.
            rdoDate.Checked = !rdoFixed.Checked && !rdoDynamic.Checked;
            PartHelper.SetVarIdInit(unit.DynamicfileNameIdRef, ref dynamicFileNameVarInfo, btnDynamicFile, null, 2);
            btnDynamicFile.Enabled = rdoDynamic.Checked;
            rdoDynamic.CheckedChanged += (sender, e) => btnDynamicFile.Enabled = rdoDynamic.Checked;
            // The address button is usable only in dynamic mode, and the handler keeps this in
            // step as the radio buttons change.
            btnDynamicFile.Click += (sender, e) => PartHelper.SetVarId(btnDynamicFile, unit.DynamicfileNameIdRef, ref dynamicFileNameVarInfo, 0);
        }

        protected override void OnOk()
        {
            unit.Enable = chkEnable.Checked;
            unit.StoragePosition = cmbStorage.SelectedIndex + 1;
            // Inverse of the constructor's mapping; date mode (2) is the remaining case.
            unit.FileNameMode = rdoFixed.Checked ? 1 : rdoDynamic.Checked ? 3 : 2;
            // The dynamic-mode flag goes first, so the dynamic file name address is kept only
            // while dynamic naming is chosen.
            PartHelper.UpdateDataVarId(rdoDynamic.Checked, unit.DynamicfileNameIdRef, dynamicFileNameVarInfo, OperationRecordSetUnit.OperationRecordSetDatavarName, 0);
            ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().OperationRecordSetUnit = unit;
        }

        /// <summary>
        /// 设置所用的变量登记到地址窗口
        /// </summary>
        public void UpdateVarIdRefs()
        {
            List<DataVarIdRef> ll = new List<DataVarIdRef>();
            ProjectControl.AddVars(ll, ProjectControl.Instance.ProjectPagesControl.GetOperationRecordSetUnit());
            // Collects the addresses of the setting currently stored in the project, not of this
            // form's copy.
            HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("").UpdateVarIdRefs(ll, OperationRecordSetUnit.OperationRecordSetDatavarName, 0);
        }
    }
}
