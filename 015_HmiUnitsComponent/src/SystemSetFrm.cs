/*
 * Shows and edits the clock options of the project's global system settings. ClockPageInit takes
 * the shared GSysSet from the global window, fills the combo boxes, subscribes handlers and calls
 * LoadClockProperty to copy saved values into the controls. The user then edits those values, and
 * a list of PLC devices is bound to the grid. GetClockProperty writes the controls back into
 * GSysSet, but first stops if any device register is still unset. SetWriteInPLCVarId then turns
 * each device's edited address into its stored var ids.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.UI.CustomControls;
using Hmi.UI.Forms;
using Hmi.UI.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm : HMIBaseForm
    {
        #region 时钟设置页
        /// <summary>
        /// The project-wide settings object. The devices list holds the same WriteInPlcDevice
        /// instances as its WriteInPlcDevices, so edits to a device's format or address change them
        /// in place before any save.
        /// </summary>
        GSysSet gSysSet;
        /// <summary>
        /// Working list bound to the grid. SetDeviceNum grows or shrinks it, and SetWriteInPLCVarId
        /// assigns it back to gSysSet.
        /// </summary>
        BindingList<WriteInPlcDevice> devices;
        /// <summary>
        /// Address info for the outer clock, cycle register and trigger register. InitControlByVar
        /// fills each one, and the button handlers replace it through ref.
        /// </summary>
        DataVarInfo outerClockVarInfo;
        DataVarInfo cycleVarInfo;
        DataVarInfo triggerVarInfo;

        private void ClockPageInit()
        {
            gSysSet = Project.Control.ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().GSysSet;
            devices = new BindingList<WriteInPlcDevice>();
            // The selected index is stored as a plain int. Index 1 shows the trigger controls and
            // index 2 the cycle controls, so the enum order must match those indices.
            cmbWriteStyle.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetValues(typeof(GeneralEnum.WriteType)));
            cmbTriggerMode.DataSource = LanguageHelper.Ins.GetValuesFromStringArray(Enum.GetValues(typeof(GeneralEnum.TriCondition)));
            // Columns come from the designer, so the bound list must not add a column for every
            // property.
            dgvDeviceNum.AutoGenerateColumns = false;
            // Handlers are subscribed before the load, so setting the radio buttons in
            // LoadClockProperty already runs the visibility handlers.
            RegisterClockPageEvent();
            LoadClockProperty();
            // This is subscribed after the load, so showing the saved value raises no warning. The
            // warning appears only when the user unchecks the box.
            chkbanClockSet.CheckedChanged += (sender, e) =>
            {
                if (chkbanClockSet.Checked == false)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("启用时钟设置会与启用分期付款冲突"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            };
        }

        private void LoadClockProperty()
        {
            chkbanClockSet.Checked = gSysSet.IsbanClockSet;
            // ClockSource 0 selects the inner clock and 1 the outer. Any other value leaves both
            // radios unchecked.
            rdoClockInner.Checked = gSysSet.ClockSource == 0 ? true : false;
            rdoClockOuter.Checked = gSysSet.ClockSource == 1 ? true : false;
            // The button is set up from the first outer-clock var id only. GetClockProperty later
            // splits that one info into six.
            PartHelper.InitControlByVar(gSysSet.OutDevVarId[0], ref outerClockVarInfo, 0, btnOuterClock);
            rdoDecimal.Checked = gSysSet.ClockViewFormat == 0 ? true : false;
            rdoHex.Checked = gSysSet.ClockViewFormat == 1 ? true : false;
            chkWriteInPLC.Checked = gSysSet.IsClockWriteinPlc;
            cmbWriteStyle.SelectedIndex = gSysSet.WriteStyle;
            // The stored cycle is clamped because a NumericUpDown throws when Value is outside
            // Minimum..Maximum.
            if (gSysSet.WriteCycle < nudWriteCycle.Minimum)
                nudWriteCycle.Value = (int)nudWriteCycle.Minimum;
            else if (gSysSet.WriteCycle > nudWriteCycle.Maximum)
                nudWriteCycle.Value = (int)nudWriteCycle.Maximum;
            else
                nudWriteCycle.Value = gSysSet.WriteCycle;
            cmbWriteUnit.SelectedIndex = gSysSet.CycleUnit;
            // The register option is checked when a cycle register id was saved.
            chkWriteCycle.Checked = !gSysSet.CycleVarId.IsEmpty;
            PartHelper.InitControlByVar(gSysSet.CycleVarId, ref cycleVarInfo, 0, btnWriteCycleReg);
            PartHelper.InitControlByVar(gSysSet.TriReadAddrVarId, ref triggerVarInfo, 1, btnTriReadAddr);
            cmbTriggerMode.SelectedIndex = gSysSet.TriPattern;
            // The handler is called once by hand, so the row heights and visibility match the
            // loaded style even if setting SelectedIndex raised no event before it was subscribed.
            cmbWriteStyle.SelectedIndexChanged += CmbWriteStyle_SelectedIndexChanged;
            CmbWriteStyle_SelectedIndexChanged(cmbWriteStyle, EventArgs.Empty);

            txtDeviceNum.Text = gSysSet.WriteInPlcDevices.Count.ToString();
            foreach (WriteInPlcDevice device in gSysSet.WriteInPlcDevices)
            {
                devices.Add(device);
                // A device without cached address info takes it from its first var id, or else a
                // word var at 0. This gives the grid and SetChanelAddr an info to use.
                if (device.DevVarInfo == null)
                {
                    device.DevVarInfo = device.DevVarId[0].VarInfo;
                    if (device.DevVarInfo == null)
                        device.DevVarInfo = DataVarInfo.WordVar(0);
                }
            }
            dgvDeviceNum.DataSource = devices;
            if (dgvDeviceNum.SelectedRows.Count > 0)
            {
                int rowIndex = dgvDeviceNum.SelectedRows[0].Index;
                rdoWriteDec.Checked = devices[rowIndex].ClockWriteViewFormat == 0 ? true : false;
                rdoWriteHex.Checked = devices[rowIndex].ClockWriteViewFormat == 1 ? true : false;
            }
        }

        private void GetClockProperty()
        {
            // If validation fails, nothing at all is written back.
            if (!JudgeDeviceVarinfoIsSet()) return;
            gSysSet.IsbanClockSet = chkbanClockSet.Checked;
            gSysSet.ClockSource = rdoClockInner.Checked ? 0 : 1;
            gSysSet.ClockViewFormat = rdoDecimal.Checked ? 0 : 1;
            // The single outer-clock info becomes six consecutive infos, each paired with the
            // OutDevVarId of the same index. The first argument passes whether the outer source is
            // selected.
            DataVarInfo[] outerClockVarInfos = PartHelper.GetVarInfos(6, outerClockVarInfo);
            for (int i = 0; i < outerClockVarInfos.Length; i++)
            {
                PartHelper.UpdateDataVarId(rdoClockOuter.Checked, gSysSet.OutDevVarId[i], outerClockVarInfos[i], GSysSet.GSystemSetDatavarName, 0);
            }
            gSysSet.IsClockWriteinPlc = chkWriteInPLC.Checked;
            gSysSet.WriteStyle = cmbWriteStyle.SelectedIndex;
            gSysSet.WriteCycle = (int)nudWriteCycle.Value;
            gSysSet.CycleUnit = cmbWriteUnit.SelectedIndex;
            // The cycle register is tied to three conditions: writing is on, the style is index 2,
            // and the register option is checked. The trigger register below needs writing on and
            // style index 1.
            PartHelper.UpdateDataVarId(chkWriteInPLC.Checked && cmbWriteStyle.SelectedIndex == 2 && chkWriteCycle.Checked, gSysSet.CycleVarId, cycleVarInfo, GSysSet.GSystemSetDatavarName, 0);
            gSysSet.TriPattern = cmbTriggerMode.SelectedIndex;
            PartHelper.UpdateDataVarId(chkWriteInPLC.Checked && cmbWriteStyle.SelectedIndex == 1, gSysSet.TriReadAddrVarId, triggerVarInfo, GSysSet.GSystemSetDatavarName, 0);
            SetWriteInPLCVarId();
        }

        /// <summary>
        /// With writing on, each device's DevVarInfo is split into DevVarId.Length infos and copied
        /// into its var ids. DevVarInfo is then nulled, so the next load rebuilds it from
        /// DevVarId[0]. With writing off, every var id is cleared.
        /// </summary>
        private void SetWriteInPLCVarId()
        {
            foreach (var item in devices)
            {
                if (chkWriteInPLC.Checked)
                {
                    DataVarInfo[] itemVarInfos = PartHelper.GetVarInfos(item.DevVarId.Length, item.DevVarInfo);
                    for (int i = 0; i < item.DevVarId.Length; i++)
                    {
                        PartHelper.UpdateVarIdRef(item.DevVarId[i], itemVarInfos[i], GSysSet.GSystemSetDatavarName, 0);
                        item.DevVarInfo = null;
                    }
                }
                else
                {
                    for (int j = 0; j < item.DevVarId.Length; j++)
                    {
                        item.DevVarId[j].Clear();
                    }
                }                
            }
            gSysSet.WriteInPlcDevices = devices;
        }

        private void RdoClockOuter_CheckedChanged(object sender, EventArgs e)
        {
            grpClockFormat.Visible = rdoClockOuter.Checked;
            lblOuterClock.Visible = rdoClockOuter.Checked;
            btnOuterClock.Visible = rdoClockOuter.Checked;
        }

        private void RdoClockFormat_CheckedChanged(object sender, EventArgs e)
        {
            // Decimal gives format code 3 and anything else gives 1. outerClockVarInfo is already
            // set by LoadClockProperty before the format radios are loaded.
            outerClockVarInfo.DataFmt = rdoDecimal.Checked ? (short)3 : (short)1;
        }

        private void BtnOuterClock_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref outerClockVarInfo, 0, btnOuterClock, true);
        }

        private void ChkWriteInPLC_CheckedChanged(object sender, EventArgs e)
        {
            tlpWriteInPLC.Enabled = chkWriteInPLC.Checked;
        }

        private void CmbWriteStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbWriteStyle.SelectedIndex < 0 || cmbWriteStyle.SelectedIndex >= cmbWriteStyle.Items.Count) return;
            // A height of 0 collapses a layout row. Row 1 shows only for style index 2 and row 2
            // only for index 1.
            tlpWriteInPLC.RowStyles[1].Height = cmbWriteStyle.SelectedIndex == 2 ? 32 : 0;
            tlpWriteInPLC.RowStyles[2].Height = cmbWriteStyle.SelectedIndex == 1 ? 32 : 0;
            lblCycle.Visible = cmbWriteStyle.SelectedIndex == 2;
            nudWriteCycle.Visible = cmbWriteStyle.SelectedIndex == 2;
            cmbWriteUnit.Visible = cmbWriteStyle.SelectedIndex == 2;
            chkWriteCycle.Visible = cmbWriteStyle.SelectedIndex == 2;
            // The cycle register button needs both the cycle style and the register option.
            btnWriteCycleReg.Visible = cmbWriteStyle.SelectedIndex == 2 && chkWriteCycle.Checked;
            lblTrigger.Visible = cmbWriteStyle.SelectedIndex == 1;
            btnTriReadAddr.Visible = cmbWriteStyle.SelectedIndex == 1;
            lblTriggerMode.Visible = cmbWriteStyle.SelectedIndex == 1;
            cmbTriggerMode.Visible = cmbWriteStyle.SelectedIndex == 1;
        }

        private void ChkWriteCycle_CheckedChanged(object sender, EventArgs e)
        {
            btnWriteCycleReg.Visible = chkWriteCycle.Checked;
            // When a register supplies the cycle, the fixed value cannot be edited.
            nudWriteCycle.Enabled = !chkWriteCycle.Checked;
        }

        private void BtnWriteCycleReg_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref cycleVarInfo, 0, btnWriteCycleReg, false);
        }

        private void BtnTriReadAddr_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref triggerVarInfo, 1, btnTriReadAddr, false);
        }

        private void NudDeviceNum_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter commits here. Losing focus also commits, through the lambda in
            // RegisterClockPageEvent.
            if (e.KeyCode != Keys.Return) return;
            SetDeviceNum();
        }

        private void SetDeviceNum()
        {
            // verifyFinished blocks a nested call, such as a focus change caused by the message
            // box. Every exit path sets it back to true.
            if (!verifyFinished) return;
            verifyFinished = false;
            int deviceNum;
            // Text that is not a number, or is negative, is undone to its previous value. A value
            // over 1024 is clamped, for example 2000 becomes 1024.
            if (int.TryParse(txtDeviceNum.Text, out deviceNum) && deviceNum >= 0)
            {
                if (deviceNum > 1024)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("设备上限为1024"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDeviceNum.Text = "1024";
                    deviceNum = 1024;
                }
            }
            else
            {
                txtDeviceNum.Undo();
                verifyFinished = true;
                return;
            }
            if (devices.Count == deviceNum)
            {
                verifyFinished = true;
                return;
            }
            int oldDevicesCount = devices.Count;
            if (oldDevicesCount < deviceNum)
            {
                // New devices are numbered from the old count, so growing from 2 to 4 adds devices
                // 2 and 3. Their placeholder RegName marks them as unset for
                // JudgeDeviceVarinfoIsSet.
                for (int i = oldDevicesCount; i < deviceNum; i++)
                {
                    WriteInPlcDevice device = new WriteInPlcDevice()
                    {
                        ClockWriteViewFormat = rdoWriteDec.Checked ? 0 : 1,
                        Device = LanguageHelper.Ins.GetValueFromText("设备") + i.ToString(),
                        RegName = LanguageHelper.Ins.GetValueFromText("设置")
                    };
                    devices.Add(device);
                }
            }
            else if (oldDevicesCount > deviceNum)
            {
                // Removing at index deviceNum again and again drops the tail. Going from 5 to 3
                // runs twice, and each pass removes index 3.
                for (int i = oldDevicesCount; i > deviceNum; i--)
                {
                    devices.RemoveAt(deviceNum);
                }
            }
            dgvDeviceNum.DataSource = devices;
            verifyFinished = true;
        }

        private void DgvDeviceNum_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            int selectRowIndex = e.RowIndex;
            rdoWriteDec.Checked = devices[selectRowIndex].ClockWriteViewFormat == 0 ? true : false;
            rdoWriteHex.Checked = devices[selectRowIndex].ClockWriteViewFormat == 1 ? true : false;
            // Column 1 holds the register cell, which opens the address dialog.
            if (e.ColumnIndex == 1)
            {
                SetChanelAddr();
            }
        }

        private void RdoWriteDec_Checked(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty. The stored value follows rdoWriteDec: 0
            // when checked, 1 otherwise.
            if (dgvDeviceNum.CurrentRow == null) return;
            int selectRowIndex = (dgvDeviceNum.CurrentRow).Index;
            devices[selectRowIndex].ClockWriteViewFormat = rdoWriteDec.Checked ? 0 : 1;
        }

        /// <summary>
        /// 注册时钟设置页面事件
        /// </summary>
        private void RegisterClockPageEvent()
        {
            rdoClockOuter.CheckedChanged += RdoClockOuter_CheckedChanged;
            rdoDecimal.CheckedChanged += RdoClockFormat_CheckedChanged;
            rdoHex.CheckedChanged += RdoClockFormat_CheckedChanged;
            btnOuterClock.Click += BtnOuterClock_Click;

            chkWriteInPLC.CheckedChanged += ChkWriteInPLC_CheckedChanged;
            chkWriteCycle.CheckedChanged += ChkWriteCycle_CheckedChanged;
            btnWriteCycleReg.Click += BtnWriteCycleReg_Click;
            btnTriReadAddr.Click += BtnTriReadAddr_Click;

            txtDeviceNum.KeyUp += NudDeviceNum_KeyUp;
            txtDeviceNum.LostFocus += (sender, e) =>
            {
                SetDeviceNum();
            };
            dgvDeviceNum.CellClick += DgvDeviceNum_CellClick;
            rdoWriteDec.CheckedChanged += RdoWriteDec_Checked;
        }

        /// <summary>
        /// 判断时钟页中的设备寄存器是否设置
        /// </summary>
        /// <returns></returns>
        private bool JudgeDeviceVarinfoIsSet()
        {
            if (!chkWriteInPLC.Checked) return true;
            // A device counts as unset while its RegName still equals the translated placeholder
            // given by SetDeviceNum.
            List<WriteInPlcDevice> result = devices.ToList().FindAll(t => t.RegName == LanguageHelper.Ins.GetValueFromText("设置"));
            if (result.Count > 0)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("时钟页中设备寄存器未设置完成，请重新设置"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult to None keeps a dialog-result button from closing the form,
                // so the user can finish the registers.
                this.DialogResult = DialogResult.None;
                return false;
            }
            return true;
        }


        private void SetChanelAddr()
        {
            // The cell click that calls this has already made the clicked row current.
            int selectrowIndex = dgvDeviceNum.CurrentRow.Index;
            // With no address yet, the dialog starts from a word var at 0.
            DataVarInfo varInfo = devices[selectrowIndex].DevVarInfo ?? DataVarInfo.WordVar(0);
            var frm = new CommUI.SettingForms.SetAddress.SetAddressInfo(varInfo, 0, null, true, true, false, false, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The device gets the new info and a register name made from it only when the
                // dialog returns OK.
                devices[selectrowIndex].DevVarInfo = frm.VarInfo;
                devices[selectrowIndex].RegName = PartHelper.GetVarInfoName(frm.VarInfo);
            }
            // The grid is redrawn so a changed RegName shows in its row.
            dgvDeviceNum.Refresh();
        }
        #endregion
    }
}
