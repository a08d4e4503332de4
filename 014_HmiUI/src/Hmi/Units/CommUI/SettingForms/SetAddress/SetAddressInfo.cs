/*
 * Dialog that edits one DataVarInfo address. The user picks a device, then either a raw register
 * with an address or a user, system or device label, and OnOk writes that choice back into
 * VarInfo. varType fixes the mode for the dialog's lifetime: 0 numeric, 1 bit, 2 string. The
 * device combo drives the rest: its handler filters labels, picks which list cmbRegister shows and
 * calls SetUI, and the register combo's handler then sets up regAddr, the bit offset list and the
 * type and format lists. Load restores the saved selection into these controls, and the loaders
 * detach the register handler while rebinding, then call it by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;
using Hmi.BaseTool;
using Hmi.UI.UI.CustomControls;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets;
using Hmi.Units.CommUI.SettingForms.SetAddress.LabelForm;

namespace Hmi.Units.CommUI.SettingForms.SetAddress
{
    /// <summary>
    /// Modal address editor built on HMIBaseForm. Its state lives in the fields below plus
    /// labelUsedType, which records whether the current choice is a raw register (None) or one of
    /// the label kinds; that value decides which branch OnOk takes and how LoadPanelStyle lays out
    /// the controls.
    /// </summary>
    public class SetAddressInfo : HMIBaseForm
    {
        // 是否是多状态 16-01-05
        public bool IsMultiStatus { set; get; }
        /// <summary>
        /// 是否使用用户标签
        /// </summary>
        public LabelUsedType labelUsedType { get; set; }
        /// <summary>
        /// 使用的标签名
        /// </summary>
        public string UsedLabelName
        {
            get
            {
                // The item type shows where it came from: DataVarLabel items are bound by
                // LoadVarLabels, plain strings by BindDeviceLabelSource for device labels, and raw
                // registers (OuterDeviceRegInfo) fall through to the empty string.
                var dvr = cmbRegister.SelectedItem as DataVarLabel;
                if (dvr != null)
                    return dvr.LabelNameCE;
                else if (cmbRegister.SelectedItem is string)
                    return cmbRegister.SelectedItem.ToString();
                return string.Empty;
            }
        }

        /// <summary>
        /// Gates the data type and format row in numeric mode; when false, LoadPanelStyle keeps
        /// those controls hidden even when no label is in use.
        /// </summary>
        private bool viewTypeAndFrmatPanel = true;

        public bool ViewTypeAndFrmatPanel
        {
            get { return viewTypeAndFrmatPanel; }
            set { viewTypeAndFrmatPanel = value; }
        }

        /// <summary>
        /// The address being edited. Raw-register saves write into this object, while label saves
        /// replace the reference with the result of ObjectClone.DeepClone, so a caller holding the
        /// instance it passed in sees raw-register edits but must read VarInfo to get a label
        /// choice.
        /// </summary>
        DataVarInfo varInfo = null;

        public DataVarInfo VarInfo
        {
            get { return varInfo; }
        }

        /// <summary>
        /// When set, SetUI hides the label library button whatever layout is active.
        /// </summary>
        [Description("是否是视频/摄像头控件")]
        [Browsable(true)]

        public bool IsVideoOrCameraForm { get; set; }


        /// <summary>
        /// True when the selected device's labels are picked by name through a separate browser
        /// (IsCodeSysDevice, IsOmronEIP or IsXDPOU). In that mode cmbRegister holds a single string
        /// and the address row is hidden.
        /// </summary>
        private bool IsLabelDevice
        {
            get
            {
                if (cmbDevice.SelectedItem != null)
                {
                    var dev = cmbDevice.SelectedItem as PrjDev;
                    if (dev != null)
                    {
                        return dev.IsCodeSysDevice || dev.IsOmronEIP || dev.IsXDPOU;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Maps varType to the LabelVarType flags that LoadDeviceLabels uses to find a first
        /// matching device label. Example: varType 1 gives Bit, and with RequireLabelArray true the
        /// result is Bit | Array; any other varType than 0, 1 or 2 starts from None.
        /// </summary>
        private LabelVarType LabelVarType
        {
            get
            {
                LabelVarType type = LabelVarType.None;

                switch (varType)
                {
                    case 0: // digit
                        type = LabelVarType.Byte;
                        break;
                    case 1: // bit
                        type = LabelVarType.Bit;
                        break;
                    case 2: // string
                        type = LabelVarType.String | LabelVarType.Array;
                        break;
                    default: break;
                }
                if (RequireLabelArray)
                    type |= LabelVarType.Array;
                return type;
            }
        }

        /// <summary>
        /// Dialog mode set once by the constructor: 0 numeric, 1 bit, 2 string. cmbReg_DropDown
        /// also tests for 4, which the other methods treat as none of the three modes.
        /// </summary>
        int varType = 0;
        /// <summary>
        /// Address remembered when a label checkbox is ticked; the next raw-register display puts
        /// it back into regAddr and resets this to -1, the value that means nothing is remembered.
        /// </summary>
        int manualAddr = -1;
        /// <summary>
        /// User labels of the selected device, already filtered for the dialog's mode.
        /// LoadVarLabels(1) binds this list directly, so an index in it is also an index in
        /// cmbRegister.
        /// </summary>
        List<DataVarLabel> usrLabels = new List<DataVarLabel>();
        /// <summary>
        /// Data type values handed to VarLabelStore as the allowed types; in bit mode the device
        /// handler rewrites the list depending on IsPeltaroXDXC.
        /// </summary>
        List<int> limitDataTypes = new List<int>();
        bool isAllowUseLabel = true;
        /// <summary>
        /// Last register count that passed validation, used to restore txtRegCnt when new input is
        /// rejected.
        /// </summary>
        int currentRegCnt = 1;

        /// <summary>
        /// 是否允许间接模式
        /// </summary>
        private bool _isAllowIndirect = true;

        /// <summary>
        /// 是否采用标签时可选择设备标签
        /// </summary>
        public bool UseDeviceLabel = false;

        /// <summary>
        /// 是否采用设备标签时必须使用数组
        /// </summary>
        public bool RequireLabelArray = true;

        /// <summary>
        /// 是否需要添加字符串
        /// </summary>
        public bool NeedString = true;

        /// <summary>
        /// System labels loaded once in the constructor; LoadVarLabels(2) filters this list for the
        /// current mode each time it binds.
        /// </summary>
        List<DataVarLabel> sysLabels;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.Button btnAddrLabel;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.CheckBox chkSystemLabel;
        private System.Windows.Forms.TextBox txtFormat;
        private System.Windows.Forms.Label lblDataType;
        private ComboBoxWithToolTip cmbRegister;
        private System.Windows.Forms.Label lblAddrFormat;
        private System.Windows.Forms.Label lblAddr;
        private System.Windows.Forms.CheckBox chkUserLabel;
        public System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Label lblTypeFmt;
        private System.Windows.Forms.ComboBox cmbOffset;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.TextBox txtStation;
        private System.Windows.Forms.NumericUpDown txtRegCnt;
        private System.Windows.Forms.ComboBox cmbStrType;
        private RegisterAddressBox regAddr;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="varInfo"></param>
        /// <param name="varType">0 :数字类型 1：位类型 2:字符串类型</param>
        /// <param name="limitDataTypes">可选的数据类型</param>
        public SetAddressInfo(DataVarInfo varInfo, int varType, List<int> limitDataTypes = null, bool isAllowUseLabel = true, bool isAllowIndir = true, bool showLabelDevice = false, bool isMultiStatus = false, bool isVideoOrCamera = false)
        {
            // The controls must exist before language text is applied and before InitialAddrPanel
            // binds the device list.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            this.varInfo = varInfo;
            IsMultiStatus = isMultiStatus;
            IsVideoOrCameraForm = isVideoOrCamera;
            this.varType = varType;
            UseDeviceLabel = showLabelDevice;
            if (limitDataTypes != null)
            {
                this.limitDataTypes = limitDataTypes;
            }

            _isAllowIndirect = isAllowIndir;
            this.isAllowUseLabel = isAllowUseLabel;
            // Drops system labels that carry the reserved description in the filter, so they never
            // reach the system label list.
            sysLabels = ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabel().FindAll(t => t.Description != "系统使用");

            // Runs before any handler is attached, so selecting the saved device here fires
            // nothing; SetAddressInfo_Load later calls the device handler by hand to finish the
            // setup.
            InitialAddrPanel();
            // Default register count range; string registers later raise Maximum to 256, and
            // string labels set it from the label's size.
            txtRegCnt.Maximum = 160;
            txtRegCnt.Minimum = 1;
            // Handlers are wired only after the initial bind, so their first real pass happens in
            // Load, after the caller has had a chance to set public options such as labelUsedType,
            // ViewTypeAndFrmatPanel, NeedString or RequireLabelArray.
            this.Load += new EventHandler(SetAddressInfo_Load);
            cmbDevice.SelectedValueChanged += new EventHandler(CmbDevice_SelectedValueChanged);
            cmbType.SelectedValueChanged += new EventHandler(CmbType_SelectedValueChanged);
            cmbFormat.SelectedValueChanged += new EventHandler(CmbFormat_SelectedValueChanged);
            cmbStrType.SelectedValueChanged += new EventHandler(CmbStrType_SelectedValueChanged);
            txtRegCnt.LostFocus += new EventHandler(TxtRegCnt_LostFocus);
            this.chkUserLabel.CheckedChanged += new EventHandler(ChkLabels_CheckedChanged);
            this.chkSystemLabel.CheckedChanged += new EventHandler(ChkLabels_CheckedChanged);
            this.btnAddrLabel.Click += new EventHandler(BtnAddrLabel_Click);
            tlpBase.CellPaint += new TableLayoutCellPaintEventHandler(TlpBase_CellPaint);
            // Keeps the OK and Apply buttons in step with whether the register combo has anything
            // to choose.
            cmbRegister.DataSourceChanged += CmbRegister_DataSourceChanged;
        }

        private void CmbRegister_DataSourceChanged(object sender, EventArgs e)
        {
            int count = 0;
            bool res = false;
            try
            {
                // A null data source makes Count throw, and the catch absorbs that, leaving count
                // at 0. An empty list or a missing source therefore disables OK and Apply, while
                // one item or more enables them.
                count = (cmbRegister.DataSource as IEnumerable<object>).Count();
            }
            catch (Exception)
            {
                res = true;
            }

            // The outcome rests on count alone, whatever happened inside the try.
            res = count > 0;
            // 没有可选的数据则禁用确定按钮 2016-08-19
            btnOk.Enabled = res;
            btnApply.Enabled = res;
        }

        /// <summary>
        /// Fills the device combo and preselects varInfo.DevId. With UseDeviceLabel the list comes
        /// from GetAllPrjPointDevices(false) without IsOpcuaServerDevice devices; otherwise
        /// GetAllPrjPointDevicesNormal supplies it.
        /// </summary>
        private void InitialAddrPanel()
        {
            if (UseDeviceLabel)
            {
                cmbDevice.DataSource = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices(false)?.Where(x => !x.IsOpcuaServerDevice)?.ToList();
            }
            else
                cmbDevice.DataSource = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevicesNormal();

            cmbDevice.DisplayMember = "DevNameCE";
            if (cmbDevice != null && cmbDevice.DataSource != null)
            {
                // The index lookup needs the source to be a List<PrjDev>; any other source type
                // gives -1, and the combo keeps its default selection.
                int ix = (cmbDevice.DataSource as List<PrjDev>)?.FindIndex(x => x.ID == varInfo.DevId) ?? -1;
                if (ix != -1)
                {
                    cmbDevice.SelectedIndex = ix;
                }
            }
        }

        /// <summary>
        /// Arranges row 3 and the label checkboxes for the given varType, then applies the label
        /// rules. Mode 0 puts type, format, count and string type in columns 1 to 4 of row 3. Mode
        /// 2 swaps them so the register count sits in column 1 and the string type in column 2,
        /// with type and format moved aside and hidden.
        /// </summary>
        private void LoadPanelStyle(int type)
        {
            switch (type)
            {
                case 0:
                    lblTypeFmt.Text = LanguageHelper.Ins.GetValueFromText("数据类型");

                    // Type and format show only when the caller allows the panel and no label is
                    // in use, because a label brings its own type.
                    lblTypeFmt.Visible = viewTypeAndFrmatPanel && labelUsedType == LabelUsedType.None;
                    cmbType.Visible = viewTypeAndFrmatPanel && labelUsedType == LabelUsedType.None;
                    cmbFormat.Visible = viewTypeAndFrmatPanel && labelUsedType == LabelUsedType.None;
                    txtRegCnt.Visible = false;
                    cmbStrType.Visible = false;
                    tlpBase.SetCellPosition(cmbType, new TableLayoutPanelCellPosition(1, 3));
                    tlpBase.SetCellPosition(cmbFormat, new TableLayoutPanelCellPosition(2, 3));
                    tlpBase.SetCellPosition(txtRegCnt, new TableLayoutPanelCellPosition(3, 3));
                    tlpBase.SetCellPosition(cmbStrType, new TableLayoutPanelCellPosition(4, 3));
                    chkUserLabel.Visible = isAllowUseLabel;
                    chkSystemLabel.Visible = isAllowUseLabel;

                    break;
                case 1:
                    lblTypeFmt.Visible = false;
                    cmbType.Visible = false;
                    cmbFormat.Visible = false;
                    chkUserLabel.Visible = isAllowUseLabel;
                    chkSystemLabel.Visible = isAllowUseLabel;
                    txtRegCnt.Visible = false;
                    cmbStrType.Visible = false;

                    break;
                case 2:
                    lblTypeFmt.Text = LanguageHelper.Ins.GetValueFromText("寄存器数");

                    lblTypeFmt.Visible = true;
                    cmbType.Visible = false;
                    cmbFormat.Visible = false;
                    txtRegCnt.Visible = true;
                    // String type is a choice only for raw registers; a string label fixes it.
                    cmbStrType.Visible = labelUsedType == LabelUsedType.None;
                    tlpBase.SetCellPosition(cmbType, new TableLayoutPanelCellPosition(3, 3));
                    tlpBase.SetCellPosition(cmbFormat, new TableLayoutPanelCellPosition(4, 3));
                    tlpBase.SetCellPosition(txtRegCnt, new TableLayoutPanelCellPosition(1, 3));
                    tlpBase.SetCellPosition(cmbStrType, new TableLayoutPanelCellPosition(2, 3));
                    chkUserLabel.Visible = isAllowUseLabel;
                    chkSystemLabel.Visible = isAllowUseLabel;
                    break;
                default:
                    break;
            }
            // Common to all modes: with any label in use the address cannot be edited and the
            // station number is hidden.
            lblAddr.Enabled = (labelUsedType == LabelUsedType.None);
            regAddr.Enabled = (labelUsedType == LabelUsedType.None);
            txtStation.Visible = labelUsedType == LabelUsedType.None;
            lblStation.Visible = labelUsedType == LabelUsedType.None;
            // The bit offset combo survives only for raw registers and POU labels; other label
            // kinds hide it here even if the register handler showed it.
            if (!((labelUsedType == LabelUsedType.None) || (labelUsedType == LabelUsedType.UsedPouLabel)))
            {
                cmbOffset.Visible = false;
            }
        }

        /// <summary>
        /// Base OK handling runs first, then VarInfo is rebuilt from the controls. Raw registers
        /// update the existing object in place. User, system and device labels replace it with
        /// ObjectClone.DeepClone of the label's data, stamped with the label name and kind.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();
            if (labelUsedType == LabelUsedType.None)
            {
                GetDataVarInfoWithoutLabel();
            }
            else
            {
                if (!IsLabelDevice)
                {
                    // In this branch the register handler bound a DataVarLabel list, so the
                    // selected item is read as a DataVarLabel.
                    var dvr = cmbRegister.SelectedItem as DataVarLabel;
                    varInfo = ObjectClone.DeepClone(dvr.DataVar);
                    varInfo.UsedLabelName = dvr.LabelNameCE;
                    varInfo.UsedLabelType = labelUsedType;
                    if (varType == 2) // 根据类型计算出每个寄存器容纳的字符数量
                    {
                        // A string DataType is the type value times 32, so dividing by 64 gives
                        // half the type value, the same characters-per-register figure
                        // GetDataVarInfoWithoutLabel uses. Example: DataType 256 gives 4, and 3
                        // registers make Count 12.
                        int ind = varInfo.DataType / 64;
                        varInfo.Count = (int)txtRegCnt.Value * ind;
                    }
                    if (cmbDevice.SelectedItem is PrjDev dev)
                    {
                        // Only IsPeltaroXDXC devices keep a bit offset for a label. A bit-mode
                        // pick of a non-bool label wider than Bit stores the chosen offset in
                        // Addr2, or 0 when nothing is selected; every other case stores -1, which
                        // Load reads as no offset.
                        if (dev.IsPeltaroXDXC)
                        {
                            if (varType == 1 && !varInfo.IsBool && varInfo.DataType > (short)VarDataTypes.Bit)
                            {
                                varInfo.Addr2 = cmbOffset.SelectedValue == null ? 0 : (int)cmbOffset.SelectedValue;
                            }
                            else
                            {
                                varInfo.Addr2 = -1;
                            }
                        }
                        else
                        {
                            varInfo.Addr2 = -1;
                        }
                    }
                }
                else
                {
                    // The device label is looked up again by the name held in cmbRegister, using
                    // the lookup that matches the device kind.
                    if (cmbDevice.SelectedItem is PrjDev bdev)
                    {
                        if (bdev.IsCodeSysDevice)
                        {
                            var cd = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(cmbRegister.SelectedItem.ToString(), bdev.ID).VarInfo;
                            varInfo = ObjectClone.DeepClone(cd.DataVar);
                            varInfo.UsedLabelName = cd.LabelName;
                            varInfo.UsedLabelType = labelUsedType;
                        }
                        else if (bdev.IsOmronEIP)
                        {
                            var ov = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(cmbRegister.SelectedItem.ToString(), bdev.ID);
                            varInfo = ObjectClone.DeepClone(ov.DataVar);
                            varInfo.UsedLabelName = ov.LabelName;
                            varInfo.UsedLabelType = labelUsedType;
                        }
                        else if (bdev.IsXDPOU)
                        {
                            var pv = ProjectControl.Instance.ProjectPortVarControl.GetPouLabelByNode(cmbRegister.SelectedItem.ToString(), bdev.ID);
                            // For POU labels, a missing node or a missing DataVarInfo leaves
                            // varInfo as it was.
                            if (pv != null && pv.DataVarInfo != null)
                            {
                                varInfo = ObjectClone.DeepClone(pv.DataVarInfo);
                            }
                        }

                        // In bit mode, any device label whose type is not Bit takes its bit
                        // position from cmbOffset, or 0 when nothing is selected.
                        if (varType == 1 && !(varInfo.DataType == (short)VarDataTypes.Bit))
                        {
                            varInfo.Addr2 = cmbOffset.SelectedValue == null ? 0 : (int)cmbOffset.SelectedValue;
                        }
                    }

                }
            }

        }


        /// <summary>
        /// Writes a raw-register choice into the existing varInfo: device ids, register type,
        /// address, then type, format, count and bit offset according to varType. The label fields
        /// are cleared so the saved variable no longer points at a label.
        /// </summary>
        private void GetDataVarInfoWithoutLabel()
        {
            var dev = cmbDevice.SelectedItem as PrjDev;
            if (dev != null)
            {
                varInfo.DevId = (short)dev.ID;
                varInfo.DBId = (short)dev.DbID;
            }

            // In this path cmbRegister holds the list bound by LoadRegisters, so the selected item
            // is an OuterDeviceRegInfo.
            var reg = cmbRegister.SelectedItem as OuterDeviceRegInfo;
            varInfo.RegType = (short)reg.Rid;
            varInfo.Addr = (int)regAddr.Address;


            varInfo.UsedLabelType = LabelUsedType.None;
            varInfo.UsedLabelName = string.Empty;
            if (varType == 0)
            {
                VarDataTypes type;
                // Type and format come from the combo text parsed as enum names; if parsing fails,
                // the old value in varInfo is kept.
                if (Enum.TryParse(cmbType.Text, out type))
                {
                    varInfo.DataType = (short)type;
                    // Count is half the type's numeric value; for a type value of 8 it becomes 4.
                    varInfo.Count = (short)type / 2;
                }
                DigitalFmts fmt;
                if (Enum.TryParse(cmbFormat.Text, out fmt))
                {
                    varInfo.DataFmt = (short)fmt;
                }
                varInfo.Addr2 = -1;
            }
            else if (varType == 1)
            {
                varInfo.DataType = (short)VarDataTypes.Bit;
                varInfo.DataFmt = (short)DigitalFmts.Default;
                varInfo.Count = 1;
                // A register that is not bit-addressed needs a bit position. The offset list
                // starts at 0, so the selected index is the bit number; bit registers store -1.
                if (reg.DataType != "Bit")
                {
                    varInfo.Addr2 = cmbOffset.SelectedIndex;
                }
                else
                {
                    varInfo.Addr2 = -1;
                }
            }
            else if (varType == 2)
            {
                VarDataTypes type;
                if (Enum.TryParse(cmbStrType.Text, out type))
                {
                    // String type and register count are packed together. DataType is the type
                    // value times 32, and Count is half the type value times the register count.
                    // Example: type value 8 with 3 registers gives DataType 256 and Count 12, and
                    // Load reverses this to get 3 back.
                    varInfo.DataType = (short)((short)type * 32);
                    int perRegister = (short)type / 2;
                    varInfo.Count = perRegister * Convert.ToInt32(txtRegCnt.Text);
                }
                varInfo.DataFmt = (short)DigitalFmts.Default;
            }
        }

        /// <summary>
        /// Restores the saved address into the controls. The label checkboxes are set first, then
        /// the device handler runs by hand to bind the right list, and only then is the saved
        /// register, label or offset selected in that list. LoadPanelStyle and the POU offset
        /// fix-up run last.
        /// </summary>
        void SetAddressInfo_Load(object sender, EventArgs e)
        {
            // Ticking a checkbox fires ChkLabels_CheckedChanged straight away; the device handler
            // that runs next rebuilds the list for the saved device.
            if (varInfo.UsedLabelType == LabelUsedType.UsedPouLabel || varInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
            {
                chkUserLabel.Checked = true;
            }
            else if (labelUsedType == LabelUsedType.UsedUserLabel)
            {
                chkUserLabel.Checked = true;
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedSystemLabel)
            {
                chkSystemLabel.Checked = true;
            }

            // Handlers were attached after InitialAddrPanel chose the device, so this call does
            // the first full setup; the handler does not use its sender or args.
            CmbDevice_SelectedValueChanged(null, null);

            if (labelUsedType == LabelUsedType.None)
            {
                // In raw-register mode the device handler bound a List<OuterDeviceRegInfo>, so the
                // saved register type can be matched by Rid.
                var ix = (cmbRegister.DataSource as List<OuterDeviceRegInfo>).FindIndex(t => t.Rid == varInfo.RegType);
                if (ix != -1)
                {
                    cmbRegister.SelectedIndex = ix;
                }

                regAddr.Address = varInfo.Addr;

                if (varType == 0)
                {
                    cmbFormat.Text = ((DigitalFmts)varInfo.DataFmt).ToString();
                    cmbType.Text = ((VarDataTypes)varInfo.DataType).ToString();
                }
                else if (varType == 1)
                {
                    if (cmbOffset.DataSource != null && varInfo.Addr2 >= 0)
                    {
                        // Addr2 is a bit position and the offset list starts at 0, so the value is
                        // used directly as the index; -1 means no offset was saved.
                        cmbOffset.SelectedIndex = varInfo.Addr2;
                    }
                }
                else if (varType == 2)
                {
                    // Reverses the packing in GetDataVarInfoWithoutLabel. Example: DataType 256
                    // gives type 8 and 4 characters per register, so Count 12 restores 3
                    // registers. perRegister is forced to at least 1 so a small type cannot divide
                    // by zero.
                    short type = (short)(varInfo.DataType / 32);
                    int perRegister = type / 2;
                    if (perRegister == 0)
                        perRegister = 1;
                    currentRegCnt = varInfo.Count / perRegister;
                    txtRegCnt.Text = currentRegCnt.ToString();
                    cmbStrType.Text = ((VarDataTypes)type).ToString();
                }
                // currentRegCnt stays 1 outside string mode, so regAddr gets a range of one
                // register there.
                regAddr.SetDataType(varInfo.DataType, currentRegCnt);
            }
            else if (labelUsedType == LabelUsedType.UsedUserLabel || labelUsedType == LabelUsedType.UsedPouLabel)
            {
                // usrLabels is the list bound to cmbRegister, so its index is also the combo
                // index.
                var ix = usrLabels.FindIndex(t => t.LabelName == varInfo.UsedLabelName);
                if (ix != -1)
                {
                    cmbRegister.SelectedIndex = ix;
                    if (varType == 2)
                    {
                        // Same per-register size as the label path in OnOk. The count is clamped
                        // to txtRegCnt.Maximum, because NumericUpDown throws when Value is set
                        // above Maximum.
                        var ind = varInfo.DataType / 64;
                        var cnt = varInfo.Count / ind;
                        cnt = cnt > (int)txtRegCnt.Maximum ? (int)txtRegCnt.Maximum : cnt;
                        txtRegCnt.Value = cnt;
                    }
                }
            }
            else if (varInfo.UsedLabelType == LabelUsedType.UsedSystemLabel)
            {
                if (cmbRegister.DataSource != null && cmbRegister.DataSource is List<DataVarLabel> srcs)
                {
                    var ix = srcs.FindIndex(t => t.LabelName == varInfo.UsedLabelName);
                    if (ix != -1)
                    {
                        cmbRegister.SelectedIndex = ix;
                    }
                }
            }
            else if (IsLabelDevice)
            {
                if (varType == 1)
                {
                    if (cmbOffset.DataSource != null && varInfo.Addr2 >= 0)
                    {
                        cmbOffset.SelectedIndex = varInfo.Addr2;
                    }
                }
            }

            // Device-label mode already arranged its controls in SetUI, so only the other modes
            // get the normal panel layout.
            if (!IsLabelDevice)
            {
                LoadPanelStyle(varType);
            }

            // For a saved user or POU label on an IsPeltaroXDXC device, a non-bool label wider
            // than Bit needs its offset list. The register handler is run again to fill it, and
            // the saved Addr2 is then reselected.
            if ((varInfo.UsedLabelType == LabelUsedType.UsedPouLabel
                || varInfo.UsedLabelType == LabelUsedType.UsedUserLabel)
                && cmbDevice.SelectedItem is PrjDev dev)
            {
                var ws = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(UsedLabelName);
                if (dev.IsPeltaroXDXC && ws?.DataVar.DataType > (short)VarDataTypes.Bit && !varInfo.IsBool)
                {
                    CmbRegister_SelectedValueChanged(cmbRegister, EventArgs.Empty);
                    if (cmbOffset.DataSource != null)
                        cmbOffset.SelectedIndex = varInfo.Addr2;
                }
            }

        }

        /// <summary>
        /// Central reaction to a device change. It adjusts limitDataTypes for bit mode and shows
        /// the station number. It then either hands over to LoadDeviceLabels for label devices, or
        /// filters this device's user labels and binds user labels, system labels or raw registers
        /// according to the checkboxes. SetUI runs at the end of both paths.
        /// </summary>
        private void CmbDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbDevice.SelectedItem == null)
                return;
            var dev = cmbDevice.SelectedItem as PrjDev;

            if (dev == null)
                return;

            // Bit mode on an IsPeltaroXDXC device allows six data type values in the label store;
            // on other devices a widened list is cut back to the single value 1.
            if (dev.IsPeltaroXDXC && varType == 1)
            {
                limitDataTypes.Clear();
                limitDataTypes.Add(1);
                limitDataTypes.Add(2);
                limitDataTypes.Add(4);
                limitDataTypes.Add(8);
                limitDataTypes.Add(16);
                limitDataTypes.Add(32);
            }
            else if (!dev.IsPeltaroXDXC && varType == 1 && limitDataTypes.Count > 1)
            {
                limitDataTypes.Clear();
                limitDataTypes.Add(1);
            }

            txtStation.Text = dev.StaNo.ToString();
            if (IsLabelDevice)
            {
                LoadDeviceLabels(dev);
                SetUI();
                return;
            }
            // Each mode keeps only the label types it can use. Numeric mode takes types between
            // Bit and String. Bit mode takes Bit only, or Bit up to String on IsPeltaroXDXC when
            // several types are allowed. String mode takes String and above, and any other mode
            // clears the list.
            usrLabels = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelById(dev.ID);

            if (varType == 0)
            {
                usrLabels = usrLabels.FindAll(t => t.DataVar.DataType > (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String);
            }
            else if (varType == 1 && limitDataTypes.Count > 1 && dev.IsPeltaroXDXC)
            {
                usrLabels = usrLabels.FindAll(t => t.DataVar.DataType >= (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String);
            }
            else if (varType == 1)
            {
                usrLabels = usrLabels.FindAll(t => t.DataVar.DataType == (short)VarDataTypes.Bit);
            }
            else if (varType == 2)
            {
                usrLabels = usrLabels.FindAll(t => t.DataVar.DataType >= (short)VarDataTypes.String);
            }
            else
            {
                usrLabels.Clear();
            }

            // 16-01-05 对多状态选用变量做限制
            if (IsMultiStatus && varType == 1 && dev.IsPeltaroXDXC)
            {
                // Multi-status bit selection on IsPeltaroXDXC drops bool labels and labels wider
                // than Word.
                usrLabels.RemoveAll(x => x.DataVar.IsBool || x.DataVar.DataType > (short)VarDataTypes.Word);
            }

            // POU label use survives a device change; any other label kind is reset here and set
            // again below from the checkbox state.
            labelUsedType = (labelUsedType == LabelUsedType.UsedPouLabel) ? labelUsedType : LabelUsedType.None;

            if (chkUserLabel.Checked)
            {
                // A ticked user label box with nothing to show is unticked; that fires
                // ChkLabels_CheckedChanged, which falls back to the raw registers.
                if (usrLabels == null || usrLabels.Count == 0)
                {
                    chkUserLabel.Checked = false;
                }
                else
                {
                    LoadVarLabels(1);
                    labelUsedType = (labelUsedType == LabelUsedType.UsedPouLabel) ? labelUsedType : LabelUsedType.UsedUserLabel;
                }
            }
            else if (chkSystemLabel.Checked)
            {
                // System labels are offered only for the device with ID 0, so any other device
                // clears the box, which again leads to the register list.
                if (dev.ID != 0)
                {
                    chkSystemLabel.Checked = false;
                }
                else
                {
                    LoadVarLabels(2);
                    labelUsedType = LabelUsedType.UsedSystemLabel;
                }
            }
            else
            {
                LoadRegisters(dev);
            }

            // Checkbox availability is recomputed for the new device: user labels need at least
            // one filtered label, and system labels need device ID 0.
            chkUserLabel.Enabled = (usrLabels != null && usrLabels.Count > 0);
            chkSystemLabel.Enabled = dev.ID == 0;

            SetUI();
        }

        /// <summary>
        /// Switches the shared controls between the raw-register layout and the device-label
        /// layout. The DropDown handler is removed first and added back only for label devices, so
        /// it is never attached twice and raw lists open normally.
        /// </summary>
        private void SetUI()
        {
            this.cmbRegister.DropDown -= cmbReg_DropDown;
            if (!IsLabelDevice)
            {
                // In register mode the register combo spans two columns, leaving column 3 for
                // txtRegCnt; in label mode it spans three and the address row is hidden.
                this.tlpBase.SetColumnSpan(cmbRegister, 2);
                this.lblAddr.Visible = true;
                this.regAddr.Visible = true;
                this.lblAddrFormat.Visible = true;
                this.txtFormat.Visible = true;
                btnAddrLabel.Visible = true;
                cmbType.Visible = true;
                LoadPanelStyle(varType);

            }
            else
            {
                this.cmbRegister.DropDown += cmbReg_DropDown;
                this.tlpBase.SetColumnSpan(cmbRegister, 3);
                this.txtRegCnt.Visible = false;
                this.chkUserLabel.Visible = false;
                this.chkSystemLabel.Visible = false;
                this.lblAddr.Visible = false;
                this.regAddr.Visible = false;
                this.cmbStrType.Visible = false;
                this.lblTypeFmt.Visible = false;
                this.cmbFormat.Visible = false;
                this.lblAddrFormat.Visible = false;
                this.txtFormat.Visible = false;
                btnAddrLabel.Visible = false;
                cmbType.Visible = false;
            }

            if (IsVideoOrCameraForm)
            {
                btnAddrLabel.Visible = false;
            }
        }

        /// <summary>
        /// Binds the device's registers that suit the mode. Bit mode needs the Bit flag in
        /// SupportedTypes. Numeric and string modes need at least one of Byte, Word, DWord or
        /// DDWord, and string mode also rejects registers whose own DataType is bit.
        /// </summary>
        private void LoadRegisters(PrjDev dev)
        {
            if (dev == null)
                return;
            var regs = ProjectControl.Instance.ProjectDeviceControl.GetRegs((short)dev.ID);
            regs = regs.FindAll(reg =>
            {
                if (reg == null)
                    return false;
                var dts = (VarDataTypes)reg.SupportedTypes;
                if (varType == 2 && reg.DataType.ToLower() == "bit")
                    return false;

                if ((varType == 0 || varType == 2)
                    && (dts.HasFlag(VarDataTypes.Byte) ||
                    dts.HasFlag(VarDataTypes.Word) ||
                    dts.HasFlag(VarDataTypes.DWord) ||
                    dts.HasFlag(VarDataTypes.DDWord)))
                {
                    return true;
                }
                else if (varType == 1 && dts.HasFlag(VarDataTypes.Bit))
                {
                    return true;
                }

                return false;
            });
            // The handler is detached while the source changes so rebinding does not run it for
            // intermediate selections; it is reattached and called once at the end for the final
            // selection.
            cmbRegister.SelectedValueChanged -= new EventHandler(CmbRegister_SelectedValueChanged);
            // Resetting to null before the new list makes the combo drop the old items and
            // selection first.
            cmbRegister.DataSource = null;
            cmbRegister.DataSource = regs;
            cmbRegister.DisplayMember = "RegName";
            // Looks for the first register whose own DataType suits the mode. Index 0 is already
            // selected by the bind, so only a later match changes the selection; string mode has
            // no match rule here and keeps index 0.
            int ix = regs.FindIndex(t => (varType == 0 && (t.DataType == "Byte" || t.DataType == "Word" || t.DataType == "DWord" || t.DataType == "DDWord")) || (varType == 1 && t.DataType == "Bit"));
            if (ix > 0 && ix < regs.Count)
            {
                cmbRegister.SelectedIndex = ix;
            }
            cmbRegister.SelectedValueChanged += new EventHandler(CmbRegister_SelectedValueChanged);
            CmbRegister_SelectedValueChanged(cmbRegister, EventArgs.Empty);
        }

        /// <summary>
        /// Binds user labels (type 1) or mode-filtered system labels (type 2) to cmbRegister, with
        /// the same detach, bind, reattach and explicit-call sequence as LoadRegisters. Any other
        /// type leaves the combo empty.
        /// </summary>
        private void LoadVarLabels(int type)
        {
            cmbRegister.SelectedValueChanged -= new EventHandler(CmbRegister_SelectedValueChanged);
            cmbRegister.DataSource = null;

            if (type == 1)
            {
                cmbRegister.DataSource = usrLabels;
            }
            else if (type == 2)
            {
                cmbRegister.DataSource = sysLabels.FindAll(t =>
                {
                    return (varType == 1 && t.DataVar.DataType == (short)VarDataTypes.Bit)
                        || (varType == 0 && t.DataVar.DataType > (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String)
                        || (varType == 2 && t.DataVar.DataType >= (short)VarDataTypes.String);
                });
            }
            cmbRegister.DisplayMember = "LabelNameCE";

            cmbRegister.SelectedValueChanged += new EventHandler(CmbRegister_SelectedValueChanged);
            CmbRegister_SelectedValueChanged(cmbRegister, EventArgs.Empty);
        }

        /// <summary>
        /// Fills cmbRegister for a label device. labelUsedType is set from the device kind first.
        /// If the saved variable already uses that kind, its saved name is bound again; otherwise
        /// the first label matching LabelVarType is taken from the device's labels and bound. When
        /// nothing matches, a message is shown and the device combo goes back to index 0.
        /// </summary>
        private void LoadDeviceLabels(PrjDev dev)
        {
            cmbRegister.SelectedValueChanged -= new EventHandler(CmbRegister_SelectedValueChanged);
            DataVarLabel dl = null;
            if (dev.IsCodeSysDevice)
            {
                labelUsedType = LabelUsedType.UsedCodeSysLabel;
            }
            else if (dev.IsOmronEIP)
            {
                labelUsedType = LabelUsedType.OmronEIPLabel;
            }
            else if (dev.IsXDPOU)
            {
                labelUsedType = LabelUsedType.UsedPouLabel;
            }

            // 需要载入当前的索引 2016-4-19
            if (VarInfo != null && varInfo.UsedLabelType == labelUsedType)
            {
                var nm = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
                if (!string.IsNullOrEmpty(nm))
                {
                    // UsedCodeSysLabel and UsedPouLabel rebind the name kept in UsedLabelName; the
                    // remaining kind rebinds the name returned by GetVarName.
                    if (labelUsedType == LabelUsedType.UsedCodeSysLabel || labelUsedType == LabelUsedType.UsedPouLabel)
                    {
                        BindDeviceLabelSource(varInfo.UsedLabelName);
                    }
                    else
                    {
                        BindDeviceLabelSource(nm);
                    }
                }
            }
            else
            {
                if (dev.IsCodeSysDevice)
                {
                    LabelVarType ltype = LabelVarType;
                    // Bit mode also accepts Byte labels, whose bits are then chosen through the
                    // offset list.
                    if (varType == 1)
                    {
                        ltype = LabelVarType | LabelVarType.Byte;
                    }
                    dl = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysRoot(dev.ID)?.First(ltype);
                }
                else if (dev.IsOmronEIP)
                {
                    dl = ProjectControl.Instance.ProjectPortVarControl.GetFirstOmronVarLabel(dev.ID, varType == 1 ? 1 : 2); // the mode cmbReg_DropDown lists
                }
                else if (dev.IsXDPOU)
                {
                    LabelVarType ltype = LabelVarType;
                    if (varType == 1)
                    {
                        ltype = LabelVarType | LabelVarType.Byte;
                    }
                    var pouLabels = ProjectControl.Instance.ProjectPortVarControl.GetALLPouLabels(dev.ID);
                    PouLabel pl = null;
                    // Searches the POU collections in order and stops at the first one that has a
                    // matching label.
                    foreach (var p in pouLabels)
                    {
                        pl = p.First(ltype);
                        if (pl != null)
                        {
                            break;
                        }
                    }
                    if (pl == null)
                    {
                        MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("当前设备下无匹配的{0}标签"), ""));
                        // Going back to the first device fires the device handler again when the
                        // index actually changes.
                        cmbDevice.SelectedIndex = 0;
                        return;
                    }
                    dl = pl.ToDataVarLabel();
                }

                if (dl == null && !dev.IsXDPOU)
                {
                    MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("当前设备下无匹配的{0}标签"), ""));
                    cmbDevice.SelectedIndex = 0;
                    return;
                }

                // BindDeviceLabelSource wraps the name in a one-item list, so the combo shows only
                // that label until the drop-down browser replaces it.
                BindDeviceLabelSource(dl.LabelNameCE);
            }

            cmbRegister.SelectedValueChanged += new EventHandler(CmbRegister_SelectedValueChanged);
            CmbRegister_SelectedValueChanged(cmbRegister, EventArgs.Empty);
        }

        // 根据类型展示数据
        private void CmbRegister_SelectedValueChanged(object sender, EventArgs e)
        {
            // Configures the rest of the dialog from the selected entry, which can be a raw
            // register (OuterDeviceRegInfo), a user or system label (DataVarLabel) or a device
            // label name (string). Each branch returns cmbOffset to the cell it needs and fills
            // the offset list with bit positions from 0 up to the width minus one. Registers and
            // labels also initialise regAddr so its limits match the type and range.
            if (cmbRegister.SelectedItem == null)
                return;
            var reg = cmbRegister.SelectedItem as OuterDeviceRegInfo;

            if (reg != null)
            {
                //当类型改变时,将偏移设备显示位置恢复到初始化
                if (tlpBase.Controls.Contains(cmbOffset) && tlpBase.GetRow(cmbOffset) == 1)
                {
                    // The device-label branch may have moved cmbOffset to row 1; here it goes back
                    // into column 2 of the address row.
                    tlpBase.Controls.Remove(cmbOffset);
                    tlpBase.Controls.Add(cmbOffset, 2, 2);
                }
                int dataType = 1;
                int range = 1;
                if (varType == 1) // 位类型
                {
                    // In bit mode, a register that is not bit-addressed needs a bit position: the
                    // list holds bit numbers 0 to 7, 15, 31 or 63 for Byte, Word, DWord and DDWord
                    // registers.
                    this.cmbOffset.Visible = reg.DataType != "Bit";
                    if (reg.DataType == "Bit")
                        this.cmbOffset.DataSource = null;

                    if (reg.DataType == "Byte")
                        this.cmbOffset.DataSource = Enumerable.Range(0, 8).ToList();
                    else if (reg.DataType == "Word")
                        this.cmbOffset.DataSource = Enumerable.Range(0, 16).ToList();
                    else if (reg.DataType == "DWord")
                        this.cmbOffset.DataSource = Enumerable.Range(0, 32).ToList();
                    else if (reg.DataType == "DDWord")
                        this.cmbOffset.DataSource = Enumerable.Range(0, 64).ToList();
                }
                else if (varType == 0) // 数值类型
                {
                    // 修改 2016-4-20 记录之前格式设置，根据文档仅在有限制时重设
                    var tp = cmbType.Text;
                    // The type and format text are remembered so the user's choice survives
                    // rebinding while it is still allowed.
                    var ft = cmbFormat.Text;

                    // Type names come from the register's SupportedTypes flags through
                    // GetDataTypes, and format names from the whole DigitalFmts enum.
                    List<string> items = GetDataTypes((VarDataTypes)reg.SupportedTypes);
                    var fmts = Enum.GetNames(typeof(DigitalFmts)).ToList();

                    // Float is offered only when the register supports DWord or DDWord and
                    // indirect mode is allowed; when Float is kept and chosen, Byte and Word drop
                    // out of the type list.
                    if (!(items.Contains("DWord") || items.Contains("DDWord")) || !_isAllowIndirect)
                    {
                        fmts.Remove("Float");
                    }

                    if (ft == "Float" && fmts.Contains("Float"))
                    {
                        items.Remove("Byte");
                        items.Remove("Word");
                    }

                    // Each list is wrapped in a BindingSource once; later the source is swapped
                    // only when the list content differs, so an unchanged list keeps its binding
                    // and selection.
                    if (cmbFormat.DataSource == null)
                    {
                        cmbFormat.DataSource = new BindingSource() { DataSource = fmts };
                    }
                    else
                    {
                        if (cmbFormat.DataSource is BindingSource bs)
                        {
                            var dss = bs.DataSource as List<string>;
                            if (!fmts.SequenceEqual(dss))
                            {
                                bs.DataSource = fmts;
                            }
                        }
                    }

                    int ind = fmts.IndexOf(ft);
                    // Falls back to the fourth format entry when the old format is no longer
                    // listed.
                    cmbFormat.SelectedIndex = (ind >= 0 && ind < fmts.Count) ? ind : 3;

                    if (cmbType.DataSource == null)
                    {
                        cmbType.DataSource = new BindingSource() { DataSource = items };
                    }
                    else
                    {
                        if (cmbType.DataSource is BindingSource bs)
                        {
                            var dss = bs.DataSource as List<string>;
                            if (!items.SequenceEqual(dss))
                            {
                                bs.DataSource = items;
                            }
                        }
                    }

                    int indx = items.IndexOf(tp);
                    if (indx >= 0 && indx < items.Count)
                    {
                        cmbType.SelectedIndex = indx;
                    }

                    // dataType stays 1 when the type text does not parse; otherwise regAddr gets
                    // the parsed value.
                    if (Enum.TryParse(cmbType.Text, out VarDataTypes m))
                    {
                        dataType = (int)m;
                    }
                }
                else if (varType == 2) // 字符串类型
                {
                    this.cmbOffset.Visible = false;
                    var tp = cmbStrType.Text;
                    List<string> items = GetDataTypes((VarDataTypes)reg.SupportedTypes);
                    cmbStrType.DataSource = null;
                    cmbStrType.DataSource = new BindingSource() { DataSource = items };
                    int indx = items.IndexOf(tp);
                    if (indx >= 0 && indx < items.Count)
                    {
                        cmbStrType.SelectedIndex = indx;
                    }

                    if (Enum.TryParse(cmbStrType.Text, out VarDataTypes m))
                    {
                        // dataType is passed to regAddr in the same packed form as DataType, that is,
                        // type value * 32.
                        dataType = (int)m * 32;
                    }

                    // The range passed to regAddr is the register count in txtRegCnt, or 1 when
                    // the text does not parse.
                    if (int.TryParse(txtRegCnt.Text, out int j))
                    {
                        range = j;
                    }
                    // String registers allow up to 256 registers, more than the constructor's 160.
                    txtRegCnt.Maximum = 256;
                }
                var dev = cmbDevice.SelectedItem as PrjDev;
                // regAddr takes in the register, type and range; its MaxAddrShown then gives the
                // upper bound printed in the range text.
                regAddr.InitRegAndType(reg, dataType, range, dev);
                txtFormat.Text = string.Format("[{0} : {1} - {2}]", LanguageHelper.Ins.GetValueFromText("范围"), reg.MinAddr, regAddr.MaxAddrShown);
                // An address remembered when a label box was ticked is put back once and then
                // forgotten.
                if (manualAddr != -1)
                {
                    regAddr.Address = manualAddr;
                    manualAddr = -1;
                }
            }
            else
            {
                var lbl = cmbRegister.SelectedItem as DataVarLabel;
                if (lbl != null)
                {
                    //当类型改变时,将偏移设备显示位置恢复到初始化
                    if (tlpBase.Controls.Contains(cmbOffset) && tlpBase.GetRow(cmbOffset) == 1)
                    {
                        tlpBase.Controls.Remove(cmbOffset);
                        tlpBase.Controls.Add(cmbOffset, 2, 2);
                    }
                    // The label's own device and register type locate the register definition that
                    // regAddr uses for its limits.
                    var labelReg = ProjectControl.Instance.ProjectDeviceControl.GetReg(lbl.DataVar.DevId, lbl.DataVar.RegType);

                    //  根据当前的标签类型更新选中类型
                    if ((lbl.DataVar.DBId == 2 || lbl.DataVar.DBId == 15) && chkUserLabel.Checked)
                    {
                        labelUsedType = LabelUsedType.UsedPouLabel;
                    }

                    var dev = cmbDevice.SelectedItem as PrjDev;
                    regAddr.InitRegAndType(labelReg, lbl.DataVar.DataType, 1, dev);

                    var sbr = new StringBuilder();
                    if (chkUserLabel.Checked)
                    {
                        sbr.AppendFormat("{0} : {1}", LanguageHelper.Ins.GetValueFromText("使用自定义标签"), lbl.LabelNameCE);
                    }
                    else if (chkSystemLabel.Checked)
                    {
                        sbr.AppendFormat("{0} : {1}", LanguageHelper.Ins.GetValueFromText("使用系统标签"), lbl.LabelNameCE);
                    }
                    txtFormat.Text = sbr.ToString();
                    // regAddr shows the label's own address; LoadPanelStyle keeps it disabled
                    // while a label is in use.
                    regAddr.Address = lbl.DataVar.Addr;

                    // The offset list appears only on IsPeltaroXDXC devices in bit mode, and only
                    // for a non-bool label wider than Bit.
                    this.cmbOffset.Visible = dev.IsPeltaroXDXC && varType != 0 && varType != 2 && !lbl.DataVar.IsBool && lbl.DataVar.DataType > (short)VarDataTypes.Bit;
                    if (this.cmbOffset.Visible)
                    {
                        if (lbl.DataVar.DataType == (short)VarDataTypes.Byte)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 8).ToList();
                        else if (lbl.DataVar.DataType == (short)VarDataTypes.Word)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 16).ToList();
                        else if (lbl.DataVar.DataType == (short)VarDataTypes.DWord)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 32).ToList();
                        else if (lbl.DataVar.DataType == (short)VarDataTypes.DDWord)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 64).ToList();
                    }

                    //当使用字符标签时需要将寄存器个数进行调整
                    if (varType == 2)
                    {
                        // With a String label the register count can reach half the label's Count.
                        // Otherwise the type name loses its last character, and the bit width of
                        // the rest is divided by 8: a remaining name of Word gives 16 / 8 = 2, so
                        // Count 20 allows 10 registers. Enum.Parse throws if the shortened name is
                        // not a VarDataTypes member.
                        if (lbl.Datatype == VarDataTypes.String)
                        {
                            txtRegCnt.Maximum = lbl.DataVar.Count / 2;
                        }
                        else//字符串&多字节-寄存器个数
                        {
                            var ws = lbl.Datatype.ToString().Substring(0, lbl.Datatype.ToString().Length - 1);
                            txtRegCnt.Maximum = lbl.DataVar.Count / (GetTypeLens(ws) / GetTypeLens("Byte"));
                        }
                        // The count starts at the largest value the label allows.
                        txtRegCnt.Value = txtRegCnt.Maximum;
                    }

                }
                else if (cmbRegister.SelectedItem is string)
                {
                    // For a device label in bit mode, the label is looked up again by name to
                    // learn its type, which decides whether a bit offset is needed.
                    if (varType == 1 && cmbDevice.SelectedItem is PrjDev d)
                    {
                        DataVarInfo dv = null;
                        if (d.IsCodeSysDevice)
                        {
                            var cd = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(cmbRegister.SelectedItem.ToString(), d.ID).VarInfo;
                            dv = ObjectClone.DeepClone(cd.DataVar);
                        }
                        else if (d.IsOmronEIP)
                        {
                            var ov = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(cmbRegister.SelectedItem.ToString(), d.ID);
                            dv = ObjectClone.DeepClone(ov.DataVar);
                        }
                        else if (d.IsXDPOU)
                        {
                            var pv = ProjectControl.Instance.ProjectPortVarControl.GetPouLabelByNode(cmbRegister.SelectedItem.ToString(), d.ID);
                            if (pv != null && pv.DataVarInfo != null)
                            {
                                dv = ObjectClone.DeepClone(pv.DataVarInfo);
                            }
                        }

                        //当类型改变时,将偏移设备显示位置恢复到初始化
                        if (tlpBase.Controls.Contains(cmbOffset) && tlpBase.GetRow(cmbOffset) == 2)
                        {
                            // Device-label mode hides the address row, so the offset combo moves
                            // up to row 1 beside the register combo.
                            tlpBase.Controls.Remove(cmbOffset);
                            tlpBase.Controls.Add(cmbOffset, 2, 1);
                        }

                        this.cmbOffset.Visible = dv.DataType != (short)VarDataTypes.Bit;
                        if (dv.DataType == (short)VarDataTypes.Bit)
                            this.cmbOffset.DataSource = null;

                        if (dv.DataType == (short)VarDataTypes.Byte)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 8).ToList();
                        else if (dv.DataType == (short)VarDataTypes.Word)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 16).ToList();
                        else if (dv.DataType == (short)VarDataTypes.DWord)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 32).ToList();
                        else if (dv.DataType == (short)VarDataTypes.DDWord)
                            this.cmbOffset.DataSource = Enumerable.Range(0, 64).ToList();
                    }
                    else
                    {
                        //当类型改变时,将偏移设备显示位置恢复到初始化
                        if (tlpBase.Controls.Contains(cmbOffset) && tlpBase.GetRow(cmbOffset) == 1)
                        {
                            // Outside bit mode a device label never takes a bit offset, so the
                            // combo goes back to row 2 and is hidden.
                            tlpBase.Controls.Remove(cmbOffset);
                            tlpBase.Controls.Add(cmbOffset, 2, 2);
                        }
                        this.cmbOffset.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the bit width for a type name: Bit 1, Byte 8, Word 16, DWord 32, DDWord 64, and
        /// 16 for any other member; an empty name gives -1.
        /// </summary>
        private int GetTypeLens(string dataTypes)
        {
            if (string.IsNullOrEmpty(dataTypes))
                return -1;

            var dType = (VarDataTypes)Enum.Parse(typeof(VarDataTypes), dataTypes);

            int tRes = -1;
            switch (dType)
            {
                case VarDataTypes.Bit:
                    tRes = 1;
                    break;
                case VarDataTypes.Byte:
                    tRes = 8;
                    break;
                case VarDataTypes.Word:
                    tRes = 16;
                    break;
                case VarDataTypes.DWord:
                    tRes = 32;
                    break;
                case VarDataTypes.DDWord:
                    tRes = 64;
                    break;
                default:
                    tRes = 16;
                    break;
            }
            return tRes;
        }

        /// <summary>
        /// Turns a SupportedTypes flag set into the type names offered in the combos, in the order
        /// Byte, Word, DWord, DDWord. Bit and String flags are ignored, so a bit-only register
        /// gives an empty list.
        /// </summary>
        private List<string> GetDataTypes(VarDataTypes types)
        {
            List<string> itms = new List<string>();
            if (((int)types & (int)VarDataTypes.Byte) != 0)
            {
                itms.Add(VarDataTypes.Byte.ToString());
            }

            if (((int)types & (int)VarDataTypes.Word) != 0)
            {
                itms.Add(VarDataTypes.Word.ToString());
            }

            if (((int)types & (int)VarDataTypes.DWord) != 0)
            {
                itms.Add(VarDataTypes.DWord.ToString());
            }

            if (((int)types & (int)VarDataTypes.DDWord) != 0)
            {
                itms.Add(VarDataTypes.DDWord.ToString());
            }

            return itms;
        }

        private void CmbType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Pushes a newly chosen numeric type to regAddr with a range of one register, but only
            // while a raw register is selected; label selections leave regAddr alone.
            if (cmbType.SelectedIndex < 0 || cmbType.SelectedIndex >= cmbType.Items.Count)
                return;
            VarDataTypes type;
            if (!Enum.TryParse(cmbType.Text, out type))
            {
                return;
            }


            var reg = cmbRegister.SelectedItem as OuterDeviceRegInfo;

            if (reg != null)
            {
                regAddr.SetDataType((int)type, 1);
            }

            var dev = cmbDevice.SelectedItem as PrjDev;

            // Re-enables the user label box from the current filtered list.
            chkUserLabel.Enabled = usrLabels.Count > 0;
        }

        private void CmbFormat_SelectedValueChanged(object sender, EventArgs e)
        {
            // When the format changes on a raw register, the type list is rebuilt, and Float
            // removes Byte and Word. The selected index is cast straight to DigitalFmts, so the
            // list position stands for the enum value.
            if (cmbFormat.SelectedIndex < 0 || cmbFormat.SelectedIndex >= cmbFormat.Items.Count)
                return;
            var reg = cmbRegister.SelectedItem as OuterDeviceRegInfo;

            DigitalFmts fmt = (DigitalFmts)cmbFormat.SelectedIndex;

            if (reg != null && cmbType.DataSource != null)
            {
                // 修改 2016-4-20 记录之前格式设置，根据文档仅在有限制时重设
                var tp = cmbType.Text;
                List<string> items = GetDataTypes((VarDataTypes)reg.SupportedTypes);

                if (fmt == DigitalFmts.Float)
                {
                    items.Remove("Byte");
                    items.Remove("Word");
                }

                var bs = cmbType.DataSource as BindingSource;
                var dss = bs.DataSource as List<string>;
                if (!items.SequenceEqual(dss))
                {
                    // The type handler is detached while the list is swapped and the old type
                    // reselected, then called by hand only if the visible type changed, so regAddr
                    // is updated at most once.
                    cmbType.SelectedValueChanged -= new EventHandler(CmbType_SelectedValueChanged);
                    bs.DataSource = items;
                    int indx = items.IndexOf(tp);
                    if (indx != -1)
                    {
                        cmbType.SelectedIndex = indx;
                    }
                    cmbType.SelectedValueChanged += new EventHandler(CmbType_SelectedValueChanged);

                    if (!cmbType.Text.Equals(tp))
                    {
                        CmbType_SelectedValueChanged(cmbType, EventArgs.Empty);
                    }
                }
            }
        }

        private void CmbStrType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbStrType.SelectedIndex < 0 || cmbStrType.SelectedIndex >= cmbStrType.Items.Count)
                return;
            var reg = cmbRegister.SelectedItem as OuterDeviceRegInfo;
            if (reg != null)
            {

                VarDataTypes type;
                int regCount;
                if (Enum.TryParse(cmbStrType.Text, out type) && int.TryParse(txtRegCnt.Text, out regCount))
                {
                    // Same packing as elsewhere: the string type value times 32, with the current
                    // register count as range.
                    regAddr.SetDataType((int)type * 32, regCount);
                }

            }
        }

        /// <summary>
        /// Register count validation runs when the box loses focus.
        /// </summary>
        private void TxtRegCnt_LostFocus(object sender, EventArgs e)
        {
            TxtRegCnt_Validating(sender, e);
        }

        private void TxtRegCnt_Validating(object sender, EventArgs e)
        {
            int regCount;
            if (int.TryParse(txtRegCnt.Text, out regCount))
            {
                long addr = regAddr.Address;
                var reg = cmbRegister.SelectedItem as OuterDeviceRegInfo;
                VarDataTypes rtype, ctype;
                // Only a raw register whose data type and the chosen string type both parse is
                // checked; label selections skip the range check.
                if (reg != null && Enum.TryParse(reg.DataType, out rtype) && Enum.TryParse(cmbStrType.Text, out ctype))
                {
                    // step is the number of raw registers one element of the chosen string type
                    // occupies. The last address used is addr + regCount * step - 1. Example: addr 100,
                    // step 2, regCount 5 ends at 109. If MaxAddress is 105, max is (105 - 100 + 1) / 2
                    // = 3.
                    int step = (int)ctype / (int)rtype;
                    if (addr + regCount * step - 1 > regAddr.MaxAddress)
                    {
                        int max = (int)(regAddr.MaxAddress - addr + 1) / step;
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText(string.Format("寄存器数范围[1 - {0}]", max)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // A count that runs past the register's last address is rejected, and the
                        // last accepted count is restored.
                        txtRegCnt.Text = currentRegCnt.ToString();
                    }
                    else
                    {
                        // An accepted count resizes regAddr and becomes the new fallback value.
                        regAddr.SetDataType((short)ctype * 32, regCount);
                        currentRegCnt = regCount;
                    }
                }
            }
            else
            {
                // Non-numeric text is rejected the same way, with the last accepted count put
                // back.
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText(string.Format("{0}输入错误, 请重新输入", txtRegCnt.Text)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtRegCnt.Text = currentRegCnt.ToString();
            }
        }

        /// <summary>
        /// Keeps the two label boxes exclusive and switches cmbRegister between user labels, system
        /// labels and raw registers. Unticking the other box re-enters this handler for that box;
        /// since the first box is already ticked at that point, only the layout step runs there.
        /// </summary>
        private void ChkLabels_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox tbox = sender as CheckBox;
            if (tbox.Checked && tbox.Name == "chkUserLabel")
            {
                chkSystemLabel.Checked = false;
                // The current address is kept so that going back to raw registers can restore it
                // through manualAddr.
                manualAddr = (int)regAddr.Address;
                LoadVarLabels(1);
                // The label kind is assigned after LoadVarLabels, so it overrides whatever the
                // register handler set during the load; the saved variable's DBId picks
                // UsedPouLabel or UsedUserLabel.
                if (varInfo.DBId != 2 && varInfo.DBId != 15)
                    labelUsedType = LabelUsedType.UsedUserLabel;
                else
                    labelUsedType = LabelUsedType.UsedPouLabel;
            }
            else if (tbox.Checked && tbox.Name == "chkSystemLabel")
            {
                chkUserLabel.Checked = false;
                manualAddr = (int)regAddr.Address;
                LoadVarLabels(2);
                labelUsedType = LabelUsedType.UsedSystemLabel;
            }
            // With neither box ticked, the raw registers come back and no label is in use.
            if (!chkUserLabel.Checked && !chkSystemLabel.Checked)
            {
                LoadRegisters(cmbDevice.SelectedItem as PrjDev);
                labelUsedType = LabelUsedType.None;
            }

            LoadPanelStyle(varType);
            // The register handler runs again for user labels so its DBId check and offset setup
            // see the label kind set above.
            if (tbox.Checked && tbox.Name == "chkUserLabel")
                CmbRegister_SelectedValueChanged(cmbRegister, EventArgs.Empty);
        }



        /// <summary>
        /// Opens the label store with limitDataTypes and the index of the current label. On OK it
        /// moves to the chosen label's device if needed, refilters and rebinds the labels, and
        /// selects the chosen one, unticking the box when it cannot be shown. On Cancel it rebinds
        /// the current device's labels and keeps the current selection by name.
        /// </summary>
        private void BtnAddrLabel_Click(object sender, EventArgs e)
        {
            // 传递过去需要过滤的数据类型
            int ix = 0;
            if (chkUserLabel.Checked)
            {
                // The index handed to the store refers to the full list of user labels, not the
                // filtered list bound to the combo.
                usrLabels = ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel();

                ix = usrLabels.FindIndex(t => t.LabelName == cmbRegister.Text);
            }
            using (VarLabelStore store = new VarLabelStore(limitDataTypes, ix))
            {
                var dr = store.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    var selectedLabel = store.SelectedLabel;
                    var dev = cmbDevice.SelectedItem as PrjDev;

                    // 使用用户标签时，根据选择的标签设置标签所属设备
                    if (chkUserLabel.Checked && store.LabelUsed == LabelUsedType.UsedUserLabel)
                    {
                        // Changing the device index fires the device handler, which rebinds before
                        // the list is rebuilt again below.
                        if (selectedLabel.DataVar.DevId != dev.ID)
                        {
                            var src = cmbDevice.DataSource as List<PrjDev>;
                            int devix = src.FindIndex(t => t.ID == selectedLabel.DataVar.DevId);
                            Debug.Assert(devix >= 0 && devix < src.Count);
                            cmbDevice.SelectedIndex = devix;
                        }

                        //添加分类
                        usrLabels = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelById(selectedLabel.DataVar.DevId);

                        // Same per-mode filter as the device handler, applied to the chosen
                        // label's device.
                        if (varType == 0)
                        {
                            usrLabels = usrLabels.FindAll(t => t.DataVar.DataType > (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String);
                        }
                        else if (varType == 1 && limitDataTypes.Count > 1)
                        {
                            usrLabels = usrLabels.FindAll(t => t.DataVar.DataType >= (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String);
                        }
                        else if (varType == 1)
                        {
                            usrLabels = usrLabels.FindAll(t => t.DataVar.DataType == (short)VarDataTypes.Bit);
                        }
                        else if (varType == 2)
                        {
                            usrLabels = usrLabels.FindAll(t => t.DataVar.DataType >= (short)VarDataTypes.String);
                        }
                        else
                        {
                            usrLabels.Clear();
                        }

                        // 16-01-05 对多状态选用变量做限制
                        if (IsMultiStatus && varType == 1 && dev.IsPeltaroXDXC)
                        {
                            usrLabels.RemoveAll(x => x.DataVar.IsBool || x.DataVar.DataType > (short)VarDataTypes.Word);
                        }

                        LoadVarLabels(1);

                        var i = usrLabels.FindIndex(t => t.LabelName == selectedLabel.LabelName);

                        if (i >= 0 && i < usrLabels.Count)
                        {
                            cmbRegister.SelectedIndex = i;
                        }
                        else
                        {
                            MessageBox.Show("控件标签不匹配选择的标签", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            chkUserLabel.Checked = false;
                        }
                    }
                    else if (chkSystemLabel.Checked && store.LabelUsed == LabelUsedType.UsedSystemLabel)
                    {
                        // System labels are tied to device ID 0, so a different device makes the
                        // dialog switch to device index 0, which rebinds through the device
                        // handler.
                        if (dev.ID != 0)
                        {
                            cmbDevice.SelectedIndex = 0;
                        }
                        var srcs = cmbRegister.DataSource as List<DataVarLabel>;
                        var i = srcs.FindIndex(t => t.LabelName == selectedLabel.LabelName);
                        if (i >= 0 && i < sysLabels.Count)
                        {
                            cmbRegister.SelectedIndex = i;
                        }
                        else
                        {
                            chkSystemLabel.Checked = false;
                        }
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    if (!chkUserLabel.Checked)
                    {
                        chkUserLabel.Enabled = usrLabels.Count > 0;
                        return;
                    }
                    var dev = cmbDevice.SelectedItem as PrjDev;
                    usrLabels = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelById(dev.ID);
                    // Devices with DbID 2 or 15 take the wider bit-mode filter (Bit up to String);
                    // other devices take Bit only.
                    if (dev.DbID == 2 || dev.DbID == 15)
                    {
                        usrLabels = usrLabels.FindAll(t => (varType == 1 && t.DataVar.DataType >= (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String) || (varType == 0 && t.DataVar.DataType > (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String) || (varType == 2 && t.DataVar.DataType >= (short)VarDataTypes.String));
                    }
                    else
                    {
                        usrLabels = usrLabels.FindAll(t => (varType == 1 && t.DataVar.DataType == (short)VarDataTypes.Bit) || (varType == 0 && t.DataVar.DataType > (short)VarDataTypes.Bit && t.DataVar.DataType < (short)VarDataTypes.String) || (varType == 2 && t.DataVar.DataType >= (short)VarDataTypes.String));
                    }

                    // 16-01-05 对多状态选用变量做限制
                    if (IsMultiStatus && varType == 1 && dev.IsPeltaroXDXC)
                    {
                        usrLabels.RemoveAll(x => x.DataVar.IsBool || x.DataVar.DataType > (short)VarDataTypes.Word);
                    }

                    // 存储当前的选择，ComboBox重新加载之后默认选择位置0
                    var originLabelName = cmbRegister.Text;
                    LoadVarLabels(1);
                    var i = usrLabels.FindIndex(t => t.LabelName == originLabelName);

                    if (i >= 0 && i < usrLabels.Count)
                    {
                        cmbRegister.SelectedIndex = i;
                    }
                    else
                    {
                        MessageBox.Show("控件标签不匹配选择的标签", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkUserLabel.Checked = false;
                    }
                }
                // Whichever path ran, the user label box stays enabled only while the filtered
                // list has entries.
                chkUserLabel.Enabled = usrLabels.Count > 0;
            }
        }

        /// <summary>
        /// Draws light gray borders: a top line on row 0, a bottom line on the second-to-last row,
        /// and left and right edges for every row except the last. The button row therefore stays
        /// outside the frame.
        /// </summary>
        private void TlpBase_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Right, e.CellBounds.Top);
            }
            else if (e.Row == tlpBase.RowCount - 2)
            {
                e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Left, e.CellBounds.Bottom, e.CellBounds.Right, e.CellBounds.Bottom);
            }

            if (e.Row >= 0 && e.Row < tlpBase.RowCount - 1)
            {
                if (e.Column == 0)
                {
                    e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Left, e.CellBounds.Bottom);
                }
                else if (e.Column == tlpBase.ColumnCount - 1)
                {
                    // The right edge is drawn one pixel inside so it falls within the cell's
                    // bounds.
                    e.Graphics.DrawLine(Pens.LightGray, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                }
            }
        }

        /// <summary>
        /// 匹配集合
        /// </summary>
        private void cmbReg_DropDown(object sender, EventArgs e)
        {
            // Runs in device-label mode only, because SetUI attaches it there. Instead of showing
            // a list, it opens the device's label browser with the current name preselected and,
            // on OK, binds the picked name as the single item.
            var dev = cmbDevice.SelectedItem as PrjDev;

            if (dev == null)
                return;

            // Mode code passed to the browsers: 1 for bit, 4 for varType 4, 2 otherwise.
            int opttype = 2; // string

            if (varType == 0)
                opttype = 2;
            else if (varType == 1) // 位类型
                opttype = 1;
            else if (varType == 4) // 多状态 03-10 仅用作CoDeSys
                opttype = 4;

            var selectedText = cmbRegister.SelectedItem.ToString();

            if (dev.IsCodeSysDevice)
            {
                // Browser filter flags: non-bit modes add String when NeedString is set, bit mode
                // adds Byte for labels read bit by bit, and RequireLabelArray adds Array.
                LabelVarType lType = (LabelVarType)opttype;
                if (lType != LabelVarType.Bit)
                {
                    if (NeedString)
                    {
                        lType |= LabelVarType.String;
                    }
                }
                else
                {
                    lType |= LabelVarType.Byte;
                }

                if (RequireLabelArray)
                {
                    lType |= LabelVarType.Array;
                }

                var restChildForm = new OPCUANEW(UIHelper.Ins.Project.PortVarsInfo.CodeSysDic[dev.ID], (int)lType, selectedText);
                if (restChildForm.ShowDialog() != DialogResult.OK)
                    return;
                // A cancelled dialog or an empty selection leaves the current label unchanged.
                if (restChildForm.SelectedValue == null || restChildForm.SelectedValue.VarInfo == null)
                    return;

                BindDeviceLabelSource(restChildForm.SelectedValue.VarInfo.LabelName);
            }
            else if (dev.IsOmronEIP)
            {
                OMRONEIP f = new OMRONEIP(dev.ID, opttype, selectedText);
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                if (string.IsNullOrEmpty(f.SelectedText))
                    return;
                BindDeviceLabelSource(f.SelectedText);
            }
            else if (dev.IsXDPOU)
            {
                LabelVarType lType = (LabelVarType)opttype;
                if (lType != LabelVarType.Bit)
                {
                    if (NeedString)
                    {
                        lType |= LabelVarType.String;
                    }
                }
                else
                {
                    lType |= LabelVarType.Byte;
                }

                if (RequireLabelArray)
                {
                    lType |= LabelVarType.Array;
                }
                var restChildForm = new PouSelectPanel(UIHelper.Ins.Project.PortVarsInfo.PouLabels[dev.ID], lType, selectedText);
                if (restChildForm.ShowDialog() != DialogResult.OK)
                    return;
                if (restChildForm.SelectedValue == null || restChildForm.SelectedValue.DataVarInfo == null)
                    return;
                BindDeviceLabelSource(restChildForm.SelectedValue.DataVarInfo.UsedLabelName);
            }
        }

        /// <summary>
        /// Replacing the data source raises DataSourceChanged, which enables OK and Apply for the
        /// single item; when the register handler is attached, the new selection also reaches it.
        /// </summary>
        private void BindDeviceLabelSource(string lbl)
        {
            cmbRegister.DataSource = new List<string>() { lbl };
            cmbRegister.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds an extended style bit to the window's creation parameters, so it takes effect when
        /// the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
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
        /// Layout is a six-column, six-row table. Row 0 holds device and station, row 1 the
        /// register combo and user label box, row 2 address, offset and system label box, row 3
        /// type, format, register count and string type, row 4 the range text, and row 5 the label
        /// library button; comboBox1 sits outside the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.txtFormat = new System.Windows.Forms.TextBox();
            this.lblAddrFormat = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblTypeFmt = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.cmbRegister = new ComboBoxWithToolTip();
            this.lblDataType = new System.Windows.Forms.Label();
            this.lblAddr = new System.Windows.Forms.Label();
            this.cmbOffset = new System.Windows.Forms.ComboBox();
            this.chkUserLabel = new System.Windows.Forms.CheckBox();
            this.chkSystemLabel = new System.Windows.Forms.CheckBox();
            this.lblStation = new System.Windows.Forms.Label();
            this.txtStation = new System.Windows.Forms.TextBox();
            this.btnAddrLabel = new System.Windows.Forms.Button();
            this.regAddr = new RegisterAddressBox(this.components);
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.txtRegCnt = new System.Windows.Forms.NumericUpDown();
            this.cmbStrType = new System.Windows.Forms.ComboBox();
            this.tlpBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(589, 184);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 10;
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 6;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpBase.Controls.Add(this.txtFormat, 1, 4);
            this.tlpBase.Controls.Add(this.lblAddrFormat, 0, 4);
            this.tlpBase.Controls.Add(this.cmbType, 1, 3);
            this.tlpBase.Controls.Add(this.lblTypeFmt, 0, 3);
            this.tlpBase.Controls.Add(this.lblDevice, 0, 0);
            this.tlpBase.Controls.Add(this.cmbDevice, 1, 0);
            this.tlpBase.Controls.Add(this.cmbRegister, 1, 1);
            this.tlpBase.Controls.Add(this.lblDataType, 0, 1);
            this.tlpBase.Controls.Add(this.lblAddr, 0, 2);
            this.tlpBase.Controls.Add(this.cmbOffset, 2, 2);
            this.tlpBase.Controls.Add(this.chkUserLabel, 4, 1);
            this.tlpBase.Controls.Add(this.chkSystemLabel, 4, 2);
            this.tlpBase.Controls.Add(this.lblStation, 4, 0);
            this.tlpBase.Controls.Add(this.txtStation, 5, 0);
            this.tlpBase.Controls.Add(this.btnAddrLabel, 4, 5);
            this.tlpBase.Controls.Add(this.regAddr, 1, 2);
            this.tlpBase.Controls.Add(this.cmbFormat, 2, 3);
            this.tlpBase.Controls.Add(this.txtRegCnt, 3, 3);
            this.tlpBase.Controls.Add(this.cmbStrType, 4, 3);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlpBase.Location = new System.Drawing.Point(4, 4);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 6;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpBase.Size = new System.Drawing.Size(476, 217);
            this.tlpBase.TabIndex = 11;
            // 
            // txtFormat
            // 
            this.txtFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFormat.BackColor = System.Drawing.SystemColors.Window;
            this.tlpBase.SetColumnSpan(this.txtFormat, 5);
            this.txtFormat.Enabled = false;
            this.txtFormat.Location = new System.Drawing.Point(62, 124);
            this.txtFormat.Margin = new System.Windows.Forms.Padding(3, 3, 9, 6);
            this.txtFormat.Multiline = true;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.ReadOnly = true;
            this.txtFormat.Size = new System.Drawing.Size(405, 54);
            this.txtFormat.TabIndex = 8;
            // 
            // lblAddrFormat
            // 
            this.lblAddrFormat.AutoSize = true;
            this.lblAddrFormat.Location = new System.Drawing.Point(3, 127);
            this.lblAddrFormat.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.lblAddrFormat.Name = "lblAddrFormat";
            this.lblAddrFormat.Size = new System.Drawing.Size(56, 17);
            this.lblAddrFormat.TabIndex = 3;
            this.lblAddrFormat.Text = "地址格式";
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(62, 93);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(79, 25);
            this.cmbType.TabIndex = 24;
            // 
            // lblTypeFmt
            // 
            this.lblTypeFmt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTypeFmt.AutoSize = true;
            this.lblTypeFmt.Location = new System.Drawing.Point(3, 97);
            this.lblTypeFmt.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTypeFmt.Name = "lblTypeFmt";
            this.lblTypeFmt.Size = new System.Drawing.Size(56, 17);
            this.lblTypeFmt.TabIndex = 26;
            this.lblTypeFmt.Text = "数据类型";
            // 
            // lblDevice
            // 
            this.lblDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(3, 6);
            this.lblDevice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(56, 17);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "设      备";
            // 
            // cmbDevice
            // 
            this.cmbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.SetColumnSpan(this.cmbDevice, 3);
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.FormattingEnabled = true;
            this.cmbDevice.Location = new System.Drawing.Point(62, 3);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(279, 25);
            this.cmbDevice.TabIndex = 5;
            // 
            // cmbRegister
            // 
            this.cmbRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.SetColumnSpan(this.cmbRegister, 2);
            this.cmbRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegister.FormattingEnabled = true;
            this.cmbRegister.HasTip = true;
            this.cmbRegister.Location = new System.Drawing.Point(62, 33);
            this.cmbRegister.Name = "cmbRegister";
            this.cmbRegister.SelectedValue = "";
            this.cmbRegister.ShowID = false;
            this.cmbRegister.Size = new System.Drawing.Size(169, 25);
            this.cmbRegister.TabIndex = 6;
            this.cmbRegister.Text = null;
            this.cmbRegister.ValueMember = null;
            // 
            // lblDataType
            // 
            this.lblDataType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(3, 36);
            this.lblDataType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(56, 17);
            this.lblDataType.TabIndex = 1;
            this.lblDataType.Text = "地址类型";
            // 
            // lblAddr
            // 
            this.lblAddr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddr.AutoSize = true;
            this.lblAddr.Location = new System.Drawing.Point(3, 66);
            this.lblAddr.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(56, 17);
            this.lblAddr.TabIndex = 2;
            this.lblAddr.Text = "地      址";
            // 
            // cmbOffset
            // 
            this.cmbOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOffset.FormattingEnabled = true;
            this.cmbOffset.Location = new System.Drawing.Point(147, 63);
            this.cmbOffset.Name = "cmbOffset";
            this.cmbOffset.Size = new System.Drawing.Size(84, 25);
            this.cmbOffset.TabIndex = 30;
            this.cmbOffset.Visible = false;
            // 
            // chkUserLabel
            // 
            this.chkUserLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUserLabel.AutoSize = true;
            this.tlpBase.SetColumnSpan(this.chkUserLabel, 2);
            this.chkUserLabel.Enabled = false;
            this.chkUserLabel.Location = new System.Drawing.Point(350, 34);
            this.chkUserLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkUserLabel.Name = "chkUserLabel";
            this.chkUserLabel.Size = new System.Drawing.Size(111, 21);
            this.chkUserLabel.TabIndex = 12;
            this.chkUserLabel.Text = "用户自定义标签";
            this.chkUserLabel.UseVisualStyleBackColor = true;
            // 
            // chkSystemLabel
            // 
            this.chkSystemLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSystemLabel.AutoSize = true;
            this.tlpBase.SetColumnSpan(this.chkSystemLabel, 2);
            this.chkSystemLabel.Enabled = false;
            this.chkSystemLabel.Location = new System.Drawing.Point(350, 64);
            this.chkSystemLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkSystemLabel.Name = "chkSystemLabel";
            this.chkSystemLabel.Size = new System.Drawing.Size(87, 21);
            this.chkSystemLabel.TabIndex = 11;
            this.chkSystemLabel.Text = "系统寄存器";
            this.chkSystemLabel.UseVisualStyleBackColor = true;
            // 
            // lblStation
            // 
            this.lblStation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStation.AutoSize = true;
            this.lblStation.Location = new System.Drawing.Point(359, 6);
            this.lblStation.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(32, 17);
            this.lblStation.TabIndex = 31;
            this.lblStation.Text = "站号";
            this.lblStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStation
            // 
            this.txtStation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStation.Enabled = false;
            this.txtStation.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtStation.Location = new System.Drawing.Point(394, 3);
            this.txtStation.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.txtStation.Name = "txtStation";
            this.txtStation.Size = new System.Drawing.Size(73, 25);
            this.txtStation.TabIndex = 32;
            // 
            // btnAddrLabel
            // 
            this.btnAddrLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tlpBase.SetColumnSpan(this.btnAddrLabel, 2);
            this.btnAddrLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddrLabel.Location = new System.Drawing.Point(347, 187);
            this.btnAddrLabel.Name = "btnAddrLabel";
            this.btnAddrLabel.Size = new System.Drawing.Size(121, 27);
            this.btnAddrLabel.TabIndex = 7;
            this.btnAddrLabel.Text = "地址标签库";
            this.btnAddrLabel.UseVisualStyleBackColor = true;
            // 
            // regAddr
            // 
            this.regAddr.Address = ((long)(0));
            this.regAddr.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.regAddr.Location = new System.Drawing.Point(62, 63);
            this.regAddr.Name = "regAddr";
            this.regAddr.Size = new System.Drawing.Size(79, 25);
            this.regAddr.TabIndex = 36;
            this.regAddr.Text = "0";
            // 
            // cmbFormat
            // 
            this.cmbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(147, 93);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(84, 25);
            this.cmbFormat.TabIndex = 25;
            // 
            // txtRegCnt
            // 
            this.txtRegCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegCnt.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtRegCnt.Location = new System.Drawing.Point(237, 93);
            this.txtRegCnt.Name = "txtRegCnt";
            this.txtRegCnt.Size = new System.Drawing.Size(104, 25);
            this.txtRegCnt.TabIndex = 34;
            this.txtRegCnt.Visible = false;
            // 
            // cmbStrType
            // 
            this.cmbStrType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrType.FormattingEnabled = true;
            this.cmbStrType.Location = new System.Drawing.Point(347, 93);
            this.cmbStrType.Name = "cmbStrType";
            this.cmbStrType.Size = new System.Drawing.Size(41, 25);
            this.cmbStrType.TabIndex = 35;
            this.cmbStrType.Visible = false;
            // 
            // SetAddressInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.tlpBase);
            this.Controls.Add(this.comboBox1);
            this.Name = "SetAddressInfo";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "地址";
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegCnt)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
