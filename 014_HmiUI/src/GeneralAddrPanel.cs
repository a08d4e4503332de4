using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.Units.CommUI.SettingForms.SetAddress;

namespace Hmi.UI
{
    /// <summary>
    /// The address box that the control dialogs embed: shows the variable's address, opens
    /// SetAddressInfo to choose device, register, address or label, opens IndirectAddrInfo for the
    /// offset (indirect) register, and offers the data type and format of numeric addresses.
    /// </summary>
    public class GeneralAddrPanel : UserControl
    {
        /// <summary>The last address given to each control type's property, offered when a control is placed.</summary>
        private static readonly Dictionary<string, DataVarInfo> lastAddrs = new Dictionary<string, DataVarInfo>();

        private readonly TableLayoutPanel tlpBase;
        private readonly Label lblAddr;
        private readonly Button btnAddr;
        private readonly Button btnIndirect;
        private readonly Label lblType;
        private readonly ComboBox cmbType;
        private readonly ComboBox cmbFormat;

        private DataVarInfo varInfo;
        private DataVarInfo offsetVarInfo;
        private GeneralAddrPanelInitData initData;
        private string dataTypeAttributes = string.Empty;
        private List<VarDataTypes> allowedTypes = new List<VarDataTypes>();
        /// <summary>0 numeric, 1 bit, 2 string (as SetAddressInfo and IndirectAddrInfo count them).</summary>
        private int varType;
        private bool isAllowIndirect = true;
        private bool isDisplayIndirect = true;
        private bool loading;

        public event EventHandler DataTypeChanged;
        public event EventHandler SelectedTypeChanged;
        public event EventHandler TypeFormatValueChanged;
        public event EventHandler AddrValueChanged;
        public event EventHandler SelectedDeviceChanged;
        public event EventHandler SelectedOffsetChanged;
        /// <summary>The register count of the address changed with its data type.</summary>
        public event EventHandler RegCountChanged;

        /// <summary>Which OPC UA string kind a string address takes.</summary>
        public OpcuaStringType OPCUAWStringType { get; set; }
        public event EventHandler<DataTypeAndFormatChangeEventArgs> DatatypeAndTypeFormatChange;

        public GeneralAddrPanel()
        {
            tlpBase = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 2 };
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            lblAddr = new Label { Text = "读取地址", Anchor = AnchorStyles.Left, AutoSize = true };
            btnAddr = new Button { Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
            btnIndirect = new Button { Text = "间接", Dock = DockStyle.Fill };
            lblType = new Label { Text = "数据类型", Anchor = AnchorStyles.Left, AutoSize = true };
            cmbType = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            cmbFormat = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            tlpBase.Controls.Add(lblAddr, 0, 0);
            tlpBase.Controls.Add(btnAddr, 1, 0);
            tlpBase.SetColumnSpan(btnAddr, 2);
            tlpBase.Controls.Add(btnIndirect, 3, 0);
            tlpBase.Controls.Add(lblType, 0, 1);
            tlpBase.Controls.Add(cmbType, 1, 1);
            tlpBase.Controls.Add(cmbFormat, 2, 1);
            Controls.Add(tlpBase);
            Size = new Size(431, 80);

            LanguageHelper.Ins.SetControlLaunguage(this);
            btnAddr.Click += BtnAddr_Click;
            btnIndirect.Click += BtnIndirect_Click;
            cmbType.SelectedIndexChanged += TypeOrFormat_Changed;
            cmbFormat.SelectedIndexChanged += TypeOrFormat_Changed;
        }

        #region 属性

        /// <summary>
        /// The data types the address may have, comma separated ("Bit", "Byte,Word,DWord,DDWord",
        /// "String,Word,DWord,DDWord"). A leading Bit makes a bit address, a leading String a string one.
        /// </summary>
        [DefaultValue("")]
        public string DataTypeAttributes
        {
            get { return dataTypeAttributes; }
            set
            {
                dataTypeAttributes = value ?? string.Empty;
                allowedTypes = dataTypeAttributes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => Enum.TryParse(t.Trim(), out VarDataTypes type) ? (VarDataTypes?)type : null)
                    .Where(t => t.HasValue).Select(t => t.Value).ToList();
                varType = allowedTypes.Count == 0 ? 0 : allowedTypes[0] == VarDataTypes.Bit ? 1 : allowedTypes[0] == VarDataTypes.String ? 2 : 0;
                UpdateLayout();
            }
        }

        /// <summary>The offset register of an indirect address; null for a direct one.</summary>
        [Browsable(false)]
        public DataVarInfo OffsetVarInfo
        {
            get { return varInfo != null ? varInfo.OffsetDataVar : offsetVarInfo; }
            set
            {
                offsetVarInfo = value;
                if (varInfo != null) varInfo.OffsetDataVar = value;
                SelectedOffsetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsAllowIndirect
        {
            get { return isAllowIndirect; }
            set { isAllowIndirect = value; UpdateLayout(); }
        }

        public bool IsDisplayIndirect
        {
            get { return isDisplayIndirect; }
            set { isDisplayIndirect = value; UpdateLayout(); }
        }

        public bool AllowBit { get; set; }

        public bool IsAllowUseLabel { get; set; } = true;

        /// <summary>The kind of label that a new address starts with in SetAddressInfo.</summary>
        public LabelUsedType LabelUsed { get; set; }

        /// <summary>Name of the device that a new address is put on; empty for the first device.</summary>
        [DefaultValue("")]
        public string PlcDevice { get; set; } = string.Empty;

        public bool TypeEnabled
        {
            get { return cmbType.Enabled; }
            set { cmbType.Enabled = value; }
        }

        public bool FormatEnabled
        {
            get { return cmbFormat.Enabled; }
            set { cmbFormat.Enabled = value; }
        }

        /// <summary>Lists the label devices (CodeSys, Omron EIP) in SetAddressInfo.</summary>
        public bool IsShowCodeSysDevice { get; set; }

        /// <summary>A device label must be an array.</summary>
        public bool IsLabelArray { get; set; }

        /// <summary>String labels may be chosen.</summary>
        public bool IsSupportChar { get; set; } = true;

        /// <summary>Byte is offered among the data types.</summary>
        public bool IsSupportByte { get; set; } = true;

        public bool IsVideoOrCameraForm { get; set; }

        /// <summary>Register name and address, such as D100.</summary>
        [Browsable(false)]
        public string RegAddr => varInfo == null ? string.Empty : ProjectControl.Instance.ProjectDeviceControl.GetRegName(varInfo) + varInfo.Addr;

        #endregion

        #region 方法

        /// <summary>Fills the type and format lists; false when the project has no device to address.</summary>
        public bool InitialAddrPanel()
        {
            loading = true;
            cmbType.Items.Clear();
            foreach (var type in allowedTypes.Where(t => t != VarDataTypes.Bit && t != VarDataTypes.String && (IsSupportByte || t != VarDataTypes.Byte)))
                cmbType.Items.Add(type.ToString());
            cmbFormat.Items.Clear();
            foreach (DigitalFmts fmt in Enum.GetValues(typeof(DigitalFmts)))
                cmbFormat.Items.Add(fmt.ToString());
            loading = false;
            UpdateLayout();
            var devices = ProjectControl.Instance?.ProjectDeviceControl?.GetAllPrjPointDevices(false);
            return devices != null && devices.Count > 0;
        }

        public void SetAddr(DataVarIdRef varIdRef, GeneralAddrPanelInitData initData = null, int flag = 0)
        {
            SetAddrPanel(varIdRef == null || varIdRef.IsEmpty ? null : varIdRef.VarInfo, initData, null, flag);
        }

        /// <summary>
        /// Shows a copy of varInfo. Without one the panel starts from the last address given to the
        /// same property of a newly placed control, else from a new address of the panel's kind.
        /// </summary>
        public void SetAddrPanel(DataVarInfo varInfo = null, GeneralAddrPanelInitData initData = null, DataVarInfo offsetVarInfo = null, int flag = 0)
        {
            this.initData = initData;
            if (varInfo == null && initData != null && initData.IsOpenFirst && lastAddrs.TryGetValue(initData.Key, out DataVarInfo last))
                varInfo = last;
            this.varInfo = varInfo != null ? varInfo.Clone() : NewVarInfo();
            if (offsetVarInfo != null)
                this.varInfo.OffsetDataVar = offsetVarInfo.Clone();
            else if (this.varInfo.OffsetDataVar == null && this.offsetVarInfo != null)
                this.varInfo.OffsetDataVar = this.offsetVarInfo;
            ShowVarInfo();
        }

        public void SetAddrPanel()
        {
            SetAddrPanel(null);
        }

        /// <summary>Puts the panel back to a new address of its kind.</summary>
        public void Clear()
        {
            varInfo = NewVarInfo();
            ShowVarInfo();
        }

        public DataVarIdRef GetAddr()
        {
            return new DataVarIdRef(GetAddrInfo());
        }

        /// <summary>The address shown; a copy when clone is set, else the panel's own object.</summary>
        public DataVarInfo GetAddrInfo(bool clone = true)
        {
            if (varInfo == null) varInfo = NewVarInfo();
            return clone ? varInfo.Clone() : varInfo;
        }

        /// <summary>Format and size as DigitalTypes names them (Unsigned_16Bit), or the data type alone for bits and strings.</summary>
        public string GetTypeAndFormat()
        {
            var info = GetAddrInfo(false);
            string bits;
            switch ((VarDataTypes)info.DataType)
            {
                case VarDataTypes.Byte: bits = "_8Bit"; break;
                case VarDataTypes.Word: bits = "_16Bit"; break;
                case VarDataTypes.DWord: bits = "_32Bit"; break;
                case VarDataTypes.DDWord: bits = "_64Bit"; break;
                default: return ((VarDataTypes)info.DataType).ToString();
            }
            return ((DigitalFmts)info.DataFmt).ToString() + bits;
        }

        /// <summary>The types that the address's register supports.</summary>
        public VarDataTypes GetSupportedTypes()
        {
            var info = GetAddrInfo(false);
            var reg = ProjectControl.Instance.ProjectDeviceControl.GetReg(info.DevId, info.RegType);
            return reg == null ? (VarDataTypes)info.DataType : (VarDataTypes)reg.SupportedTypes;
        }

        /// <summary>The word types (Byte, Word, DWord, DDWord) among the flags of a register's supported types.</summary>
        public List<string> ParseDataTypes(VarDataTypes types)
        {
            return new[] { VarDataTypes.Byte, VarDataTypes.Word, VarDataTypes.DWord, VarDataTypes.DDWord }
                .Where(t => (types & t) != 0).Select(t => t.ToString()).ToList();
        }

        /// <summary>The formats that the format list offers.</summary>
        public List<string> GetFormat()
        {
            return cmbFormat.Items.Cast<string>().ToList();
        }

        /// <summary>The data type that the address's register holds, such as Bit or Word.</summary>
        public string GetRegDataType()
        {
            var info = GetAddrInfo(false);
            return ((VarDataTypes)ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(info.DevId, info.RegType)).ToString();
        }

        /// <summary>
        /// Checks that the address's device is still in the project and stamps the address with the
        /// control using it; winNo -1 means the current window.
        /// </summary>
        public bool OnOK(string ctrlName, int winNo = -1)
        {
            var info = GetAddrInfo(false);
            if (info.UsedLabelType == LabelUsedType.None && ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(info.DevId) == null)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("地址所在的设备不存在，请重新设置地址"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (winNo == -1)
                winNo = HMIApp.Ins.CurObvitec.ObvitecId;
            info.CtrlName = ctrlName;
            info.WinNo = (ushort)winNo;
            if (info.OffsetDataVar != null)
            {
                info.OffsetDataVar.CtrlName = ctrlName;
                info.OffsetDataVar.WinNo = info.WinNo;
            }
            if (initData != null)
                lastAddrs[initData.Key] = info.Clone();
            return true;
        }

        private DataVarInfo NewVarInfo()
        {
            DataVarInfo info;
            if (varType == 1)
                info = DataVarInfo.BitVar(0, 0, -1, true);
            else if (varType == 2)
                info = DataVarInfo.StringVar(0);
            else
            {
                var type = allowedTypes.FirstOrDefault(t => t != VarDataTypes.Bit && t != VarDataTypes.String && t != VarDataTypes.Byte);
                info = type == 0 ? DataVarInfo.WordVar(0) : DataVarInfo.WordVar(0, (short)type, (short)DigitalFmts.Unsigned);
                info.DataFmt = (short)DigitalFmts.Unsigned;
            }
            var dev = string.IsNullOrEmpty(PlcDevice) ? null : ProjectControl.Instance.ProjectDeviceControl.GetPrjDevByName(PlcDevice);
            if (dev != null)
                info.DevId = (short)dev.ID;
            info.OffsetDataVar = offsetVarInfo;
            return info;
        }

        private void ShowVarInfo()
        {
            btnAddr.Text = ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfo);
            btnIndirect.FlatStyle = varInfo.OffsetDataVar != null ? FlatStyle.Flat : FlatStyle.Standard;
            loading = true;
            cmbType.SelectedItem = ((VarDataTypes)varInfo.DataType).ToString();
            cmbFormat.SelectedItem = ((DigitalFmts)varInfo.DataFmt).ToString();
            loading = false;
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            btnIndirect.Visible = isAllowIndirect && isDisplayIndirect;
            bool numeric = varType == 0 && (varInfo == null || varInfo.UsedLabelType == LabelUsedType.None);
            lblType.Visible = cmbType.Visible = cmbFormat.Visible = numeric;
        }

        #endregion

        #region 事件

        private void BtnAddr_Click(object sender, EventArgs e)
        {
            var old = GetAddrInfo();
            var limit = allowedTypes.Where(t => IsSupportByte || t != VarDataTypes.Byte).Select(t => (int)t).ToList();
            using (var form = new SetAddressInfo(GetAddrInfo(), varType, limit, IsAllowUseLabel, IsAllowIndirect, IsShowCodeSysDevice, false, IsVideoOrCameraForm))
            {
                form.labelUsedType = varInfo.UsedLabelType != LabelUsedType.None ? varInfo.UsedLabelType : LabelUsed;
                form.RequireLabelArray = IsLabelArray;
                form.NeedString = IsSupportChar;
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                varInfo = form.VarInfo.Clone();
            }
            if (varInfo.OffsetDataVar == null) varInfo.OffsetDataVar = old.OffsetDataVar;
            ShowVarInfo();
            if (old.DevId != varInfo.DevId) SelectedDeviceChanged?.Invoke(this, EventArgs.Empty);
            if (old.DataType != varInfo.DataType || old.DataFmt != varInfo.DataFmt) RaiseTypeChanged();
            AddrValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void BtnIndirect_Click(object sender, EventArgs e)
        {
            var info = GetAddrInfo(false);
            using (var form = new IndirectAddrInfo(info.OffsetDataVar ?? DataVarInfo.WordVar(0)) { IsIndirect = true })
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                info.OffsetDataVar = form.IndirectVarInfo;
            }
            ShowVarInfo();
            AddrValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void TypeOrFormat_Changed(object sender, EventArgs e)
        {
            if (loading || varInfo == null)
                return;
            if (sender == cmbType && Enum.TryParse(cmbType.Text, out VarDataTypes type))
            {
                varInfo.DataType = (short)type;
                varInfo.Count = (short)type / 2;
                RegCountChanged?.Invoke(this, EventArgs.Empty);
            }
            if (sender == cmbFormat && Enum.TryParse(cmbFormat.Text, out DigitalFmts fmt))
                varInfo.DataFmt = (short)fmt;
            RaiseTypeChanged();
        }

        private void RaiseTypeChanged()
        {
            SelectedTypeChanged?.Invoke(this, EventArgs.Empty);
            DataTypeChanged?.Invoke(this, EventArgs.Empty);
            TypeFormatValueChanged?.Invoke(this, EventArgs.Empty);
            DatatypeAndTypeFormatChange?.Invoke(this, new DataTypeAndFormatChangeEventArgs((VarDataTypes)varInfo.DataType, (DigitalFmts)varInfo.DataFmt));
        }

        #endregion
    }
}
