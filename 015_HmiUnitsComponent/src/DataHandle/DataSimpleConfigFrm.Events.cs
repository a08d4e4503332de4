/*
 * Keeps the sampling-group editor's controls in step with the user's choices and binds register
 * addresses to the DataSimpleUnit being edited. Every mode radio and mode check box calls
 * UpdateSimpleMode, which recomputes the enabled state of all modes' controls from the current
 * checks, so the order in which events fire does not change the result. Address buttons go through
 * PartHelper.SetVarId, passing the button, the unit's id reference and the matching cached
 * DataVarInfo by ref. The trigger address is held as a two-slot pair, slot 0 for bit and slot 1
 * for word, chosen by rdoBit. The channel grid shows only the channels whose IsContinue matches
 * the continuous-address box.
 */
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.DataHandle
{
    /// <summary>
    /// The fields and event handlers of the sampling dialog that its other pieces use and that were lost with its designer.
    /// </summary>
    public partial class DataSimpleConfigFrm : HMIBaseForm
    {
        /// <summary>
        /// 采样文件的最大容量（MB）
        /// </summary>
        private const int Capacity = 128;
        private SimpleConfig simpleConfig;
        /// <summary>
        /// The sampling group under edit: the address handlers write into its VarId references, and
        /// LoadChannelLst and btnDefaultSort_Click read its lists.
        /// </summary>
        private DataSimpleUnit dataSimpleUnit;
        private ProjectPortVarsInfo portVarInfos;
        private string openStyleCtrlName;
        /// <summary>
        /// Cached variable info for each address button, passed by ref to PartHelper.SetVarId
        /// together with the unit's matching id reference.
        /// </summary>
        private DataVarInfo simpleCtrlVarInfo;
        private DataVarInfo simpleFrequencyVarInfo;
        private DataVarInfo simpleCycleVarInfo;
        private DataVarInfo fullNoticeVarInfo;
        private DataVarInfo clearDataVarInfo;
        private DataVarInfo trigerValueVarInfo;
        private DataVarInfo dynaticFileNameVarInfo;
        private DataVarInfo exportVarInfo;

        /// <summary>
        /// 通道表显示与“连续地址”相符的通道
        /// </summary>
        private void LoadChannelLst()
        {
            // FindAll builds a new list, so rows the grid adds or removes do not change
            // ChannelSetLst itself.
            channelDisPlayers = dataSimpleUnit.ChannelSetLst.FindAll(t => t.IsContinue == chkContinueAddr.Checked);
            // Clearing the binding first makes the grid drop its old rows and columns before the
            // new list is bound.
            SimpleChanelSetdgv.DataSource = null;
            SimpleChanelSetdgv.DataSource = channelDisPlayers;
            // Runs after the rebind so that the current row of the new binding is brought into
            // view.
            setListScroll();
        }

        /// <summary>
        /// 通道表滚到当前行
        /// </summary>
        private void setListScroll()
        {
            // With no rows there is no current row, and the scroll is skipped.
            if (SimpleChanelSetdgv.CurrentRow != null)
            {
                SimpleChanelSetdgv.FirstDisplayedScrollingRowIndex = SimpleChanelSetdgv.CurrentRow.Index;
            }
        }

        private void SwitchChannelSetPage(object sender, EventArgs e)
        {
            // From tabPage2 this goes to tabPage1; from any other page, tabPage1 included, it goes
            // to tabPage2.
            tabControl1.SelectedTab = tabControl1.SelectedTab == tabPage2 ? tabPage1 : tabPage2;
        }

        /// <summary>
        /// 采样方式：各方式的设置只在其被选中时可用
        /// </summary>
        private void UpdateSimpleMode()
        {
            // Cycle mode's period controls follow its radio; the register button below also needs
            // chkSimpleCycle.
            foreach (Control c in new Control[] { cmbCycle, cmbCycleUnit, chkSimpleCycle })
                c.Enabled = rdoCycleSimple.Checked;
            btnSimpleCycle.Enabled = rdoCycleSimple.Checked && chkSimpleCycle.Checked;
            foreach (Control c in new Control[] { rdoBit, rdoWord, btnTrrigerReadAddr, cmbTrigerCondition, chkHighFrequency })
                c.Enabled = rdoTrrigerSimple.Checked;
            // Reset state applies only to bit triggers, and the compare value only to word
            // triggers.
            chkResetState.Enabled = rdoTrrigerSimple.Checked && rdoBit.Checked;
            txtalarmValue.Enabled = chkSetValue.Enabled = rdoTrrigerSimple.Checked && rdoWord.Checked;
            // This reads txtalarmValue.Enabled as set on the line above, so the order matters:
            // word trigger with chkSetValue checked enables the button, and switching to bit
            // disables both.
            btnRegValue.Enabled = txtalarmValue.Enabled && chkSetValue.Checked;
            // Fixed-time mode's time window and frequency controls follow its radio; its register
            // button also needs chkSimpleFrequency.
            foreach (Control c in new Control[] { cmbHourFrom, cmbMinFrom, cmbHourTo, cmbMinTo, cmbSimpleFrequency, cmbFrequencyUnit, chkSimpleFrequency })
                c.Enabled = rdoFixMode.Checked;
            btnRegSimpleFrequency.Enabled = rdoFixMode.Checked && chkSimpleFrequency.Checked;
        }

        private void CycleSimple_Check(object sender, EventArgs e)
        {
            UpdateSimpleMode();
        }

        private void TrrigerCollect_Check(object sender, EventArgs e)
        {
            UpdateSimpleMode();
        }

        private void FixSimple_Check(object sender, EventArgs e)
        {
            UpdateSimpleMode();
        }

        /// <summary>
        /// 位触发用边沿条件，字触发用比较条件；地址按钮显示所选方式的地址
        /// </summary>
        private void rdoBit_Check(object sender, EventArgs e)
        {
            // The handler also runs when rdoBit is cleared; returning then leaves the work to the
            // word handler.
            if (!rdoBit.Checked) return;
            cmbTrigerCondition.DataSource = DataSources.SampleBitTriCondition;
            // Shows the saved bit address, or a blank when none has been chosen yet.
            btnTrrigerReadAddr.Text = wordOrBitVarInfo[0] == null ? string.Empty : wordOrBitVarInfo[0].GetVarInfoName();
            UpdateSimpleMode();
        }

        private void WordBit_Check(object sender, EventArgs e)
        {
            if (!rdoWord.Checked) return;
            cmbTrigerCondition.DataSource = DataSources.TriWordCondition;
            btnTrrigerReadAddr.Text = wordOrBitVarInfo[1] == null ? string.Empty : wordOrBitVarInfo[1].GetVarInfoName();
            UpdateSimpleMode();
        }

        private void btnReadAddr_Click(object sender, EventArgs e)
        {
            // Bit and word addresses live in separate slots, so switching the trigger type keeps
            // both.
            int idx = rdoBit.Checked ? 0 : 1;
            // The reference is created on first use so SetVarId always has an object to fill.
            if (wordOrBitRef[idx] == null) wordOrBitRef[idx] = new DataVarIdRef();
            // The last argument is 1 on the bit path and 0 on the word path.
            PartHelper.SetVarId(btnTrrigerReadAddr, wordOrBitRef[idx], ref wordOrBitVarInfo[idx], rdoBit.Checked ? 1 : 0);
        }

        private void SimpleCtrl_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnSamplectrl, dataSimpleUnit.SimpleCtrlVarId, ref simpleCtrlVarInfo, 1);
        }

        private void SimpleFrequency_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnRegSimpleFrequency, dataSimpleUnit.SimpleFrequencyVarId, ref simpleFrequencyVarInfo, 0);
        }

        private void SimpleCycle_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnSimpleCycle, dataSimpleUnit.SimpleCycleVarId, ref simpleCycleVarInfo, 0);
        }

        private void btnFullNotice_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnFullNotice, dataSimpleUnit.FullNoticeVarId, ref fullNoticeVarInfo, 1);
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnClearData, dataSimpleUnit.ClearDataVarId, ref clearDataVarInfo, 1);
        }

        private void btnExportControl_Click(object sender, EventArgs e)
        {
            // Only the first entry of ExportReg is bound here.
            PartHelper.SetVarId(btnExportControl, dataSimpleUnit.ExportReg[0], ref exportVarInfo, 0);
        }

        private void LabExportControl_Click(object sender, EventArgs e)
        {
            btnExportControl_Click(sender, e);
        }

        private void btnDynamicFile_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnDynamicFile, dataSimpleUnit.DynaticFileNameReg, ref dynaticFileNameVarInfo, 0);
        }

        private void btnRegValue_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnRegValue, dataSimpleUnit.TrigerValueVarId, ref trigerValueVarInfo, 0);
        }

        private void chkSimpleCtrl_Check(object sender, EventArgs e)
        {
            btnSamplectrl.Enabled = chkSimpleCtrl.Checked;
        }

        private void chkFullNotice_Check(object sender, EventArgs e)
        {
            btnFullNotice.Enabled = chkFullNotice.Checked;
        }

        private void chkClearData_Check(object sender, EventArgs e)
        {
            // Clearing data enables both its address button and its combo box.
            btnClearData.Enabled = cmbClearData.Enabled = chkClearData.Checked;
        }

        private void chkExportControl_Check(object sender, EventArgs e)
        {
            btnExportControl.Enabled = chkExportControl.Checked;
        }

        private void chkSimpleFrequency_Check(object sender, EventArgs e)
        {
            UpdateSimpleMode();
        }

        private void chkSimpleCycle_Check(object sender, EventArgs e)
        {
            UpdateSimpleMode();
        }

        private void chkSetValue_Check(object sender, EventArgs e)
        {
            UpdateSimpleMode();
        }

        private void chkSaveTimeLimit_Check(object sender, EventArgs e)
        {
            txtSaveDays.Enabled = chkSaveTimeLimit.Checked;
        }

        private void rdoDynamicFile_Check(object sender, EventArgs e)
        {
            btnDynamicFile.Enabled = rdoDynamicFile.Checked;
        }

        /// <summary>
        /// 连续地址与逐个地址的通道分开保存：切换后表格显示另一种通道
        /// </summary>
        private void chkContinueAddr_Check(object sender, EventArgs e)
        {
            // The gap read address is used only with continuous addresses.
            gapReadAddr.Enabled = chkContinueAddr.Checked;
            LoadChannelLst();
            // SetCapacoty is rerun with true because the shown channel set has changed.
            SetCapacoty(true);
        }

        /// <summary>
        /// 保存内容恢复默认顺序（序号、日期、时间、采集数据）
        /// </summary>
        private void btnDefaultSort_Click(object sender, EventArgs e)
        {
            // Items sort by their position in this list; a Project not in it gets IndexOf -1 and
            // so comes before all four, and OrderBy is stable, so such items keep their order
            // among themselves.
            List<string> order = new List<string> { "序号", "日期", "时间", "采集数据" };
            // ToList runs the sort now; without it, Clear below would empty the sequence that
            // OrderBy reads.
            List<SimpleSaveInfo> sorted = dataSimpleUnit.SimpleSaveInfoLst.OrderBy(t => order.IndexOf(t.Project)).ToList();
            dataSimpleUnit.SimpleSaveInfoLst.Clear();
            // Refilling the same list instance keeps any binding to SimpleSaveInfoLst pointing at
            // the sorted items.
            dataSimpleUnit.SimpleSaveInfoLst.AddRange(sorted);
            (SimpleSaveInfodgv.DataSource as BindingSource)?.ResetBindings(false);
        }

        private void NudDecimal_ValueChanged(object sender, EventArgs e)
        {
            // The word trigger address's digital type is turned into text and split at '_'.
            string[] strs = GetDigitalType(wordOrBitVarInfo[1]).ToString().Split('_');
            // The part after the underscore goes first and the part before it second; the
            // compare-value box's limits are recomputed with the new decimal count.
            PartHelper.InitDibMaxAndMin(strs[1], strs[0], txtalarmValue, null, txtalarmValue.Number, 0, -1, (int)nudDecimal.Value, null, null);
        }
    }
}
