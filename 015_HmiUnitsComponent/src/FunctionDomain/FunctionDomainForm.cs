/*
 * Edits a FunctionDomainUnit in a dialog. Load copies the unit's action mode, its mode-specific
 * settings and its function resources into the controls; OnOk writes them back, and OnApply does
 * the same while keeping the dialog open. Eight radio buttons pick one action mode.
 * RdoBtn_CheckedChanged then shows only the inputs that mode uses, resizes the mode group, and
 * trims both function lists when screen close is picked. The function tab edits a working
 * BindingList that OnOk copies into FuncReses. Both list boxes are owner-drawn: lstSel sizes each
 * row to its wrapped Title, and lstFuncs shows localized names with a hover highlight.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component.FunctionKey;
using Hmi.Units.CommUI.SettingForms.SetAddress;
using Hmi.OBVITEC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class FunctionDomainForm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited. OnApply replaces this reference with a deep clone after pushing
        /// the update, so later edits in the dialog go to the clone.
        /// </summary>
        private FunctionDomainUnit functionDomainUnit;
        /// <summary>
        /// Returns whatever functionDomainUnit currently holds, which after an Apply is the clone
        /// rather than the instance passed to the constructor.
        /// </summary>
        public FunctionDomainUnit FunctionDomainObject
        {
            get { return functionDomainUnit; }
            set { functionDomainUnit = value; }
        }

        /// <summary>
        /// Working list bound to lstSel; Add, Delete, Up, Down and the screen-close pruning change
        /// it, and only OnOk copies it into the unit.
        /// </summary>
        private BindingList<BaseFuncRes> actionFuncs;                               // 选择功能(执行区域)
        /// <summary>
        /// Keys must match every name from Enum.GetNames(typeof(Funcs)), because LstFuncs_DrawItem
        /// indexes this dictionary with each list entry and a missing key would throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> funcCHName;                              // 功能可选区域的名字

        /// <summary>
        /// Each of these four holds the variable picked for its setting; it is filled at Load,
        /// replaced by the matching button's dialog, and written into the unit's reference only by
        /// OnOk.
        /// </summary>
        private DataVarInfo coilTriggerVarInfo;                                     // 线圈
        private DataVarInfo coilLmtVarInfo;                                         // 线圈限制
        private DataVarInfo numericLogicConditionVarInfo;                           // 数值逻辑条件
        private DataVarInfo timeDisplayVarInfo;                                     // 定时间隔计时时间

        /// <summary>
        /// Index of the lstFuncs row under the mouse, or -1 when none; LstFuncs_DrawItem reads it
        /// to paint the hover colour.
        /// </summary>
        private int mouseIndex = -1;

        /// <summary>
        /// Handlers are wired here, before Load runs, so the radio and check box changes made in
        /// FunctionDomainForm_Load already fire them and set control visibility.
        /// </summary>
        public FunctionDomainForm(FunctionDomainUnit functionDomainUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);
            this.functionDomainUnit = functionDomainUnit;
            // 初始化事件
            Load += FunctionDomainForm_Load;
            // 动作模式事件
            rdoScreenStart.CheckedChanged += RdoBtn_CheckedChanged;
            rdoScreenClose.CheckedChanged += RdoBtn_CheckedChanged;
            rdoCoilTrigger.CheckedChanged += RdoBtn_CheckedChanged;
            rdoTiming.CheckedChanged += RdoBtn_CheckedChanged;
            rdoContinue.CheckedChanged += RdoBtn_CheckedChanged;
            rdoFirstScanAfterDown.CheckedChanged += RdoBtn_CheckedChanged;
            rdoFirstScanAfterBoot.CheckedChanged += RdoBtn_CheckedChanged;
            rdoNumericLogicCondition.CheckedChanged += RdoBtn_CheckedChanged;

            chkCoilLmt.CheckedChanged += ChkCoilLmt_CheckedChanged;
            chkTimeDisplay.CheckedChanged += ChkTimeDisplay_CheckedChanged;

            btnTrigger.Click += BtnTrigger_Click;
            btnNumericLogicCondition.Click += BtnNumericLogicCondition_Click;
            btnCoilLmt.Click += BtnCoilLmt_Click;
            btnTimeDisplay.Click += BtnTimeDisplay_Click;

            // 动作功能事件
            btnAdd.MouseClick += BtnAdd_MouseClick;
            btnDel.MouseClick += BtnDel_MouseClick;
            btnUp.MouseClick += BtnUp_MouseClick;
            btnDown.MouseClick += BtnDown_MouseClick;
            lstSel.MouseDoubleClick += LstSel_MouseDoubleClick;
            lstSel.DrawItem += LstSel_DrawItem;
            lstSel.MeasureItem += LstSel_MeasureItem;
            lstFuncs.DrawItem += LstFuncs_DrawItem;
            lstFuncs.MouseMove += LstFuncs_MouseMove;
            lstFuncs.MouseLeave += LstFuncs_MouseLeave;

            // The group box is painted through GrpHelper on every Paint event of grpMode.
            grpMode.Paint += (sende, e) => { GrpHelper.Paint(this.grpMode); };

            // Maps each Funcs member name to display text looked up through LanguageHelper; only
            // lstFuncs drawing uses it.
            funcCHName = new Dictionary<string, string>()
            {
                {"SetCoil", LanguageHelper.Ins.GetValueFromText("设置线圈")},
                {"SetData", LanguageHelper.Ins.GetValueFromText("设置数据")},
                {"Arithmetic", LanguageHelper.Ins.GetValueFromText("四则运算")},
                {"SendData", LanguageHelper.Ins.GetValueFromText("数据传输")},
                {"SwitchScreen", LanguageHelper.Ins.GetValueFromText("画面切换")},
                {"OpenWin", LanguageHelper.Ins.GetValueFromText("调用窗口")},
                {"CloseWin", LanguageHelper.Ins.GetValueFromText("关闭窗口")},
                {"ImportCSVdata", LanguageHelper.Ins.GetValueFromText("导入CSV")},
                {"ExportCSVdata", LanguageHelper.Ins.GetValueFromText("导出CSV")},
                {"UploadRecipe", LanguageHelper.Ins.GetValueFromText("上传配方")},
                {"DownloadRecipe", LanguageHelper.Ins.GetValueFromText("下载配方")},
                {"CallbackFunc", LanguageHelper.Ins.GetValueFromText("函数调用")},
                {"PrintScreen", LanguageHelper.Ins.GetValueFromText("画面打印")},
            };

            // 功能域无安全设置
            tabFunctionDomain.Controls.Remove(tpSecurity);
        }

        // 解决界面闪烁问题
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which makes the window
                // paint itself and all its child controls bottom-to-top through one double buffer.
                cp.ExStyle |= 0x02000000;

                return cp;
            }
        }

        private void FunctionDomainForm_Load(object sender, EventArgs e)
        {
            // 初始化基本属性
            ctrlDescPanel.SetCtrlIdAndDesc(functionDomainUnit);

            // 参数控件时的初始化
            PartHelper.InitControlByVar(functionDomainUnit.CoilVarIdRef, ref coilTriggerVarInfo, 1, btnTrigger);
            // 触发条件
            cmbTrigger.SelectedIndex = functionDomainUnit.TriggerCond;
            // 定时间隔时间
            // The limit is 86,400,000 in the box's own units; it is set first, so the stored
            // interval is held to it rather than to the type's own range.
            txtTime.SetMaxAndMin(24 * 60 * 60 * 1000d, 0d);
            // The value shown is Timing divided by 100, matching OnOk, which multiplies by 100.
            // For example, a stored 2500 shows as 25, and 25 saves back as 2500.
            txtTime.Number = functionDomainUnit.Timing / 100;
            // 数值逻辑条件
            PartHelper.InitControlByVar(functionDomainUnit.NumericLogicCondVarIdRef, ref numericLogicConditionVarInfo, 0, btnNumericLogicCondition);
            // The decimal-places spinner is shown only for a Float-format variable. A
            // NumericUpDown throws if Value lies outside Minimum to Maximum, so the stored
            // DecimalNum is clamped first. For example, the -1 that OnOk stores for non-float
            // variables becomes the default Minimum of 0.
            if (numericLogicConditionVarInfo.DataFmt == (int)DigitalFmts.Float)
            {
                nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", ((VarDataTypes)numericLogicConditionVarInfo.DataType).ToString());
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
                if (functionDomainUnit.DecimalNum < nudDecimal.Minimum)
                    nudDecimal.Value = nudDecimal.Minimum;
                else if (functionDomainUnit.DecimalNum > nudDecimal.Maximum)
                    nudDecimal.Value = nudDecimal.Maximum;
                else
                    nudDecimal.Value = functionDomainUnit.DecimalNum;
            }
            // 条件
            cmbNumericCondition.SelectedIndex = (int)functionDomainUnit.NumericCondition;
            // The input box takes its numeric type from the chosen condition variable before the
            // stored comparison value is written into it.
            DigitalTypes digitalType = ProjectControl.Instance.ProjectDeviceControl.GetDigitalTypes(numericLogicConditionVarInfo);
            txtNumericLogicValue.SetSupportType(digitalType, -1, -1);
            txtNumericLogicValue.Number = functionDomainUnit.NumericLogicValue;
            // 线圈限制
            PartHelper.InitControlByVar(functionDomainUnit.CoilLmtVarIdRef, ref coilLmtVarInfo, 1, btnCoilLmt);
            // Index 0 is OFF and 1 is ON, following the item order set in the designer.
            cmbCoilLmtCondition.SelectedIndex = functionDomainUnit.CoilLmtCondition;
            // 定时间隔计时时间
            PartHelper.InitControlByVar(functionDomainUnit.TimeDisplayVarIdRef, ref timeDisplayVarInfo, 0, btnTimeDisplay);

            // The list is wrapped in a BindingSource over a List<string> because
            // RdoBtn_CheckedChanged casts it back to those types. It must be set before
            // SetActionMode; otherwise the handler finds no source and skips the filtering.
            lstFuncs.DataSource = new BindingSource { DataSource = Enum.GetNames(typeof(Funcs)).ToList() };
            // Checking the radio fires RdoBtn_CheckedChanged. An out-of-range mode checks no
            // radio, and GetActionMode would then return 7.
            SetActionMode(functionDomainUnit.ActionMode);

            // These are set after SetActionMode because they read the radio state. A coil-limit
            // reference left on a unit in another mode stays unchecked here, and OnOk then clears
            // it.
            chkCoilLmt.Checked = !functionDomainUnit.CoilLmtVarIdRef.IsEmpty && (rdoTiming.Checked || rdoContinue.Checked);
            chkTimeDisplay.Checked = !functionDomainUnit.TimeDisplayVarIdRef.IsEmpty && rdoTiming.Checked;

            // Each stored resource is added by reference into a new BindingList with its own list.
            // Clearing FuncReses in OnOk therefore does not empty this working copy.
            actionFuncs = new BindingList<BaseFuncRes>();
            if (functionDomainUnit.FuncReses != null)
            {
                foreach (var res in functionDomainUnit.FuncReses)
                {
                    res.InitVarInfos();
                    res.SetTitle();
                    actionFuncs.Add(res);
                }
            }
            // Bound only after SetActionMode. At load lstSel.DataSource is still null, so the
            // screen-close pruning of selected functions does not run on a unit saved in that
            // mode.
            lstSel.DataSource = actionFuncs;

            localPanel.SetControlSize(functionDomainUnit, false);
            PartHelper.UpdateEvent(this);

            // The text is set here, but it appears only while the Continue mode is checked;
            // RdoBtn_CheckedChanged toggles its visibility.
            lblWarning.Text = LanguageHelper.Ins.GetValueFromText("*注 : 连续模式会影响系统屏性能!");
        }

        protected override void OnOk() // 向comp更新数据提交
        {
            base.OnOk();

            // 1、更新基本属性，这个无需重绘

            // 2、动作模式
            functionDomainUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;

            // Each mode-specific setting below is kept only when its mode is selected and is reset
            // otherwise. An unused variable reference is cleared rather than left bound.
            functionDomainUnit.ActionMode = GetActionMode();
            if (rdoCoilTrigger.Checked)
            {
                PartHelper.UpdateVarIdRef(functionDomainUnit.CoilVarIdRef, coilTriggerVarInfo, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            }
            else
            {
                functionDomainUnit.CoilVarIdRef.Clear();
            }
            // When the mode is not coil trigger, the trigger condition saves as index 0, the first
            // item of cmbTrigger.
            functionDomainUnit.TriggerCond = rdoCoilTrigger.Checked ? cmbTrigger.SelectedIndex : 0;
            // The cast applies to Number before the multiplication, so any fraction is dropped:
            // 2.7 becomes 2 and then 200.
            functionDomainUnit.Timing = rdoTiming.Checked ? (int)txtTime.Number * 100 : 0;
            if (rdoNumericLogicCondition.Checked)
            {
                PartHelper.UpdateVarIdRef(functionDomainUnit.NumericLogicCondVarIdRef, numericLogicConditionVarInfo, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
                // -1 is stored when there is no float variable. Load clamps it back into the
                // spinner's range.
                if (numericLogicConditionVarInfo.DataFmt == (int)DigitalFmts.Float)
                {
                    functionDomainUnit.DecimalNum = (int)nudDecimal.Value;
                }
                else
                {
                    functionDomainUnit.DecimalNum = -1;
                }
            }
            else
            {
                functionDomainUnit.NumericLogicCondVarIdRef.Clear();
                functionDomainUnit.DecimalNum = -1;
            }
            functionDomainUnit.NumericCondition = rdoNumericLogicCondition.Checked ? (Conditions)cmbNumericCondition.SelectedIndex : Conditions.EQ;
            // Saved whatever the mode, unlike the condition operator, which falls back to
            // Conditions.EQ outside numeric-condition mode.
            functionDomainUnit.NumericLogicValue = txtNumericLogicValue.Number;
            // The variable reference needs both the check box and a timing or continue mode. The
            // condition value below looks only at the check box and falls back to 1 (ON) when it
            // is unchecked.
            if (chkCoilLmt.Checked && (rdoTiming.Checked || rdoContinue.Checked))
            {
                PartHelper.UpdateVarIdRef(functionDomainUnit.CoilLmtVarIdRef, coilLmtVarInfo, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            }
            else
            {
                functionDomainUnit.CoilLmtVarIdRef.Clear();
            }
            functionDomainUnit.CoilLmtCondition = chkCoilLmt.Checked ? cmbCoilLmtCondition.SelectedIndex : 1;
            if (chkTimeDisplay.Checked && rdoTiming.Checked)
            {
                PartHelper.UpdateVarIdRef(functionDomainUnit.TimeDisplayVarIdRef, timeDisplayVarInfo, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            }
            else
            {
                functionDomainUnit.TimeDisplayVarIdRef.Clear();
            }
            // These two bit-variable references are rebound on every OK, whatever the action mode.
            PartHelper.UpdateVarIdRef(functionDomainUnit.FirstDownLoadVar, DataVarInfo.BitVar(1, 7, -1, false), functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            PartHelper.UpdateVarIdRef(functionDomainUnit.PowerOnVar, DataVarInfo.BitVar(1, 8, -1, false), functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            // Every macro, window and recipe registration held by this control is dropped before
            // the function list is rebuilt and passed to PartHelper.UpdateFunctions.
            UIHelper.Ins.Project.Macros.RemoveUsedCtrls(functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            ProjectControl.Instance.ProjectPagesControl.DelWinUsedCtrl(functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            UIHelper.Ins.Project.DataTables.XJRecipeDT.RemoveUsedCtrl(functionDomainUnit.CtrlName, functionDomainUnit.WinNo);

            // The unit's list is cleared and refilled from the working copy in display order, so
            // that order becomes the stored execution order.
            functionDomainUnit.FuncReses.Clear();
            for (int i = 0; i < actionFuncs.Count; i++)
            {
                functionDomainUnit.FuncReses.Add(actionFuncs[i]);
                // Each resource rebinds its own variable references under this control's name.
                actionFuncs[i].UpdateVarIdRef(functionDomainUnit.CtrlName);
            }
            // The helper takes an array of lists, so the single FuncReses list is wrapped in a
            // one-element array.
            PartHelper.UpdateFunctions(new List<BaseFuncRes>[] { functionDomainUnit.FuncReses }, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);

            // Writes the position panel's values back into the unit.
            localPanel.GetControlSize(functionDomainUnit, false);
        }

        protected override void OnApply() // 仅应用
        {
            base.OnApply();

            // The old bounds are grown by 10 on each side before being invalidated. For example,
            // X=100, Y=50, W=80, H=40 becomes (90, 40, 100, 60), so the area around the old shape
            // is repainted too.
            var oldRect = new Rectangle(functionDomainUnit.X - 10,
                functionDomainUnit.Y - 10, functionDomainUnit.Width + 20,
                functionDomainUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);
            OnOk();
            // The handler receives the instance that OnOk just filled. The clone made next keeps
            // later dialog edits off that instance.
            updatePropertyDel?.Invoke(functionDomainUnit, 0);

            functionDomainUnit = ObjectClone.DeepClone<FunctionDomainUnit>(functionDomainUnit);
            // Rebuilt from the clone with ToList, so lstSel shows the cloned resources, and the
            // working list again has its own list apart from FuncReses.
            actionFuncs = new BindingList<BaseFuncRes>(functionDomainUnit.FuncReses.ToList());
            lstSel.DataSource = actionFuncs;
            var newRect = new Rectangle(functionDomainUnit.X, functionDomainUnit.Y,
                functionDomainUnit.Width, functionDomainUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(newRect);

            // Apply stays disabled until something changes again.
            SetBtnApplyEnable(false);
        }

        // update uesd ctrls
        private void UpdateUsedCtrl(BindingList<BaseFuncRes> reses)
        {
            // Registers which macros, recipes and windows the given resources use, under this
            // control's name and window number.
            if (reses == null)
                return;

            // Macro names come from FunctionCallFunc entries; both an empty FuncName and a null
            // one are skipped, the null by the loop below.
            var macros = from n in reses
                         where n is FunctionCallFunc && ((FunctionCallFunc)n).FuncName != ""
                         select (n as FunctionCallFunc).FuncName;

            // The recipe name comes from a download or upload resource; any other resource yields
            // an empty string, which the loop skips.
            var recipes = from res in reses
                          let downRes = res as DownLoadRecipeFunc
                          let upRes = res as UpLoadRecipeFunc
                          select downRes != null ? downRes.RecipeName : (upRes != null ? upRes.RecipeName : string.Empty);

            // The window number comes from: a CloseWinFunc's WinNo; an OpenWinFunc's ExchangeWinNo
            // when Action is 0, otherwise its PopUpWinNo; a SwitchScreenFunc's WinNo only when
            // Action is 2. Anything else yields -1 and is skipped. For example, a SwitchScreenFunc
            // with Action 1 registers no window.
            var wins = from res in reses
                       let clRes = res as CloseWinFunc
                       let owRes = res as OpenWinFunc
                       let swRes = res as SwitchScreenFunc
                       select clRes != null ? clRes.WinNo : (owRes != null ? (owRes.Action == 0 ? owRes.ExchangeWinNo : owRes.PopUpWinNo) : (swRes != null ? (swRes.Action == 2 ? swRes.WinNo : -1) : -1));
            foreach (var macro in macros)
            {
                if (string.IsNullOrEmpty(macro))
                {
                    continue;
                }
                UIHelper.Ins.Project.Macros.AddUsedCtrls(macro, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            }
            foreach (var recipe in recipes)
            {
                if (string.IsNullOrEmpty(recipe))
                    continue;
                UIHelper.Ins.Project.DataTables.XJRecipeDT.UpdateUsedCtrl(recipe, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            }
            foreach (var win in wins)
            {
                if (win == -1) continue;
                ProjectControl.Instance.ProjectPagesControl.AddWinUsedCtrl(win, functionDomainUnit.CtrlName, functionDomainUnit.WinNo);
            }
        }

        /// <summary>
        /// Maps a stored mode 0 to 7 onto one radio button. Any other value leaves the radios
        /// unchanged.
        /// </summary>
        private void SetActionMode(int opt)
        {
            switch (opt)
            {
            case 0:
                rdoScreenStart.Checked = true;
                break;

            case 1:
                rdoScreenClose.Checked = true;
                break;

            case 2:
                rdoCoilTrigger.Checked = true;
                break;

            case 3:
                rdoTiming.Checked = true;
                break;

            case 4:
                rdoContinue.Checked = true;
                break;
            case 5:
                rdoFirstScanAfterDown.Checked = true;
                break;
            case 6:
                rdoFirstScanAfterBoot.Checked = true;
                break;
            case 7:
                rdoNumericLogicCondition.Checked = true;
                break;
            default:
                break;
            }
        }

        private int GetActionMode()
        {
            // The inverse of SetActionMode. It is checked in order and falls through to 7 (numeric
            // logic condition) when none of the first seven is checked.
            return rdoScreenStart.Checked ? 0 :
                   rdoScreenClose.Checked ? 1 :
                   rdoCoilTrigger.Checked ? 2 :
                   rdoTiming.Checked ? 3 :
                   rdoContinue.Checked ? 4 :
                    rdoFirstScanAfterDown.Checked ? 5 :
                   rdoFirstScanAfterBoot.Checked ? 6 : 7;
        }

        private void RdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Switching radios raises CheckedChanged on both the old and the new button. Returning
            // on the unchecked one makes the body run once per switch.
            if (!(sender as RadioButton).Checked)
                return;

            // 控制可选功能
            var source = lstFuncs.DataSource as BindingSource;
            if (source != null)
            {
                var dataSourceSaved = source.DataSource as List<string>;
                // BindingSource.Remove deletes from the underlying List<string>, so after screen
                // close is picked the list no longer matches the full enum names. That mismatch is
                // how the else branch knows to restore it when another mode is picked.
                if (rdoScreenClose.Checked && dataSourceSaved.SequenceEqual(Enum.GetNames(typeof(Funcs))))
                {
                    source.Remove("SwitchScreen");
                    source.Remove("OpenWin");
                    source.Remove("CloseWin");
                }
                else if (!rdoScreenClose.Checked && !dataSourceSaved.SequenceEqual(Enum.GetNames(typeof(Funcs))))
                {
                    // The shortened list is cleared, then replaced with a fresh full list of
                    // names.
                    source.Clear();
                    source.DataSource = Enum.GetNames(typeof(Funcs)).ToList();
                }

                // 控制已选功能
                if (rdoScreenClose.Checked && lstSel.DataSource != null)
                {
                    var functions = lstSel.DataSource as BindingList<BaseFuncRes>;
                    int i = 0;
                    // i is not advanced after a removal, so the item that shifts into slot i is
                    // tested too. For example, with Func codes [0, 5, 6, 1]: 5 is removed, then 6
                    // moves to index 1 and is removed, leaving [0, 1].
                    while (i < functions.Count)
                    {
                        if (functions[i].Func == 4 || functions[i].Func == 5 || functions[i].Func == 6)
                        {
                            functions.RemoveAt(i);
                            continue;
                        }
                        i++;
                    }
                }
            }

            btnTrigger.Visible = rdoCoilTrigger.Checked;
            cmbTrigger.Visible = rdoCoilTrigger.Checked;
            txtTime.Visible = rdoTiming.Checked;
            lblUnit.Visible = rdoTiming.Checked;
            btnNumericLogicCondition.Visible = rdoNumericLogicCondition.Checked;
            cmbNumericCondition.Visible = rdoNumericLogicCondition.Checked;
            txtNumericLogicValue.Visible = rdoNumericLogicCondition.Checked;
            chkCoilLmt.Visible = rdoTiming.Checked || rdoContinue.Checked;
            // The coil-limit button, label and combo need both a visible check box (timing or
            // continue mode) and a checked one.
            btnCoilLmt.Visible = chkCoilLmt.Visible && chkCoilLmt.Checked;
            lblCoilLmtCondition.Visible = chkCoilLmt.Visible && chkCoilLmt.Checked;
            cmbCoilLmtCondition.Visible = chkCoilLmt.Visible && chkCoilLmt.Checked;
            chkTimeDisplay.Visible = rdoTiming.Checked;
            btnTimeDisplay.Visible = chkTimeDisplay.Visible && chkTimeDisplay.Checked;
            // grpMode is docked to the top, so its height sets how much room the visible rows get:
            // 322 for timing, 292 for continue or numeric condition, 262 otherwise.
            if (rdoTiming.Checked)
                grpMode.Height = 322;
            else if (rdoContinue.Checked)
                grpMode.Height = 292;
            else if (rdoNumericLogicCondition.Checked)
                grpMode.Height = 292;
            else
                grpMode.Height = 262;
            lblWarning.Visible = rdoContinue.Checked;
        }

        /// <summary>
        /// Uses only the check state. The box can be clicked only while RdoBtn_CheckedChanged has
        /// made it visible.
        /// </summary>
        private void ChkCoilLmt_CheckedChanged(object sender, EventArgs e)
        {
            btnCoilLmt.Visible = chkCoilLmt.Checked;
            lblCoilLmtCondition.Visible = chkCoilLmt.Checked;
            cmbCoilLmtCondition.Visible = chkCoilLmt.Checked;
        }

        private void ChkTimeDisplay_CheckedChanged(object sender, EventArgs e)
        {
            btnTimeDisplay.Visible = chkTimeDisplay.Checked;
        }

        private void BtnTrigger_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref coilTriggerVarInfo, 1, btnTrigger);
        }

        private void BtnNumericLogicCondition_Click(object sender, EventArgs e)
        {
            // Opens the indirect-address dialog seeded with the current variable; on OK the
            // variable, button caption and input-box type all follow the new choice.
            var frm = new IndirectAddrInfo(numericLogicConditionVarInfo);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                numericLogicConditionVarInfo = frm.IndirectVarInfo;
                btnNumericLogicCondition.Text = frm.BtnName;

                txtNumericLogicValue.SetSupportType(frm.DigitalType, -1, -1);
                // The decimal spinner's maximum is recomputed from the new variable's data type.
                // The spinner is hidden for non-float types, and OnOk's DataFmt check then stores
                // -1.
                if (frm.DigitalType == DigitalTypes.Float_32Bit || frm.DigitalType == DigitalTypes.Float_64Bit)
                {
                    nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", ((VarDataTypes)numericLogicConditionVarInfo.DataType).ToString());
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

        private void BtnCoilLmt_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref coilLmtVarInfo, 1, btnCoilLmt);
        }

        private void BtnTimeDisplay_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref timeDisplayVarInfo, 0, btnTimeDisplay);
        }

        // 加载相应的功能对象到功能域
        private void BtnAdd_MouseClick(object sender, MouseEventArgs e)
        {
            // Nothing happens unless a row in the available list is selected.
            if (lstFuncs.SelectedItem == null)
                return;

            Funcs func;
            // The list holds enum names, so parsing gives back the Funcs member. The new resource
            // gets its variable infos and title before it is appended to the end of the working
            // list.
            if (Enum.TryParse(lstFuncs.SelectedItem.ToString(), out func))
            {
                var res = CreateFuncRes((int)func);
                res.InitVarInfos();
                res.SetTitle();
                actionFuncs.Add(res);
            }
        }

        /// <summary>
        /// Builds the key-function resource class for the given Funcs value, passing the numeric
        /// code into its constructor; an unmatched value returns null.
        /// </summary>
        private BaseFuncRes CreateFuncRes(int func)
        {
            BaseFuncRes res = null;
            switch ((Funcs)func)
            {
            case Funcs.SetCoil:
                res = new SetCoilKeyFunc(func);
                break;

            case Funcs.SetData:
                res = new SetDataKeyFunc(func);
                break;

            case Funcs.Arithmetic:
                res = new ArithmeticKeyFunc(func);
                break;

            case Funcs.SendData:
                res = new SendDataKeyFunc(func);
                break;

            case Funcs.SwitchScreen:
                res = new SwitchScreenKeyFunc(func);
                break;

            case Funcs.OpenWin:
                res = new OpenWinKeyFunc(func);
                break;

            case Funcs.CloseWin:
                res = new CloseWinKeyFunc(func);
                break;

            case Funcs.ImportCSVdata:
                res = new ImportCSVKeyFunc(func);
                break;

            case Funcs.ExportCSVdata:
                res = new ExportCSVKeyFunc(func);
                break;

            case Funcs.UploadRecipe:
                res = new UpLoadRecipeKeyFunc(func);
                break;

            case Funcs.DownloadRecipe:
                res = new DownLoadRecipeKeyFunc(func);
                break;

            case Funcs.CallbackFunc:
                res = new FunctionCallKeyFunc(func);
                break;

            case Funcs.PrintScreen:
                res = new PrintScreenKeyFunc(func);
                break;

            default:
                break;
            }

            return res;
        }

        private void BtnDel_MouseClick(object sender, MouseEventArgs e)
        {
            // Does nothing when no row is selected. The resource drops its variable references
            // before it leaves the working list.
            if (lstSel.SelectedIndex < 0 || !(lstSel.SelectedIndex < lstSel.Items.Count))
                return;

            BaseFuncRes res = lstSel.SelectedItem as BaseFuncRes;
            if (res != null)
            {
                res.RemoveVarIdRef();
            }

            actionFuncs.RemoveAt(lstSel.SelectedIndex);
        }

        private void BtnUp_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstSel.SelectedIndex < 0 || !(lstSel.SelectedIndex < lstSel.Items.Count))
                return;

            // Moves the item up by taking the one above it out and reinserting it at the selected
            // index. For example, [A, B, C] with C selected (2) gives [A, C, B]. Index 0 is left
            // alone.
            var index = lstSel.SelectedIndex;
            if (index != 0)
            {
                var temp = actionFuncs[index - 1];
                actionFuncs.RemoveAt(index - 1);
                actionFuncs.Insert(index, temp);
            }
        }

        private void BtnDown_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstSel.SelectedIndex < 0 || !(lstSel.SelectedIndex < lstSel.Items.Count))
                return;

            // Mirrors the move up: [A, B, C] with A selected (0) gives [B, A, C]. The last item is
            // left alone.
            var index = lstSel.SelectedIndex;
            if (index != actionFuncs.Count - 1)
            {
                var temp = actionFuncs[index + 1];
                actionFuncs.RemoveAt(index + 1);
                actionFuncs.Insert(index, temp);
            }
        }

        private void LstSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstSel.SelectedItem == null)
                return;

            // Opens the editor for the resource's Func type. Each dialog gets the selected object
            // itself, and no dialog result is checked.
            Funcs type = (Funcs)(lstSel.SelectedItem as BaseFuncRes).Func;
            switch (type)
            {
            case Funcs.SetCoil:
                using (var frm = new SetCoilForm(lstSel.SelectedItem as SetCoilFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.SetData:
                using (var frm = new SetDataKeyForm(lstSel.SelectedItem as SetDataKeyFunc, 1))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.Arithmetic:
                using (var frm = new ArithmeticForm(lstSel.SelectedItem as ArithmeticFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.SendData:
                using (var frm = new SendDataForm(lstSel.SelectedItem as SendDataFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.SwitchScreen:
                using (var frm = new SwitchScreenForm(lstSel.SelectedItem as SwitchScreenFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.OpenWin:
                using (var frm = new OpenWinForm(lstSel.SelectedItem as OpenWinFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.CloseWin:
                using (var frm = new CloseScreenForm(lstSel.SelectedItem as CloseWinFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.ImportCSVdata:
                using (var frm = new ImportCSVForm(lstSel.SelectedItem as ImportCSVFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.ExportCSVdata:
                using (var frm = new ExportCSVForm(lstSel.SelectedItem as ExportCSVFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.UploadRecipe:
                using (var frm = new UpLoadRecipeForm(lstSel.SelectedItem as UpLoadRecipeFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.DownloadRecipe:
                using (var frm = new DownLoadRecipeKeyForm(lstSel.SelectedItem as DownLoadRecipeKeyFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.CallbackFunc:
                using (var frm = new FunctionCallForm(lstSel.SelectedItem as FunctionCallFunc))
                {
                    frm.ShowDialog();
                }
                break;

            case Funcs.PrintScreen:
                var printFrm = new PrintScreenForm(lstSel.SelectedItem as PrintScreenFunc);
                printFrm.ShowDialog();
                break;

            default:
                break;
            }

            // Resetting DataSource to null and back rebuilds the owner-drawn rows, so MeasureItem
            // and DrawItem run again for the edited titles.
            var binding = lstSel.DataSource as BindingList<BaseFuncRes>;
            lstSel.DataSource = null;
            lstSel.DataSource = binding;
        }

        private void LstSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list is empty, and there is then no item to draw.
            if (e.Index == -1)
                return;

            var bounds = e.Bounds;
            Brush newBrush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                newBrush = SystemBrushes.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, bounds);
            }

            string text = (lstSel.Items[e.Index] as BaseFuncRes).Title;
            // The Title is drawn inside the row bounds using PartHelper.DefGraphicsStringFormat,
            // the same format MeasureItem used to size the row.
            e.Graphics.DrawString(text, e.Font, newBrush, bounds, PartHelper.DefGraphicsStringFormat);
        }

        private void LstSel_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            string text = (lstSel.Items[e.Index] as BaseFuncRes).Title;
            // Measures the wrapped Title within the list width less the left and right margins (17
            // + 3 = 20 px with the designer values).
            SizeF size = e.Graphics.MeasureString(text, lstSel.Font, lstSel.Bounds.Width - lstSel.Margin.Left - lstSel.Margin.Right, PartHelper.DefGraphicsStringFormat);
            int height = (int)Math.Round(size.Height, 0);

            // Rows only grow beyond the designer ItemHeight of 20. For example, a title measuring
            // 38.6 px rounds to 39, while a one-line title keeps 20.
            if (e.ItemHeight < height)
            {
                e.ItemHeight = height;
            }
        }

        private void LstFuncs_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;

            var bounds = e.Bounds;
            // One pixel is taken off the width so the gray border drawn at the end keeps its right
            // edge inside the row.
            bounds.Width -= 1;
            Brush newBrush = SystemBrushes.WindowText;
            // Hover colouring takes precedence over selection colouring.
            if (mouseIndex != -1 && e.Index == mouseIndex)
            {
                e.Graphics.FillRectangle(SystemBrushes.HotTrack, bounds);
                newBrush = SystemBrushes.HighlightText;
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                newBrush = SystemBrushes.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, bounds);
            }

            var format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            string key = lstFuncs.Items[e.Index].ToString();
            // Shows the localized name rather than the enum name held in the list, centred in the
            // row.
            e.Graphics.DrawString(funcCHName[key], e.Font, newBrush, bounds, format);
            e.Graphics.DrawRectangle(Pens.Gray, bounds);
        }

        private void LstFuncs_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 below the last row. The list is repainted only when the
            // hovered row actually changes, not on every mouse move.
            int index = lstFuncs.IndexFromPoint(new Point(e.X, e.Y));
            if (index >= 0 && index < lstFuncs.Items.Count && index != mouseIndex)
            {
                mouseIndex = index;
                lstFuncs.Refresh();
            }
        }

        private void LstFuncs_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hover highlight when the pointer leaves, repainting only if a row was
            // highlighted.
            if (mouseIndex != -1)
            {
                mouseIndex = -1;
                lstFuncs.Refresh();
            }
        }
    }
}
