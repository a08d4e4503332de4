/*
 * Lets the user pick a device and then either a register address range or a named label, and turns
 * that choice into DataVarInfo entries. InitialPanel binds the device list and sets the mode:
 * regType 0 lists bit-capable registers and bit labels, 1 lists byte-to-DDWord registers and wider
 * labels. Changing the device rebuilds the register or label list; changing the register sets up
 * the address and bit-offset inputs. The label check boxes switch the register combo between plain
 * registers, user labels and system labels, and they exclude each other. GetVarInfos reads the
 * current state, so call it only after InitialPanel has run and a device is selected.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Var;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.UI.UI.UserControls
{
    public partial class RegSearchPanel : UserControl
    {
        /// <summary>
        /// Search mode set by InitialPanel and read by every filter: 0 selects bit registers and
        /// labels, 1 selects byte, word and wider ones. Any other value makes the label filters
        /// match nothing and leaves the register lists unfiltered.
        /// </summary>
        private int regType = 0;
        public RegSearchPanel()
        {
            // Handlers are attached only after InitializeComponent, so the designer's initial
            // property values do not trigger them.
            InitializeComponent();

            cmbDevice.SelectedValueChanged += CmbDevice_SelectedValueChanged;
            cmbReg.SelectedValueChanged += CmbReg_SelectedValueChanged;
            chkUsrLabel.CheckedChanged += ChkLabelUsed_CheckedChanged;
            chkSysLabel.CheckedChanged += ChkLabelUsed_CheckedChanged;
            chkRange.CheckedChanged += ChkRange_CheckedChanged;
        }
        /// <summary>
        /// Sets the mode and fills the lists; call it before GetVarInfos and again whenever the
        /// mode changes.
        /// </summary>
        public void InitialPanel(int type)
        {
            this.regType = type;
            // The device list is bound only once; it is not reloaded on later calls.
            if (cmbDevice.DataSource == null)
            {
                cmbDevice.DataSource = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
                cmbDevice.DisplayMember = nameof(PrjDev.DevNameCE);
            }
            else
            {
                // With the device list already bound, the device handler is called directly so the
                // register list is rebuilt with the new regType.
                CmbDevice_SelectedValueChanged(cmbDevice, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Returns a two-slot array: slot 0 is the start (or the label), and slot 1 is the range
        /// end, filled only in register mode while the range box is checked. Both slots stay null
        /// if nothing is selected in the register combo.
        /// </summary>
        public DataVarInfo[] GetVarInfos()
        {
            DataVarInfo[] infos = new DataVarInfo[2];

            if (cmbReg.SelectedItem is OuterDeviceRegInfo reg)
            {
                PrjDev device = cmbDevice.SelectedItem as PrjDev;
                infos[0] = new DataVarInfo();
                infos[0].DevId = (short)device.ID;
                infos[0].StaNo = device.StaNo;
                infos[0].RegType = (short)reg.Rid;
                infos[0].Addr = (int)regAddrMin.Address;

                // A bit offset is stored only when searching bits inside a wider register, for
                // example bit 5 of a Word register. A plain Bit register has no offset.
                if (regType == 0 && reg.DataType != VarDataTypes.Bit.ToString())
                {
                    infos[0].Addr2 = (int)nudMinOffset.Value;
                }

                // The end entry reuses the same device and register type as the start entry, so a
                // range never spans two registers or devices.
                if (chkRange.Checked)
                {
                    infos[1] = new DataVarInfo();
                    infos[1].DevId = (short)device.ID;
                    infos[1].StaNo = device.StaNo;
                    infos[1].RegType = (short)reg.Rid;
                    infos[1].Addr = (int)regAddrMax.Address;
                    if (regType == 0 && reg.DataType != VarDataTypes.Bit.ToString())
                    {
                        infos[1].Addr2 = (int)nudMaxOffset.Value;
                    }
                }
            }
            else if (cmbReg.SelectedItem is DataVarLabel label)
            {
                // A label contributes its stored address. Only the label name and its kind are
                // added here; a device addressed by labels only gives its own kind.
                PrjDev device = cmbDevice.SelectedItem as PrjDev;
                infos[0] = label.DataVar;
                infos[0].UsedLabelName = label.LabelName;
                // The device kind takes precedence over the check box. The system-label check box
                // decides only for ordinary devices, and if it is unchecked the label counts as a
                // user label.
                infos[0].UsedLabelType = device.IsCodeSysDevice ? LabelUsedType.UsedCodeSysLabel : device.IsOmronEIP ? LabelUsedType.OmronEIPLabel
                    : device.IsXDPOU ? LabelUsedType.UsedPouLabel : this.chkSysLabel.Checked ? LabelUsedType.UsedSystemLabel : LabelUsedType.UsedUserLabel;
            }
            return infos;
        }
        /// <summary>
        /// Rebuilds the register combo for the selected device. Setting cmbReg.DataSource here can
        /// in turn fire CmbReg_SelectedValueChanged, which sets up the address boxes.
        /// </summary>
        private void CmbDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbDevice.SelectedItem == null) return;
            if (!(cmbDevice.SelectedItem is PrjDev device)) return;

            // These device kinds are addressed by label only. Station and label boxes are hidden,
            // and the register combo spans the freed columns and lists the device's own labels,
            // filtered by width as the user labels are.
            if (device.IsCodeSysDevice || device.IsOmronEIP || device.IsXDPOU)
            {
                this.chkUsrLabel.Visible = false;
                this.chkSysLabel.Visible = false;
                this.lblStation.Visible = false;
                this.txtStation.Visible = false;
                this.tableLayoutPanel1.SetColumnSpan(this.cmbReg, 5);
                ProjectPortVarControl portVars = ProjectControl.Instance.ProjectPortVarControl;
                List<DataVarLabel> devLabels = device.IsCodeSysDevice ? portVars.GetALLCodeSysLabels(0, device.ID)
                    : device.IsOmronEIP ? portVars.GetALLOmronVarLabels(0, device.ID)
                    : portVars.GetALLPouLabels(device.ID).Select(t => t.ToDataVarLabel()).Where(t => t != null).ToList();
                cmbReg.DataSource = devLabels.FindAll(t => (regType == 0 && t.IsBit) || (regType == 1 && t.Datatype > VarDataTypes.Bit));
                cmbReg.DisplayMember = nameof(DataVarLabel.LabelName);
            }
            else
            {
                this.chkUsrLabel.Visible = true;
                this.chkSysLabel.Visible = true;
                this.lblStation.Visible = true;
                this.txtStation.Visible = true;
                this.tableLayoutPanel1.SetColumnSpan(this.cmbReg, 2);
                // Ordinary devices show their station number read-only; it matches the StaNo that
                // GetVarInfos copies into each entry.
                this.txtStation.Text = device.StaNo.ToString();

                // This user-label list is the device's labels of the current width. It decides
                // below whether the user-label box can stay checked and whether it is enabled.
                List<DataVarLabel> labels = ProjectControl.Instance.ProjectPortVarControl
                    .GetUserLabelById(device.ID)
                    .FindAll(t => (regType == 0 && t.DataVar.DataType == (int)VarDataTypes.Bit)
                    || (regType == 1 && t.DataVar.DataType > (int)VarDataTypes.Bit));
                
                if (this.chkUsrLabel.Checked)
                {
                    if (labels.Count == 0)
                    {
                        // Unchecking fires ChkLabelUsed_CheckedChanged, which rebuilds the combo
                        // with plain registers, so no DataSource is set in this branch.
                        this.chkUsrLabel.Checked = false;
                    }
                    else
                    {
                        cmbReg.DataSource = labels;
                        cmbReg.DisplayMember = nameof(DataVarLabel.LabelName);
                    }
                }
                else if (this.chkSysLabel.Checked)
                {
                    // System labels belong only to the device with ID 0; for any other device the
                    // box is cleared, and its handler reloads the registers.
                    if (device.ID != 0)
                    {
                        this.chkSysLabel.Checked = false;
                    }
                    else
                    {
                        List<DataVarLabel> sysLabels = ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabel();
                        if (regType == 0)
                        {
                            sysLabels = sysLabels.FindAll(t => t.DataVar.DataType == (int)VarDataTypes.Bit);
                        }
                        else if (regType == 1)
                        {
                            sysLabels = sysLabels.FindAll(t => t.DataVar.DataType > (int)VarDataTypes.Bit);
                        }
                        cmbReg.DataSource = sysLabels;
                        cmbReg.DisplayMember = nameof(DataVarLabel.LabelName);
                    }
                }
                else
                {
                    List<OuterDeviceRegInfo> regs = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)device.ID);
                    if (regType == 0)
                    {
                        // SupportedTypes is tested as a flag set. A register supporting both Bit
                        // and Word appears in both modes.
                        regs = regs.FindAll(t => ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.Bit));
                    }
                    else if (regType == 1)
                    {
                        regs = regs.FindAll(t => ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.Byte)
                        || ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.Word)
                        || ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.DWord)
                        || ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.DDWord));
                    }
                    cmbReg.DataSource = regs;
                    cmbReg.DisplayMember = nameof(OuterDeviceRegInfo.RegName);

                    // Preselects the first register whose own data type is "Bit" in mode 0 or
                    // "Word" in mode 1. If none matches, the combo keeps the selection that the
                    // binding gave it.
                    int index = regs.FindIndex(t => (regType == 0 && t.DataType == "Bit")
                    || (regType == 1 && t.DataType == "Word"));
                    
                    if (index >= 0 && index < regs.Count)
                    {
                        cmbReg.SelectedIndex = index;
                    }
                }
                // Enabled states are reapplied on every device change, whichever list was bound
                // above.
                this.chkSysLabel.Enabled = device.ID == 0;
                this.chkUsrLabel.Enabled = labels != null && labels.Count > 0;
            }
        }

        /// <summary>
        /// Sets up the address inputs for the newly selected entry. In register mode this applies
        /// only when the item is an OuterDeviceRegInfo; a label selected while both boxes are
        /// unchecked (label-only devices) changes nothing here.
        /// </summary>
        private void CmbReg_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbReg.SelectedItem == null) return;
            if (!this.chkUsrLabel.Checked && !this.chkSysLabel.Checked)
            {
                if (!(cmbReg.SelectedItem is OuterDeviceRegInfo reg)) return;

                if (regType == 0 && reg.DataType != VarDataTypes.Bit.ToString())
                {
                    // The upper bound of the bit offset follows the register width: Byte 8, Word
                    // 16, DWord 32, and any other non-bit type 64. For a Word register in bit
                    // mode, both offset boxes accept 0 to 16.
                    nudMinOffset.Maximum = reg.DataType == VarDataTypes.Byte.ToString() ? 8
                                        : reg.DataType == VarDataTypes.Word.ToString() ? 16
                                        : reg.DataType == VarDataTypes.DWord.ToString() ? 32
                                        : 64;
                    // The end offset shares the start offset's bound so a range stays within one
                    // register width.
                    nudMaxOffset.Maximum = nudMinOffset.Maximum;


                    nudMinOffset.Enabled = true;
                    nudMaxOffset.Enabled = true;
                }
                else
                {
                    nudMinOffset.Enabled = false;
                    nudMaxOffset.Enabled = false;
                }

                // The access type passed to the address boxes: 1 in bit mode. In word mode it is
                // the register's own parsed type, or Word if the type is Bit or cannot be parsed;
                // for example "DWord" gives (int)VarDataTypes.DWord.
                int type = 1;

                if (regType == 1)
                {
                    if (Enum.TryParse(reg.DataType, out VarDataTypes dataType) && dataType != VarDataTypes.Bit)
                    {
                        type = (int)dataType;
                    }
                    else
                    {
                        type = (int)VarDataTypes.Word;
                    }
                }
                var device = cmbDevice.SelectedItem as PrjDev;


                regAddrMin.InitRegAndType(reg, type, 1, device);
                regAddrMax.InitRegAndType(reg, type, 1, device);

                // This must come after InitRegAndType, because MaxAddrShown is read from
                // regAddrMin after it has been set up for this register.
                lblFormat.Text = $@"{Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("格式(范围)")} : {reg.Format}[范围 : {reg.MinAddr} - {regAddrMin.MaxAddrShown}]";
            }
            else
            {
                if (cmbReg.SelectedItem is DataVarLabel label)
                {
                    // Label addresses are fixed by the label, so all address and offset inputs are
                    // locked.
                    regAddrMin.Enabled = false;
                    regAddrMax.Enabled = false;
                    nudMinOffset.Enabled = false;
                    nudMaxOffset.Enabled = false;

                    var reg = ProjectControl.Instance.ProjectDeviceControl.GetReg(label.DataVar.DevId, label.DataVar.RegType);

                    PrjDev device = cmbDevice.SelectedItem as PrjDev;

                    // Only the start box is set up, using the register and data type of the
                    // label's own variable; the end box is unused for labels.
                    regAddrMin.InitRegAndType(reg, label.DataVar.DataType, 1, device);

                    StringBuilder s = new StringBuilder();


                    // The format line names the label source. If neither box is checked, it is set
                    // to an empty string.
                    if (this.chkUsrLabel.Checked)
                    {
                        s.AppendFormat(@"{0} : {1}",
                            LanguageHelper.Ins.GetValueFromText("使用自定义标签"),
                            label.LabelName);
                    }
                    else if (this.chkSysLabel.Checked)
                    {
                        s.AppendFormat(@"{0} : {1}",
                            LanguageHelper.Ins.GetValueFromText("使用系统标签"),
                            label.LabelName);
                    }
                    lblFormat.Text = s.ToString();

                
                }


            }

        }
        /// <summary>
        /// Shared by both label boxes. Checking one clears the other, which runs this handler
        /// again. In that nested call the box that is still checked wins, so the combo ends up
        /// holding that box's labels.
        /// </summary>
        private void ChkLabelUsed_CheckedChanged(object sender, EventArgs e)
        {
            PrjDev dev = cmbDevice.SelectedItem as PrjDev;
            if (this.chkUsrLabel.Checked)
            {
                if (chkSysLabel.Checked) chkSysLabel.Checked = false;
                // User labels are taken from the full list and matched to the selected device by
                // DevId and to the mode's width. This differs from the per-device lookup used in
                // the device handler.
                var userLabels = ProjectControl.Instance.ProjectPortVarControl
                    .GetAllUserLabel()
                    .FindAll(t => t.DataVar.DevId == dev.ID
                    && ((regType == 0 && t.DataVar.DataType == (int)VarDataTypes.Bit)
                    || (regType == 1 && t.DataVar.DataType > (int)VarDataTypes.Bit)));
                cmbReg.DataSource = userLabels;
                cmbReg.DisplayMember = nameof(DataVarLabel.LabelName);
            }
            else if (this.chkSysLabel.Checked)
            {
                if (this.chkUsrLabel.Checked) this.chkUsrLabel.Checked = false;
                var sysLabels = ProjectControl.Instance.ProjectPortVarControl
                    .GetAllSystemLabel()
                    .FindAll(t => t.DataVar.DevId == dev.ID
                    && ((regType == 0 && t.DataVar.DataType == (int)VarDataTypes.Bit)
                    || (regType == 1 && t.DataVar.DataType > (int)VarDataTypes.Bit)));
                cmbReg.DataSource = sysLabels;
                cmbReg.DisplayMember = nameof(DataVarLabel.LabelName);
            }
            else if (!this.chkUsrLabel.Checked && !this.chkSysLabel.Checked)
            {
                // With both boxes cleared, the combo returns to the same width-filtered register
                // list that the device handler builds, but without preselecting a register.
                List<OuterDeviceRegInfo> regs = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)dev.ID);
                if (regType == 0)
                {
                    regs = regs.FindAll(t => ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.Bit));
                }
                else if (regType == 1)
                {
                    regs = regs.FindAll(t => ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.Byte)
                    || ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.Word)
                    || ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.DWord)
                    || ((VarDataTypes)t.SupportedTypes).HasFlag(VarDataTypes.DDWord));
                }
                cmbReg.DataSource = regs;
                cmbReg.DisplayMember = nameof(OuterDeviceRegInfo.RegName);
            }

            // Range and address inputs are usable only in register mode; a label supplies one
            // fixed address.
            this.chkRange.Enabled = !this.chkUsrLabel.Checked && !this.chkSysLabel.Checked;
            this.regAddrMax.Enabled = !this.chkUsrLabel.Checked && !this.chkSysLabel.Checked;
            this.nudMinOffset.Enabled = !this.chkUsrLabel.Checked && !this.chkSysLabel.Checked;
            this.regAddrMin.Enabled = !this.chkUsrLabel.Checked && !this.chkSysLabel.Checked;
            this.nudMaxOffset.Enabled = !this.chkUsrLabel.Checked && !this.chkSysLabel.Checked;


        }
        /// <summary>
        /// Showing the end inputs tracks chkRange, the same flag GetVarInfos checks before it fills
        /// the second entry.
        /// </summary>
        private void ChkRange_CheckedChanged(object sender, EventArgs e)
        {
            labelSearchRange.Visible = this.chkRange.Checked;
            regAddrMax.Visible = this.chkRange.Checked;
            nudMaxOffset.Visible = this.chkRange.Checked;

        }
    }
}
