/*
 * Edits one TimerUnit in a three-tab dialog (basic properties, security, position) and writes the
 * edited values back to that unit. When the form loads, SetObject, SetSecurity and SetPosition
 * copy the unit's values into the controls. OnOk runs GetObject, GetSecurity and GetPosition to
 * copy them back. OnApply also redraws the old and new bounds, hands the unit to
 * updatePropertyDel, then switches to a deep clone and reloads every tab from it. Separate bit and
 * word start-variable references, plus the DataVarInfo fields, carry the address-button selections
 * between loading, the click handlers and GetObject.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.Project;

namespace Hmi.Units.Component.Timer
{
    /// <summary>
    /// Property dialog for a TimerUnit. updatePropertyDel, isOpenFirst, OnOk, OnApply and
    /// SetBtnApplyEnable are not declared here, so they come from HMIBaseForm.
    /// </summary>
    public class TimerForm : HMIBaseForm
    {
        /// <summary>
        /// Variable info for each address button. PartHelper.SetVarIdInit and SetVarId fill these
        /// by ref, and GetObject passes them to PartHelper.UpdateDataVarId when saving.
        /// </summary>
        private DataVarInfo dataVarInfoStartBitVar = null;
        private DataVarInfo dataVarInfoStartWordVar = null;
        private DataVarInfo dataVarInfoPresetTimeNotifyVar = null;
        private DataVarInfo dataVarInfoAlreadTimeVar = null;
        private DataVarInfo dataVarInfoResetVar = null;
        private DataVarInfo dataVarInfoEndVar = null;
        /// <summary>
        /// The bit-trigger and word-trigger start addresses are kept apart, so toggling between the
        /// two radio buttons keeps both selections. SetObject copies the unit's StartVar into only
        /// one of them; the other stays a new DataVarIdRef.
        /// </summary>
        private DataVarIdRef startVarBit = new DataVarIdRef();
        private DataVarIdRef startVarWord = new DataVarIdRef();
        /// <summary>
        /// The unit being edited. OnApply replaces it through the Timer setter, so every later
        /// Set/Get works on the replacement.
        /// </summary>
        private TimerUnit timerUnit;
        /// <summary>
        /// Passed unchanged to every PartHelper.SetVarIdInit call when the address buttons are
        /// filled in.
        /// </summary>
        private ProjectPortVarsInfo portVarInfos;
        /// <summary>
        /// Owns dtbStartConditions1, which InitializeComponent creates with this container; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 控件
        private TableLayoutPanel tlpSecurity;
        private TableLayoutPanel tlpObject;
        private TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private GroupBox groupBox2;
        private GeneralAddrPanel dvMark;
        private System.Windows.Forms.ComboBox cmbTimeUnit;
        private System.Windows.Forms.Label label4;
        private GroupBox groupBox4;
        private GroupBox gpPrecondition;
        private GeneralAddrPanel dvPrecondition;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudExecutionCycle;
        private System.Windows.Forms.CheckBox chbUseDelay;
        private System.Windows.Forms.RadioButton rbPrecondition1;
        private System.Windows.Forms.RadioButton rbPrecondition0;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbStartConditions2;
        private System.Windows.Forms.RadioButton rbStartConditions0;
        private System.Windows.Forms.RadioButton rbStartConditions3;
        private System.Windows.Forms.RadioButton rbStartConditions1;
        private System.Windows.Forms.Button rtbStartVar;
        private System.Windows.Forms.Button rtbResetVar;
        private System.Windows.Forms.Button rtbAlreadTimeVar;
        private System.Windows.Forms.Button rtbPresetTimeNotifyVar;
        private System.Windows.Forms.CheckBox chbUseReset;
        private System.Windows.Forms.CheckBox chbUseAlreadTim;
        private System.Windows.Forms.RadioButton rbEndConditions1;
        private System.Windows.Forms.RadioButton rbEndConditions2;
        private System.Windows.Forms.RadioButton rbEndConditions0;
        private System.Windows.Forms.ComboBox cmbStartConditions;
        private System.Windows.Forms.Label label6;
        private Panel panelPrecondition0;
        private System.Windows.Forms.NumericUpDown nudPrecondition0;
        private Panel panelStartVar;
        private Panel panelStartCondition0;
        private Panel panelEndConditionsVar;
        private System.Windows.Forms.Button rtbEndVar;
        private System.Windows.Forms.Label label7;
        private Panel panelEndConditions;
        private System.Windows.Forms.ComboBox cmbEndConditions;
        private System.Windows.Forms.Label label8;
        private SecurityPanel securityPanel;
        private LocationPanel locationPanel1;
        private ControlDescPanel ctrlDescPanel;
        private Panel panelStartCondition1;
        private System.Windows.Forms.CheckBox chbUsePresetTimeNotify;
        private DigitalInputBox dtbStartConditions1;
        private System.Windows.Forms.CheckBox chbStartConditions1;
        private Panel panelPresetTimeNotifyCondition;
        private System.Windows.Forms.ComboBox chbPresetTimeNotifyCondition;
        private System.Windows.Forms.Label label1;
        private Panel panelResetCondition;
        private System.Windows.Forms.ComboBox cmbResetCondition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nudDecimal;

        #endregion 控件
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="timerUnit">定时器构件</param>
        /// <param name="del">响应集合里的委托</param>
        /// <param name="isoncreat">是否控件创建</param>
        public TimerForm(TimerUnit timerUnit, UpdatePropertyDel del, bool isoncreat)
        {
            this.timerUnit = timerUnit;
            // ResetUIByLanguager must run after InitializeComponent, because it moves radio
            // buttons that InitializeComponent creates and places.
            InitializeComponent();
            ResetUIByLanguager();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Controls are filled from timerUnit only when the form loads, not in the constructor.
            this.Load += Form_load;
            updatePropertyDel = del;
            // A form opened on a new unit (isoncreat true) starts with Apply disabled; a form
            // opened for an existing unit starts with it enabled.
            SetBtnApplyEnable(!isoncreat);

            if (!isoncreat)  //判断是否双击打开窗体 --false 属性，--true 创建创建
            {
                // Only a property edit of an existing unit passes the form to
                // PartHelper.UpdateEvent.
                PartHelper.UpdateEvent(this);
            }

            // If the user clears a NumericUpDown box and leaves it, SetNudValue puts the stored
            // value back into the text.
            nudExecutionCycle.LostFocus += delegate
            {
                SetNudValue(nudExecutionCycle);
            };
            nudPrecondition0.LostFocus += delegate
            {
                SetNudValue(nudPrecondition0);
            };
            // Each of the four group boxes redraws its border through GrpHelper on every paint.
            groupBox1.Paint += delegate { GrpHelper.Paint(groupBox1, Hmi.Core.Tool.GroupStyle.Border); };
            groupBox2.Paint += delegate { GrpHelper.Paint(groupBox2,Hmi.Core.Tool.GroupStyle.Border); };
            groupBox3.Paint += delegate { GrpHelper.Paint(groupBox3,Hmi.Core.Tool.GroupStyle.Border); };
            groupBox4.Paint += delegate { GrpHelper.Paint(groupBox4,Hmi.Core.Tool.GroupStyle.Border); };
        }

        /// <summary>
        /// Repositions the three end-condition radio buttons for the current UI language. en-US
        /// spreads them wider, for example rbEndConditions2 at x 376. ru-RU and every other
        /// language use x 36, 186 and 336.
        /// </summary>
        private void ResetUIByLanguager()
        {
            string curLanguage = Hmi.BaseTool.LanguageHelper.Ins.GetLanguage();
            switch (curLanguage)
            {
                case "en-US":
                    rbEndConditions0.Location = new System.Drawing.Point(1, 16);
                    rbEndConditions1.Location = new System.Drawing.Point(165, 16);
                    rbEndConditions2.Location = new System.Drawing.Point(376,16);
                    break;
                case "ru-RU":
                    rbEndConditions0.Location = new System.Drawing.Point(36, 16);
                    rbEndConditions1.Location = new System.Drawing.Point(186,16);
                    rbEndConditions2.Location = new System.Drawing.Point(336, 16);
                    break;
                default:
                    rbEndConditions0.Location = new System.Drawing.Point(36, 16);
                    rbEndConditions1.Location = new System.Drawing.Point(186,16);
                    rbEndConditions2.Location = new System.Drawing.Point(336, 16);
                    break;
            }
        }

        /// <summary>
        /// 获得或设置定时器构件
        /// </summary>
        public TimerUnit Timer { get => timerUnit; set => timerUnit = value; }
        /// <summary>
        /// 初始化时加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_load(object sender, EventArgs e)
        {
            // OnApply calls this too, so after a clone every tab is filled again from the new
            // unit.
            SetObject();
            SetSecurity();
            SetPosition();
        }
        /// <summary>
        /// 点确认时保存数据
        /// </summary>
        protected override void OnOk()
        {
            // Control values are written into timerUnit before base.OnOk runs.
            GetObject();
            GetSecurity();
            GetPosition();
            base.OnOk();
        }
        /// <summary>
        /// 点应用时保存数据
        /// </summary>
        protected override void OnApply()
        {
            // base.OnApply runs first. The old area is then invalidated, the values are saved, the
            // caller is notified, and the form switches to a copy.
            base.OnApply();
            // Old bounds grown by 10 pixels on each side. For X=100, Width=50 the rectangle runs
            // from x 90 with width 70, so the redraw covers a margin around the previous shape
            // before its size or position changes.
            var oldRect = new Rectangle(Timer.X - 10, Timer.Y - 10, Timer.Width + 20, Timer.Height + 20);
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);
            OnOk();
            // The unit just filled by OnOk is handed to the caller's delegate, with 0 as the
            // second argument.
            updatePropertyDel(Timer, 0);
            // From here on the form edits the object returned by ObjectClone.DeepClone, not the
            // one passed to updatePropertyDel.
            Timer = ObjectClone.DeepClone(Timer);
            Form_load(this, new EventArgs());
            // New bounds are invalidated without the 10-pixel margin used for the old ones.
            var newRect = new Rectangle(Timer.X, Timer.Y, Timer.Width, Timer.Height);
            Hmi.UI.HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(newRect);
            // Apply stays disabled until an address button is clicked again.
            SetBtnApplyEnable(false);
        }

        #region set显示
        /// <summary>
        /// 初始化界面上的数据
        /// </summary>
        private void SetObject()
        {
            ctrlDescPanel.SetCtrlIdAndDesc(timerUnit);
            // Index into the three time-unit items, so TimeUnit must be 0 to 2; any other value
            // makes ComboBox throw.
            cmbTimeUnit.SelectedIndex = timerUnit.TimeUnit;
            chbUseDelay.Checked = timerUnit.UseDelay;
            // This repeats the chbUseDelay_CheckedChanged logic, because assigning Checked its
            // current value raises no CheckedChanged event.
            if (chbUseDelay.Checked)
            {
                nudExecutionCycle.Enabled = true;
            }
            else
            {
                nudExecutionCycle.Enabled = false;
            }
            // ExecutionCycle must lie within the designer range 1 to 65535; otherwise
            // NumericUpDown throws.
            nudExecutionCycle.Value = timerUnit.ExecutionCycle;
           // The saved mark address is loaded only when InitialAddrPanel returns true.
           if(dvMark.InitialAddrPanel()) dvMark.SetAddr(timerUnit.MarkVar,GeneralAddrPanelInitData.CreatNew( isOpenFirst, timerUnit.GetType(), "EndVar"),0);
            // Checks the radio button matching the stored trigger and shows only its panels: bit
            // triggers get the edge combo, word triggers the compare-value panel. A value outside
            // the four cases leaves every radio button unchanged.
            switch (timerUnit.StartConditions)
            {
                case (int)TimerStartConditions.BitStateChange:
                    rbStartConditions0.Checked = true;
                    panelStartVar.Show();
                    panelStartCondition0.Show();
                    panelStartCondition1.Hide();
                    break;
                case (int)TimerStartConditions.WordValueChange:
                    rbStartConditions1.Checked = true;
                    panelStartVar.Show();
                    panelStartCondition0.Hide();
                    panelStartCondition1.Show();
                    break;
                case (int)TimerStartConditions.WindowInitiate:
                    rbStartConditions2.Checked = true;
                    panelStartVar.Hide();
                    panelStartCondition0.Hide();
                    panelStartCondition1.Hide();
                    break;
                case (int)TimerStartConditions.WindowTerminate:
                    rbStartConditions3.Checked = true;
                    panelStartVar.Hide();
                    panelStartCondition0.Hide();
                    panelStartCondition1.Hide();
                    break;
            }
            // Only the word trigger loads StartVar into startVarWord. Bit, window-start and
            // window-end triggers all load it into startVarBit, with a different mode argument to
            // SetVarIdInit.
            if (timerUnit.StartConditions == (int)TimerStartConditions.WordValueChange)
            {
                startVarWord = timerUnit.StartVar;
                PartHelper.SetVarIdInit(timerUnit.StartVar, ref dataVarInfoStartWordVar, rtbStartVar,portVarInfos, 2);
            }
            else
            {
                startVarBit = timerUnit.StartVar;
                PartHelper.SetVarIdInit(timerUnit.StartVar, ref dataVarInfoStartBitVar, rtbStartVar,portVarInfos, 0);
            }
            // Decimal places are offered only for a word trigger whose variable has Float format.
            // The upper limit comes from ConvertHelper.DecimalLen for DWord or DDWord; any other
            // data type keeps the current Maximum.
            if (timerUnit.StartConditions == (int)TimerStartConditions.WordValueChange && dataVarInfoStartWordVar.DataFmt == (int)DigitalFmts.Float)
            {
                if (dataVarInfoStartWordVar.DataType == (int)VarDataTypes.DWord)
                {
                    nudDecimal.Maximum = Hmi.BaseTool.ConvertHelper.DecimalLen(DigitalFmts.Float.ToString(), VarDataTypes.DWord.ToString(), false);
                }
                else if (dataVarInfoStartWordVar.DataType == (int)VarDataTypes.DDWord)
                {
                    nudDecimal.Maximum = Hmi.BaseTool.ConvertHelper.DecimalLen(DigitalFmts.Float.ToString(), VarDataTypes.DDWord.ToString(), false);
                }
                // Clamps the stored count into the spinner range. GetObject stores -1 for
                // non-float triggers; with the designer default Minimum of 0, that shows 0.
                if (timerUnit.DecimalNum < nudDecimal.Minimum)
                {
                    nudDecimal.Value = nudDecimal.Minimum;
                }
                else if (timerUnit.DecimalNum > nudDecimal.Maximum)
                {
                    nudDecimal.Value = nudDecimal.Maximum;
                }
                else
                {
                    nudDecimal.Value = timerUnit.DecimalNum;
                }
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
            // Index into the two edge items of cmbStartConditions. The edge, the equal-value flag
            // and the number are loaded even when their panel is hidden.
            cmbStartConditions.SelectedIndex = timerUnit.DropDownStartConditions;
            chbStartConditions1.Checked = timerUnit.IsEqualStartConditionsNum;
            if (chbStartConditions1.Checked)
            {
                dtbStartConditions1.Show();
            }
            else
            {
                dtbStartConditions1.Hide();
            }

            // The compare box accepts the number type derived from the word variable, or
            // Signed_16Bit when no word variable info exists.
            if (chbStartConditions1.Checked)
            {
                if (dataVarInfoStartWordVar != null)
                {
                    dtbStartConditions1.SetSupportType(GetDigitalType(dataVarInfoStartWordVar));
                }
                else
                {
                    dtbStartConditions1.SetSupportType(DigitalTypes.Signed_16Bit);
                }
            }
            // The number is kept in the hidden box as well, so GetObject saves it back unchanged.
            dtbStartConditions1.Number = timerUnit.StartConditionsNum;

            // Only BitStateStop shows the end address and its edge combo; both other end
            // conditions hide them.
            switch (timerUnit.EndConditions)
            {
                case (int)TimerEndConditions.CloseWindowStop:
                    rbEndConditions0.Checked = true;
                    panelEndConditions.Hide();
                    panelEndConditionsVar.Hide();
                    break;
                case (int)TimerEndConditions.TimeOutStop:
                    rbEndConditions1.Checked = true;
                    panelEndConditions.Hide();
                    panelEndConditionsVar.Hide();
                    break;
                case (int)TimerEndConditions.BitStateStop:
                    rbEndConditions2.Checked = true;
                    panelEndConditions.Show();
                    panelEndConditionsVar.Show();
                    break;
            }

            // The constant panel and the register address group sit in the same area of groupBox4,
            // so the two checks below show exactly one of them when Precondition matches a case.
            switch (timerUnit.Precondition)
            {
                case (int)TimerPrecondition.Contanst:
                    rbPrecondition0.Checked = true;
                    break;
                case (int)TimerPrecondition.RegisterSpecific:
                    rbPrecondition1.Checked = true;
                    break;
            }
            if (rbPrecondition1.Checked)
            {
                gpPrecondition.Show();
            }
            else
            {
                gpPrecondition.Hide();
            }
            if (rbPrecondition0.Checked)
            {
                panelPrecondition0.Show();
            }
            else
            {
                panelPrecondition0.Hide();
            }

            // PreconditionConstant must lie within the designer range 1 to 864000.
            nudPrecondition0.Value = timerUnit.PreconditionConstant;
            // The register address is loaded even in constant mode, so switching to register mode
            // shows the saved address.
            if (dvPrecondition.InitialAddrPanel()) dvPrecondition.SetAddr(timerUnit.PreconditionVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, timerUnit.GetType(), "PreconditionVar"), 0);

            chbUsePresetTimeNotify.Checked = timerUnit.UsePresetTimeNotify;
            if (chbUsePresetTimeNotify.Checked)
            {
                rtbPresetTimeNotifyVar.Show();
                panelPresetTimeNotifyCondition.Show();
            }
            else
            {
                rtbPresetTimeNotifyVar.Hide();
                panelPresetTimeNotifyCondition.Hide();
            }
            // Each optional address is loaded whether or not its checkbox is ticked, so re-ticking
            // shows the previous selection.
            PartHelper.SetVarIdInit(timerUnit.PresetTimeNotifyVar, ref dataVarInfoPresetTimeNotifyVar, rtbPresetTimeNotifyVar,portVarInfos, 0);
            chbPresetTimeNotifyCondition.SelectedIndex = timerUnit.PresetTimeNotifyCondition;
            chbUseAlreadTim.Checked = timerUnit.UseAlreadTime;
            if (chbUseAlreadTim.Checked)
            {
                rtbAlreadTimeVar.Show();
            }
            else
            {
                rtbAlreadTimeVar.Hide();
            }
            // The elapsed-time address uses mode argument 2, while the notify, reset and end
            // addresses use 0.
            PartHelper.SetVarIdInit(timerUnit.AlreadTimeVar, ref dataVarInfoAlreadTimeVar, rtbAlreadTimeVar,portVarInfos, 2);
            chbUseReset.Checked = timerUnit.UseReset;
            if (chbUseReset.Checked)
            {
                rtbResetVar.Show();
                panelResetCondition.Show();
            }
            else
            {
                rtbResetVar.Hide();
                panelResetCondition.Hide();
            }
            PartHelper.SetVarIdInit(timerUnit.ResetVar, ref dataVarInfoResetVar, rtbResetVar,portVarInfos, 0);
            cmbResetCondition.SelectedIndex = timerUnit.ResetCondition;
            // The end address and edge are loaded for every end condition, not only BitStateStop.
            PartHelper.SetVarIdInit(timerUnit.EndVar, ref dataVarInfoEndVar, rtbEndVar, portVarInfos,0);
            cmbEndConditions.SelectedIndex = timerUnit.DropDownEndConditions;
        }
        #endregion
        /// <summary>
        /// 保存更新数据
        /// </summary>
        private void GetObject()
        {
            ushort curObvitecId = Convert.ToUInt16(UIHelper.Ins.CurObvitec.ObvitecId);
            string curCtrlName = timerUnit.CtrlName;
            timerUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // Each combo's SelectedIndex is stored as-is, including -1 when nothing is selected.
            timerUnit.TimeUnit = cmbTimeUnit.SelectedIndex;
            timerUnit.UseDelay = chbUseDelay.Checked;
            timerUnit.ExecutionCycle = (int)nudExecutionCycle.Value;
            // dvMark.OnOK is called with the control name and -10 before GetAddr reads the
            // address.
            dvMark.OnOK(timerUnit.CtrlName, -10);
            timerUnit.MarkVar = dvMark.GetAddr();
            // If no start radio button is checked, StartConditions keeps its previous value.
            if (rbStartConditions0.Checked)
            {
                timerUnit.StartConditions = (int)TimerStartConditions.BitStateChange;
            }
            else if (rbStartConditions1.Checked)
            {
                timerUnit.StartConditions = (int)TimerStartConditions.WordValueChange;
            }
            else if (rbStartConditions2.Checked)
            {
                timerUnit.StartConditions = (int)TimerStartConditions.WindowInitiate;
            }
            else if (rbStartConditions3.Checked)
            {
                timerUnit.StartConditions = (int)TimerStartConditions.WindowTerminate;
            }
            // Only the reference matching the chosen trigger becomes StartVar. For window triggers
            // StartVar is left unchanged, and UpdateDataVarId gets false as its first argument.
            if (rbStartConditions0.Checked)
            {
                timerUnit.StartVar = startVarBit;
                PartHelper.UpdateDataVarId(rbStartConditions0.Checked,timerUnit.StartVar, dataVarInfoStartBitVar, timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            else if (rbStartConditions1.Checked)
            {
                timerUnit.StartVar = startVarWord;
                PartHelper.UpdateDataVarId(rbStartConditions1.Checked, timerUnit.StartVar, dataVarInfoStartWordVar, timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            else
            {
                PartHelper.UpdateDataVarId(false, timerUnit.StartVar, dataVarInfoStartBitVar, timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            // -1 records that no decimal count applies because the trigger is not a float word;
            // SetObject clamps it back into range on the next load.
            if (rbStartConditions1.Checked && dataVarInfoStartWordVar.DataFmt == (int)DigitalFmts.Float)
            {
                timerUnit.DecimalNum = (int)nudDecimal.Value;
            }
            else
            {
                timerUnit.DecimalNum = -1;
            }
            // The edge, the equal-value flag and the number are saved for every trigger type, so
            // they survive a switch away and back.
            timerUnit.DropDownStartConditions = cmbStartConditions.SelectedIndex;
            timerUnit.IsEqualStartConditionsNum = chbStartConditions1.Checked;
            timerUnit.StartConditionsNum = dtbStartConditions1.Number;
            if (rbEndConditions0.Checked)
            {
                timerUnit.EndConditions = (int)TimerEndConditions.CloseWindowStop;
            }
            else if (rbEndConditions1.Checked)
            {
                timerUnit.EndConditions = (int)TimerEndConditions.TimeOutStop;
            }
            else if (rbEndConditions2.Checked)
            {
                timerUnit.EndConditions = (int)TimerEndConditions.BitStateStop;
            }
            // The constant is saved in both precondition modes.
            timerUnit.PreconditionConstant = (int)nudPrecondition0.Value;
            // Register mode reads the address from dvPrecondition. Constant mode clears only the
            // VarInfo of the existing PreconditionVar.
            if (rbPrecondition1.Checked)
            {
                dvPrecondition.OnOK(timerUnit.CtrlName, -10);
                timerUnit.PreconditionVar = dvPrecondition.GetAddr();
            }
            else
            {
                timerUnit.PreconditionVar.VarInfo = null;
            }
            // The first argument of each UpdateDataVarId call is the matching checkbox state. For
            // EndVar it is whether BitStateStop is chosen.
            PartHelper.UpdateDataVarId(chbUsePresetTimeNotify.Checked,timerUnit.PresetTimeNotifyVar,dataVarInfoPresetTimeNotifyVar,timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            timerUnit.PresetTimeNotifyCondition = chbPresetTimeNotifyCondition.SelectedIndex;
            PartHelper.UpdateDataVarId(chbUseAlreadTim.Checked, timerUnit.AlreadTimeVar, dataVarInfoAlreadTimeVar, timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(chbUseReset.Checked, timerUnit.ResetVar, dataVarInfoResetVar, timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            timerUnit.ResetCondition = cmbResetCondition.SelectedIndex;
            PartHelper.UpdateDataVarId(rbEndConditions2.Checked, timerUnit.EndVar, dataVarInfoEndVar, timerUnit.CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            timerUnit.DropDownEndConditions = cmbEndConditions.SelectedIndex;
        }

        #region 事件
        /// <summary>
        /// Bit trigger: the start button shows startVarBit again, and decimal places are hidden
        /// because they apply only to word triggers.
        /// </summary>
        private void rbStartConditions0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartConditions0.Checked)
            {
                panelStartVar.Show();
                panelStartCondition0.Show();
                panelStartCondition1.Hide();

                PartHelper.SetVarIdInit(startVarBit, ref dataVarInfoStartBitVar, rtbStartVar,portVarInfos, 0);
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
        }

        /// <summary>
        /// Word trigger: the start button shows startVarWord again, and decimal places appear only
        /// if that variable's format is Float.
        /// </summary>
        private void rbStartConditions1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartConditions1.Checked)
            {
                panelStartVar.Show();
                panelStartCondition0.Hide();
                panelStartCondition1.Show();

                PartHelper.SetVarIdInit(startVarWord, ref dataVarInfoStartWordVar, rtbStartVar, portVarInfos,2);
                if (dataVarInfoStartWordVar.DataFmt == (int)DigitalFmts.Float)
                {
                    lblDecimal.Visible = true;
                    nudDecimal.Visible = true;
                }
                else
                {
                    lblDecimal.Visible = false;
                    nudDecimal.Visible = false;
                }
            }
        }

        /// <summary>
        /// Window-start trigger needs no address, so the address and condition panels are hidden.
        /// </summary>
        private void rbStartConditions2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartConditions2.Checked)
            {
                panelStartVar.Hide();
                panelStartCondition0.Hide();
                panelStartCondition1.Hide();
            }
        }

        /// <summary>
        /// Window-end trigger needs no address either. Its radio button is hidden in the designer,
        /// so only stored data can select it.
        /// </summary>
        private void rbStartConditions3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStartConditions3.Checked)
            {
                panelStartVar.Hide();
                panelStartCondition0.Hide();
                panelStartCondition1.Hide();
            }
        }

        /// <summary>
        /// RadioButton raises CheckedChanged on both the button being checked and the one being
        /// cleared. This handler and the next therefore each show or hide only their own area.
        /// </summary>
        private void rbPrecondition1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPrecondition1.Checked)
            {
                gpPrecondition.Show();
            }
            else
            {
                gpPrecondition.Hide();
            }
        }

        private void rbPrecondition0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPrecondition0.Checked)
            {
                panelPrecondition0.Show();
            }
            else
            {
                panelPrecondition0.Hide();
            }
        }

        /// <summary>
        /// The end address button and edge combo apply only to the bit-state stop condition.
        /// </summary>
        private void rbEndConditions2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEndConditions2.Checked)
            {
                panelEndConditions.Show();
                panelEndConditionsVar.Show();
            }
            else
            {
                panelEndConditions.Hide();
                panelEndConditionsVar.Hide();
            }
        }

        /// <summary>
        /// The address picker edits whichever start reference matches the checked trigger. The word
        /// picker also receives dtbStartConditions1. Afterwards the decimal limit is recomputed for
        /// the new variable, as in SetObject.
        /// </summary>
        private void rtbStartVar_Click(object sender, EventArgs e)
        {
            if (rbStartConditions0.Checked)
            {
                PartHelper.SetVarId(rtbStartVar, startVarBit, ref dataVarInfoStartBitVar, 1);
            }
            if (rbStartConditions1.Checked)
            {
                PartHelper.SetVarId(rtbStartVar, startVarWord, ref dataVarInfoStartWordVar, dtbStartConditions1, 0);
            }
            SetBtnApplyEnable(true);
            //这里处理分数位数
            if (rbStartConditions1.Checked && dataVarInfoStartWordVar.DataFmt == (int)DigitalFmts.Float)
            {
                if (dataVarInfoStartWordVar.DataType == (int)VarDataTypes.DWord)
                {
                    nudDecimal.Maximum = Hmi.BaseTool.ConvertHelper.DecimalLen(DigitalFmts.Float.ToString(), VarDataTypes.DWord.ToString(), false);
                }
                else if (dataVarInfoStartWordVar.DataType == (int)VarDataTypes.DDWord)
                {
                    nudDecimal.Maximum = Hmi.BaseTool.ConvertHelper.DecimalLen(DigitalFmts.Float.ToString(), VarDataTypes.DDWord.ToString(), false);
                }
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
        }

        private void rtbPresetTimeNotifyVar_Click(object sender, EventArgs e)
        {
            // Picking an address changes the unit's reference directly and enables Apply. Ticking
            // checkboxes or radio buttons only changes visibility.
            PartHelper.SetVarId(rtbPresetTimeNotifyVar, timerUnit.PresetTimeNotifyVar, ref dataVarInfoPresetTimeNotifyVar, 1);
            SetBtnApplyEnable(true);
        }

        private void rtbAlreadTimeVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(rtbAlreadTimeVar, timerUnit.AlreadTimeVar, ref dataVarInfoAlreadTimeVar, 0);
            SetBtnApplyEnable(true);
        }

        private void rtbResetVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(rtbResetVar, timerUnit.ResetVar, ref dataVarInfoResetVar, 1);
            SetBtnApplyEnable(true);
        }

        private void rtbEndVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(rtbEndVar, timerUnit.EndVar, ref dataVarInfoEndVar, 1);
            SetBtnApplyEnable(true);
        }

        /// <summary>
        /// Execution cycle is editable only when delay is enabled; its value is saved either way.
        /// </summary>
        private void chbUseDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUseDelay.Checked)
            {
                nudExecutionCycle.Enabled = true;
            }
            else
            {
                nudExecutionCycle.Enabled = false;
            }
        }

        /// <summary>
        /// Notify address and its ON/OFF condition are shown together; both are saved whether
        /// visible or not.
        /// </summary>
        private void chbUsePresetTimeNotify_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUsePresetTimeNotify.Checked)
            {
                rtbPresetTimeNotifyVar.Show();
                panelPresetTimeNotifyCondition.Show();
            }
            else
            {
                rtbPresetTimeNotifyVar.Hide();
                panelPresetTimeNotifyCondition.Hide();
            }
        }

        private void chbUseAlreadTim_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUseAlreadTim.Checked)
            {
                rtbAlreadTimeVar.Show();
            }
            else
            {
                rtbAlreadTimeVar.Hide();
            }
        }

        private void chbUseReset_CheckedChanged(object sender, EventArgs e)
        {
            if (chbUseReset.Checked)
            {
                rtbResetVar.Show();
                panelResetCondition.Show();
            }
            else
            {
                rtbResetVar.Hide();
                panelResetCondition.Hide();
            }
        }

        /// <summary>
        /// Ticking the equal-value box shows the number box and sets its accepted type from the
        /// current word variable, falling back to Signed_16Bit.
        /// </summary>
        private void chbStartConditions1_CheckedChanged(object sender, EventArgs e)
        {
            if (chbStartConditions1.Checked)
            {
                dtbStartConditions1.Show();
            }
            else
            {
                dtbStartConditions1.Hide();
            }

            if (chbStartConditions1.Checked)
            {
                if (dataVarInfoStartWordVar != null)
                {
                    dtbStartConditions1.SetSupportType(GetDigitalType(dataVarInfoStartWordVar));
                }
                else
                {
                    dtbStartConditions1.SetSupportType(DigitalTypes.Signed_16Bit);
                }
            }
        }
        #endregion
        /// <summary>
        /// 根据上国内容设置比较方式下的数字输入控件
        /// </summary>
        /// <param name="varInfo"></param>
        /// <returns></returns>
        private DigitalTypes GetDigitalType(DataVarInfo varInfo)
        {
            // Builds a DigitalTypes name from the format name followed by a width suffix: Word
            // becomes _16Bit, DWord _32Bit, DDWord _64Bit. For format Float and type DWord it
            // tries "Float_32Bit". Other data type names are used unchanged. A name that
            // DigitalTypes does not define gives Signed_16Bit.
            string strDataWidth = Enum.GetName(typeof(VarDataTypes), varInfo.DataType);
            if (strDataWidth == "Word")
                strDataWidth = "_16Bit";
            else if (strDataWidth == "DWord")
                strDataWidth = "_32Bit";
            else if (strDataWidth == "DDWord")
                strDataWidth = "_64Bit";
            strDataWidth = Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt) + strDataWidth;
            if (Enum.IsDefined(typeof(DigitalTypes), strDataWidth))
                return (DigitalTypes)Enum.Parse(typeof(DigitalTypes), strDataWidth);
            else
                return DigitalTypes.Signed_16Bit;
        }

        #region 安全设置
        /// <summary>
        /// 设置安全界面上的数据
        /// </summary>
        private void SetSecurity()
        {
            // Loads the unit's Perm settings into the security tab.
            securityPanel.SetSecureProperty(timerUnit.Perm);
        }
        /// <summary>
        /// 保存安全界面上的数据
        /// </summary>
        private void GetSecurity()
        {
            // Writes the security tab back into the same Perm object, with the control name.
            securityPanel.GetSecureProperty(timerUnit.Perm, timerUnit.CtrlName);
        }
        #endregion

        #region 位置
        /// <summary>
        /// 设置大小界面上的数据
        /// </summary>
        private void SetPosition()
        {
            // Fills the position tab from the unit's location and size.
            locationPanel1.SetControlSize(timerUnit);
        }
        /// <summary>
        /// 保存大小界面上的数据
        /// </summary>
        private void GetPosition()
        {
            // Writes position and size back to the unit; OnApply reads them afterwards to redraw
            // the new bounds.
            locationPanel1.GetControlSize(timerUnit);
        }
        #endregion

        #region 控件方法

        /// <summary>
        /// NumericUpDown控件失去焦点操作
        /// </summary>
        /// <param name="nud">NumericUpDown控件</param>
        private void SetNudValue(NumericUpDown nud)
        {
            // A null control is ignored. If the focused child of the spinner holds empty text, the
            // text is set back to the current Value, so display and saved value agree.
            if (nud == null) return;
            if (nud.ActiveControl != null && nud.ActiveControl.Text == "") nud.ActiveControl.Text = nud.Value.ToString();
        }
        #endregion

        /// <summary>
        /// Releases the component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs. tlpObject stacks description, time unit, mark address, trigger,
        /// end condition and preset time in six fixed-height rows. The decimal label and spinner
        /// start hidden, and nudDecimal keeps the default range 0 to 100 until SetObject or
        /// rtbStartVar_Click changes its Maximum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.nudExecutionCycle = new System.Windows.Forms.NumericUpDown();
            this.chbUseDelay = new System.Windows.Forms.CheckBox();
            this.cmbTimeUnit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dvMark = new Hmi.UI.GeneralAddrPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelStartCondition1 = new System.Windows.Forms.Panel();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.chbStartConditions1 = new System.Windows.Forms.CheckBox();
            this.dtbStartConditions1 = new Hmi.UI.DigitalInputBox(this.components);
            this.rbStartConditions2 = new System.Windows.Forms.RadioButton();
            this.rbStartConditions0 = new System.Windows.Forms.RadioButton();
            this.rbStartConditions3 = new System.Windows.Forms.RadioButton();
            this.rbStartConditions1 = new System.Windows.Forms.RadioButton();
            this.panelStartCondition0 = new System.Windows.Forms.Panel();
            this.cmbStartConditions = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panelStartVar = new System.Windows.Forms.Panel();
            this.rtbStartVar = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelEndConditionsVar = new System.Windows.Forms.Panel();
            this.rtbEndVar = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panelEndConditions = new System.Windows.Forms.Panel();
            this.cmbEndConditions = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbEndConditions1 = new System.Windows.Forms.RadioButton();
            this.rbEndConditions2 = new System.Windows.Forms.RadioButton();
            this.rbEndConditions0 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panelResetCondition = new System.Windows.Forms.Panel();
            this.cmbResetCondition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelPresetTimeNotifyCondition = new System.Windows.Forms.Panel();
            this.chbPresetTimeNotifyCondition = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPrecondition0 = new System.Windows.Forms.Panel();
            this.nudPrecondition0 = new System.Windows.Forms.NumericUpDown();
            this.gpPrecondition = new System.Windows.Forms.GroupBox();
            this.dvPrecondition = new Hmi.UI.GeneralAddrPanel();
            this.rtbResetVar = new System.Windows.Forms.Button();
            this.rtbAlreadTimeVar = new System.Windows.Forms.Button();
            this.rtbPresetTimeNotifyVar = new System.Windows.Forms.Button();
            this.chbUsePresetTimeNotify = new System.Windows.Forms.CheckBox();
            this.chbUseReset = new System.Windows.Forms.CheckBox();
            this.chbUseAlreadTim = new System.Windows.Forms.CheckBox();
            this.rbPrecondition1 = new System.Windows.Forms.RadioButton();
            this.rbPrecondition0 = new System.Windows.Forms.RadioButton();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tlpSecurity = new System.Windows.Forms.TableLayoutPanel();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.locationPanel1 = new Hmi.UI.UserControls.LocationPanel();
            this.tlpObject.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecutionCycle)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelStartCondition1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.panelStartCondition0.SuspendLayout();
            this.panelStartVar.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelEndConditionsVar.SuspendLayout();
            this.panelEndConditions.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panelResetCondition.SuspendLayout();
            this.panelPresetTimeNotifyCondition.SuspendLayout();
            this.panelPrecondition0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrecondition0)).BeginInit();
            this.gpPrecondition.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tlpSecurity.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 1;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.panel1, 0, 1);
            this.tlpObject.Controls.Add(this.groupBox2, 0, 2);
            this.tlpObject.Controls.Add(this.groupBox1, 0, 3);
            this.tlpObject.Controls.Add(this.groupBox3, 0, 4);
            this.tlpObject.Controls.Add(this.groupBox4, 0, 5);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 8);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.RowCount = 6;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 179F));
            this.tlpObject.Size = new System.Drawing.Size(567, 721);
            this.tlpObject.TabIndex = 0;
            // 
            // ctrlDescPanel
            // 
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(28, 3);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(28, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(536, 60);
            this.ctrlDescPanel.TabIndex = 24;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.nudExecutionCycle);
            this.panel1.Controls.Add(this.chbUseDelay);
            this.panel1.Controls.Add(this.cmbTimeUnit);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(561, 60);
            this.panel1.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(160, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 20;
            this.label3.Text = "执行周期";
            // 
            // nudExecutionCycle
            // 
            this.nudExecutionCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudExecutionCycle.Location = new System.Drawing.Point(88, 32);
            this.nudExecutionCycle.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudExecutionCycle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudExecutionCycle.Name = "nudExecutionCycle";
            this.nudExecutionCycle.Size = new System.Drawing.Size(65, 23);
            this.nudExecutionCycle.TabIndex = 19;
            this.nudExecutionCycle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chbUseDelay
            // 
            this.chbUseDelay.AutoSize = true;
            this.chbUseDelay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chbUseDelay.Location = new System.Drawing.Point(31, 37);
            this.chbUseDelay.Name = "chbUseDelay";
            this.chbUseDelay.Size = new System.Drawing.Size(51, 21);
            this.chbUseDelay.TabIndex = 18;
            this.chbUseDelay.Text = "延迟";
            this.chbUseDelay.UseVisualStyleBackColor = true;
            this.chbUseDelay.CheckedChanged += new System.EventHandler(this.chbUseDelay_CheckedChanged);
            // 
            // cmbTimeUnit
            // 
            this.cmbTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbTimeUnit.FormattingEnabled = true;
            this.cmbTimeUnit.Items.AddRange(new object[] {
            "0.1秒",
            "秒",
            "分"});
            this.cmbTimeUnit.Location = new System.Drawing.Point(88, 2);
            this.cmbTimeUnit.Name = "cmbTimeUnit";
            this.cmbTimeUnit.Size = new System.Drawing.Size(65, 25);
            this.cmbTimeUnit.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(22, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 16;
            this.label4.Text = "时间单位：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dvMark);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(6, 135);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(555, 100);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "定时器执行标志位";
            // 
            // dvMark
            // 
            this.dvMark.AllowBit = true;
            this.dvMark.DataTypeAttributes = "Bit";
            this.dvMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvMark.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvMark.FormatEnabled = true;
            this.dvMark.IsAllowIndirect = true;
            this.dvMark.IsAllowUseLabel = true;
            this.dvMark.IsDisplayIndirect = true;
            this.dvMark.IsLabelArray = false;
            this.dvMark.IsShowCodeSysDevice = true;
            this.dvMark.IsSupportByte = false;
            this.dvMark.IsSupportChar = false;
            this.dvMark.IsVideoOrCameraForm = false;
            this.dvMark.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvMark.Location = new System.Drawing.Point(10, 17);
            this.dvMark.Name = "dvMark";
            this.dvMark.OffsetVarInfo = null;
            this.dvMark.PlcDevice = "";
            this.dvMark.Size = new System.Drawing.Size(542, 80);
            this.dvMark.TabIndex = 6;
            this.dvMark.TypeEnabled = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelStartCondition1);
            this.groupBox1.Controls.Add(this.rbStartConditions2);
            this.groupBox1.Controls.Add(this.rbStartConditions0);
            this.groupBox1.Controls.Add(this.rbStartConditions3);
            this.groupBox1.Controls.Add(this.rbStartConditions1);
            this.groupBox1.Controls.Add(this.panelStartCondition0);
            this.groupBox1.Controls.Add(this.panelStartVar);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 241);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(555, 113);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "触发条件";
            // 
            // panelStartCondition1
            // 
            this.panelStartCondition1.Controls.Add(this.nudDecimal);
            this.panelStartCondition1.Controls.Add(this.lblDecimal);
            this.panelStartCondition1.Controls.Add(this.chbStartConditions1);
            this.panelStartCondition1.Controls.Add(this.dtbStartConditions1);
            this.panelStartCondition1.Location = new System.Drawing.Point(182, 75);
            this.panelStartCondition1.Name = "panelStartCondition1";
            this.panelStartCondition1.Size = new System.Drawing.Size(367, 41);
            this.panelStartCondition1.TabIndex = 23;
            // 
            // nudDecimal
            // 
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimal.Location = new System.Drawing.Point(286, 8);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(78, 23);
            this.nudDecimal.TabIndex = 25;
            this.nudDecimal.Visible = false;
            // 
            // lblDecimal
            // 
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(190, 4);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(90, 30);
            this.lblDecimal.TabIndex = 24;
            this.lblDecimal.Text = "小数位数";
            this.lblDecimal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDecimal.Visible = false;
            // 
            // chbStartConditions1
            // 
            this.chbStartConditions1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chbStartConditions1.Location = new System.Drawing.Point(6, 6);
            this.chbStartConditions1.Name = "chbStartConditions1";
            this.chbStartConditions1.Size = new System.Drawing.Size(100, 30);
            this.chbStartConditions1.TabIndex = 22;
            this.chbStartConditions1.Text = "等于数值";
            this.chbStartConditions1.UseVisualStyleBackColor = true;
            this.chbStartConditions1.CheckedChanged += new System.EventHandler(this.chbStartConditions1_CheckedChanged);
            // 
            // dtbStartConditions1
            // 
            this.dtbStartConditions1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtbStartConditions1.Location = new System.Drawing.Point(109, 9);
            this.dtbStartConditions1.Name = "dtbStartConditions1";
            this.dtbStartConditions1.Number = ((double)(0));
            this.dtbStartConditions1.Size = new System.Drawing.Size(75, 23);
            this.dtbStartConditions1.SupportType = Hmi.Project.Enums.DigitalTypes.Signed_16Bit;
            this.dtbStartConditions1.TabIndex = 21;
            this.dtbStartConditions1.Text = "0";
            // 
            // rbStartConditions2
            // 
            this.rbStartConditions2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbStartConditions2.Location = new System.Drawing.Point(263, 14);
            this.rbStartConditions2.Name = "rbStartConditions2";
            this.rbStartConditions2.Size = new System.Drawing.Size(130, 40);
            this.rbStartConditions2.TabIndex = 13;
            this.rbStartConditions2.TabStop = true;
            this.rbStartConditions2.Text = "画面开始";
            this.rbStartConditions2.UseVisualStyleBackColor = true;
            this.rbStartConditions2.CheckedChanged += new System.EventHandler(this.rbStartConditions2_CheckedChanged);
            // 
            // rbStartConditions0
            // 
            this.rbStartConditions0.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbStartConditions0.Location = new System.Drawing.Point(0, 14);
            this.rbStartConditions0.Name = "rbStartConditions0";
            this.rbStartConditions0.Size = new System.Drawing.Size(130, 40);
            this.rbStartConditions0.TabIndex = 12;
            this.rbStartConditions0.TabStop = true;
            this.rbStartConditions0.Text = "位状态改变";
            this.rbStartConditions0.UseVisualStyleBackColor = true;
            this.rbStartConditions0.CheckedChanged += new System.EventHandler(this.rbStartConditions0_CheckedChanged);
            // 
            // rbStartConditions3
            // 
            this.rbStartConditions3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbStartConditions3.Location = new System.Drawing.Point(396, 14);
            this.rbStartConditions3.Name = "rbStartConditions3";
            this.rbStartConditions3.Size = new System.Drawing.Size(130, 40);
            this.rbStartConditions3.TabIndex = 11;
            this.rbStartConditions3.TabStop = true;
            this.rbStartConditions3.Text = "画面结束";
            this.rbStartConditions3.UseVisualStyleBackColor = true;
            this.rbStartConditions3.Visible = false;
            this.rbStartConditions3.CheckedChanged += new System.EventHandler(this.rbStartConditions3_CheckedChanged);
            // 
            // rbStartConditions1
            // 
            this.rbStartConditions1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbStartConditions1.Location = new System.Drawing.Point(130, 14);
            this.rbStartConditions1.Name = "rbStartConditions1";
            this.rbStartConditions1.Size = new System.Drawing.Size(130, 40);
            this.rbStartConditions1.TabIndex = 10;
            this.rbStartConditions1.TabStop = true;
            this.rbStartConditions1.Text = "字值改变";
            this.rbStartConditions1.UseVisualStyleBackColor = true;
            this.rbStartConditions1.CheckedChanged += new System.EventHandler(this.rbStartConditions1_CheckedChanged);
            // 
            // panelStartCondition0
            // 
            this.panelStartCondition0.Controls.Add(this.cmbStartConditions);
            this.panelStartCondition0.Controls.Add(this.label6);
            this.panelStartCondition0.Location = new System.Drawing.Point(245, 77);
            this.panelStartCondition0.Name = "panelStartCondition0";
            this.panelStartCondition0.Size = new System.Drawing.Size(238, 32);
            this.panelStartCondition0.TabIndex = 21;
            // 
            // cmbStartConditions
            // 
            this.cmbStartConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartConditions.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbStartConditions.FormattingEnabled = true;
            this.cmbStartConditions.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbStartConditions.Location = new System.Drawing.Point(126, 4);
            this.cmbStartConditions.Name = "cmbStartConditions";
            this.cmbStartConditions.Size = new System.Drawing.Size(101, 25);
            this.cmbStartConditions.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(4, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 27);
            this.label6.TabIndex = 19;
            this.label6.Text = "触发条件";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelStartVar
            // 
            this.panelStartVar.Controls.Add(this.rtbStartVar);
            this.panelStartVar.Controls.Add(this.label5);
            this.panelStartVar.Location = new System.Drawing.Point(0, 77);
            this.panelStartVar.Name = "panelStartVar";
            this.panelStartVar.Size = new System.Drawing.Size(182, 36);
            this.panelStartVar.TabIndex = 22;
            // 
            // rtbStartVar
            // 
            this.rtbStartVar.BackColor = System.Drawing.Color.Transparent;
            this.rtbStartVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rtbStartVar.Location = new System.Drawing.Point(120, 4);
            this.rtbStartVar.Name = "rtbStartVar";
            this.rtbStartVar.Size = new System.Drawing.Size(62, 27);
            this.rtbStartVar.TabIndex = 18;
            this.rtbStartVar.Text = "PSB0";
            this.rtbStartVar.UseVisualStyleBackColor = false;
            this.rtbStartVar.Click += new System.EventHandler(this.rtbStartVar_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(4, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 27);
            this.label5.TabIndex = 17;
            this.label5.Text = "触发地址";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panelEndConditionsVar);
            this.groupBox3.Controls.Add(this.panelEndConditions);
            this.groupBox3.Controls.Add(this.rbEndConditions1);
            this.groupBox3.Controls.Add(this.rbEndConditions2);
            this.groupBox3.Controls.Add(this.rbEndConditions0);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(6, 360);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox3.Size = new System.Drawing.Size(555, 95);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "结束条件";
            // 
            // panelEndConditionsVar
            // 
            this.panelEndConditionsVar.Controls.Add(this.rtbEndVar);
            this.panelEndConditionsVar.Controls.Add(this.label7);
            this.panelEndConditionsVar.Location = new System.Drawing.Point(5, 56);
            this.panelEndConditionsVar.Name = "panelEndConditionsVar";
            this.panelEndConditionsVar.Size = new System.Drawing.Size(187, 33);
            this.panelEndConditionsVar.TabIndex = 24;
            // 
            // rtbEndVar
            // 
            this.rtbEndVar.BackColor = System.Drawing.Color.Transparent;
            this.rtbEndVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rtbEndVar.Location = new System.Drawing.Point(110, 3);
            this.rtbEndVar.Name = "rtbEndVar";
            this.rtbEndVar.Size = new System.Drawing.Size(75, 27);
            this.rtbEndVar.TabIndex = 18;
            this.rtbEndVar.Text = "PSW0";
            this.rtbEndVar.UseVisualStyleBackColor = false;
            this.rtbEndVar.Click += new System.EventHandler(this.rtbEndVar_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.Location = new System.Drawing.Point(5, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 22);
            this.label7.TabIndex = 17;
            this.label7.Text = "结束地址";
            // 
            // panelEndConditions
            // 
            this.panelEndConditions.Controls.Add(this.cmbEndConditions);
            this.panelEndConditions.Controls.Add(this.label8);
            this.panelEndConditions.Location = new System.Drawing.Point(204, 57);
            this.panelEndConditions.Name = "panelEndConditions";
            this.panelEndConditions.Size = new System.Drawing.Size(221, 30);
            this.panelEndConditions.TabIndex = 23;
            // 
            // cmbEndConditions
            // 
            this.cmbEndConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndConditions.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbEndConditions.FormattingEnabled = true;
            this.cmbEndConditions.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.cmbEndConditions.Location = new System.Drawing.Point(117, 2);
            this.cmbEndConditions.Name = "cmbEndConditions";
            this.cmbEndConditions.Size = new System.Drawing.Size(100, 25);
            this.cmbEndConditions.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(7, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 24);
            this.label8.TabIndex = 19;
            this.label8.Text = "结束条件";
            // 
            // rbEndConditions1
            // 
            this.rbEndConditions1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbEndConditions1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbEndConditions1.Location = new System.Drawing.Point(190, 15);
            this.rbEndConditions1.Name = "rbEndConditions1";
            this.rbEndConditions1.Size = new System.Drawing.Size(180, 40);
            this.rbEndConditions1.TabIndex = 16;
            this.rbEndConditions1.TabStop = true;
            this.rbEndConditions1.Text = "到达预设时间后停止";
            this.rbEndConditions1.UseVisualStyleBackColor = true;
            // 
            // rbEndConditions2
            // 
            this.rbEndConditions2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbEndConditions2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbEndConditions2.Location = new System.Drawing.Point(397, 15);
            this.rbEndConditions2.Name = "rbEndConditions2";
            this.rbEndConditions2.Size = new System.Drawing.Size(150, 40);
            this.rbEndConditions2.TabIndex = 15;
            this.rbEndConditions2.TabStop = true;
            this.rbEndConditions2.Text = "位状态改变";
            this.rbEndConditions2.UseVisualStyleBackColor = true;
            this.rbEndConditions2.CheckedChanged += new System.EventHandler(this.rbEndConditions2_CheckedChanged);
            // 
            // rbEndConditions0
            // 
            this.rbEndConditions0.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbEndConditions0.Location = new System.Drawing.Point(9, 16);
            this.rbEndConditions0.Name = "rbEndConditions0";
            this.rbEndConditions0.Size = new System.Drawing.Size(150, 40);
            this.rbEndConditions0.TabIndex = 14;
            this.rbEndConditions0.TabStop = true;
            this.rbEndConditions0.Text = "画面关闭时停止";
            this.rbEndConditions0.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panelResetCondition);
            this.groupBox4.Controls.Add(this.panelPresetTimeNotifyCondition);
            this.groupBox4.Controls.Add(this.panelPrecondition0);
            this.groupBox4.Controls.Add(this.gpPrecondition);
            this.groupBox4.Controls.Add(this.rtbResetVar);
            this.groupBox4.Controls.Add(this.rtbAlreadTimeVar);
            this.groupBox4.Controls.Add(this.rtbPresetTimeNotifyVar);
            this.groupBox4.Controls.Add(this.chbUsePresetTimeNotify);
            this.groupBox4.Controls.Add(this.chbUseReset);
            this.groupBox4.Controls.Add(this.chbUseAlreadTim);
            this.groupBox4.Controls.Add(this.rbPrecondition1);
            this.groupBox4.Controls.Add(this.rbPrecondition0);
            this.groupBox4.Location = new System.Drawing.Point(6, 461);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBox4.Size = new System.Drawing.Size(548, 247);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "预设时间";
            // 
            // panelResetCondition
            // 
            this.panelResetCondition.Controls.Add(this.cmbResetCondition);
            this.panelResetCondition.Controls.Add(this.label2);
            this.panelResetCondition.Location = new System.Drawing.Point(189, 211);
            this.panelResetCondition.Name = "panelResetCondition";
            this.panelResetCondition.Size = new System.Drawing.Size(199, 35);
            this.panelResetCondition.TabIndex = 29;
            // 
            // cmbResetCondition
            // 
            this.cmbResetCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResetCondition.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbResetCondition.FormattingEnabled = true;
            this.cmbResetCondition.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbResetCondition.Location = new System.Drawing.Point(97, 5);
            this.cmbResetCondition.Name = "cmbResetCondition";
            this.cmbResetCondition.Size = new System.Drawing.Size(65, 25);
            this.cmbResetCondition.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 28);
            this.label2.TabIndex = 19;
            this.label2.Text = "条件";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPresetTimeNotifyCondition
            // 
            this.panelPresetTimeNotifyCondition.Controls.Add(this.chbPresetTimeNotifyCondition);
            this.panelPresetTimeNotifyCondition.Controls.Add(this.label1);
            this.panelPresetTimeNotifyCondition.Location = new System.Drawing.Point(277, 152);
            this.panelPresetTimeNotifyCondition.Name = "panelPresetTimeNotifyCondition";
            this.panelPresetTimeNotifyCondition.Size = new System.Drawing.Size(156, 35);
            this.panelPresetTimeNotifyCondition.TabIndex = 28;
            // 
            // chbPresetTimeNotifyCondition
            // 
            this.chbPresetTimeNotifyCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chbPresetTimeNotifyCondition.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chbPresetTimeNotifyCondition.FormattingEnabled = true;
            this.chbPresetTimeNotifyCondition.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.chbPresetTimeNotifyCondition.Location = new System.Drawing.Point(89, 3);
            this.chbPresetTimeNotifyCondition.Name = "chbPresetTimeNotifyCondition";
            this.chbPresetTimeNotifyCondition.Size = new System.Drawing.Size(65, 25);
            this.chbPresetTimeNotifyCondition.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(5, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 25);
            this.label1.TabIndex = 19;
            this.label1.Text = "条件";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPrecondition0
            // 
            this.panelPrecondition0.Controls.Add(this.nudPrecondition0);
            this.panelPrecondition0.Location = new System.Drawing.Point(17, 37);
            this.panelPrecondition0.Name = "panelPrecondition0";
            this.panelPrecondition0.Size = new System.Drawing.Size(153, 68);
            this.panelPrecondition0.TabIndex = 27;
            // 
            // nudPrecondition0
            // 
            this.nudPrecondition0.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudPrecondition0.Location = new System.Drawing.Point(19, 18);
            this.nudPrecondition0.Maximum = new decimal(new int[] {
            864000,
            0,
            0,
            0});
            this.nudPrecondition0.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrecondition0.Name = "nudPrecondition0";
            this.nudPrecondition0.Size = new System.Drawing.Size(120, 23);
            this.nudPrecondition0.TabIndex = 26;
            this.nudPrecondition0.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gpPrecondition
            // 
            this.gpPrecondition.Controls.Add(this.dvPrecondition);
            this.gpPrecondition.Location = new System.Drawing.Point(5, 37);
            this.gpPrecondition.Name = "gpPrecondition";
            this.gpPrecondition.Size = new System.Drawing.Size(482, 111);
            this.gpPrecondition.TabIndex = 25;
            this.gpPrecondition.TabStop = false;
            this.gpPrecondition.Text = "读取地址";
            // 
            // dvPrecondition
            // 
            this.dvPrecondition.AllowBit = true;
            this.dvPrecondition.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvPrecondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvPrecondition.FormatEnabled = true;
            this.dvPrecondition.IsAllowIndirect = true;
            this.dvPrecondition.IsAllowUseLabel = true;
            this.dvPrecondition.IsDisplayIndirect = true;
            this.dvPrecondition.IsLabelArray = false;
            this.dvPrecondition.IsShowCodeSysDevice = true;
            this.dvPrecondition.IsSupportByte = false;
            this.dvPrecondition.IsSupportChar = false;
            this.dvPrecondition.IsVideoOrCameraForm = false;
            this.dvPrecondition.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvPrecondition.Location = new System.Drawing.Point(6, 14);
            this.dvPrecondition.Name = "dvPrecondition";
            this.dvPrecondition.OffsetVarInfo = null;
            this.dvPrecondition.PlcDevice = "";
            this.dvPrecondition.Size = new System.Drawing.Size(431, 89);
            this.dvPrecondition.TabIndex = 7;
            this.dvPrecondition.TypeEnabled = true;
            // 
            // rtbResetVar
            // 
            this.rtbResetVar.BackColor = System.Drawing.Color.Transparent;
            this.rtbResetVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rtbResetVar.Location = new System.Drawing.Point(122, 216);
            this.rtbResetVar.Name = "rtbResetVar";
            this.rtbResetVar.Size = new System.Drawing.Size(65, 25);
            this.rtbResetVar.TabIndex = 24;
            this.rtbResetVar.Text = "PSW0";
            this.rtbResetVar.UseVisualStyleBackColor = false;
            this.rtbResetVar.Click += new System.EventHandler(this.rtbResetVar_Click);
            // 
            // rtbAlreadTimeVar
            // 
            this.rtbAlreadTimeVar.BackColor = System.Drawing.Color.Transparent;
            this.rtbAlreadTimeVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rtbAlreadTimeVar.Location = new System.Drawing.Point(153, 185);
            this.rtbAlreadTimeVar.Name = "rtbAlreadTimeVar";
            this.rtbAlreadTimeVar.Size = new System.Drawing.Size(65, 25);
            this.rtbAlreadTimeVar.TabIndex = 23;
            this.rtbAlreadTimeVar.Text = "PSW0";
            this.rtbAlreadTimeVar.UseVisualStyleBackColor = false;
            this.rtbAlreadTimeVar.Click += new System.EventHandler(this.rtbAlreadTimeVar_Click);
            // 
            // rtbPresetTimeNotifyVar
            // 
            this.rtbPresetTimeNotifyVar.BackColor = System.Drawing.Color.Transparent;
            this.rtbPresetTimeNotifyVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rtbPresetTimeNotifyVar.Location = new System.Drawing.Point(188, 154);
            this.rtbPresetTimeNotifyVar.Name = "rtbPresetTimeNotifyVar";
            this.rtbPresetTimeNotifyVar.Size = new System.Drawing.Size(65, 25);
            this.rtbPresetTimeNotifyVar.TabIndex = 22;
            this.rtbPresetTimeNotifyVar.Text = "PSW0";
            this.rtbPresetTimeNotifyVar.UseVisualStyleBackColor = false;
            this.rtbPresetTimeNotifyVar.Click += new System.EventHandler(this.rtbPresetTimeNotifyVar_Click);
            // 
            // chbUsePresetTimeNotify
            // 
            this.chbUsePresetTimeNotify.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chbUsePresetTimeNotify.Location = new System.Drawing.Point(23, 158);
            this.chbUsePresetTimeNotify.Name = "chbUsePresetTimeNotify";
            this.chbUsePresetTimeNotify.Size = new System.Drawing.Size(180, 21);
            this.chbUsePresetTimeNotify.TabIndex = 20;
            this.chbUsePresetTimeNotify.Text = "定时器到达预设时间通知";
            this.chbUsePresetTimeNotify.UseVisualStyleBackColor = true;
            this.chbUsePresetTimeNotify.CheckedChanged += new System.EventHandler(this.chbUsePresetTimeNotify_CheckedChanged);
            // 
            // chbUseReset
            // 
            this.chbUseReset.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chbUseReset.Location = new System.Drawing.Point(22, 219);
            this.chbUseReset.Name = "chbUseReset";
            this.chbUseReset.Size = new System.Drawing.Size(90, 21);
            this.chbUseReset.TabIndex = 21;
            this.chbUseReset.Text = "重置位";
            this.chbUseReset.UseVisualStyleBackColor = true;
            this.chbUseReset.CheckedChanged += new System.EventHandler(this.chbUseReset_CheckedChanged);
            // 
            // chbUseAlreadTim
            // 
            this.chbUseAlreadTim.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chbUseAlreadTim.Location = new System.Drawing.Point(22, 191);
            this.chbUseAlreadTim.Name = "chbUseAlreadTim";
            this.chbUseAlreadTim.Size = new System.Drawing.Size(128, 21);
            this.chbUseAlreadTim.TabIndex = 20;
            this.chbUseAlreadTim.Text = "已计时间";
            this.chbUseAlreadTim.UseVisualStyleBackColor = true;
            this.chbUseAlreadTim.CheckedChanged += new System.EventHandler(this.chbUseAlreadTim_CheckedChanged);
            // 
            // rbPrecondition1
            // 
            this.rbPrecondition1.AutoSize = true;
            this.rbPrecondition1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbPrecondition1.Location = new System.Drawing.Point(240, 16);
            this.rbPrecondition1.Name = "rbPrecondition1";
            this.rbPrecondition1.Size = new System.Drawing.Size(98, 21);
            this.rbPrecondition1.TabIndex = 9;
            this.rbPrecondition1.TabStop = true;
            this.rbPrecondition1.Text = "受寄存器指定";
            this.rbPrecondition1.UseVisualStyleBackColor = true;
            this.rbPrecondition1.CheckedChanged += new System.EventHandler(this.rbPrecondition1_CheckedChanged);
            // 
            // rbPrecondition0
            // 
            this.rbPrecondition0.AutoSize = true;
            this.rbPrecondition0.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbPrecondition0.Location = new System.Drawing.Point(36, 16);
            this.rbPrecondition0.Name = "rbPrecondition0";
            this.rbPrecondition0.Size = new System.Drawing.Size(50, 21);
            this.rbPrecondition0.TabIndex = 8;
            this.rbPrecondition0.TabStop = true;
            this.rbPrecondition0.Text = "常数";
            this.rbPrecondition0.UseVisualStyleBackColor = true;
            this.rbPrecondition0.CheckedChanged += new System.EventHandler(this.rbPrecondition0_CheckedChanged);
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.Controls.Add(this.tabControl1, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(591, 771);
            this.tlpBase.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.ItemSize = new System.Drawing.Size(65, 20);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(575, 757);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tlpObject);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage1.Size = new System.Drawing.Size(567, 729);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tlpSecurity);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tabPage2.Size = new System.Drawing.Size(567, 729);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "安全设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlpSecurity
            // 
            this.tlpSecurity.ColumnCount = 1;
            this.tlpSecurity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurity.Controls.Add(this.securityPanel, 0, 0);
            this.tlpSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSecurity.Location = new System.Drawing.Point(0, 8);
            this.tlpSecurity.Name = "tlpSecurity";
            this.tlpSecurity.RowCount = 1;
            this.tlpSecurity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 721F));
            this.tlpSecurity.Size = new System.Drawing.Size(567, 721);
            this.tlpSecurity.TabIndex = 0;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = true;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 3);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = false;
            this.securityPanel.Size = new System.Drawing.Size(561, 715);
            this.securityPanel.TabIndex = 0;
            this.securityPanel.UserPermUsed = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.locationPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(567, 729);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "位置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // locationPanel1
            // 
            this.locationPanel1.AllowPicMove = true;
            this.locationPanel1.CanScale = false;
            this.locationPanel1.CanScaleH = true;
            this.locationPanel1.CanScaleW = true;
            this.locationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationPanel1.Location = new System.Drawing.Point(0, 0);
            this.locationPanel1.MinHeight = 1;
            this.locationPanel1.MinWidth = 1;
            this.locationPanel1.Name = "locationPanel1";
            this.locationPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.locationPanel1.Size = new System.Drawing.Size(567, 729);
            this.locationPanel1.SupportOddNumber = true;
            this.locationPanel1.TabIndex = 1;
            // 
            // TimerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 811);
            this.Controls.Add(this.tlpBase);
            this.Name = "TimerForm";
            this.Text = "定时器";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpObject.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExecutionCycle)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelStartCondition1.ResumeLayout(false);
            this.panelStartCondition1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.panelStartCondition0.ResumeLayout(false);
            this.panelStartVar.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panelEndConditionsVar.ResumeLayout(false);
            this.panelEndConditions.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelResetCondition.ResumeLayout(false);
            this.panelPresetTimeNotifyCondition.ResumeLayout(false);
            this.panelPrecondition0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrecondition0)).EndInit();
            this.gpPrecondition.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tlpSecurity.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
