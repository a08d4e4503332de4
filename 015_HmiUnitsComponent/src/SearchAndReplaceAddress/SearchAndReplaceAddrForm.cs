/*
 * Implements a find-and-replace dialog for the device addresses and tags that the project's shapes
 * are bound to. A search reads the device, register type or tag, window and address range from the
 * search panel. It filters the shapes' variables, or the reference list of one tag, into
 * NormalSearchBuff or LabelSearchBuff and shows the hits in a grid whose row order matches that
 * buffer. currentSearchType records which search ran, so the replace handlers can read the
 * selected rows back through the right buffer and datavarinfoBuff, build one DatavarReplaceCmd for
 * the editor core, then rerun the search. Device and bit/word changes rebind the register or tag
 * combo boxes and show or hide the range, station and offset controls.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Frame.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Units;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets;
using Hmi.UI.MainWin;
using Hmi.UI.UI.CustomControls;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Tool;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Hmi.UI.DataVarCmds;
using Hmi.UI.Forms.General.BatchCopyForm;

namespace Hmi.Units.Component.SearchAndReplaceAddress
{
    /// <summary>
    /// 查找与替换窗体
    /// </summary>
    public class SearchAndReplaceAddrForm : HMIBaseForm
    {
        /// <summary>
        /// Snapshot of the variables of all shapes, taken at construction and refetched by each
        /// normal search. The search buffers hold positions in this list (the Key of
        /// NormalSearchBuff entries, LabelRefMessage.DatavarInfoIndex), and the replace handlers
        /// read entries back by those positions, so the list must be the one those positions were
        /// taken from.
        /// </summary>
        private List<DataVarInfo> datavarinfoBuff;
        /// <summary>
        /// Last committed search bounds; when the range box is unchecked both hold the lower
        /// address. They set the offset limits of nudReplaceAddress so that a shifted range stays
        /// inside the target register: with target bounds 0..4095 and a search range 100..200, the
        /// limits become Min(0-100, 4095-200) = -100 and Max(-100, 3895) = 3895.
        /// </summary>
        private int searchRangeMin, searchRangeMax;
        /// <summary>
        /// 当前搜索类型
        /// </summary>
        private int currentSearchType = 0;

        #region  查找
        /// <summary>
        /// 寄存器查找缓存
        /// </summary>
        public List<KeyValuePair<int, DataVarInfo>> NormalSearchBuff
        {
            // After a normal search, grid row i corresponds to entry i here, and the entry's Key
            // is that variable's position in datavarinfoBuff, which SearchNormal also writes into
            // the hidden VarId column.
            get
            {
                return normalSearchBuff;
            }

            set
            {
                // The setter swaps in a whole new list; the searches themselves clear and refill
                // the current list instead of assigning one.
                normalSearchBuff = value;
            }
        }

        /// <summary>
        /// 系统寄存器查找缓存
        /// </summary>
        public List<LabelRefMessage> LabelSearchBuff
        {
            // Filled by the three tag searches in the same order as the grid rows; each
            // LabelRefMessage carries the window id, the control name and the DatavarInfoIndex
            // that the replace handlers use to reach the variable.
            get
            {
                return labelSearchBuff;
            }

            set
            {
                labelSearchBuff = value;
            }
        }

        /// <summary>
        /// 寄存器查找缓存
        /// </summary>
        private List<KeyValuePair<int, DataVarInfo>> normalSearchBuff = new List<KeyValuePair<int, DataVarInfo>>();
        /// <summary>
        /// 系统寄存器查找缓存
        /// </summary>
        private List<LabelRefMessage> labelSearchBuff = new List<LabelRefMessage>();
        #endregion

        #region 查找UI事件
        /// <summary>
        /// True when the search device is a CODESYS, Omron EIP or XD POU device, whose register
        /// combo lists tag names instead of register types. With no selected device each
        /// null-conditional yields null, so the result is false.
        /// </summary>
        private bool isSearchDeviceLabel => ((cmbDevice.SelectedItem as PrjDev)?.IsCodeSysDevice ?? false) || ((cmbDevice.SelectedItem as PrjDev)?.IsOmronEIP ?? false) || (cmbDevice.SelectedItem as PrjDev)?.IsXDPOU == true;
        /// <summary>
        /// Same test for the replace device; btnReplace_Click uses it to choose label replacement,
        /// and GetCurrentChoosedLabel uses it to look the target up as a device tag.
        /// </summary>
        private bool isReplaceDeviceLabel => ((cboReplaceDevice.SelectedItem as PrjDev)?.IsCodeSysDevice ?? false) || ((cboReplaceDevice.SelectedItem as PrjDev)?.IsOmronEIP ?? false) || (cboReplaceDevice.SelectedItem as PrjDev)?.IsXDPOU == true;
        /// <summary>
        /// 查找寄存器类型,0：位寄存器   1：字寄存器 
        /// </summary>
        int CurrentDataType = 0;
        /// <summary>
        /// 画面集合
        /// </summary>
        List<WindowsMessage> windowsMessages = new List<WindowsMessage>();
        /// <summary>
        /// Set after any replace click; OnOk passes it to the project-edited and compile handlers.
        /// </summary>
        bool isRepalced = false;

        public SearchAndReplaceAddrForm(int searchOrReplace)
        {

            // Controls must exist before anything below touches them, and the window list must be
            // filled before searches map window numbers to display text.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Fills windowsMessages, which SearchNormal later searches by window number to build
            // each row's location text.
            InitCboWindowRange();
            // Binding the device lists can raise the device combos' SelectedIndexChanged handlers,
            // which then bind the register or tag lists for the current bit/word mode.
            InitAddressAndDevice();
            // Initial snapshot; the tag searches never refetch it, so a tag replace made before
            // any normal search reads from this copy.
            datavarinfoBuff = ProjectControl.Instance.ProjectPortVarControl.GetAllShapesDatavarInfo();
            // A value of 1 opens in replace mode: checking the replace radio button runs
            // rdbReplace_CheckedChanged, which enables the replace panel and both replace buttons.
            // Any other value keeps the search mode set up in the designer.
            if (searchOrReplace == 1)
            {
                this.rdbReplace.Checked = true;
            }

            //设置为可以重绘
            this.groupBox1.Paint += delegate
            {
                // The group box paint handlers hand every repaint to GrpHelper.Paint for that box.
                GrpHelper.Paint(this.groupBox1);
            };
            this.groupBox2.Paint += delegate { GrpHelper.Paint(this.groupBox2); };

            // Committing the lower address updates searchRangeMin. With the range box unchecked
            // the search covers a single address, so searchRangeMax follows the lower bound as
            // well. Offset limits are recomputed only when a bound actually changed.
            this.txtRegAddrMin.LostFocus += delegate
            {
                bool hasChanged = false;
                // Address is a long on the address box; both bounds are kept as int, the same type
                // GetNormalSearchResult compares against DataVarInfo.Addr.
                if (this.searchRangeMin != (int)this.txtRegAddrMin.Address)
                {
                    this.searchRangeMin = (int)this.txtRegAddrMin.Address;
                    hasChanged = true;
                }

                if (!this.chkRange.Checked && this.searchRangeMax != (int)this.txtRegAddrMin.Address)
                {
                    this.searchRangeMax = (int)this.txtRegAddrMin.Address;
                    hasChanged = true;
                }

                OuterDeviceRegInfo regInfo;
                // The limits only make sense when the replace combo holds a register type; when it
                // lists tag names the cast yields null and the spinner keeps its old limits.
                if (hasChanged && (regInfo = this.cmbRegReplace.SelectedItem as OuterDeviceRegInfo) != null)
                {
                    // Math.Min and Math.Max keep Minimum no greater than Maximum, and
                    // NumericUpDown pulls its Value inside the new bounds. Example: target
                    // 0..4095, search 10..10 gives -10 and 4085.
                    this.nudReplaceAddress.Minimum = Math.Min(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
                    this.nudReplaceAddress.Maximum = Math.Max(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
                }

            };
            // The upper box is only visible with the range box checked, so only searchRangeMax can
            // change here; the limits are rebuilt from both bounds with the same formula as the
            // lower box.
            this.txtRegAddrMax.LostFocus += delegate
            {
                if (this.searchRangeMax != (int)this.txtRegAddrMax.Address)
                {
                    this.searchRangeMax = (int)this.txtRegAddrMax.Address;
                    OuterDeviceRegInfo regInfo;
                    if ((regInfo = this.cmbRegReplace.SelectedItem as OuterDeviceRegInfo) != null)
                    {
                        this.nudReplaceAddress.Minimum = Math.Min(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
                        this.nudReplaceAddress.Maximum = Math.Max(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
                    }
                }
            };
            // Hovering either register combo shows the selected tag name as a tooltip; see the two
            // MouseHover handlers.
            this.cmbRegister.MouseHover += this.CmbRegister_MouseHover;
            this.cmbRegReplace.MouseHover += this.CmbRegReplace_MouseHover;

        }
        /// <summary>
        /// 初始化画面combox数据
        /// </summary>
        private void InitCboWindowRange()
        {
            // WindowNumber -1 is the "all windows" entry; every search skips its window filter for
            // -1.
            windowsMessages.Add(new WindowsMessage() { DisplayMessage = LanguageHelper.Ins.GetValueFromText("全部"), WindowNumber = -1 });
            // WindowNumber 0 stands for global content. GetSelectedRowsWinId turns rows showing
            // this text into 0, and 0 is never navigated to.
            windowsMessages.Add(new WindowsMessage() { DisplayMessage = LanguageHelper.Ins.GetValueFromText("全局内容"), WindowNumber = 0 });

            List<SortedList<int, HMIWindow>> pages = ProjectControl.Instance.ProjectPagesControl.GetAllPages();
            foreach (SortedList<int, HMIWindow> item in pages)
            {
                foreach (HMIWindow win in item.Values)
                {
                    if (win.WinId == 25900)//略过CODESYS脚本
                        continue;
                    // Display text is the translated window prefix, the id, ':' and the window
                    // name. GetSelectedRowsWinId splits this on ':' and parses the second part, so
                    // it depends on the translated prefix containing a single ':' at its end.
                    windowsMessages.Add(new WindowsMessage() { DisplayMessage = LanguageHelper.Ins.GetValueFromText("窗口:") + win.WinId + ":" + win.WinName, WindowNumber = win.WinId });
                }
            }

            // Bound only after the list is complete; ValueMember makes SelectedValue the window
            // number that the searches read.
            cboSearchWindowRange.DataSource = windowsMessages;
            cboSearchWindowRange.DisplayMember = "DisplayMessage";
            cboSearchWindowRange.ValueMember = "WindowNumber";

        }
        /// <summary>
        /// 初始化地址和设备
        /// </summary>
        private void InitAddressAndDevice()
        {
            InitDeviceMessageToComboBox(cmbDevice);
            InitDeviceMessageToComboBox(cboReplaceDevice);
        }
        /// <summary>
        /// 绑定设备信息到下拉列表
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitDeviceMessageToComboBox(ComboBox comboBox)
        {
            List<PrjDev> prjDevs = ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices();
            // DisplayMember and ValueMember are set before DataSource so the first binding already
            // shows device names and SelectedValue yields the device Id, which the device handlers
            // pass to GetPrjPointById.
            comboBox.DisplayMember = "DevNameCE";
            comboBox.ValueMember = "Id";
            // Devices come from GetAllPrjPointDevices, called once per combo.
            comboBox.DataSource = prjDevs;

        }
        /// <summary>
        /// 绑定寄存器信息
        /// </summary>
        /// <param name="regcomboBox">寄存器下拉列表</param>
        /// <param name="devid">设备id</param>
        /// <param name="datatype">数据类型</param>
        private void BandingRegMessageToComboxByDevId(CustomComboBox regcomboBox, int devid, int datatype)
        {
            // Loads the register types of the device from the project database by its DbID, cast
            // to short, then keeps only those that fit the bit/word mode. Bit mode keeps types
            // whose SupportedTypes flags include Bit; word mode keeps types whose DataType string
            // is Word, DWord, DDWord or Float.
            ProjectDataBase dataBase = new ProjectDataBase();
            List<OuterDeviceRegInfo> regInfos = dataBase.GetOuterDeviceRegInfos((short)devid);
            if (datatype == 0)
            {
                var infos = from info in regInfos
                            where ((VarDataTypes)info.SupportedTypes).HasFlag(VarDataTypes.Bit)
                            select info;
                // With no fitting register type the user is warned, the list is emptied and the
                // owning device combo is reset to its first device. The reset reruns that combo's
                // change handler only if the index actually changes, so when the first device is
                // already selected the list simply stays empty.
                if (infos == null || infos.Count() == 0)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("选择的设备不支持位地址"));
                    regcomboBox.DataSource = null;
                    // The combo's Name decides which device combo owns it: cmbRegReplace contains
                    // "Replace", cmbRegister does not.
                    if (regcomboBox.Name.Contains("Replace"))
                    {
                        cboReplaceDevice.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbDevice.SelectedIndex = 0;
                    }
                }
                else
                {
                    rdbSearchBit.Enabled = true;
                    regcomboBox.DataSource = null;
                    // DataSource is cleared first to drop the old binding, and ValueMember is set
                    // before rebinding so SelectedValue is the register type id Rid.
                    // GetNormalSearchResult compares it with DataVarInfo.RegType, and
                    // GetReplaceMessage converts it to short.
                    regcomboBox.ValueMember = "Rid";
                    regcomboBox.DataSource = (infos == null ? new List<OuterDeviceRegInfo>() : infos.ToList());
                    regcomboBox.DisplayMember = "RegName";
                }

            }
            else if (datatype == 1)
            {
                // Word mode matches on the DataType string rather than on SupportedTypes flags, so
                // only these four named types qualify.
                var infos = from info in regInfos
                            where info.DataType == VarDataTypes.Word.ToString()
                               || info.DataType == VarDataTypes.DWord.ToString()
                               || info.DataType == VarDataTypes.DDWord.ToString()
                               || info.DataType == VarDataTypes.Float.ToString()
                            select info;
                if (infos == null || infos.Count() == 0)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("选择的设备不支持字地址"));
                    regcomboBox.DataSource = null;
                    if (regcomboBox.Name.Contains("Replace"))
                    {
                        cboReplaceDevice.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbDevice.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Both branches enable rdbSearchBit after a successful bind.
                    rdbSearchBit.Enabled = true;
                    regcomboBox.DataSource = null;
                    regcomboBox.ValueMember = "Rid";
                    regcomboBox.DataSource = infos == null ? new List<OuterDeviceRegInfo>() : infos.ToList();
                    regcomboBox.DisplayMember = "RegName";
                }

            }
        }

        /// <summary>
        /// 绑定用户寄存器信息
        /// </summary>
        /// <param name="regcomboBox">寄存器下拉列表</param>
        /// <param name="devid">设备id</param>
        /// <param name="datatype">数据类型</param>
        private void BandingUserLabelToComboxByDevId(CustomComboBox regcomboBox, int devid, int datatype)
        {
            // Member names and source are cleared first, so a plain string list can bind without
            // DisplayMember or ValueMember still pointing at OuterDeviceRegInfo properties from a
            // previous register binding.
            regcomboBox.DisplayMember = string.Empty;
            regcomboBox.ValueMember = string.Empty;
            regcomboBox.DataSource = null;

            if (datatype == 0)
            {
                // Bit mode takes user labels of this device (matched on DBId) whose data type is
                // exactly Bit.
                var labels = (from label in ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel()
                              where label.DataVar.DBId == devid && label.DataVar.DataType == (short)VarDataTypes.Bit
                              select label.LabelName);
                regcomboBox.DataSource = labels.ToList();
            }
            else if (datatype == 1)
            {
                // Word mode takes every user label whose data type value is Byte or above in
                // VarDataTypes order.
                var labels = (from label in ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel()
                              where label.DataVar.DBId == devid && label.DataVar.DataType >= (short)VarDataTypes.Byte
                              select label.LabelName);
                List<string> labelcount = labels.ToList();
                // An empty word-mode result leaves DataSource null, while bit mode binds an empty
                // list; either way the combo has no selection and the search reports that a tag
                // must be chosen.
                if (labelcount.Count > 0)
                {
                    regcomboBox.DataSource = labelcount;
                }
            }
        }

        /// <summary>
        /// 绑定外部寄存器信息
        /// </summary>
        /// <param name="regcomboBox">寄存器下拉列表</param>
        /// <param name="devid">设备id</param>
        /// <param name="datatype">数据类型</param>
        private void BandingCodeSysToComboxByDevId(CustomComboBox regcomboBox, int devid, int datatype, ComboBox tiggerCombo)
        {
            // Members and source are cleared before binding a one-item string list, the same reset
            // as the label binders.
            regcomboBox.DisplayMember = string.Empty;
            regcomboBox.ValueMember = string.Empty;
            regcomboBox.DataSource = null;
            // Bit mode asks for a Bit tag first; word mode asks for a DWordFloat tag first.
            LabelVarType varType = datatype == 0 ? LabelVarType.Bit : LabelVarType.DWordFloat;
            // Only the first tag of a fitting type is listed, as a placeholder. The full tag tree
            // is chosen in the picker opened on DropDown. Bit mode looks for a bit tag, word mode
            // for a float tag.
            DataVarLabel varLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysRoot(devid)?.First(varType);
            if (varLabel == null && datatype != 0)
            {
                // Word mode falls back to any word tag when the device has no float tag; bit mode has no
                // fallback.
                varType = LabelVarType.Byte;
                varLabel = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysRoot(devid)?.First(varType);
            }
            if (varLabel != null)
            {
                // The combo gets a single item, the tag name; RegcomboBox_Show replaces it when
                // the user picks another tag.
                regcomboBox.DataSource = new List<string>() { varLabel.LabelName };
            }
            else
            {
                // With no fitting tag the user is warned and the triggering device combo is reset
                // to its first device. The DropDown handler below is attached in both cases, and
                // the device change handlers detach it before rebinding.
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前设备下无匹配的标签"));
                tiggerCombo.SelectedIndex = 0;
            }

            ///注册事件
            regcomboBox.DropDown += RegcomboBox_Show;
        }
        /// <summary>
        /// 绑定外部寄存器信息
        /// </summary>
        /// <param name="regcomboBox">寄存器下拉列表</param>
        /// <param name="devid">设备id</param>
        /// <param name="datatype">数据类型</param>
        private void BandingPouToComboxByDevId(CustomComboBox regcomboBox, int devid, int datatype, ComboBox tiggerCombo)
        {
            // Same reset as the CODESYS binder, for an XD POU device.
            regcomboBox.DisplayMember = string.Empty;
            regcomboBox.ValueMember = string.Empty;
            regcomboBox.DataSource = null;
            LabelVarType varType = datatype == 0 ? LabelVarType.Bit : LabelVarType.DWordFloat;
            // Takes the first fitting tag across the device's POUs in list order, with the same
            // float-tag-then-word-tag fallback for word mode.
            List<PouLabel> varLabel = ProjectControl.Instance.ProjectPortVarControl.GetALLPouLabels(devid);
            PouLabel pouLabel = null;
            // POUs are scanned in list order and the scan stops at the first POU that holds a tag
            // of the wanted type.
            foreach (var item in varLabel)
            {
                pouLabel = item.First(varType);
                if (pouLabel != null)
                {
                    break;
                }
            }
            // Word mode repeats the scan over all POUs with Byte as the wanted type when no
            // DWordFloat tag was found; bit mode ends with whatever the first scan found.
            if (pouLabel == null && datatype != 0)
            {
                varType = LabelVarType.Byte;
                foreach (var item in varLabel)
                {
                    pouLabel = item.First(varType);
                    if (pouLabel != null)
                    {
                        break;
                    }
                }
            }
            if (pouLabel != null)
            {
                // The item shown is the UsedLabelName of the tag's variable, the name that
                // SearchCodeSysLabel and GetCurrentTargetLabel look up with GetPouLabelByNode.
                regcomboBox.DataSource = new List<string>() { pouLabel.DataVarInfo.UsedLabelName };
            }
            else
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("当前设备下无匹配的标签"));
                tiggerCombo.SelectedIndex = 0;
            }
            // Attached on every call; cboSearchDevice_SelectedIndexChanged and
            // cboReplaceDevice_SelectedIndexChanged remove it before they rebind.
            regcomboBox.DropDown += RegcomboBox_Show;
        }

        private void RegcomboBox_Show(object sender, EventArgs e)
        {
            // Opens the tag picker for the combo that raised DropDown. The sender decides whether
            // the search or the replace device is used, and any other sender is ignored.
            PrjDev prjDev = null;
            if (sender == cmbRegister)
                prjDev = (PrjDev)cmbDevice.SelectedItem;
            else if (sender == cmbRegReplace)
                prjDev = (PrjDev)cboReplaceDevice.SelectedItem;
            else
            {
                return;
            }

            // Only CODESYS and XD POU devices have a picker; Omron combos list all their labels
            // directly and never get this handler attached.
            if (prjDev.IsCodeSysDevice)
            {
                // The current item is preselected in the picker. Word mode filters on word tags here,
                // while binding looked for a float tag first.
                OPCUANEW opcua = new OPCUANEW((HMICore.Ins.Project as HMIProject).PortVarsInfo.CodeSysDic[prjDev.ID], (int)(CurrentDataType == 0 ? LabelVarType.Bit : LabelVarType.Byte), (sender as CustomComboBox).SelectedItem.ToString());
                // On OK with a selected variable, the combo is rebound to a one-item list holding
                // the picked name. Cancel, or OK with nothing picked, keeps the current item.
                if (opcua.ShowDialog() == DialogResult.OK)
                {
                    if (opcua.SelectedValue == null || opcua.SelectedValue.VarInfo == null)
                        return;
                    else
                        (sender as CustomComboBox).DataSource = new List<string>() { opcua.SelectedValue.VarInfo.LabelName };
                }
            }
            else if (prjDev.IsXDPOU)
            {
                // The POU picker gets this device's POU labels from PortVarsInfo.PouLabels, keyed
                // by device ID, plus the bit or byte filter and the current item to preselect.
                PouSelectPanel pou = new PouSelectPanel((HMICore.Ins.Project as HMIProject).PortVarsInfo.PouLabels[prjDev.ID], CurrentDataType == 0 ? LabelVarType.Bit : LabelVarType.Byte, (sender as CustomComboBox).SelectedItem.ToString());
                if (pou.ShowDialog() == DialogResult.OK)
                {
                    if (pou.SelectedValue == null || pou.SelectedValue.DataVarInfo == null)
                        return;
                    else
                        (sender as CustomComboBox).DataSource = new List<string>() { pou.SelectedValue.DataVarInfo.UsedLabelName };
                }
            }
        }
        private void BandingOmronToComboxByDevId(CustomComboBox regcomboBox, int devid, int datatype)
        {
            // Lists every Omron label name of the device, with the same result in bit and word
            // mode. The query result is also filtered on DataVar.DevId. An empty result binds an
            // empty list without any warning, unlike the CODESYS and POU binders.
            regcomboBox.DisplayMember = string.Empty;
            regcomboBox.ValueMember = string.Empty;
            regcomboBox.DataSource = null;
            var labels = (from label in ProjectControl.Instance.ProjectPortVarControl.GetALLOmronVarLabels(0, devid)
                          where label.DataVar.DevId == devid
                          select label.LabelName);
            regcomboBox.DataSource = labels.ToList();
        }

        /// <summary>
        /// 绑定系统寄存器信息
        /// </summary>
        /// <param name="regcomboBox">寄存器下拉列表</param>
        /// <param name="devid">设备id</param>
        /// <param name="datatype">数据类型</param>
        private void BandingSystemLabelToComboxByDevId(CustomComboBox regcomboBox, int devid, int datatype)
        {
            // System labels are matched on DBId. Bit mode keeps exactly Bit; word mode keeps Word
            // and every type above it. LabelNameCE is listed, so this text is the key that
            // SearchSysTemLabel and GetCurrentChoosedLabel look up in GetAllSystemLabelDic.
            regcomboBox.DisplayMember = string.Empty;
            regcomboBox.ValueMember = string.Empty;
            regcomboBox.DataSource = null;
            if (datatype == 0)
            {
                var labels = (from label in ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabel()
                              where label.DataVar.DBId == devid && label.DataVar.DataType == (short)VarDataTypes.Bit
                              select label.LabelNameCE);
                regcomboBox.DataSource = labels.ToList();
            }
            else if (datatype == 1)
            {
                var labels = (from label in ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabel()
                              where label.DataVar.DBId == devid && label.DataVar.DataType >= (short)VarDataTypes.Word
                              select label.LabelNameCE);
                regcomboBox.DataSource = labels.ToList();
            }
        }

        private void RefreshSearchPanel()
        {
            // In plain register mode, register types are bound and the address range controls
            // shown. With either label checkbox checked, label names are bound and the range
            // hidden, because tag searches have no address range. The selected search device must
            // be a PrjDev here.
            if (!chkSearchSystemLabel.Checked && !chkSearchUserLabel.Checked)
            {
                BandingRegMessageToComboxByDevId(cmbRegister, Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).DbID), this.CurrentDataType);
                this.ShowSearchRange();
            }
            else
            {
                // The two checkboxes are kept exclusive by chkSearch_CheckedChanged, so system
                // labels win only if both were ever checked together.
                if (chkSearchSystemLabel.Checked)
                {
                    BandingSystemLabelToComboxByDevId(cmbRegister, Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).DbID), this.CurrentDataType);
                }
                else if (chkSearchUserLabel.Checked)
                {
                    BandingUserLabelToComboxByDevId(cmbRegister, Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).DbID), this.CurrentDataType);
                }
                this.HideSearchRange();

            }
        }
        /// <summary>
        /// Hides every range control, including the format label label8.
        /// </summary>
        private void HideSearchRange()
        {
            this.chkRange.Hide();
            this.txtRegAddrMin.Hide();
            this.txtRegAddrMax.Hide();
            this.labelSearchRange.Hide();
            this.label8.Hide();
        }
        private void ShowSearchRange()
        {
            this.chkRange.Show();
            this.txtRegAddrMin.Show();
            // The upper address box and the "~" separator appear only with the range box checked,
            // matching ChkRange_CheckedChanged.
            if (this.chkRange.Checked)
            {
                this.txtRegAddrMax.Show();
                this.labelSearchRange.Show();
            }
            this.label8.Show();
        }
        #endregion


        /// <summary>
        /// Replace-side twin of RefreshSearchPanel; in label mode the address, offset and format
        /// controls are hidden because a label replaces the whole binding.
        /// </summary>
        private void RefreshReplacePanel()
        {
            if (!chkReplaceSystemLabel.Checked && !chkReplaceUserLabel.Checked)
            {
                BandingRegMessageToComboxByDevId(cmbRegReplace, Convert.ToInt32((cboReplaceDevice.SelectedItem as PrjDev).DbID), this.CurrentDataType);
                this.ShowReplaceAddr();
            }
            else
            {
                if (chkReplaceSystemLabel.Checked)
                {
                    BandingSystemLabelToComboxByDevId(cmbRegReplace, Convert.ToInt32((cboReplaceDevice.SelectedItem as PrjDev).DbID), this.CurrentDataType);
                }
                else if (chkReplaceUserLabel.Checked)
                {
                    BandingUserLabelToComboxByDevId(cmbRegReplace, Convert.ToInt32((cboReplaceDevice.SelectedItem as PrjDev).DbID), this.CurrentDataType);
                }
                this.HideReplaceAddr();
            }
        }
        /// <summary>
        /// Shows the offset spinner in offset mode and the absolute address box otherwise; the
        /// other one stays as it was.
        /// </summary>
        private void ShowReplaceAddr()
        {
            this.label5.Show();
            this.label7.Show();
            if (this.chkAddressOffset.Checked)
            {
                this.nudReplaceAddress.Show();
            }
            else
            {
                this.txtRegAddrReplace.Show();
            }
            // The offset checkbox is offered only in plain register mode and only with a search
            // range, since an offset shifts every hit of the range by the same amount.
            if (!chkReplaceSystemLabel.Checked && !chkReplaceUserLabel.Checked)
            {
                this.chkAddressOffset.Visible = chkRange.Checked;
            }
            else
            {
                this.chkAddressOffset.Visible = false;
            }
        }
        /// <summary>
        /// Hides every replace address control, including the offset checkbox.
        /// </summary>
        private void HideReplaceAddr()
        {
            this.label5.Hide();
            this.label7.Hide();
            this.nudReplaceAddress.Hide();
            this.txtRegAddrReplace.Hide();
            this.chkAddressOffset.Hide();
        }

        private int GetSelectedRowsWinId()
        {
            // Returns 0 with nothing selected; the callers treat 0 as nothing to locate.
            if (dgv.SelectedRows.Count <= 0)
            {
                return 0;
            }
            else
            {
                // Only the first selected row is read.
                DataGridViewRow dr = dgv.SelectedRows[0];
                var location = dr.Cells["位置"].Value.ToString();
                // Rows showing the all-windows or global-content text map to 0.
                if (location == LanguageHelper.Ins.GetValueFromText("全部") || location == LanguageHelper.Ins.GetValueFromText("全局内容"))
                {
                    return 0;
                }
                else
                {
                    // For a location such as prefix + "12:Main" the second part is "12", giving
                    // window 12; tag-search rows, built as prefix + id with no name, give the id
                    // the same way. A part that is not a number makes Int32.Parse throw.
                    string[] mes = location.Split(':');
                    return Int32.Parse(mes[1]);
                }

            }
        }
        /// <summary>
        /// 获取选中的行的元素名
        /// </summary>
        /// <returns></returns>
        private string GetSelectedRowsCtrlName()
        {
            // Returns an empty string with nothing selected, which the callers treat as nothing to
            // locate.
            if (dgv.SelectedRows.Count <= 0)
            {
                return string.Empty;
            }
            else
            {
                // The "名称" column holds the control name that LocationUsedWin searches for in the
                // window's shapes.
                DataGridViewRow dr = dgv.SelectedRows[0];
                return dr.Cells["名称"].Value.ToString();

            }
        }


        #region 查找

        /// <summary>
        /// 常规查找-限定范围
        /// </summary>
        /// <returns></returns>
        private DataTable SearchNormal()
        {
            // Type 0 tells ReplaceToNormalRegister and ReplaceToLabel to read the selected rows
            // from NormalSearchBuff.
            currentSearchType = 0;
            // Refills NormalSearchBuff and refetches datavarinfoBuff before any row is built.
            this.GetNormalSearchResult();
            DataTable table = new DataTable();
            #region 添加列
            // Columns are added only when there are hits; with none the table has no columns and
            // no rows, which btnSearch_Click and UpdateSearchResult treat as no result.
            if (this.NormalSearchBuff != null && this.NormalSearchBuff.Count > 0)
            {
                AddColumnToDataTable(table);
                // The loop keeps grid rows and buffer entries in step: each kept entry gets
                // exactly one row at the same position.
                for (int index = 0; index < this.NormalSearchBuff.Count; index++)
                {
                    if (this.NormalSearchBuff[index].Value.WinNo == 25900)
                    {
                        // The entry is also dropped from the buffer so row indices keep matching it.
                        this.NormalSearchBuff.RemoveAt(index--);
                        continue;
                    }
                    DataRow dr = table.NewRow();
                    // The location text is looked up by window number in the list built by
                    // InitCboWindowRange; window 0 maps to the global-content entry.
                    string msg = windowsMessages.Find(x => x.WindowNumber == Convert.ToInt32(this.NormalSearchBuff[index].Value.WinNo)).DisplayMessage;
                    dr["位置"] = msg;
                    dr["名称"] = this.NormalSearchBuff[index].Value.CtrlName;
                    // The address text comes from GetVarName; the replace handlers later overwrite
                    // this cell with the new address.
                    dr["地址"] = ProjectControl.Instance.ProjectDeviceControl.GetVarName(this.NormalSearchBuff[index].Value);
                    // VarId keeps the entry's position in datavarinfoBuff; the column is hidden
                    // after the grid binds.
                    dr["VarId"] = this.NormalSearchBuff[index].Key;
                    table.Rows.Add(dr);
                }
            }
            #endregion
            // A table with no hits has no columns; see the check above.
            return table;
        }

        private void GetNormalSearchResult()
        {
            // The device is matched on both ID and DbID, so a variable must agree on both to be a
            // hit.
            int devDbId = Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).DbID);
            int devId = Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).ID);
            // SelectedValue is the register type id Rid bound by BandingRegMessageToComboxByDevId.
            int selectedRegType = Convert.ToInt32(this.cmbRegister.SelectedValue);
            int selectWinId = Convert.ToInt32(cboSearchWindowRange.SelectedValue);
            bool isRangeUsing = this.chkRange.Checked;
            int searchAddrMin = (int)this.txtRegAddrMin.Address;
            // Without a range both bounds are the lower address; with lower 100 only variables at
            // exactly address 100 match.
            int searchAddrMax = isRangeUsing ? (int)this.txtRegAddrMax.Address : searchAddrMin;

            // An inverted range, such as 200 to 100, warns and leaves the buffer empty, so the
            // caller shows no result.
            if (isRangeUsing && searchAddrMin > searchAddrMax)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("地址搜索范围下限应当小于等于搜索范围上限。"));
                this.NormalSearchBuff.Clear();
            }
            else
            {
                // Cleared before refilling, so results of a previous search never mix in.
                this.NormalSearchBuff.Clear();
                // Refetched so the stored positions refer to the shapes as they are now, after any
                // earlier replace.
                this.datavarinfoBuff = ProjectControl.Instance.ProjectPortVarControl.GetAllShapesDatavarInfo();
                // Window -1 means every window; any other value also requires WinNo to match.
                if (selectWinId == -1)
                {
                    for (int index = 0; index < this.datavarinfoBuff.Count; index++)
                    {
                        DataVarInfo datavarinfoBuff = this.datavarinfoBuff[index];
                        // Only variables bound to no label count, so label-bound variables never
                        // show up in a register search; both bounds are inclusive.
                        if (datavarinfoBuff != null
                            //非DataBlock寄存器
                            && datavarinfoBuff.UsedLabelType == LabelUsedType.NoUsedLabel
                            && datavarinfoBuff.DevId == devId && datavarinfoBuff.DBId == devDbId
                            && datavarinfoBuff.RegType == selectedRegType
                            && datavarinfoBuff.Addr >= searchAddrMin
                            && datavarinfoBuff.Addr <= searchAddrMax)
                        {
                            // The key is the loop index, the variable's position in
                            // datavarinfoBuff.
                            this.NormalSearchBuff.Add(new KeyValuePair<int, DataVarInfo>(index, datavarinfoBuff));
                        }
                    }
                }
                else
                {
                    // Same filter as above plus the window match; global content is window 0 here.
                    for (int index = 0; index < this.datavarinfoBuff.Count; index++)
                    {
                        DataVarInfo datavarinfoBuff = this.datavarinfoBuff[index];
                        if (datavarinfoBuff != null
                            //非DataBlock寄存器
                            && datavarinfoBuff.UsedLabelType == LabelUsedType.NoUsedLabel
                             && datavarinfoBuff.DBId == devDbId
                             && datavarinfoBuff.DevId == devId
                             && datavarinfoBuff.RegType == selectedRegType
                             && datavarinfoBuff.WinNo == selectWinId
                            && datavarinfoBuff.Addr >= searchAddrMin
                            && datavarinfoBuff.Addr <= searchAddrMax)
                        {
                            this.NormalSearchBuff.Add(new KeyValuePair<int, DataVarInfo>(index, datavarinfoBuff));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加列到dataTable
        /// </summary>
        /// <param name="dataTable"></param>
        private void AddColumnToDataTable(DataTable dataTable)
        {
            #region 添加列
            // Builds the four grid columns. ColumnName is the fixed key the handlers use to reach
            // cells, Caption the translated text that the search handlers copy to the grid headers
            // after binding.
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "位置";
            column.Caption = LanguageHelper.Ins.GetValueFromText("位置");
            column.ReadOnly = true;
            dataTable.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "名称";
            column.Caption = LanguageHelper.Ins.GetValueFromText("名称");
            column.ReadOnly = true;
            dataTable.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "地址";
            column.Caption = LanguageHelper.Ins.GetValueFromText("地址");
            // The address column is writable because the replace handlers write the new address
            // into bound rows; the other columns stay read-only.
            column.ReadOnly = false;
            dataTable.Columns.Add(column);
            column = new DataColumn();
            // VarId is an Int32 column that only the normal search fills; tag searches leave it
            // empty.
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "VarId";
            column.Caption = "VarId";
            column.ReadOnly = true;
            dataTable.Columns.Add(column);
            #endregion
        }
        /// <summary>
        /// 用户标签查找-无范围限制
        /// </summary>
        /// <returns></returns>
        private DataTable SearchUserLabel()
        {
            // Type 1 makes the replace handlers read the selected rows from LabelSearchBuff and
            // datavarinfoBuff.
            currentSearchType = 1;

            int devDbId = Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).DbID);
            // The selected item is the label name bound by BandingUserLabelToComboxByDevId;
            // btnSearch_Click checks it is not null first.
            string regName = this.cmbRegister.SelectedItem.ToString();
            int selectWinId = Convert.ToInt32(cboSearchWindowRange.SelectedValue);
            DataTable table = new DataTable();
            AddColumnToDataTable(table);
            // Cleared before filling so buffer order matches the new table; the columns are always
            // added, so an unknown name gives an empty table with columns.
            this.LabelSearchBuff.Clear();
            // A name not in the user-label dictionary yields no rows.
            if (!string.IsNullOrEmpty(regName))
            {
                if (ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabelDic().ContainsKey(regName))
                {
                    // References are rebuilt before they are read so they reflect the shapes as
                    // they are now.
                    ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
                    List<LabelRefMessage> refMessages = ProjectControl.Instance.ProjectPortVarControl.GetLabelRefMessage(regName);
                    if (refMessages != null)
                    {
                        if (selectWinId == -1)
                        {
                            foreach (LabelRefMessage item in refMessages)
                            {
                                this.LabelSearchBuff.Add(item);
                                DataRow dr = table.NewRow();
                                // The location is the window prefix and id without a window name;
                                // GetSelectedRowsWinId still reads the id as the second part.
                                dr["位置"] = LanguageHelper.Ins.GetValueFromText("窗口:") + item.Winid;
                                dr["名称"] = item.CtrlName;
                                dr["地址"] = regName;
                                table.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            // With a window selected, references in other windows are skipped
                            // before anything is added, so buffer and table stay in step.
                            foreach (LabelRefMessage item in refMessages)
                            {
                                if (item.Winid != selectWinId)
                                { continue; }
                                this.LabelSearchBuff.Add(item);
                                DataRow dr = table.NewRow();
                                dr["位置"] = LanguageHelper.Ins.GetValueFromText("窗口:") + item.Winid;
                                dr["名称"] = item.CtrlName;
                                dr["地址"] = regName;
                                table.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            // The table always has its columns here; an empty one means no references.
            return table;
        }

        /// <summary>
        /// OPCUA查找-无范围限制
        /// </summary>
        /// <returns></returns>
        private DataTable SearchCodeSysLabel()
        {
            // Device tag search. POU devices are looked up by POU node, Omron devices by Omron
            // label, all others through the CODESYS tree, where a hit must also carry VarInfo.
            currentSearchType = 3;
            // Searches one device tag by name. XD POU devices are checked with GetPouLabelByNode,
            // Omron devices with GetOmronVarLabel, and every other device with GetCodeSysByNode,
            // where a hit must also carry VarInfo.
            var dr = cmbDevice.SelectedItem as PrjDev;
            int devDbId = dr.DbID;
            // The selected item is the one-item tag name set by a binder or by the picker.
            string regName = this.cmbRegister.SelectedItem.ToString();
            int selectWinId = Convert.ToInt32(cboSearchWindowRange.SelectedValue);
            DataTable table = new DataTable();
            AddColumnToDataTable(table);
            // Cleared first so LabelSearchBuff order matches the rows added below.
            this.LabelSearchBuff.Clear();
            if (!string.IsNullOrEmpty(regName))
            {
                bool isFind = false;
                if (dr.IsXDPOU)
                {
                    isFind = ProjectControl.Instance.ProjectPortVarControl.GetPouLabelByNode(regName, dr.ID) != null;
                }
                else if (dr.IsOmronEIP)
                {
                    isFind = ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(regName, dr.ID) != null;
                }
                else
                {
                    var codesys = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(regName, dr.ID);
                    isFind = codesys != null && codesys.VarInfo != null;
                }
                // Once the tag exists, its references are read and filtered by window exactly as
                // in SearchUserLabel.
                if (isFind)
                {
                    // References are rebuilt first so they match the shapes as they are now.
                    ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
                    List<LabelRefMessage> refMessages = ProjectControl.Instance.ProjectPortVarControl.GetLabelRefMessage(regName);
                    if (refMessages != null)
                    {
                        if (selectWinId == -1)
                        {
                            foreach (LabelRefMessage item in refMessages)
                            {
                                this.LabelSearchBuff.Add(item);
                                DataRow dr2 = table.NewRow();
                                dr2["位置"] = LanguageHelper.Ins.GetValueFromText("窗口:") + item.Winid;
                                dr2["名称"] = item.CtrlName;
                                dr2["地址"] = regName;
                                table.Rows.Add(dr2);
                            }
                        }
                        else
                        {
                            foreach (LabelRefMessage item in refMessages)
                            {
                                if (item.Winid != selectWinId)
                                { continue; }
                                this.LabelSearchBuff.Add(item);
                                DataRow dr2 = table.NewRow();
                                dr2["位置"] = LanguageHelper.Ins.GetValueFromText("窗口:") + item.Winid;
                                dr2["名称"] = item.CtrlName;
                                dr2["地址"] = regName;
                                table.Rows.Add(dr2);
                            }
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// 系统寄存器标签查找-无范围限制
        /// </summary>
        /// <returns></returns>
        private DataTable SearchSysTemLabel()
        {
            // Type 2 routes replace through LabelSearchBuff like the other tag searches.
            currentSearchType = 2;
            int devDbId = Convert.ToInt32((cmbDevice.SelectedItem as PrjDev).DbID);
            string regName = this.cmbRegister.SelectedItem.ToString();
            int selectWinId = Convert.ToInt32(cboSearchWindowRange.SelectedValue);
            DataTable table = new DataTable();
            AddColumnToDataTable(table);
            this.LabelSearchBuff.Clear();
            // The selected name is the LabelNameCE listed by BandingSystemLabelToComboxByDevId and
            // is looked up as a key in the system-label dictionary.
            if (!string.IsNullOrEmpty(regName))
            {
                // An unknown name yields an empty table with columns, so the caller reports no
                // result.
                if (ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabelDic().ContainsKey(regName))
                {
                    ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
                    List<LabelRefMessage> refMessages = ProjectControl.Instance.ProjectPortVarControl.GetLabelRefMessage(regName);
                    if (refMessages != null)
                    {
                        if (selectWinId == -1)
                        {
                            foreach (LabelRefMessage item in refMessages)
                            {
                                this.LabelSearchBuff.Add(item);
                                DataRow dr = table.NewRow();
                                dr["位置"] = LanguageHelper.Ins.GetValueFromText("窗口:") + item.Winid;
                                dr["名称"] = item.CtrlName;
                                dr["地址"] = regName;
                                table.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            foreach (LabelRefMessage item in refMessages)
                            {
                                if (item.Winid != selectWinId)
                                { continue; }
                                this.LabelSearchBuff.Add(item);
                                DataRow dr = table.NewRow();
                                dr["位置"] = LanguageHelper.Ins.GetValueFromText("窗口:") + item.Winid;
                                dr["名称"] = item.CtrlName;
                                dr["地址"] = regName;
                                table.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            return table;
        }

        #endregion
        #region 替换
        private void ReplaceToNormalRegister()
        {
            // Dispatches on the type of the last search, because that decides which buffer the
            // grid rows belong to: 0 reads NormalSearchBuff, 1 to 3 read LabelSearchBuff. Any
            // other value does nothing.
            switch (this.currentSearchType)
            {
                // A plain register search replaced with a plain register.
                case 0:
                    this.NormalRegisterReplaceNormalRegister();
                    break;
                // User-label hits replaced with a plain register; case 2 handles system labels and
                // case 3 device tags.
                case 1:
                    this.NormalRegisterReplaceUserLabel();
                    break;
                case 2:
                    this.NormalRegisterReplaceSystemLabel();
                    break;
                case 3:
                    this.NormalRegisterReplaceCodeSys();
                    break;
                default:
                    break;
            }
            // Repaints the current editor view, if there is one, after the command ran.
            UIHelper.Ins.CurObvitec?.Refresh();
        }

        /// <summary>
        /// 常规寄存器替换系统标签
        /// </summary>
        private void NormalRegisterReplaceSystemLabel()
        {
            // Returns without any change when nothing is selected or the user cancels the prompt
            // for several rows.
            if (!this.CheckSelectedRow()) { return; }
            List<DataVarInfo> varInfos = new List<DataVarInfo>();
            ReplaceMessageStruct msg = GetReplaceMessage();
            // Each selected row reads LabelSearchBuff at its grid index, then datavarinfoBuff at
            // the reference's stored index.
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                var labelrefMessage = LabelSearchBuff[viewRow.Index];
                var var = datavarinfoBuff[labelrefMessage.DatavarInfoIndex];
                varInfos.Add(var);
                // In offset mode each variable's own address is shifted: an address of 100 with
                // offset 5 shows as the register name followed by ":105". Otherwise every row
                // shows the same absolute address msg.addr.
                string m1 = this.chkAddressOffset.Checked ? ProjectControl.Instance.ProjectDeviceControl.GetRegName(msg.devdbid, msg.regtype) + ":" + (var.Addr + msg.offsetnumber).ToString() : ProjectControl.Instance.ProjectDeviceControl.GetRegName(msg.devdbid, msg.regtype) + ":" + msg.addr.ToString();
                ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
                viewRow.Cells["地址"].Value = m1;
            }
            // One command carries all collected variables together with the replace target from
            // GetReplaceMessage.
            DatavarReplaceCmd cmd = new DatavarReplaceCmd(varInfos, msg.devid, msg.devdbid, msg.regtype, msg.addr, msg.stano,
                                         msg.offsetnumber, msg.isOffset);
            // The editor core applies the command to the shapes' variables.
            UIHelper.Ins.CurObvitec.ObvitecCore.ReplaceDatvar(cmd);

            // Pushes the affected shapes to the address preview window.
            UpdateAddressFrm(varInfos);
        }

        /// <summary>
        /// 常规寄存器替换用户标签
        /// </summary>
        private void NormalRegisterReplaceUserLabel()
        {
            // Same as the system-label variant, with index checks: a row past the end of
            // LabelSearchBuff, or a reference index outside datavarinfoBuff, is logged and
            // skipped.
            if (!this.CheckSelectedRow()) { return; }
            List<DataVarInfo> varInfos = new List<DataVarInfo>();
            ReplaceMessageStruct msg = GetReplaceMessage();
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                // A row index past the end of LabelSearchBuff is logged and skipped instead of
                // throwing.
                if (viewRow.Index > LabelSearchBuff.Count - 1)
                {
                    HMIService.Logging.Info("替换功能:普通寄存器替换标签错误,选择行的索引大于搜索结果数量");
                    continue;
                }
                var labelrefMessage = LabelSearchBuff[viewRow.Index];
                // A stored index outside datavarinfoBuff is logged and skipped.
                if (labelrefMessage.DatavarInfoIndex < 0 || labelrefMessage.DatavarInfoIndex > datavarinfoBuff.Count - 1)
                {
                    HMIService.Logging.Info("替换功能:普通寄存器替换标签错误,选择寄存器vid数值错误");
                    continue;
                }
                var var = datavarinfoBuff[labelrefMessage.DatavarInfoIndex];
                varInfos.Add(var);
                // Address text follows the same offset or absolute rule as the other register
                // replaces.
                string m1 = this.chkAddressOffset.Checked ? ProjectControl.Instance.ProjectDeviceControl.GetRegName(msg.devdbid, msg.regtype) + ":" + (var.Addr + msg.offsetnumber).ToString() : ProjectControl.Instance.ProjectDeviceControl.GetRegName(msg.devdbid, msg.regtype) + ":" + msg.addr.ToString();
                viewRow.Cells["地址"].Value = m1;
            }

            DatavarReplaceCmd cmd = new DatavarReplaceCmd(varInfos, msg.devid, msg.devdbid, msg.regtype, msg.addr, msg.stano,
                                                          msg.offsetnumber, msg.isOffset);
            UIHelper.Ins.CurObvitec.ObvitecCore.ReplaceDatvar(cmd);
            // References are rebuilt after the command so the next tag search sees the new
            // bindings.
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            // Only shapes of variables that passed both index checks reach the preview update.
            UpdateAddressFrm(varInfos);
        }


        /// <summary>
        /// 常规寄存器替换OPCUA
        /// </summary>
        private void NormalRegisterReplaceCodeSys()
        {
            // Replaces device-tag hits (search type 3) with a plain register, using the same index
            // checks as the user-label variant.
            if (!this.CheckSelectedRow()) { return; }
            List<DataVarInfo> varInfos = new List<DataVarInfo>();
            ReplaceMessageStruct msg = GetReplaceMessage();
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                if (viewRow.Index > LabelSearchBuff.Count - 1)
                {
                    HMIService.Logging.Info("替换功能:普通寄存器替换标签错误,选择行的索引大于搜索结果数量");
                    continue;
                }
                var labelrefMessage = LabelSearchBuff[viewRow.Index];
                if (labelrefMessage.DatavarInfoIndex < 0 || labelrefMessage.DatavarInfoIndex > datavarinfoBuff.Count - 1)
                {
                    HMIService.Logging.Info("替换功能:普通寄存器替换标签错误,选择寄存器vid数值错误");
                    continue;
                }
                var var = datavarinfoBuff[labelrefMessage.DatavarInfoIndex];
                varInfos.Add(var);
                // The address cell shows cmbRegReplace.SelectedItem.ToString() rather than the
                // register-name-and-address text the other register replaces build.
                viewRow.Cells["地址"].Value = this.cmbRegReplace.SelectedItem.ToString();
            }

            // The command gets the same target fields as every other register replace.
            DatavarReplaceCmd cmd = new DatavarReplaceCmd(varInfos, msg.devid, msg.devdbid, msg.regtype, msg.addr, msg.stano,
                                                          msg.offsetnumber, msg.isOffset);
            UIHelper.Ins.CurObvitec.ObvitecCore.ReplaceDatvar(cmd);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            UpdateAddressFrm(varInfos);
        }
        /// <summary>
        /// 常规寄存器替换系统寄存器
        /// </summary>
        private void NormalRegisterReplaceNormalRegister()
        {
            // Replaces plain register hits with another plain register; rows are read from
            // NormalSearchBuff at their grid index.
            if (!this.CheckSelectedRow()) { return; }

            var varInfos = new List<DataVarInfo>();
            ReplaceMessageStruct msg = GetReplaceMessage();
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                // Rows beyond the buffer are written to the debug output and the log, then
                // skipped.
                if (viewRow.Index >= NormalSearchBuff.Count)
                {
                    Debug.WriteLine($"执行替换时索引超出搜索结果上限，搜索结果数量{NormalSearchBuff.Count},行号{viewRow.Index}");
                    HMIService.Logging.Info($"执行替换时索引超出搜索结果上限，搜索结果数量{this.NormalSearchBuff.Count},行号{viewRow.Index}");
                    continue;
                }
                var varInfoTemp = this.NormalSearchBuff[viewRow.Index].Value;
                // Null entries are skipped and get no new address text.
                if (varInfoTemp == null)
                    continue;
                varInfos.Add(varInfoTemp);
                // In offset mode each hit keeps its own address plus the offset, e.g. 100..102
                // with offset 10 become 110..112; otherwise all hits get the same address.
                string addr = chkAddressOffset.Checked
                                  ? ProjectControl.Instance.ProjectDeviceControl.GetRegName(msg.devdbid,
                                                                                            msg.regtype) + ":" +
                                    (varInfoTemp.Addr + msg.offsetnumber).ToString()
                                  : ProjectControl.Instance.ProjectDeviceControl.GetRegName(msg.devdbid,
                                                                                            msg.regtype) + ":" +
                                    msg.addr.ToString();
                viewRow.Cells["地址"].Value = addr;
            }
            // One command for all selected hits; offset mode passes addr 0 together with isOffset
            // and offsetnumber.
            DatavarReplaceCmd cmd = new DatavarReplaceCmd(varInfos, msg.devid, msg.devdbid, msg.regtype, msg.addr, msg.stano,
                                                          msg.offsetnumber, msg.isOffset);
            // The command runs only when there is a current editor.
            UIHelper.Ins.CurObvitec?.ObvitecCore.ReplaceDatvar(cmd);
            UpdateAddressFrm(varInfos);
        }

        /// <summary>
        /// Collects the replace target from the replace controls. Device ids and the register type
        /// must fit in a short, because Convert.ToInt16 throws OverflowException above that range.
        /// The address is the one the address box parsed from its text. In offset mode, addr is 0
        /// and isOffset with offsetnumber carries the change.
        /// </summary>
        private ReplaceMessageStruct GetReplaceMessage()
        {
            // Filled field by field from the replace panel's current state.
            var msg = new ReplaceMessageStruct();
            msg.devid = Convert.ToInt16((cboReplaceDevice.SelectedItem as PrjDev).ID);
            msg.devdbid = Convert.ToInt16((cboReplaceDevice.SelectedItem as PrjDev).DbID);
            msg.regtype = Convert.ToInt16(this.cmbRegReplace.SelectedValue);
            // The absolute address is ignored in offset mode.
            msg.addr = chkAddressOffset.Checked ? 0 : (int)this.txtRegAddrReplace.Address;
            var prjDev = cboReplaceDevice.SelectedItem as PrjDev;
            msg.stano = prjDev == null ? (short)0 : prjDev.StaNo;
            if (chkAddressOffset.Checked)
            {
                msg.isOffset = true;
                // The spinner has no decimal places set, so the value converts to a whole number
                // exactly.
                msg.offsetnumber = Convert.ToInt32(this.nudReplaceAddress.Value);
            }
            else
            {
                msg.isOffset = false;
            }

            return msg;
        }

        /// <summary>
        /// 替换内存
        /// </summary>
        /// <param name="targetDataVarInfo"></param>
        /// <param name="wantAddToCmdDatavarinfos">要加入撤销命令的集合</param>
        /// <returns></returns>
        [Obsolete("已经废弃", true)]
        private string Replace(DataVarInfo targetDataVarInfo, List<DataVarInfo> wantAddToCmdDatavarinfos)
        {
            if (!this.chkReplaceSystemLabel.Checked && !this.chkReplaceUserLabel.Checked)
            {
                short devId = Convert.ToInt16((cboReplaceDevice.SelectedItem as PrjDev).ID);
                short devdbId = Convert.ToInt16((cboReplaceDevice.SelectedItem as PrjDev).DbID);
                short regType = Convert.ToInt16(this.cmbRegReplace.SelectedValue);
                int addr = chkAddressOffset.Checked ? targetDataVarInfo.Addr : Convert.ToInt32(this.nudReplaceAddress.Value);
                var prjDev = cboReplaceDevice.SelectedItem as PrjDev;
                short stano = prjDev == null ? targetDataVarInfo.StaNo : prjDev.StaNo;
                int value_Offset = 0;
                if (chkAddressOffset.Checked)
                {
                    value_Offset = Convert.ToInt32(this.nudReplaceAddress.Value);
                }
                string addr_TextShow = chkAddressOffset.Checked ?
                    ProjectControl.Instance.ProjectDeviceControl.GetRegName(devdbId, regType) + ":" + (targetDataVarInfo.Addr + value_Offset).ToString() :
                    ProjectControl.Instance.ProjectDeviceControl.GetRegName(devdbId, regType) + ":" + addr.ToString();
                return addr_TextShow;
            }
            return string.Empty;
        }

        private void ReplaceSelectedRowAddrMessage(short devid, short regtype, int addr)
        {
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                viewRow.Cells["地址"].Value = ProjectControl.Instance.ProjectDeviceControl.GetRegName(devid, regtype) +
                                              ":" + addr.ToString();
            }
        }

        private bool CheckSelectedRow()
        {
            // Returns false with no selected row, so every caller returns without a change or a
            // message.
            if (dgv.SelectedRows.Count <= 0)
            {
                return false;
            }
            else
            {

                // A single row is replaced without asking; two or more need OK on the warning
                // prompt, and any other answer cancels.
                if (dgv.SelectedRows.Count > 1)
                {
                    if (MessageBox.Show(LanguageHelper.Ins.GetValueFromText("确定要将这些都替换吗？"
                        ), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OKCancel) !=
                        DialogResult.OK)
                        return false;
                }
                // Reached with one row, or several rows confirmed.
                return true;
            }
        }

        /// <summary>
        /// 开始替换
        /// </summary>
        private void ReplaceToLabel()
        {
            // Plain register hits (type 0) become label bindings; hits from any tag search (types
            // 1 to 3) are moved from one label to another.
            switch (this.currentSearchType)
            {
                case 0:
                    this.NormalRegisterReplaceToLabel();
                    break;
                // All three tag searches fill LabelSearchBuff, so they share one path.
                case 1:
                case 2:
                case 3:
                    this.LabelReplaceLabel();
                    break;
                default:
                    break;
            }
            // Repaints the current editor view after the command.
            UIHelper.Ins.CurObvitec.Refresh();
        }

        /// <summary>
        /// 标签内容替换到标签
        /// </summary>
        private void LabelReplaceLabel()
        {
            // updateDataLabel is the label chosen in the replace panel, the new binding;
            // replaceToLabel is the label chosen in the search panel, whose references are
            // rebound.
            var updateDataLabel = this.GetCurrentChoosedLabel();
            // For device tags this is the tag's variable label; for system or user labels the
            // dictionary entry; otherwise null.
            var replaceToLabel = this.GetCurrentTargetLabel();

            // Without a replace label there is nothing to bind to, so the method stops with a
            // message.
            if (updateDataLabel == null)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个标签用来替换"));
                return;
            }
            if (replaceToLabel == null)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("没有找到目标标签"));
                return;
            }
            // The two labels must have exactly the same Datatype; a bit label cannot take the
            // place of a word label.
            if (updateDataLabel.Datatype != replaceToLabel.Datatype)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("目标标签和替换标签的DataType不一致，无法替换"));
                return;
            }

            List<DataVarInfo> dataVarInfos = new List<DataVarInfo>();
            // CODESYS, POU and Omron labels keep their own binding type; any other label becomes a
            // system or a user label depending on IsSystemLabel.
            LabelUsedType replaceLabelType = LabelUsedType.UsedSystemLabel;
            if (updateDataLabel.DataVar.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                replaceLabelType = LabelUsedType.UsedCodeSysLabel;
            else if (updateDataLabel.DataVar.UsedLabelType == LabelUsedType.UsedPouLabel)
                replaceLabelType = LabelUsedType.UsedPouLabel;
            else if (updateDataLabel.DataVar.UsedLabelType == LabelUsedType.OmronEIPLabel)
                replaceLabelType = LabelUsedType.OmronEIPLabel;
            else
                replaceLabelType = updateDataLabel.IsSystemLabel ? LabelUsedType.UsedSystemLabel : LabelUsedType.UsedUserLabel;
            // The new label's name is written to every replaced row and passed to the command.
            string labelName = updateDataLabel.LabelName;
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                // Rows outside LabelSearchBuff are logged as errors and skipped.
                if (viewRow.Index < 0 || !(viewRow.Index < LabelSearchBuff.Count))
                {
                    LoggingService.Error($"RowIndex索引{viewRow.Index}超出LabelSearchBuff范围");
                    continue;
                }
                var labelrefMessage = LabelSearchBuff[viewRow.Index];
                // Reference indices outside datavarinfoBuff are logged as errors and skipped.
                if (labelrefMessage.DatavarInfoIndex < 0 || !(labelrefMessage.DatavarInfoIndex < datavarinfoBuff.Count))
                {
                    LoggingService.Error($"DatavarInfoIndex索引{labelrefMessage.DatavarInfoIndex}超出datavarinfoBuff范围");
                    continue;
                }
                DataVarInfo dataVarInfo = null;
                dataVarInfo = datavarinfoBuff[labelrefMessage.DatavarInfoIndex];
                dataVarInfos.Add(dataVarInfo);
                // The address cell shows the new label name.
                viewRow.Cells["地址"].Value = labelName;
            }
            // The command binds every collected variable to the label name with the chosen binding
            // type and the new label's device id.
            DatavarReplaceCmd cmd = new DatavarReplaceCmd(dataVarInfos, labelName, replaceLabelType,
                                                            updateDataLabel.DataVar.DevId);
            UIHelper.Ins.CurObvitec.ObvitecCore.ReplaceDatvar(cmd);
            // References are rebuilt so the next tag search reflects the new bindings.
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            UpdateAddressFrm(dataVarInfos);
        }


        /// <summary>
        /// 普通寄存器替换标签
        /// </summary>
        private void NormalRegisterReplaceToLabel()
        {
            // Binds plain register hits to the label chosen in the replace panel; without one the
            // method stops with a message.
            var currentVariableLabel = this.GetCurrentChoosedLabel();
            if (currentVariableLabel == null)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个标签用来替换"));
                return;
            }
            List<DataVarInfo> dataVarInfos = new List<DataVarInfo>();

            // Same binding-type mapping as LabelReplaceLabel.
            LabelUsedType replaceLabelType = LabelUsedType.NoUsedLabel;
            if (currentVariableLabel.DataVar.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
                replaceLabelType = LabelUsedType.UsedCodeSysLabel;
            else if (currentVariableLabel.DataVar.UsedLabelType == LabelUsedType.UsedPouLabel)
                replaceLabelType = LabelUsedType.UsedPouLabel;
            else if (currentVariableLabel.DataVar.UsedLabelType == LabelUsedType.OmronEIPLabel)
                replaceLabelType = LabelUsedType.OmronEIPLabel;
            else
                replaceLabelType = currentVariableLabel.IsSystemLabel ? LabelUsedType.UsedSystemLabel : LabelUsedType.UsedUserLabel;

            string labelName = currentVariableLabel.LabelName;
            // Each selected row reads NormalSearchBuff at its grid index; the address cell then
            // shows the label name.
            foreach (DataGridViewRow viewRow in this.dgv.SelectedRows)
            {
                // Rows are read without an index check, unlike the register replace paths.
                var keyValue = this.NormalSearchBuff[viewRow.Index];
                DataVarInfo dataVarInfo = keyValue.Value;
                dataVarInfos.Add(dataVarInfo);
                viewRow.Cells["地址"].Value = labelName;
            }
            // One command binds all collected variables to the label.
            DatavarReplaceCmd cmd = new DatavarReplaceCmd(dataVarInfos, labelName, replaceLabelType,
                                                            currentVariableLabel.DataVar.DevId);
            UIHelper.Ins.CurObvitec.ObvitecCore.ReplaceDatvar(cmd);
            ProjectControl.Instance.ProjectPortVarControl.RefreshLabelRefMessage();
            UpdateAddressFrm(dataVarInfos);
        }

        private DataVarIdRef FindDatavarinfosId(DataVarInfo info, int infoId)
        {
            int winId = info.WinNo;
            string name = info.CtrlName;
            return null;
        }


        private void CopyLabelInfoToInfo(DataVarLabel label, DataVarInfo targetInfo)
        {
            targetInfo.RegType = label.DataVar.RegType;
            targetInfo.Addr = label.DataVar.Addr;
            targetInfo.StaNo = label.DataVar.StaNo;
        }
        /// <summary>
        /// 获取替换目标选中的标签
        /// </summary>
        /// <returns></returns>
        private DataVarLabel GetCurrentChoosedLabel()
        {
            // Resolves the replace panel's selection to a label. Device tags are tried first; with
            // no device-tag match the checkbox branches below are tried.
            if (this.isReplaceDeviceLabel)
            {
                if (this.cmbRegReplace.SelectedItem != null)
                {
                    string codeSysTargetName = this.cmbRegReplace.SelectedItem.ToString();
                    var varLabel = cboReplaceDevice.SelectedItem as PrjDev;
                    // A CODESYS node yields its VarInfo, which is null when the node has none.
                    if (varLabel.IsCodeSysDevice)
                        return ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(codeSysTargetName, varLabel.ID)?.VarInfo;
                    if (varLabel.IsOmronEIP)
                        return ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(codeSysTargetName, varLabel.ID);
                    // A POU tag is converted with ToDataVarLabel only when it has a DataVarInfo;
                    // otherwise the result is null.
                    if (varLabel.IsXDPOU)
                    {
                        var pouLabel = ProjectControl.Instance.ProjectPortVarControl.GetPouLabelByNode(codeSysTargetName, varLabel.ID);
                        // Covers both an unknown node and a node without a variable.
                        if (pouLabel?.DataVarInfo == null)
                        {
                            return null;
                        }
                        return pouLabel.ToDataVarLabel();
                    }
                }
            }
            // System labels are looked up only when that checkbox alone is checked; user labels
            // likewise.
            if (this.chkReplaceSystemLabel.Checked && !this.chkReplaceUserLabel.Checked)
            {
                if (this.cmbRegReplace.SelectedItem != null)
                {
                    string sysTargetName = this.cmbRegReplace.SelectedItem.ToString();
                    if (ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabelDic().ContainsKey(sysTargetName))
                    {
                        return ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabelDic()[sysTargetName];
                    }
                }
            }
            else if (!this.chkReplaceSystemLabel.Checked && this.chkReplaceUserLabel.Checked)
            {
                // A name missing from the dictionary falls through to null.
                if (this.cmbRegReplace.SelectedItem != null)
                {
                    string userTargetName = this.cmbRegReplace.SelectedItem.ToString();
                    if (ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabelDic().ContainsKey(userTargetName))
                    {
                        return ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabelDic()[userTargetName];
                    }
                }
            }
            // Plain register mode with no device tag ends here, so callers show their "choose a
            // label" message.
            return null;
        }

        /// <summary>
        /// 获取替换选中的标签  特别注意如何是codesys会返回变量属性  否则返回null
        /// </summary>
        /// <returns></returns>
        private DataVarLabel GetCurrentTargetLabel()
        {
            // Search-side twin of GetCurrentChoosedLabel: POU, CODESYS and Omron devices are
            // checked in that order, then the system and user checkboxes.
            if (cmbDevice.SelectedItem is PrjDev && (cmbDevice.SelectedItem as PrjDev).IsXDPOU)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    string name = this.cmbRegister.SelectedItem.ToString();
                    var varLabel = cmbDevice.SelectedItem as PrjDev;
                    return ProjectControl.Instance.ProjectPortVarControl.GetPouLabelByNode(name, varLabel.ID)?.ToDataVarLabel();
                }
            }
            // For a CODESYS device the node's VarInfo is returned, or null when the node is
            // unknown.
            if (cmbDevice.SelectedItem is PrjDev && (cmbDevice.SelectedItem as PrjDev).IsCodeSysDevice)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    string name = this.cmbRegister.SelectedItem.ToString();
                    var varLabel = cmbDevice.SelectedItem as PrjDev;
                    return ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(name, varLabel.ID)?.VarInfo;
                }
            }
            // Omron labels are found by name and device ID.
            if (cmbDevice.SelectedItem is PrjDev && (cmbDevice.SelectedItem as PrjDev).IsOmronEIP)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    string name = this.cmbRegister.SelectedItem.ToString();
                    var varLabel = cmbDevice.SelectedItem as PrjDev;
                    return ProjectControl.Instance.ProjectPortVarControl.GetOmronVarLabel(name, varLabel.ID);
                }
            }
            // Only one checkbox may be set; both or neither yields null.
            if (this.chkSearchSystemLabel.Checked && !this.chkSearchUserLabel.Checked)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    string sysTargetName = this.cmbRegister.SelectedItem.ToString();
                    if (ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabelDic().ContainsKey(sysTargetName))
                    {
                        return ProjectControl.Instance.ProjectPortVarControl.GetAllSystemLabelDic()[sysTargetName];
                    }
                }
            }
            else if (!this.chkSearchSystemLabel.Checked && this.chkSearchUserLabel.Checked)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    string userTargetName = this.cmbRegister.SelectedItem.ToString();
                    if (ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabelDic().ContainsKey(userTargetName))
                    {
                        return ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabelDic()[userTargetName];
                    }
                }
            }
            // Null makes LabelReplaceLabel stop with "target label not found".
            return null;
        }

        #endregion


        /// <summary>
        /// One tooltip is shared by both register combos.
        /// </summary>
        ToolTip _tip = new ToolTip();

        private void CmbRegReplace_MouseHover(object sender, EventArgs e)
        {
            // Any tooltip still showing is cleared before the new one appears.
            _tip.RemoveAll();
            // Register-type items show an empty tip; tag name items show the selected value, which
            // is the name itself since those lists bind plain strings.
            _tip.Show(this.cmbRegReplace.SelectedItem is OuterDeviceRegInfo ? "" : this.cmbRegReplace.SelectedValue, this.cmbRegReplace);
        }

        private void CmbRegister_MouseHover(object sender, EventArgs e)
        {
            _tip.RemoveAll();
            _tip.Show(this.cmbRegister.SelectedItem is OuterDeviceRegInfo ? "" : this.cmbRegister.SelectedValue, this.cmbRegister);
        }

        #region UI事件

        private void rdbSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on a switch, so only the newly checked one
            // acts; search mode disables the replace panel and both replace buttons.
            if (rdbSearch.Checked)
            {
                this.panelReplace.Enabled = false;
                this.btnReplace.Enabled = false;
                this.btnReplaceAll.Enabled = false;
            }
        }

        private void rdbReplace_CheckedChanged(object sender, EventArgs e)
        {
            // Replace mode enables the replace panel and both replace buttons.
            if (rdbReplace.Checked)
            {
                this.panelReplace.Enabled = true;
                this.btnReplace.Enabled = true;
                this.btnReplaceAll.Enabled = true;
            }
        }
        private void rdbSearchBit_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on the newly checked button.
            if (rdbSearchBit.Checked)
            {
                // Set before the device handlers run, because every binder reads it to pick bit or
                // word items.
                CurrentDataType = 0;
                // Both handlers rerun with null arguments to rebind the search and replace lists
                // for the new mode.
                cboSearchDevice_SelectedIndexChanged(null, null);
                cboReplaceDevice_SelectedIndexChanged(null, null);
            }
        }

        private void rdbSearchWord_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSearchWord.Checked)
            {
                CurrentDataType = 1;
                cboSearchDevice_SelectedIndexChanged(null, null);
                cboReplaceDevice_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 查找设备Combox改变
        /// </summary>
        private void cboSearchDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the search side for the selected device. Label checkboxes are cleared and
            // the picker handler detached first. Tag devices get a one-item tag list, disabled
            // label checkboxes and range controls, and a combo spanning four columns, then return
            // before RefreshSearchPanel.
            if (cmbDevice.SelectedItem != null)
            {
                PrjDev selectedDevice = cmbDevice.SelectedItem as PrjDev;
                // Clearing both checkboxes here means RefreshSearchPanel below takes the
                // register-type branch for plain devices.
                this.chkSearchSystemLabel.Checked = false; ;
                this.chkSearchUserLabel.Checked = false;
                // Detached so binding a tag device does not stack another handler on the combo.
                this.cmbRegister.DropDown -= this.RegcomboBox_Show;
                // The three tag-device branches differ only in the binder called.
                if (selectedDevice.IsCodeSysDevice)
                {
                    BandingCodeSysToComboxByDevId(this.cmbRegister, selectedDevice.ID, this.CurrentDataType, cmbDevice);
                    this.chkSearchUserLabel.Enabled = false;
                    this.chkSearchSystemLabel.Enabled = false;
                    this.labelSearchStationNumber.Visible = false;
                    this.txtSearchStationNumber.Visible = false;
                    this.chkRange.Enabled = false;
                    this.txtRegAddrMin.Enabled = false;
                    this.txtRegAddrMax.Enabled = false;
                    // The combo widens over the hidden station number columns.
                    this.tableLayoutPanel2.SetColumnSpan(cmbRegister, 4);
                    // Skips RefreshSearchPanel, which would bind register types in place of the
                    // tag.
                    return;
                }
                else if (selectedDevice.IsXDPOU)
                {
                    BandingPouToComboxByDevId(this.cmbRegister, selectedDevice.ID, this.CurrentDataType, cmbDevice);
                    this.chkSearchUserLabel.Enabled = false;
                    this.chkSearchSystemLabel.Enabled = false;
                    this.labelSearchStationNumber.Visible = false;
                    this.txtSearchStationNumber.Visible = false;
                    this.chkRange.Enabled = false;
                    this.txtRegAddrMin.Enabled = false;
                    this.txtRegAddrMax.Enabled = false;
                    this.tableLayoutPanel2.SetColumnSpan(cmbRegister, 4);
                    return;
                }
                else if (selectedDevice.IsOmronEIP)
                {
                    BandingOmronToComboxByDevId(this.cmbRegister, selectedDevice.ID, this.CurrentDataType);
                    this.chkSearchUserLabel.Enabled = false;
                    this.chkSearchSystemLabel.Enabled = false;
                    this.labelSearchStationNumber.Visible = false;
                    this.txtSearchStationNumber.Visible = false;
                    this.chkRange.Enabled = false;
                    this.txtRegAddrMin.Enabled = false;
                    this.txtRegAddrMax.Enabled = false;
                    this.tableLayoutPanel2.SetColumnSpan(cmbRegister, 4);
                    return;
                }
                else
                {
                    // Plain devices restore the controls a tag device turned off and shrink the
                    // combo back to one column.
                    this.labelSearchStationNumber.Visible = true;
                    this.txtSearchStationNumber.Visible = true;
                    this.rdbSearchBit.Enabled = true;
                    this.rdbSearchWord.Enabled = true;
                    this.chkRange.Enabled = true;
                    this.txtRegAddrMin.Enabled = true;
                    this.txtRegAddrMax.Enabled = true;
                    this.tableLayoutPanel2.SetColumnSpan(cmbRegister, 1);
                    // The station number is hidden for the local device and shown for any other,
                    // overriding the Visible values above.
                    if (selectedDevice.DevName == "本地设备")
                    {
                        labelSearchStationNumber.Hide();
                        txtSearchStationNumber.Hide();
                    }
                    else
                    {
                        labelSearchStationNumber.Show();
                        txtSearchStationNumber.Show();
                    }

                    // The station number is read from the project point with the selected Id.
                    this.txtSearchStationNumber.Text = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(Convert.ToInt32(cmbDevice.SelectedValue)).StaNo.ToString();
                    // The system-register checkbox is offered only for the local device.
                    this.chkSearchSystemLabel.Enabled = selectedDevice.DevName == "本地设备";
                    var labels = ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel();
                    // The user-label checkbox is offered only when some user label belongs to this
                    // device's ID.
                    this.chkSearchUserLabel.Enabled = (labels.Find(t => t.DataVar.DevId == selectedDevice.ID) != null);
                }
            }
            // Binds register types and shows the range controls, since both label checkboxes are
            // now clear.
            this.RefreshSearchPanel();
        }

        /// <summary>
        /// 替换目标暑寄存器
        /// </summary>
        private void cboReplaceDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboReplaceDevice.SelectedItem != null)
            {
                // Replace-side twin of the search device handler; tag devices disable the address,
                // spinner and offset controls and widen the combo over three columns.
                PrjDev selectedDevice = cboReplaceDevice.SelectedItem as PrjDev;
                // Clearing both checkboxes sends RefreshReplacePanel to the register-type branch
                // for plain devices.
                this.chkReplaceSystemLabel.Checked = false;
                this.chkReplaceUserLabel.Checked = false;
                // Detached so rebinding does not stack another picker handler.
                this.cmbRegReplace.DropDown -= this.RegcomboBox_Show;
                if (selectedDevice.IsCodeSysDevice)
                {
                    BandingCodeSysToComboxByDevId(this.cmbRegReplace, selectedDevice.ID, CurrentDataType, cboReplaceDevice);
                    this.chkReplaceUserLabel.Enabled = false;
                    this.chkReplaceSystemLabel.Enabled = false;
                    this.labelReplaceStationNumber.Visible = false;
                    this.txtReplaceStationNumber.Visible = false;
                    this.nudReplaceAddress.Enabled = false;
                    this.txtRegAddrReplace.Enabled = false;
                    this.chkAddressOffset.Enabled = false;
                    // Skips RefreshReplacePanel, which would bind register types in place of the
                    // tag.
                    this.tlpReplace.SetColumnSpan(this.cmbRegReplace, 3);
                    return;
                }
                else if (selectedDevice.IsXDPOU)
                {
                    this.BandingPouToComboxByDevId(this.cmbRegReplace, selectedDevice.ID, CurrentDataType, cboReplaceDevice);
                    this.chkReplaceUserLabel.Enabled = false;
                    this.chkReplaceSystemLabel.Enabled = false;
                    this.labelReplaceStationNumber.Visible = false;
                    this.txtReplaceStationNumber.Visible = false;
                    this.nudReplaceAddress.Enabled = false;
                    this.txtRegAddrReplace.Enabled = false;
                    this.chkAddressOffset.Enabled = false;
                    this.tlpReplace.SetColumnSpan(this.cmbRegReplace, 3);
                    return;
                }
                else if (selectedDevice.IsOmronEIP)
                {
                    BandingOmronToComboxByDevId(this.cmbRegReplace, selectedDevice.ID, this.CurrentDataType);
                    this.chkReplaceUserLabel.Enabled = false;
                    this.chkReplaceSystemLabel.Enabled = false;
                    this.labelReplaceStationNumber.Visible = false;
                    this.txtReplaceStationNumber.Visible = false;
                    this.nudReplaceAddress.Enabled = false;
                    this.txtRegAddrReplace.Enabled = false;
                    this.chkAddressOffset.Enabled = false;
                    this.tlpReplace.SetColumnSpan(this.cmbRegReplace, 3);
                    return;
                }
                else
                {
                    this.labelReplaceStationNumber.Visible = true;
                    this.txtReplaceStationNumber.Visible = true;
                    this.nudReplaceAddress.Enabled = true;
                    this.txtRegAddrReplace.Enabled = true;
                    this.chkAddressOffset.Enabled = true;
                    // Plain devices re-enable the address controls and shrink the combo back to
                    // one column.
                    this.tlpReplace.SetColumnSpan(this.cmbRegReplace, 1);
                    // The local device has no station number to show.
                    if (selectedDevice.DevName == "本地设备")
                    {
                        labelReplaceStationNumber.Hide();
                        txtReplaceStationNumber.Hide();
                    }
                    else
                    {
                        labelReplaceStationNumber.Show();
                        txtReplaceStationNumber.Show();
                    }
                    // The station number comes from the project point with the selected Id.
                    this.txtReplaceStationNumber.Text = ProjectControl.Instance.ProjectDeviceControl.GetPrjPointById(Convert.ToInt32(cboReplaceDevice.SelectedValue)).StaNo.ToString();
                    // Only the local device offers system registers as a replace target; user
                    // labels need a label on this device.
                    this.chkReplaceSystemLabel.Enabled = selectedDevice.DevName == "本地设备";
                    var labels = ProjectControl.Instance.ProjectPortVarControl.GetAllUserLabel();
                    this.chkReplaceUserLabel.Enabled = (labels.Find(t => t.DataVar.DevId == selectedDevice.ID) != null);
                }
            }
            // Binds register types and shows the replace address controls.
            this.RefreshReplacePanel();
        }

        private void chkSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two search checkboxes exclusive: checking one clears the other through
            // RebindChk, so the cleared box does not run this handler again. Example: with user
            // labels checked, checking system registers clears user labels and binds system label
            // names.
            if (chkSearchSystemLabel.Checked)
            {
                RebindChk(chkSearchUserLabel, new EventHandler(this.chkSearch_CheckedChanged));
            }
            else if (chkSearchUserLabel.Checked)
            {
                RebindChk(chkSearchSystemLabel, new EventHandler(this.chkSearch_CheckedChanged));
            }
            // Runs once per real change, rebinding the register combo for the new mode.
            this.RefreshSearchPanel();
        }

        private void RebindChk(CheckBox box, EventHandler eventBind)
        {
            // Detach, set, reattach: removing a new delegate for the same method and target
            // removes the existing subscription, so the forced change raises no event.
            box.CheckedChanged -= eventBind;
            box.Checked = false;
            // Reattached so the user's own clicks are handled again.
            box.CheckedChanged += eventBind;
        }

        private void chkReplace_CheckedChanged(object sender, EventArgs e)
        {
            // Same exclusive rule for the replace checkboxes.
            if (chkReplaceSystemLabel.Checked)
            {
                RebindChk(chkReplaceUserLabel, new EventHandler(this.chkReplace_CheckedChanged));
            }
            else if (chkReplaceUserLabel.Checked)
            {
                RebindChk(chkReplaceSystemLabel, new EventHandler(this.chkReplace_CheckedChanged));
            }
            this.RefreshReplacePanel();
        }


        private void ChkRange_CheckedChanged(object sender, EventArgs e)
        {
            // Bounds are recomputed from the boxes: with the range box checked from both,
            // otherwise both from the lower address.
            this.searchRangeMin = (int)this.txtRegAddrMin.Address;

            // Unchecking the range makes the search a single address again.
            this.searchRangeMax = this.chkRange.Checked ? (int)this.txtRegAddrMax.Address : this.searchRangeMin;
            OuterDeviceRegInfo regInfo;
            // Offset limits follow the new bounds when the replace combo holds a register type.
            if ((regInfo = this.cmbRegReplace.SelectedItem as OuterDeviceRegInfo) != null)
            {
                this.nudReplaceAddress.Minimum = Math.Min(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
                this.nudReplaceAddress.Maximum = Math.Max(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
            }
            // The upper box and the "~" separator follow the checkbox.
            labelSearchRange.Visible = this.chkRange.Checked;
            this.txtRegAddrMax.Visible = this.chkRange.Checked;
            // In plain replace mode the offset checkbox is offered only with a range; unchecking
            // the range also leaves offset mode, so a single-address hit gets an absolute address.
            if (!this.chkReplaceSystemLabel.Checked && !this.chkReplaceUserLabel.Checked)
            {
                this.chkAddressOffset.Visible = this.chkRange.Checked;
                // Unchecking here runs ChkAddressOffset_CheckedChanged, which swaps the spinner
                // back for the address box.
                if (!chkRange.Checked)
                {
                    chkAddressOffset.Checked = false;
                }
            }
            else
            {
                this.chkAddressOffset.Visible = false;
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A tag device always runs SearchCodeSysLabel, whatever the label checkboxes say.
            if (this.isSearchDeviceLabel)
            {
                if (this.cmbRegister.SelectedItem == null)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个标签"));
                    this.dgv.DataSource = null;
                }
                else
                {
                    // An empty table reports no result and clears the grid, so later replace
                    // clicks find no selected rows.
                    DataTable searchedTable = this.SearchCodeSysLabel();
                    if (searchedTable == null || searchedTable.Rows.Count == 0)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("未能找到结果"));
                        this.dgv.DataSource = null;
                    }
                    else
                    {
                        this.dgv.DataSource = searchedTable;
                        // Headers get the translated captions in place of the fixed column keys.
                        for (int index = 0; index < searchedTable.Columns.Count; index++)
                        {
                            if (dgv.Columns.Count >= index)
                                this.dgv.Columns[index].HeaderText = searchedTable.Columns[index].Caption;
                        }
                    }
                }
            }
            else
            {
                // Neither checkbox means a plain register search by type and address.
                if (!this.chkSearchSystemLabel.Checked && !this.chkSearchUserLabel.Checked)
                {
                    DataTable searchedTable = this.SearchNormal();
                    if (searchedTable == null || searchedTable.Rows.Count == 0)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("未能找到结果"));
                        this.dgv.DataSource = null;
                        return;
                    }
                    else
                    {
                        this.dgv.DataSource = searchedTable;
                        for (int index = 0; index < searchedTable.Columns.Count; index++)
                        {
                            if (dgv.Columns.Count >= index)
                                this.dgv.Columns[index].HeaderText = searchedTable.Columns[index].Caption;
                        }
                    }
                }
                else if (this.chkSearchSystemLabel.Checked && !this.chkSearchUserLabel.Checked)
                {
                    // Label searches need a selected label name; without one the grid is cleared.
                    if (this.cmbRegister.SelectedItem == null)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个标签"));
                        this.dgv.DataSource = null;
                        return;
                    }
                    else
                    {
                        DataTable searchedTable = this.SearchSysTemLabel();
                        if (searchedTable == null || searchedTable.Rows.Count == 0)
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("未能找到结果"));
                            this.dgv.DataSource = null;
                            return;
                        }
                        else
                        {
                            this.dgv.DataSource = searchedTable;
                            for (int index = 0; index < searchedTable.Columns.Count; index++)
                            {
                                if (dgv.Columns.Count >= index)
                                    this.dgv.Columns[index].HeaderText = searchedTable.Columns[index].Caption;
                            }
                        }
                    }

                }
                else if (!this.chkSearchSystemLabel.Checked && this.chkSearchUserLabel.Checked)
                {
                    if (this.cmbRegister.SelectedItem == null)
                    {
                        MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请选择一个标签"));
                        this.dgv.DataSource = null;
                        return;
                    }
                    else
                    {
                        DataTable searchedTable = this.SearchUserLabel();
                        if (searchedTable == null || searchedTable.Rows.Count == 0)
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("未能找到结果"));
                            this.dgv.DataSource = null;
                            return;
                        }
                        else
                        {
                            this.dgv.DataSource = searchedTable;
                            for (int index = 0; index < searchedTable.Columns.Count; index++)
                            {
                                if (dgv.Columns.Count >= index)
                                    this.dgv.Columns[index].HeaderText = searchedTable.Columns[index].Caption;
                            }
                        }
                    }
                }
                // The hidden VarId column only carries the datavarinfoBuff position for normal
                // hits.
                if (this.dgv.Columns.Contains("VarId"))
                {
                    this.dgv.Columns["VarId"].Visible = false;
                }
            }
        }

        private void btnSearchNext_Click(object sender, EventArgs e)
        {
            // Does nothing with no selection.
            if (dgv.SelectedRows.Count == 0)
            {
            }
            else
            {
                // Moves from the first selected row to the row after it; on the last row nothing
                // changes.
                int selectedRow = dgv.SelectedRows[0].Index;
                if (selectedRow < dgv.Rows.Count - 1)
                {
                    dgv.ClearSelection();
                    dgv.Rows[selectedRow + 1].Selected = true;
                    // Setting CurrentCell scrolls the grid to the new row.
                    dgv.CurrentCell = dgv.Rows[selectedRow + 1].Cells[0];
                    int winid = this.GetSelectedRowsWinId();
                    var ctrlName = this.GetSelectedRowsCtrlName();
                    // Rows of global content (window 0) or without a control name are selected but
                    // not navigated to.
                    if (!string.IsNullOrEmpty(ctrlName) && winid != 0)
                    {
                        LocationUsedWin(winid, ctrlName);

                    }
                }
            }

        }
        private void dgv_DataSourceChanged(object sender, EventArgs e)
        {
            // Moving to the next hit makes sense only while a result is bound.
            this.btnSearchNext.Enabled = this.dgv.DataSource != null;
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                // Sorting is switched off because every replace handler reads its buffer at the
                // row's grid index; a sorted grid would rebind the wrong variables.
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }


        private void btnReplace_Click(object sender, EventArgs e)
        {
            // A plain register target needs both replace checkboxes clear and a replace device
            // that is not a tag device; anything else replaces with a label.
            if (!this.chkReplaceSystemLabel.Checked && !this.chkReplaceUserLabel.Checked && !this.isReplaceDeviceLabel)
            {
                this.ReplaceToNormalRegister();

            }
            else
            {
                this.ReplaceToLabel();
            }
            // Remembered for OnOk.
            isRepalced = true;
            // The search reruns so the grid and buffers show the state after replacing; replaced
            // register hits usually drop out of a register search.
            UpdateSearchResult();
        }

        /// <summary>
        /// 全部替换
        /// </summary>
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            // Selects every row, then runs the normal replace path, which prompts once when there
            // is more than one row.
            this.dgv.SelectAll();
            // Null arguments are fine since btnReplace_Click ignores them.
            btnReplace_Click(null, null);

        }

        private void UpdateSearchResult()
        {
            DataTable searchedTable = null;
            // Reruns the last kind of search without any message boxes; the branch order matches
            // btnReplace_Click, with tag devices checked last.
            if (!this.chkSearchSystemLabel.Checked && !this.chkSearchUserLabel.Checked && !this.isSearchDeviceLabel)
            {
                searchedTable = this.SearchNormal();

            }
            else if (this.chkSearchSystemLabel.Checked && !this.chkSearchUserLabel.Checked)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    searchedTable = this.SearchSysTemLabel();
                }
            }
            else if (!this.chkSearchSystemLabel.Checked && this.chkSearchUserLabel.Checked)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    searchedTable = this.SearchUserLabel();
                }
            }
            else if (this.isSearchDeviceLabel)
            {
                if (this.cmbRegister.SelectedItem != null)
                {
                    searchedTable = this.SearchCodeSysLabel();
                }
            }
            // A null table, when no branch ran, clears the grid.
            this.dgv.DataSource = searchedTable;
            if (searchedTable != null)
            {
                for (int index = 0; index < searchedTable.Columns.Count; index++)
                {
                    if (dgv.Columns.Count >= index)
                        this.dgv.Columns[index].HeaderText = searchedTable.Columns[index].Caption;
                }
            }
            // VarId carries no visible data, so it stays hidden after every rerun.
            if (this.dgv.Columns.Contains("VarId"))
            {
                this.dgv.Columns["VarId"].Visible = false;
            }
        }

        private void CmbRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a cleared selection while the combo is rebound.
            if (this.cmbRegister.SelectedItem == null) return;
            OuterDeviceRegInfo regInfo;
            // Only register-type items carry address limits; tag names are skipped.
            if ((regInfo = this.cmbRegister.SelectedItem as OuterDeviceRegInfo) != null)
            {
                var currentDevice = this.cmbDevice.SelectedItem as PrjDev;
                // Both address boxes are reconfigured for the selected register type and the
                // search device, with 1 in bit mode and 4 in word mode.
                this.txtRegAddrMax.InitRegAndType(regInfo, this.rdbSearchBit.Checked ? 1 : 4, 1, currentDevice);
                this.txtRegAddrMin.InitRegAndType(regInfo, this.rdbSearchBit.Checked ? 1 : 4, 1, currentDevice);
                // Shows the register's address format and its range from MinAddr to MaxAddrShown.
                this.label8.Text = string.Format("{0} : {1}[{2} - {3}]", LanguageHelper.Ins.GetValueFromText("格式(范围)"), regInfo.Format, regInfo.MinAddr, regInfo.MaxAddrShown);
                // Bounds are rebuilt from the reconfigured boxes.
                this.searchRangeMin = (int)this.txtRegAddrMin.Address;
                this.searchRangeMax = this.chkRange.Checked ? (int)this.txtRegAddrMax.Address : this.searchRangeMin;

                OuterDeviceRegInfo regInfoReplace;
                // The replace register's offset limits depend on these bounds too, so they are
                // recomputed as well.
                if ((regInfoReplace = this.cmbRegReplace.SelectedItem as OuterDeviceRegInfo) != null)
                {
                    this.nudReplaceAddress.Minimum = Math.Min(regInfoReplace.MinAddr - this.searchRangeMin, regInfoReplace.GetAddrMax() - this.searchRangeMax);
                    this.nudReplaceAddress.Maximum = Math.Max(regInfoReplace.MinAddr - this.searchRangeMin, regInfoReplace.GetAddrMax() - this.searchRangeMax);
                }
            }
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // A double click with no selected row does nothing.
            if (dgv.SelectedRows.Count == 0)
            {
            }
            else
            {
                int selectedRow = dgv.SelectedRows[0].Index;
                // A selected row index of -1 is treated as no row.
                if (selectedRow == -1)
                {
                    return;
                }

                // Navigates to the control of the first selected row when it has a window id and a
                // control name.
                int winid = this.GetSelectedRowsWinId();
                var ctrlName = this.GetSelectedRowsCtrlName();
                if (!string.IsNullOrEmpty(ctrlName) && winid != 0)
                {
                    LocationUsedWin(winid, ctrlName);
                }
            }

        }

        private void LocationUsedWin(int winId, string name)
        {
            // All windows of all page lists are flattened into one list before the id lookup.
            List<HMIWindow> wins = new List<HMIWindow>();
            List<SortedList<int, HMIWindow>> pages = ProjectControl.Instance.ProjectPagesControl.GetAllPages();
            foreach (SortedList<int, HMIWindow> item in pages)
            {
                foreach (HMIWindow win in item.Values)
                {
                    wins.Add(win);
                }
            }
            // An id that matches no window leaves the editor unchanged.
            HMIWindow selectedWin = wins.Find(t => t.WinId == winId);
            if (selectedWin != null)
            {
                // An open document for the window is looked up by window name; when none is found
                // a new workbench is opened.
                WorkbenchFrm selectedwpp = UIHelper.Ins.Frame.IMainForm.FindDoc(selectedWin.WinName) as WorkbenchFrm;
                if (selectedwpp == null)
                {
                    // Opens the window in a new workbench.
                    selectedwpp = this.CreateNewWorkbench(selectedWin);
                }
                UIHelper.Ins.Frame.IMainForm.SelCurDoc(selectedwpp);
                // The workbench's editor is registered with BotchCopyManager, then the app title
                // shows the project and window names.
                BotchCopyManager.Ins.RegisterBatchCopyEvent(selectedwpp.OBVITEC);
                UIHelper.Ins.Frame.IMainForm.SetAppTitle(UIHelper.Ins.Project.Info.PrjName + " - " + selectedWin.WinName);
                var shapes = selectedWin.shapes;
                // The first shape with the row's control name is selected; no match leaves the
                // selection as it was.
                var onShape = shapes.Find(t => t.CtrlName == name);
                if (onShape != null)
                    selectedwpp.OBVITEC.ObvitecCore.SelectCtrlByVarInfo(onShape);
            }
        }

        /// <summary>
        /// 根据选中的画面解引用 重新打开该画面
        /// </summary>
        /// <param name="win"></param>
        private WorkbenchFrm CreateNewWorkbench(HMIWindow win)
        {
            // The workbench is built for the window id, titled with the window name, added as a
            // document and then loaded with the window's shapes.
            WorkbenchFrm newWp = new WorkbenchFrm(win.WinId);
            newWp.Text = win.WinName;

            // Added as a document, with true, before its shapes are set.
            UIHelper.Ins.Frame.IMainForm.AddDoc(newWp, true);
            newWp.SetUnitsData(win);
            return newWp;
        }


        protected override void OnOk()
        {
            // Edit and compile handlers are raised only when the project is not already flagged as
            // edited, with isRepalced telling them whether a replace happened.
            if (!UIHelper.Ins.Project.Setting.IsPrjEdited)
            {
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(isRepalced);
                GlobalAction.Ins.OnComplieHandler?.Invoke(isRepalced);
            }
            // The address view is refreshed every time the dialog is confirmed.
            GlobalAction.Ins.RefreshAddrViewHandler?.Invoke();
        }

        private void cboReplaceReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a cleared selection during rebinding.
            if (this.cmbRegReplace.SelectedItem == null) return;
            OuterDeviceRegInfo regInfo;
            if ((regInfo = this.cmbRegReplace.SelectedItem as OuterDeviceRegInfo) != null)
            {
                this.label5.Text = string.Format("{0}:{1}[{2} - {3}]", LanguageHelper.Ins.GetValueFromText("格式(范围)"), regInfo.Format, regInfo.MinAddr, regInfo.MaxAddrShown);
                // The spinner keeps the register info in its Tag.
                this.nudReplaceAddress.Tag = regInfo;
                var currentDevice = this.cboReplaceDevice.SelectedItem as PrjDev;
                // The replace address box is configured for the register type and the replace
                // device, with 1 in bit mode and 4 in word mode.
                this.txtRegAddrReplace.InitRegAndType(regInfo, this.rdbSearchBit.Checked ? 1 : 4, 1, currentDevice);
                // Offset limits keep the whole shifted search range in this register. Example:
                // register 0..4095 with search range 4000..4090 gives limits -4000 and 5.
                this.nudReplaceAddress.Minimum = Math.Min(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
                this.nudReplaceAddress.Maximum = Math.Max(regInfo.MinAddr - this.searchRangeMin, regInfo.GetAddrMax() - this.searchRangeMax);
            }
        }

        private void ChkAddressOffset_CheckedChanged(object sender, EventArgs e)
        {
            // The spinner and the address box trade table columns so the one in use sits in column
            // 1 next to the label.
            if (this.chkAddressOffset.Checked)
            {
                this.tlpReplace.SetColumn(this.nudReplaceAddress, 1);
                this.tlpReplace.SetColumn(this.txtRegAddrReplace, 4);
            }
            else
            {
                this.tlpReplace.SetColumn(this.nudReplaceAddress, 4);
                this.tlpReplace.SetColumn(this.txtRegAddrReplace, 1);
            }
            // Exactly one of the two is visible: the spinner in offset mode, the address box
            // otherwise.
            this.nudReplaceAddress.Visible = this.chkAddressOffset.Checked;
            this.txtRegAddrReplace.Visible = !this.chkAddressOffset.Checked;
            // The label reads offset or address to match.
            this.label7.Text = this.chkAddressOffset.Checked ? LanguageHelper.Ins.GetValueFromText("偏  移 量") : LanguageHelper.Ins.GetValueFromText("地      址");
        }
        private void UpdateAddressFrm(List<DataVarInfo> varInfos)
        {
            // Collects each affected shape once, found by window number and control name.
            List<BaseShape> shapes = new List<BaseShape>();
            foreach (DataVarInfo item in varInfos)
            {
                BaseShape shape = ProjectControl.Instance.ProjectPagesControl.GetBaseShape(item.WinNo, item.CtrlName);
                // Shapes that cannot be found are skipped, and a shape used by several replaced
                // variables is added once.
                if (shape != null && !shapes.Contains(shape))
                { shapes.Add(shape); }
            }
            // The address preview window is looked up by its key and handed the shapes.
            IWinAddress win = HMICore.Ins.Frame.IMainForm.GetWin<IWinAddress>("地址预览");
            win.UpdateDataVars(shapes);
        }
        #endregion

        #region 界面
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components, then lets the base form dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private RadioButton rdbReplace;
        private RadioButton rdbSearch;
        private GroupBox groupBox1;
        private RadioButton rdbSearchWord;
        private RadioButton rdbSearchBit;
        /// <summary>
        /// Items come from windowsMessages; SelectedValue is the window number, -1 for all windows.
        /// </summary>
        private ComboBox cboSearchWindowRange;
        private Label label1;
        private GroupBox groupBox2;
        private Panel panel2;
        /// <summary>
        /// Grid rows keep the order of the search buffer; every replace handler uses the row index
        /// as the buffer index.
        /// </summary>
        private DataGridView dgv;

        private Label labelSearchRange;
        private CheckBox chkRange;
        /// <summary>
        /// Holds either OuterDeviceRegInfo register types or plain tag name strings, depending on
        /// the device and the checkboxes; the handlers test the item type before using it.
        /// </summary>
        private ComboBoxWithToolTip cmbRegister;
        private ComboBox cmbDevice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private CheckBox chkSearchUserLabel;
        private CheckBox chkSearchSystemLabel;
        private Panel panel4;
        private Panel panelReplace;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Replace-side register combo, holding register types or tag names the same way as
        /// cmbRegister.
        /// </summary>
        private ComboBoxWithToolTip cmbRegReplace;
        private ComboBox cboReplaceDevice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private CheckBox chkAddressOffset;
        /// <summary>
        /// Used as an offset in offset mode; its limits are recomputed whenever a search bound or
        /// the replace register changes.
        /// </summary>
        private NumericUpDown nudReplaceAddress;
        private Button btnReplaceAll;
        private Button btnReplace;
        private Button btnSearchNext;
        private Button btnSearch;
        private CheckBox chkReplaceUserLabel;
        private CheckBox chkReplaceSystemLabel;
        private System.Windows.Forms.Label label5;
        private Label labelSearchStationNumber;
        private Label labelReplaceStationNumber;
        private TextBox txtSearchStationNumber;
        private TextBox txtReplaceStationNumber;
        private System.Windows.Forms.Label label8;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tlpReplace;
        /// <summary>
        /// Lower search address; with the range box unchecked it is the only address searched.
        /// </summary>
        private RegisterAddressBox txtRegAddrMin;
        private RegisterAddressBox txtRegAddrMax;
        /// <summary>
        /// Absolute replace address, ignored in offset mode.
        /// </summary>
        private RegisterAddressBox txtRegAddrReplace;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbReplace = new System.Windows.Forms.RadioButton();
            this.rdbSearch = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtRegAddrMax = new RegisterAddressBox(this.components);
            this.cboSearchWindowRange = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rdbSearchBit = new System.Windows.Forms.RadioButton();
            this.chkSearchUserLabel = new System.Windows.Forms.CheckBox();
            this.chkRange = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkSearchSystemLabel = new System.Windows.Forms.CheckBox();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRegister = new ComboBoxWithToolTip();
            this.labelSearchStationNumber = new System.Windows.Forms.Label();
            this.txtSearchStationNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbSearchWord = new System.Windows.Forms.RadioButton();
            this.labelSearchRange = new System.Windows.Forms.Label();
            this.txtRegAddrMin = new RegisterAddressBox(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnSearchNext = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panelReplace = new System.Windows.Forms.Panel();
            this.tlpReplace = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.chkAddressOffset = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtReplaceStationNumber = new System.Windows.Forms.TextBox();
            this.chkReplaceUserLabel = new System.Windows.Forms.CheckBox();
            this.nudReplaceAddress = new System.Windows.Forms.NumericUpDown();
            this.cboReplaceDevice = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelReplaceStationNumber = new System.Windows.Forms.Label();
            this.chkReplaceSystemLabel = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbRegReplace = new ComboBoxWithToolTip();
            this.txtRegAddrReplace = new RegisterAddressBox(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelReplace.SuspendLayout();
            this.tlpReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReplaceAddress)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 177F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 650);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbReplace);
            this.panel1.Controls.Add(this.rdbSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(486, 24);
            this.panel1.TabIndex = 0;
            // 
            // rdbReplace
            // 
            this.rdbReplace.AutoSize = true;
            this.rdbReplace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbReplace.Location = new System.Drawing.Point(298, 1);
            this.rdbReplace.Name = "rdbReplace";
            this.rdbReplace.Size = new System.Drawing.Size(50, 21);
            this.rdbReplace.TabIndex = 1;
            this.rdbReplace.Text = "替换";
            this.rdbReplace.UseVisualStyleBackColor = true;
            this.rdbReplace.CheckedChanged += new System.EventHandler(this.rdbReplace_CheckedChanged);
            // 
            // rdbSearch
            // 
            this.rdbSearch.AutoSize = true;
            this.rdbSearch.Checked = true;
            this.rdbSearch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbSearch.Location = new System.Drawing.Point(65, 1);
            this.rdbSearch.Name = "rdbSearch";
            this.rdbSearch.Size = new System.Drawing.Size(50, 21);
            this.rdbSearch.TabIndex = 0;
            this.rdbSearch.TabStop = true;
            this.rdbSearch.Text = "查找";
            this.rdbSearch.UseVisualStyleBackColor = true;
            this.rdbSearch.CheckedChanged += new System.EventHandler(this.rdbSearch_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(486, 200);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查找";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.txtRegAddrMax, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboSearchWindowRange, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.rdbSearchBit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkSearchUserLabel, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.chkRange, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkSearchSystemLabel, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbDevice, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbRegister, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelSearchStationNumber, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtSearchStationNumber, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdbSearchWord, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelSearchRange, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtRegAddrMin, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(473, 180);
            this.tableLayoutPanel2.TabIndex = 23;
            // 
            // txtRegAddrMax
            // 
            this.txtRegAddrMax.Address = ((long)(0));
            this.txtRegAddrMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtRegAddrMax, 2);
            this.txtRegAddrMax.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRegAddrMax.Location = new System.Drawing.Point(237, 123);
            this.txtRegAddrMax.Name = "txtRegAddrMax";
            this.txtRegAddrMax.Size = new System.Drawing.Size(109, 23);
            this.txtRegAddrMax.TabIndex = 24;
            this.txtRegAddrMax.Text = "0";
            this.txtRegAddrMax.Visible = false;
            // 
            // cboSearchWindowRange
            // 
            this.cboSearchWindowRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.SetColumnSpan(this.cboSearchWindowRange, 3);
            this.cboSearchWindowRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchWindowRange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSearchWindowRange.FormattingEnabled = true;
            this.cboSearchWindowRange.Location = new System.Drawing.Point(62, 3);
            this.cboSearchWindowRange.MaxDropDownItems = 20;
            this.cboSearchWindowRange.Name = "cboSearchWindowRange";
            this.cboSearchWindowRange.Size = new System.Drawing.Size(204, 25);
            this.cboSearchWindowRange.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label8, 6);
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(3, 156);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(467, 17);
            this.label8.TabIndex = 22;
            this.label8.Text = "格式(范围):DDDD[范围:0-4095]";
            // 
            // rdbSearchBit
            // 
            this.rdbSearchBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbSearchBit.AutoSize = true;
            this.rdbSearchBit.Checked = true;
            this.rdbSearchBit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbSearchBit.Location = new System.Drawing.Point(62, 34);
            this.rdbSearchBit.Name = "rdbSearchBit";
            this.rdbSearchBit.Size = new System.Drawing.Size(62, 21);
            this.rdbSearchBit.TabIndex = 2;
            this.rdbSearchBit.TabStop = true;
            this.rdbSearchBit.Text = "位地址";
            this.rdbSearchBit.UseVisualStyleBackColor = true;
            this.rdbSearchBit.CheckedChanged += new System.EventHandler(this.rdbSearchBit_CheckedChanged);
            // 
            // chkSearchUserLabel
            // 
            this.chkSearchUserLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSearchUserLabel.AutoSize = true;
            this.chkSearchUserLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSearchUserLabel.Location = new System.Drawing.Point(352, 94);
            this.chkSearchUserLabel.Name = "chkSearchUserLabel";
            this.chkSearchUserLabel.Size = new System.Drawing.Size(87, 21);
            this.chkSearchUserLabel.TabIndex = 18;
            this.chkSearchUserLabel.Text = "自定义标签";
            this.chkSearchUserLabel.UseVisualStyleBackColor = true;
            this.chkSearchUserLabel.CheckedChanged += new System.EventHandler(this.chkSearch_CheckedChanged);
            // 
            // chkRange
            // 
            this.chkRange.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRange.AutoSize = true;
            this.chkRange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRange.Location = new System.Drawing.Point(5, 124);
            this.chkRange.Name = "chkRange";
            this.chkRange.Size = new System.Drawing.Size(51, 21);
            this.chkRange.TabIndex = 7;
            this.chkRange.Text = "范围";
            this.chkRange.UseVisualStyleBackColor = true;
            this.chkRange.CheckedChanged += new System.EventHandler(this.ChkRange_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 66);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "设      备";
            // 
            // chkSearchSystemLabel
            // 
            this.chkSearchSystemLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSearchSystemLabel.AutoSize = true;
            this.chkSearchSystemLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSearchSystemLabel.Location = new System.Drawing.Point(352, 64);
            this.chkSearchSystemLabel.Name = "chkSearchSystemLabel";
            this.chkSearchSystemLabel.Size = new System.Drawing.Size(87, 21);
            this.chkSearchSystemLabel.TabIndex = 17;
            this.chkSearchSystemLabel.Text = "系统寄存器";
            this.chkSearchSystemLabel.UseVisualStyleBackColor = true;
            this.chkSearchSystemLabel.CheckedChanged += new System.EventHandler(this.chkSearch_CheckedChanged);
            // 
            // cmbDevice
            // 
            this.cmbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.cmbDevice, 4);
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDevice.FormattingEnabled = true;
            this.cmbDevice.Location = new System.Drawing.Point(62, 63);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(284, 25);
            this.cmbDevice.TabIndex = 11;
            this.cmbDevice.SelectedIndexChanged += new System.EventHandler(this.cboSearchDevice_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(3, 96);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "地址类型";
            // 
            // cmbRegister
            // 
            this.cmbRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegister.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRegister.FormattingEnabled = true;
            this.cmbRegister.HasTip = true;
            this.cmbRegister.Location = new System.Drawing.Point(62, 93);
            this.cmbRegister.Name = "cmbRegister";
            this.cmbRegister.SelectedValue = "";
            this.cmbRegister.ShowID = false;
            this.cmbRegister.Size = new System.Drawing.Size(144, 25);
            this.cmbRegister.TabIndex = 12;
            this.cmbRegister.Text = null;
            this.cmbRegister.ValueMember = null;
            this.cmbRegister.SelectedIndexChanged += new System.EventHandler(this.CmbRegister_SelectedIndexChanged);
            // 
            // labelSearchStationNumber
            // 
            this.labelSearchStationNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSearchStationNumber.AutoSize = true;
            this.labelSearchStationNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSearchStationNumber.Location = new System.Drawing.Point(237, 96);
            this.labelSearchStationNumber.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelSearchStationNumber.Name = "labelSearchStationNumber";
            this.labelSearchStationNumber.Size = new System.Drawing.Size(32, 17);
            this.labelSearchStationNumber.TabIndex = 19;
            this.labelSearchStationNumber.Text = "站号";
            this.labelSearchStationNumber.Visible = false;
            // 
            // txtSearchStationNumber
            // 
            this.txtSearchStationNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchStationNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchStationNumber.Location = new System.Drawing.Point(272, 93);
            this.txtSearchStationNumber.Name = "txtSearchStationNumber";
            this.txtSearchStationNumber.ReadOnly = true;
            this.txtSearchStationNumber.Size = new System.Drawing.Size(74, 23);
            this.txtSearchStationNumber.TabIndex = 20;
            this.txtSearchStationNumber.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找范围";
            // 
            // rdbSearchWord
            // 
            this.rdbSearchWord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbSearchWord.AutoSize = true;
            this.rdbSearchWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbSearchWord.Location = new System.Drawing.Point(272, 34);
            this.rdbSearchWord.Name = "rdbSearchWord";
            this.rdbSearchWord.Size = new System.Drawing.Size(62, 21);
            this.rdbSearchWord.TabIndex = 3;
            this.rdbSearchWord.Text = "字地址";
            this.rdbSearchWord.UseVisualStyleBackColor = true;
            this.rdbSearchWord.CheckedChanged += new System.EventHandler(this.rdbSearchWord_CheckedChanged);
            // 
            // labelSearchRange
            // 
            this.labelSearchRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSearchRange.AutoSize = true;
            this.labelSearchRange.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchRange.Location = new System.Drawing.Point(212, 125);
            this.labelSearchRange.Name = "labelSearchRange";
            this.labelSearchRange.Size = new System.Drawing.Size(19, 20);
            this.labelSearchRange.TabIndex = 16;
            this.labelSearchRange.Text = "~";
            this.labelSearchRange.Visible = false;
            // 
            // txtRegAddrMin
            // 
            this.txtRegAddrMin.Address = ((long)(0));
            this.txtRegAddrMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegAddrMin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRegAddrMin.Location = new System.Drawing.Point(62, 123);
            this.txtRegAddrMin.Name = "txtRegAddrMin";
            this.txtRegAddrMin.Size = new System.Drawing.Size(144, 23);
            this.txtRegAddrMin.TabIndex = 23;
            this.txtRegAddrMin.Text = "0";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.panelReplace);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 239);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(486, 171);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "替换";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnReplaceAll);
            this.panel4.Controls.Add(this.btnReplace);
            this.panel4.Controls.Add(this.btnSearchNext);
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(10, 135);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(473, 33);
            this.panel4.TabIndex = 1;
            // 
            // btnReplaceAll
            // 
            this.btnReplaceAll.Enabled = false;
            this.btnReplaceAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplaceAll.Location = new System.Drawing.Point(391, 6);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(80, 24);
            this.btnReplaceAll.TabIndex = 3;
            this.btnReplaceAll.Text = "全部替换";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Enabled = false;
            this.btnReplace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplace.Location = new System.Drawing.Point(305, 6);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(80, 24);
            this.btnReplace.TabIndex = 2;
            this.btnReplace.Text = "替换";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnSearchNext
            // 
            this.btnSearchNext.Enabled = false;
            this.btnSearchNext.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchNext.Location = new System.Drawing.Point(219, 6);
            this.btnSearchNext.Name = "btnSearchNext";
            this.btnSearchNext.Size = new System.Drawing.Size(80, 24);
            this.btnSearchNext.TabIndex = 1;
            this.btnSearchNext.Text = "查找下一个";
            this.btnSearchNext.UseVisualStyleBackColor = true;
            this.btnSearchNext.Click += new System.EventHandler(this.btnSearchNext_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(133, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelReplace
            // 
            this.panelReplace.Controls.Add(this.tlpReplace);
            this.panelReplace.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReplace.Enabled = false;
            this.panelReplace.Location = new System.Drawing.Point(10, 17);
            this.panelReplace.Name = "panelReplace";
            this.panelReplace.Size = new System.Drawing.Size(473, 115);
            this.panelReplace.TabIndex = 0;
            // 
            // tlpReplace
            // 
            this.tlpReplace.ColumnCount = 5;
            this.tlpReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReplace.Controls.Add(this.label5, 0, 3);
            this.tlpReplace.Controls.Add(this.chkAddressOffset, 2, 2);
            this.tlpReplace.Controls.Add(this.label6, 0, 0);
            this.tlpReplace.Controls.Add(this.txtReplaceStationNumber, 3, 1);
            this.tlpReplace.Controls.Add(this.chkReplaceUserLabel, 4, 1);
            this.tlpReplace.Controls.Add(this.nudReplaceAddress, 4, 2);
            this.tlpReplace.Controls.Add(this.cboReplaceDevice, 1, 0);
            this.tlpReplace.Controls.Add(this.label7, 0, 2);
            this.tlpReplace.Controls.Add(this.labelReplaceStationNumber, 2, 1);
            this.tlpReplace.Controls.Add(this.chkReplaceSystemLabel, 4, 0);
            this.tlpReplace.Controls.Add(this.label4, 0, 1);
            this.tlpReplace.Controls.Add(this.cmbRegReplace, 1, 1);
            this.tlpReplace.Controls.Add(this.txtRegAddrReplace, 1, 2);
            this.tlpReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReplace.Location = new System.Drawing.Point(0, 0);
            this.tlpReplace.Name = "tlpReplace";
            this.tlpReplace.RowCount = 4;
            this.tlpReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpReplace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReplace.Size = new System.Drawing.Size(473, 115);
            this.tlpReplace.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.tlpReplace.SetColumnSpan(this.label5, 5);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(3, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(467, 17);
            this.label5.TabIndex = 21;
            this.label5.Text = "格式(范围):DDDD[范围:0-4095]";
            // 
            // chkAddressOffset
            // 
            this.chkAddressOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAddressOffset.AutoSize = true;
            this.tlpReplace.SetColumnSpan(this.chkAddressOffset, 2);
            this.chkAddressOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAddressOffset.Location = new System.Drawing.Point(212, 64);
            this.chkAddressOffset.Name = "chkAddressOffset";
            this.chkAddressOffset.Size = new System.Drawing.Size(99, 21);
            this.chkAddressOffset.TabIndex = 19;
            this.chkAddressOffset.Text = "地址同步偏移";
            this.chkAddressOffset.UseVisualStyleBackColor = true;
            this.chkAddressOffset.Visible = false;
            this.chkAddressOffset.CheckedChanged += new System.EventHandler(this.ChkAddressOffset_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "设      备";
            // 
            // txtReplaceStationNumber
            // 
            this.txtReplaceStationNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceStationNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReplaceStationNumber.Location = new System.Drawing.Point(272, 33);
            this.txtReplaceStationNumber.Name = "txtReplaceStationNumber";
            this.txtReplaceStationNumber.ReadOnly = true;
            this.txtReplaceStationNumber.Size = new System.Drawing.Size(74, 23);
            this.txtReplaceStationNumber.TabIndex = 21;
            // 
            // chkReplaceUserLabel
            // 
            this.chkReplaceUserLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReplaceUserLabel.AutoSize = true;
            this.chkReplaceUserLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkReplaceUserLabel.Location = new System.Drawing.Point(352, 34);
            this.chkReplaceUserLabel.Name = "chkReplaceUserLabel";
            this.chkReplaceUserLabel.Size = new System.Drawing.Size(87, 21);
            this.chkReplaceUserLabel.TabIndex = 20;
            this.chkReplaceUserLabel.Text = "自定义标签";
            this.chkReplaceUserLabel.UseVisualStyleBackColor = true;
            this.chkReplaceUserLabel.CheckedChanged += new System.EventHandler(this.chkReplace_CheckedChanged);
            // 
            // nudReplaceAddress
            // 
            this.nudReplaceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudReplaceAddress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudReplaceAddress.Location = new System.Drawing.Point(352, 63);
            this.nudReplaceAddress.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.nudReplaceAddress.Name = "nudReplaceAddress";
            this.nudReplaceAddress.Size = new System.Drawing.Size(118, 23);
            this.nudReplaceAddress.TabIndex = 18;
            this.nudReplaceAddress.Visible = false;
            // 
            // cboReplaceDevice
            // 
            this.cboReplaceDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReplace.SetColumnSpan(this.cboReplaceDevice, 3);
            this.cboReplaceDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReplaceDevice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboReplaceDevice.FormattingEnabled = true;
            this.cboReplaceDevice.Location = new System.Drawing.Point(62, 3);
            this.cboReplaceDevice.Name = "cboReplaceDevice";
            this.cboReplaceDevice.Size = new System.Drawing.Size(284, 25);
            this.cboReplaceDevice.TabIndex = 15;
            this.cboReplaceDevice.SelectedIndexChanged += new System.EventHandler(this.cboReplaceDevice_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(3, 66);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 17;
            this.label7.Text = "地      址";
            // 
            // labelReplaceStationNumber
            // 
            this.labelReplaceStationNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelReplaceStationNumber.AutoSize = true;
            this.labelReplaceStationNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelReplaceStationNumber.Location = new System.Drawing.Point(237, 36);
            this.labelReplaceStationNumber.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelReplaceStationNumber.Name = "labelReplaceStationNumber";
            this.labelReplaceStationNumber.Size = new System.Drawing.Size(32, 17);
            this.labelReplaceStationNumber.TabIndex = 22;
            this.labelReplaceStationNumber.Text = "站号";
            // 
            // chkReplaceSystemLabel
            // 
            this.chkReplaceSystemLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReplaceSystemLabel.AutoSize = true;
            this.chkReplaceSystemLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkReplaceSystemLabel.Location = new System.Drawing.Point(352, 4);
            this.chkReplaceSystemLabel.Name = "chkReplaceSystemLabel";
            this.chkReplaceSystemLabel.Size = new System.Drawing.Size(87, 21);
            this.chkReplaceSystemLabel.TabIndex = 19;
            this.chkReplaceSystemLabel.Text = "系统寄存器";
            this.chkReplaceSystemLabel.UseVisualStyleBackColor = true;
            this.chkReplaceSystemLabel.CheckedChanged += new System.EventHandler(this.chkReplace_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(3, 36);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 14;
            this.label4.Text = "地址类型";
            // 
            // cmbRegReplace
            // 
            this.cmbRegReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegReplace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegReplace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRegReplace.FormattingEnabled = true;
            this.cmbRegReplace.HasTip = true;
            this.cmbRegReplace.Location = new System.Drawing.Point(62, 33);
            this.cmbRegReplace.Name = "cmbRegReplace";
            this.cmbRegReplace.SelectedValue = "";
            this.cmbRegReplace.ShowID = false;
            this.cmbRegReplace.Size = new System.Drawing.Size(144, 25);
            this.cmbRegReplace.TabIndex = 16;
            this.cmbRegReplace.Text = null;
            this.cmbRegReplace.ValueMember = null;
            this.cmbRegReplace.SelectedIndexChanged += new System.EventHandler(this.cboReplaceReg_SelectedIndexChanged);
            // 
            // txtRegAddrReplace
            // 
            this.txtRegAddrReplace.Address = ((long)(0));
            this.txtRegAddrReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegAddrReplace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRegAddrReplace.Location = new System.Drawing.Point(62, 63);
            this.txtRegAddrReplace.Name = "txtRegAddrReplace";
            this.txtRegAddrReplace.Size = new System.Drawing.Size(144, 23);
            this.txtRegAddrReplace.TabIndex = 23;
            this.txtRegAddrReplace.Text = "0";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgv);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 416);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(486, 231);
            this.panel2.TabIndex = 3;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(486, 231);
            this.dgv.TabIndex = 0;
            this.dgv.DataSourceChanged += new System.EventHandler(this.dgv_DataSourceChanged);
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // SearchAndReplaceAddrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(498, 690);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SearchAndReplaceAddrForm";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Text = "查找与替换";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelReplace.ResumeLayout(false);
            this.tlpReplace.ResumeLayout(false);
            this.tlpReplace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReplaceAddress)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
