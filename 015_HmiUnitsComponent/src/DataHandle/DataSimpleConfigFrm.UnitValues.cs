
/*
 * Backs a dialog that edits one data-sampling unit, loading it into the controls and writing the
 * controls back into it. The constructor deep-copies the incoming SimpleConfig and edits either an
 * existing row of that copy or a new DataSimpleUnit. The Get* methods and
 * LoadDataSampleUnitFrmInfo push the unit's values into radio buttons, checkboxes and fields. On
 * the way back, SetRadioProperty, SetDataSampleUnitProperty, SetDataVarId and SetSimpleTableValue
 * read the controls, update the variable references and place the unit in the copied table. The
 * numeric codes stored on the unit, such as CollectMode 0/1/2, are the same ones the Get methods
 * read and the Select methods produce.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.Project.Units;
using Hmi.Project.Units.Data;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Newtonsoft.Json;

namespace Hmi.Units.Component.DataHandle {
    /// <summary>
    /// *配置 简单组态
    /// </summary>
    public partial class DataSimpleConfigFrm : HMIBaseForm {
        private Dictionary<Button, int[]> btnInfo = new Dictionary<Button, int[]>();
        /// <summary>
        /// Fixed name lists for data type and data format, held in BindingLists so they can serve
        /// as control data sources.
        /// </summary>
        private BindingList<string> dataTypeSource = new BindingList<string>() { "Byte", "Word", "DWord", "DDWord", "String" };
        private BindingList<string> dataFormatSource = new BindingList<string>() { "BCD ", "Hex", "Signed", "Unsigned", "Float" };
        /// <summary>
        /// Only one slot holds the real trigger address at a time; GetVarInfoInitialValue fills the
        /// other slot with a NullID reference.
        /// </summary>
        private DataVarIdRef[] wordOrBitRef = new DataVarIdRef[2];//wordOrBitRef[0]是Bit wordOrBitRef[1]是word
        private DataVarInfo[] wordOrBitVarInfo = new DataVarInfo[2];
        private List<SimpleChannel> channelDisPlayers { get; set; }
        /// <summary>
        /// Keeps the caller's original config reference; all editing happens on the deep copy held
        /// in simpleConfig.
        /// </summary>
        public SimpleConfig SampleCfg {
            get { return sampleCfg; }
            set { sampleCfg = value; }
        }
        private SimpleConfig sampleCfg = new SimpleConfig();
        public string OpenStyleCtrlName {
            get { return openStyleCtrlName; }
            set { openStyleCtrlName = value; }
        }
        /// <summary>
        /// Set to true only while the constructor wires up the controls, and false once it returns.
        /// </summary>
        private bool isLoad = false;
        private Dictionary<int, ComboBox> preCtype = new Dictionary<int, ComboBox>();
        private Dictionary<int, ComboBox> preCFormat = new Dictionary<int, ComboBox>();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Order matters here: controls must exist before language and address-picker settings are
        /// applied. The working unit must be chosen before data binding and initialisation read it.
        /// isLoad brackets that whole setup.
        /// </summary>
        public DataSimpleConfigFrm(SimpleConfig simpleConfig , string openFileDialogInput) {
            InitializeComponent();
            ResetUIByLanguager();
            isLoad = true;
            LanguageHelper.Ins.SetControlLaunguage(this);
            gapReadAddr.IsShowCodeSysDevice = true;
            gapReadAddr.IsLabelArray = true;
            sampleCfg = simpleConfig;
            OpenStyleCtrlName = openFileDialogInput;
            // A binary deep copy, so edits made in the dialog do not touch the caller's
            // SimpleConfig until the copy is used.
            this.simpleConfig = SerializableHelper.DeepCopyByBinary<SimpleConfig>(simpleConfig);
            // When modifying, this is the row object inside the copied list, so later writes to
            // dataSimpleUnit change that row directly.
            dataSimpleUnit = this.simpleConfig.ModifyFlag ? this.simpleConfig.DataSimpleUintsLst[simpleConfig.SimpleTableRowIndex] : new DataSimpleUnit();
            BandDataSource();
            WholeEventRegisterGate();
            SimpleFrmInit();
            Load += Frm_Load;
            isLoad = false;
        }

        /// <summary>
        /// Maps the unit's stored codes onto radio groups: CollectMode 0 cycle, 1 trigger, 2 fixed;
        /// TrigerBitMode 1 bit, 2 word; StoreMode 1 or 2; FileNameMode 1 to 3. A code matching none
        /// of these leaves every button in that group unchecked.
        /// </summary>
        private void GetRadioButtonState() {
            rdoCycleSimple.Checked = dataSimpleUnit.CollectMode == 0;
            rdoTrrigerSimple.Checked = dataSimpleUnit.CollectMode == 1;
            rdoFixMode.Checked = dataSimpleUnit.CollectMode == 2;
            rdoBit.Checked = dataSimpleUnit.TrigerBitMode == 1;
            rdoWord.Checked = dataSimpleUnit.TrigerBitMode == 2;
            rdoClearSimpleAgian.Checked = dataSimpleUnit.StoreMode == 1;
            rdoStopSimple.Checked = dataSimpleUnit.StoreMode == 2;
            // The capacity unit index must be in place before SetCapacoty runs.
            cmbCapacity.SelectedIndex = dataSimpleUnit.NumUnit;
            SetCapacoty(false);
            // Storage location keys 1 to 3 are the same values SelectStoreLocation later reads
            // back through GetCheckValue.
            Dictionary<int, string> storePositions = new Dictionary<int, string>();
            storePositions.Add(1, LanguageHelper.Ins.GetValueFromText("HMI"));
            storePositions.Add(2, LanguageHelper.Ins.GetValueFromText("SD卡"));
            storePositions.Add(3, LanguageHelper.Ins.GetValueFromText("U盘"));
            generalStoragePosPanel.SetKeyValue(storePositions, dataSimpleUnit.StoreLocation);
            // Tightens the storage radios after SetKeyValue lays them out. With exactly three
            // child controls, the first radio is narrowed by 5 and the others shifted left by 8.
            // Otherwise all are narrowed by 13 and shifted left by 0, 20 and 30. Keys the panel
            // reports as notFound are skipped.
            for (int key = 1; key <= 3; key++) {
                Rectangle rect = generalStoragePosPanel.GetRadioLocationAndSize(key);
                if (rect == generalStoragePosPanel.notFound) {
                    continue;
                }
                if (generalStoragePosPanel.Controls.Count == 3) {
                    if (key == 1) {
                        generalStoragePosPanel.SetRadioLocationAndSize(key, new Rectangle(rect.X, rect.Y, rect.Width - 5, rect.Height));
                    } else if (key == 2) {
                        generalStoragePosPanel.SetRadioLocationAndSize(key, new Rectangle(rect.X - 8, rect.Y, rect.Width, rect.Height));
                    } else if (key == 3) {
                        generalStoragePosPanel.SetRadioLocationAndSize(key, new Rectangle(rect.X - 8, rect.Y, rect.Width, rect.Height));
                    }
                } else {
                    if (key == 1) {
                        generalStoragePosPanel.SetRadioLocationAndSize(key, new Rectangle(rect.X, rect.Y, rect.Width - 13, rect.Height));
                    } else if (key == 2) {
                        generalStoragePosPanel.SetRadioLocationAndSize(key, new Rectangle(rect.X - 20, rect.Y, rect.Width - 13, rect.Height));
                    } else if (key == 3) {
                        generalStoragePosPanel.SetRadioLocationAndSize(key, new Rectangle(rect.X - 30, rect.Y, rect.Width - 13, rect.Height));
                    }
                }
            }
            rdoFileFixed.Checked = dataSimpleUnit.FileNameMode == 1;
            rdoDataFile.Checked = dataSimpleUnit.FileNameMode == 2;
            rdoDynamicFile.Checked = dataSimpleUnit.FileNameMode == 3;
        }

        /// <summary>
        /// Each optional register checkbox is ticked when its variable id is non-empty; export is
        /// judged by ExportReg[0] alone.
        /// </summary>
        private void GetCheckBoxState() {
            chkContinueAddr.Checked = dataSimpleUnit.IsContinueAddr;
            chkSimpleCtrl.Checked = !dataSimpleUnit.SimpleCtrlVarId.IsEmpty;
            chkFullNotice.Checked = !dataSimpleUnit.FullNoticeVarId.IsEmpty;
            chkExportControl.Checked = !dataSimpleUnit.ExportReg[0].IsEmpty;
            chkClearData.Checked = !dataSimpleUnit.ClearDataVarId.IsEmpty;
            chkSimpleCycle.Checked = !dataSimpleUnit.SimpleCycleVarId.IsEmpty;
            chkSetValue.Checked = !dataSimpleUnit.TrigerValueVarId.IsEmpty;
            chkSaveTimeLimit.Checked = dataSimpleUnit.IsFileSaveTimeLimit;
            chkSimpleFrequency.Checked = !dataSimpleUnit.SimpleFrequencyVarId.IsEmpty;
        }

        /// <summary>
        /// Resolves each stored variable id into its info object and button. The final argument is
        /// 0 for the control, full-notice, clear-data and bit-trigger addresses, and 2 for the
        /// rest.
        /// </summary>
        private void GetVarInfoInitialValue() {
            PartHelper.SetVarIdInit(dataSimpleUnit.SimpleCtrlVarId, ref simpleCtrlVarInfo, btnSamplectrl, portVarInfos, 0);
            PartHelper.SetVarIdInit(dataSimpleUnit.SimpleFrequencyVarId, ref simpleFrequencyVarInfo, btnRegSimpleFrequency, portVarInfos, 2);
            PartHelper.SetVarIdInit(dataSimpleUnit.SimpleCycleVarId, ref simpleCycleVarInfo, btnSimpleCycle, portVarInfos, 2);
            PartHelper.SetVarIdInit(dataSimpleUnit.FullNoticeVarId, ref fullNoticeVarInfo, btnFullNotice, portVarInfos, 0);
            PartHelper.SetVarIdInit(dataSimpleUnit.ClearDataVarId, ref clearDataVarInfo, btnClearData, portVarInfos, 0);
            PartHelper.SetVarIdInit(dataSimpleUnit.TrigerValueVarId, ref trigerValueVarInfo, btnRegValue, portVarInfos, 2);
            PartHelper.SetVarIdInit(dataSimpleUnit.DynaticFileNameReg, ref dynaticFileNameVarInfo, btnDynamicFile, portVarInfos, 2);
            PartHelper.SetVarIdInit(dataSimpleUnit.ExportReg[0], ref exportVarInfo, btnExportControl, portVarInfos, 2);
            // TrrigerReadAddr is one id shared by both trigger kinds; the stored bit mode decides
            // whether it lands in the bit slot (0) or the word slot (1).
            if (dataSimpleUnit.TrigerBitMode == 1) {
                PartHelper.SetVarIdInit(dataSimpleUnit.TrrigerReadAddr, ref wordOrBitVarInfo[0], btnTrrigerReadAddr, portVarInfos, 0);
                wordOrBitRef[0] = dataSimpleUnit.TrrigerReadAddr;
                wordOrBitRef[1] = new DataVarIdRef() { VarID = DataVarId.NullID };
            } else {
                PartHelper.SetVarIdInit(dataSimpleUnit.TrrigerReadAddr, ref wordOrBitVarInfo[1], btnTrrigerReadAddr, portVarInfos, 2);
                wordOrBitRef[1] = dataSimpleUnit.TrrigerReadAddr;
                wordOrBitRef[0] = new DataVarIdRef() { VarID = DataVarId.NullID };
            }
        }

        /// <summary>
        /// Builds an enum name from the format name plus a width suffix. For example, format Signed
        /// with type DWord gives "Signed_32Bit". A type name outside Word, DWord and DDWord is
        /// appended unchanged, and any name DigitalTypes does not contain falls back to
        /// Unsigned_16Bit.
        /// </summary>
        private DigitalTypes GetDigitalType(DataVarInfo varInfo) {
            string typeName = Enum.GetName(typeof(VarDataTypes), varInfo.DataType);
            if (typeName == "Word") {
                typeName = "_16Bit";
            } else if (typeName == "DWord") {
                typeName = "_32Bit";
            } else if (typeName == "DDWord") {
                typeName = "_64Bit";
            }
            typeName = Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt) + typeName;
            DigitalTypes digitalType;
            if (Enum.TryParse<DigitalTypes>(typeName, out digitalType)) {
                return digitalType;
            }
            return DigitalTypes.Unsigned_16Bit;
        }

        private void LoadDataSampleUnitFrmInfo() {
            txtDescribe.Text = dataSimpleUnit.SimpleDescribe;
            cmbStyle.Text = dataSimpleUnit.SimpleStyle == 0 ? "OFF" : "ON";
            // A new unit shows the config's next serial number; a modified one shows the group
            // number of the row being edited.
            txtGroupNo.Text = !simpleConfig.ModifyFlag ? simpleConfig.SimpleSerialNo.ToString() : simpleConfig.DataSimpleUintsLst[simpleConfig.SimpleTableRowIndex].SimpleGroupNo.ToString();
            // Values above one day's seconds (86400) are treated as a timestamp and converted by
            // ConvertHelper.GetTime. Smaller ones are seconds since midnight, so 30600 shows as
            // 8:30. Only CollectTimeFrom picks the branch, and CollectTimeTo follows it.
            if (dataSimpleUnit.CollectTimeFrom > 86400L) {
                DateTime timeFrom = ConvertHelper.GetTime(dataSimpleUnit.CollectTimeFrom);
                cmbHourFrom.Value = timeFrom.Hour;
                cmbMinFrom.Value = timeFrom.Minute;
                DateTime timeTo = ConvertHelper.GetTime(dataSimpleUnit.CollectTimeTo);
                cmbHourTo.Value = timeTo.Hour;
                cmbMinTo.Value = timeTo.Minute;
            } else {
                cmbHourFrom.Value = dataSimpleUnit.CollectTimeFrom / 3600L;
                cmbMinFrom.Value = dataSimpleUnit.CollectTimeFrom % 3600L / 60L;
                // An end time of a full day or more shows hour 0; 86400 displays as 0:00.
                cmbHourTo.Value = dataSimpleUnit.CollectTimeTo / 3600L < 24L ? dataSimpleUnit.CollectTimeTo / 3600L : 0L;
                cmbMinTo.Value = dataSimpleUnit.CollectTimeTo % 3600L / 60L;
            }
            // The unit index is set before the value is converted, because GetRealTimeValue uses
            // the unit combo's text to scale the stored millisecond value.
            cmbFrequencyUnit.SelectedIndex = dataSimpleUnit.SimpleFrequencyUnit;
            cmbSimpleFrequency.Text = ConvertHelper.GetRealTimeValue(dataSimpleUnit.SimpleFrequency, cmbFrequencyUnit.Text).ToString();
            cmbCycleUnit.SelectedIndex = dataSimpleUnit.SimpleCycleUnit;
            cmbCycle.Text = ConvertHelper.GetRealTimeValue(dataSimpleUnit.SimpleCycle, cmbCycleUnit.Text).ToString();
            // The stored trigger condition is only applied once the combo has items.
            if (cmbTrigerCondition.Items.Count > 0) {
                cmbTrigerCondition.SelectedIndex = dataSimpleUnit.TrrigerSimpleMode;
            }
            chkResetState.Checked = dataSimpleUnit.ResetState;
            chkHighFrequency.Checked = dataSimpleUnit.HighFrequencySampleUsed;
            txtFileName.Text = dataSimpleUnit.FileName;
            txtSaveDays.Value = dataSimpleUnit.SaveDays;
            txtalarmValue.Number = dataSimpleUnit.TrigerValue;
            cmbClearData.SelectedIndex = dataSimpleUnit.ClearDataWay;
        }

        /// <summary>
        /// Each call passes a flag saying whether the variable is in use for the current settings.
        /// Frequency is only used in fixed mode, cycle only in cycle mode, and trigger value only
        /// in trigger mode with word selected and its checkbox ticked.
        /// </summary>
        private void SetDataVarId() {
            string ctrlName = DataSimpleUnit.DataSimpleUnitCtrlName;
            PartHelper.UpdateDataVarId(chkSimpleCtrl.Checked, dataSimpleUnit.SimpleCtrlVarId, simpleCtrlVarInfo, ctrlName, 0);
            PartHelper.UpdateDataVarId(chkFullNotice.Checked, dataSimpleUnit.FullNoticeVarId, fullNoticeVarInfo, ctrlName, 0);
            PartHelper.UpdateDataVarId(chkClearData.Checked, dataSimpleUnit.ClearDataVarId, clearDataVarInfo, ctrlName, 0);
            PartHelper.UpdateDataVarId(rdoFixMode.Checked && chkSimpleFrequency.Checked, dataSimpleUnit.SimpleFrequencyVarId, simpleFrequencyVarInfo, ctrlName, 0);
            PartHelper.UpdateDataVarId(rdoCycleSimple.Checked && chkSimpleCycle.Checked, dataSimpleUnit.SimpleCycleVarId, simpleCycleVarInfo, ctrlName, 0);
            PartHelper.UpdateDataVarId(rdoTrrigerSimple.Checked && rdoWord.Checked && chkSetValue.Checked, dataSimpleUnit.TrigerValueVarId, trigerValueVarInfo, ctrlName, 0);
            // The bit or word slot is chosen by the current radio button, not by the mode stored
            // on the unit.
            DataVarInfo trrigerVarInfo = rdoBit.Checked ? wordOrBitVarInfo[0] : wordOrBitVarInfo[1];
            PartHelper.UpdateDataVarId(rdoTrrigerSimple.Checked, dataSimpleUnit.TrrigerReadAddr, trrigerVarInfo, ctrlName, 0);
            // Export registers count as used only for storage location 1 with export ticked.
            bool exportUsed = generalStoragePosPanel.GetCheckValue() == 1 && chkExportControl.Checked;
            PartHelper.UpdateDataVarId(exportUsed, dataSimpleUnit.ExportReg[0], exportVarInfo, ctrlName, 0);
            // Registers 1 and 2 come from the three infos derived from exportVarInfo and are
            // updated only when exactly three are returned.
            DataVarInfo[] exportVarInfos = PartHelper.GetVarInfos(3, exportVarInfo);
            if (exportVarInfos != null && exportVarInfos.Length == 3) {
                PartHelper.UpdateDataVarId(generalStoragePosPanel.GetCheckValue() == 1 && chkExportControl.Checked, dataSimpleUnit.ExportReg[1], exportVarInfos[1], ctrlName, 0);
                PartHelper.UpdateDataVarId(generalStoragePosPanel.GetCheckValue() == 1 && chkExportControl.Checked, dataSimpleUnit.ExportReg[2], exportVarInfos[2], ctrlName, 0);
            }
            PartHelper.UpdateDataVarId(rdoDynamicFile.Checked, dataSimpleUnit.DynaticFileNameReg, dynaticFileNameVarInfo, ctrlName, 0);
        }

        /// <summary>
        /// Drops channels whose continuous-address flag differs from the checkbox, then stamps the
        /// rest with the group number and name. Each remaining channel is also registered as in
        /// use. int.Parse throws if the group number field is not numeric.
        /// </summary>
        private void Channels() {
            dataSimpleUnit.ChannelSetLst.RemoveAll(channel => channel.IsContinue != chkContinueAddr.Checked);
            foreach (SimpleChannel channel in dataSimpleUnit.ChannelSetLst) {
                channel.SimpleGroupNo = int.Parse(txtGroupNo.Text);
                // The group name is taken from the text before the first ':' and passed through
                // GetIntInString.
                channel.SimpleGroupName = PartHelper.GetIntInString(simpleConfig.SimpleGroupName.Split(':')[0]);
                channel.VarInfo.IsAllowFraming = true;
                channel.VarInfo.IsAllowCompile = true;
                PartHelper.UpdateDataVarId(true, channel.ChannelVarId, channel.VarInfo, DataSimpleUnit.DataSimpleUnitCtrlName, 0);
            }
        }

        /// <summary>
        /// Writes the radio choices back as the same codes GetRadioButtonState reads. Run this
        /// before SetDataSampleUnitProperty, which reads TrigerBitMode and StoreLocation from the
        /// unit.
        /// </summary>
        private void SetRadioProperty() {
            dataSimpleUnit.CollectMode = SelectSimpleMode();
            dataSimpleUnit.StoreMode = SelectStoreMode();
            dataSimpleUnit.StoreLocation = SelectStoreLocation();
            dataSimpleUnit.TrigerBitMode = SelectTrrigerMode();
            dataSimpleUnit.FileNameMode = SelectFileNameMode();
        }

        /// <summary>
        /// Any state that is neither cycle nor trigger, including no button checked, yields 2
        /// (fixed mode).
        /// </summary>
        private int SelectSimpleMode() {
            if (rdoCycleSimple.Checked) {
                return 0;
            }
            if (rdoTrrigerSimple.Checked) {
                return 1;
            }
            return 2;
        }

        private int SelectStoreMode() {
            return rdoClearSimpleAgian.Checked ? 1 : 2;
        }

        private int SelectStoreLocation() {
            return generalStoragePosPanel.GetCheckValue();
        }

        /// <summary>
        /// Bit mode (1) is the default whenever word is not checked.
        /// </summary>
        private int SelectTrrigerMode() {
            return rdoWord.Checked ? 2 : 1;
        }

        private int SelectFileNameMode() {
            if (rdoFileFixed.Checked) {
                return 1;
            }
            if (rdoDataFile.Checked) {
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// The address is copied only when the picker's OnOK accepts it.
        /// </summary>
        private void SetReadAddr() {
            if (gapReadAddr.OnOK(DataSimpleUnit.DataSimpleUnitCtrlName, 0)) {
                dataSimpleUnit.ReadAddrVarId = gapReadAddr.GetAddr();
            }
        }

        /// <summary>
        /// Copies every field and combo into the unit and finishes by updating its channels. Times
        /// are stored as seconds since midnight, and frequency and cycle as milliseconds converted
        /// from the selected unit.
        /// </summary>
        private void SetDataSampleUnitProperty() {
            int groupNo = int.Parse(txtGroupNo.Text);
            simpleConfig.SimpleSerialNo = groupNo;
            dataSimpleUnit.SimpleGroupNo = groupNo;
            dataSimpleUnit.SimpleGroupName = PartHelper.GetIntInString(simpleConfig.SimpleGroupName.Split(':')[0]);
            dataSimpleUnit.SimpleDescribe = txtDescribe.Text;
            dataSimpleUnit.SimpleStyle = cmbStyle.Text == "ON" ? 1 : 0;
            DateTime now = DateTime.Now;
            // Today's date is used only so the two times can be compared; only hour and minute are
            // stored.
            DateTime timeFrom = new DateTime(now.Year, now.Month, now.Day, Convert.ToInt32(cmbHourFrom.Value), Convert.ToInt32(cmbMinFrom.Value), 0);
            DateTime timeTo = new DateTime(now.Year, now.Month, now.Day, Convert.ToInt32(cmbHourTo.Value), Convert.ToInt32(cmbMinTo.Value), 0);
            // In fixed mode, equal start and end times push the end forward by one minute and
            // update the combos. For example, 23:59 to 23:59 becomes 23:59 to 0:00, because
            // AddMinutes rolls into the next day.
            if (DateTime.Compare(timeFrom, timeTo) == 0 && rdoFixMode.Checked) {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("温馨提示：开始结束时间不能相同,结束时间已自动增加一分钟"));
                timeTo = timeTo.AddMinutes(1);
                cmbMinTo.Value = timeTo.Minute;
                if (cmbHourTo.Value != timeTo.Hour) {
                    cmbHourTo.Value = timeTo.Hour;
                }
            }
            // Read from the combos after any adjustment above; 8:30 gives 8*3600 + 30*60 = 30600.
            dataSimpleUnit.CollectTimeFrom = (long)(cmbHourFrom.Value * 3600 + cmbMinFrom.Value * 60);
            dataSimpleUnit.CollectTimeTo = (long)(cmbHourTo.Value * 3600 + cmbMinTo.Value * 60);
            dataSimpleUnit.SimpleFrequencyUnit = cmbFrequencyUnit.SelectedIndex;
            // An empty text falls back to the numeric value; otherwise the text must parse as an
            // int or int.Parse throws.
            int frequency = string.IsNullOrEmpty(cmbSimpleFrequency.Text) ? (int)cmbSimpleFrequency.Value : int.Parse(cmbSimpleFrequency.Text);
            dataSimpleUnit.SimpleFrequency = ConvertHelper.GetMilliSecond(frequency, cmbFrequencyUnit.Text);
            dataSimpleUnit.TrrigerSimpleMode = cmbTrigerCondition.SelectedIndex;
            // Reset state survives only in trigger mode with bit selected and its box ticked, and
            // high-frequency sampling only in trigger mode.
            dataSimpleUnit.ResetState = rdoTrrigerSimple.Checked && rdoBit.Checked && chkResetState.Checked;
            dataSimpleUnit.HighFrequencySampleUsed = rdoTrrigerSimple.Checked && chkHighFrequency.Checked;
            // Reads the mode already stored on the unit, so bit mode (1) forces the trigger value
            // to 0.
            dataSimpleUnit.TrigerValue = dataSimpleUnit.TrigerBitMode == 1 ? 0 : txtalarmValue.Number;
            dataSimpleUnit.SimpleCycleUnit = cmbCycleUnit.SelectedIndex;
            int cycle = string.IsNullOrEmpty(cmbCycle.Text) ? (int)cmbCycle.Value : int.Parse(cmbCycle.Text);
            dataSimpleUnit.SimpleCycle = ConvertHelper.GetMilliSecond(cycle, cmbCycleUnit.Text);
            dataSimpleUnit.IsContinueAddr = chkContinueAddr.Checked;
            dataSimpleUnit.ReadAddrVarId = gapReadAddr.GetAddr();
            dataSimpleUnit.StoreMode = rdoClearSimpleAgian.Checked ? 1 : 2;
            dataSimpleUnit.Number = (int)nudCapacity.Value;
            dataSimpleUnit.NumUnit = cmbCapacity.SelectedIndex;
            dataSimpleUnit.ClearDataWay = cmbClearData.SelectedIndex;
            dataSimpleUnit.FileName = txtFileName.Text;
            dataSimpleUnit.IsFileSaveTimeLimit = chkSaveTimeLimit.Checked;
            dataSimpleUnit.IsSave = true;
            dataSimpleUnit.SaveDays = (int)txtSaveDays.Value;
            dataSimpleUnit.SimpleGroup = simpleConfig.SimpleGroupName;
            // Storage location 3 discards any saved-info entries the unit still holds.
            if (dataSimpleUnit.StoreLocation == 3 && dataSimpleUnit.SimpleSaveInfoLst.Count > 0) {
                dataSimpleUnit.SimpleSaveInfoLst.Clear();
            }
            Channels();
        }

        /// <summary>
        /// InsertFlag takes precedence over ModifyFlag. With neither set, the unit is appended to
        /// the copied config's list.
        /// </summary>
        private void SetSimpleTableValue() {
            if (simpleConfig.InsertFlag) {
                simpleConfig.DataSimpleUintsLst.Insert(simpleConfig.SimpleTableRowIndex, dataSimpleUnit);
            } else if (simpleConfig.ModifyFlag) {
                simpleConfig.DataSimpleUintsLst[simpleConfig.SimpleTableRowIndex] = dataSimpleUnit;
            } else {
                simpleConfig.DataSimpleUintsLst.Add(dataSimpleUnit);
            }
        }
    }
}
