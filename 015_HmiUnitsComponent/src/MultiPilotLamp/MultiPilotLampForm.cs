/*
 * Edits a multi-state pilot lamp unit in a tabbed dialog: its read address, a list of state
 * conditions ending in an error state, per-state images, texts and fonts, security and position.
 * Load copies the unit into the controls and into a working BindingList, stateConds, which the
 * condition grid, the status combo box and the event handlers all share. Editor changes are
 * written into the selected condition as they happen. OnOk writes the controls and stateConds back
 * into the unit; OnApply wraps that with canvas repaints and passes a deep copy to the update
 * handler. Handlers reached during Load rely on stateConds being built first and on
 * alreadyInitialized staying false until the controls are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.Project.Enums;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.MultiPilotLamp
{
    /// <summary>
    /// Property dialog for a MultiPilotLampUnit. stateConds holds the unit's own StateCondition
    /// objects, not copies, so editing a row changes the unit's condition even before OnOk runs.
    /// </summary>
    public class MultiPilotLampForm : HMIBaseForm
    {
        /// <summary>
        /// Wires the control events and fixes layout sizes. The unit is only stored here;
        /// MultiStatusPilotLampForm_Load copies it into the controls later.
        /// </summary>
        public MultiPilotLampForm(MultiPilotLampUnit multiPilotLampUnit, UpdatePropertyDel updateHandler, bool isOnCreate) : base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.multiPilotLampUnit = multiPilotLampUnit;
            this.Load += MultiStatusPilotLampForm_Load;
            rdoWord.CheckedChanged += RdoVar_CheckedChanged;
            rdoBits.CheckedChanged += RdoVar_CheckedChanged;
            rdoRange.MouseClick += new MouseEventHandler(RdoProperty_MouseClick);
            rdoBit.MouseClick += new MouseEventHandler(RdoProperty_MouseClick);
            nudBitNum.ValueChanged += NudBitNum_ValueChanged;
            nudBitNum.LostFocus += NudBitNum_LostFocus;

            nudStates.ValueChanged += NudStates_ValueChanged;
            nudStates.LostFocus += NudStates_LostFocus;
            nudDecimal.LostFocus += NudDecimal_LostFocus;

            dgvConds.CellFormatting += DgvConds_CellFormatting;
            btnSync.MouseClick += new MouseEventHandler(BtnSync_MouseClick);
            chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;

            grpRead.Paint += (sender, e) => { GrpHelper.Paint(grpRead, GroupStyle.Title); };
            grpProperty.Paint += (sender, e) => { GrpHelper.Paint(grpProperty, GroupStyle.Title); };
            grpFont.Paint += (sender, e) => { GrpHelper.Paint(grpFont, GroupStyle.Title); };
            // The designer binds the grid columns by DataPropertyName (Id, Desc, Flash, Speed), so
            // automatic generation is off to stop a column being added for every StateCondition
            // property.
            dgvConds.AutoGenerateColumns = false;
            // These values replace the designer heights of rows 2 and 5 (186 and 156) and the form
            // height.
            tlpObject.RowStyles[2].Height = 106;
            tlpObject.RowStyles[5].Height = 122;
            this.Height = 766;
        }

        /// <summary>
        /// Adds the 0x02000000 extended style (WS_EX_COMPOSITED), so Windows paints the form and
        /// its child controls in one double-buffered pass; this cuts flicker while panels are
        /// shown, hidden and moved.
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

        /// <summary>
        /// Exposes the unit being edited. Replacing it after Load does not refresh the controls,
        /// and OnOk writes into whichever unit is set at that time.
        /// </summary>
        public MultiPilotLampUnit MultiPilotLampObject
        {
            get
            {
                return multiPilotLampUnit;
            }
            set
            {
                multiPilotLampUnit = value;
            }
        }

        #region 域方法

        /// <summary>
        /// Unit being edited; OnOk writes every setting back into it.
        /// </summary>
        private MultiPilotLampUnit multiPilotLampUnit;
        /// <summary>
        /// Working list of conditions: the unit's StateConds followed by its ErrState.
        /// NudStates_ValueChanged keeps Count at statusCnt + 1, so the error state is always the
        /// last element and the last grid row. Both dgvConds and cmbStatus are bound to this list.
        /// </summary>
        private BindingList<StateCondition> stateConds;
        /// <summary>
        /// Current word data type, for example Unsigned_16Bit. It sets how StringFormat shows
        /// constants and the input type of the value panels, and OnOk stores it as WordType in word
        /// mode.
        /// </summary>
        private DigitalTypes selectedType = DigitalTypes.Unsigned_16Bit;
        /// <summary>
        /// Style template for newly added states. The font sync button sets it, and each new state
        /// gets a deep copy, so no two states share one style object.
        /// </summary>
        private StringStyle curStyle = new StringStyle();
        private MutiFontControl _mutiFont;
        /// <summary>
        /// Also the index of the error state in stateConds, because the error state is never
        /// counted.
        /// </summary>
        private int statusCnt = 0; // 多状态数量
        /// <summary>
        /// Upper limit for constant operands in multi-bit mode, equal to 2^bits - 1. With the
        /// designer range of 1 to 4 bits it runs from 1 to 15.
        /// </summary>
        private int maxValue = 65535;
        private int minValue = 0;
        /// <summary>
        /// Stays false while Load sets the register radio buttons, so RdoVar_CheckedChanged does
        /// not save the still-empty value panels over the selected condition's operands.
        /// </summary>
        private bool alreadyInitialized = false;   // 是否已完成初始化
        /// <summary>
        /// Decimal places read from the unit, used to restore nudDecimal when a Float type is
        /// shown. A stored -1, which OnOk writes for non-Float types, is outside the box range and
        /// is not restored.
        /// </summary>
        private int decimals = 0;

        /// <summary>
        /// Fills the controls from the unit, and the order matters. stateConds and statusCnt are
        /// set before the numeric boxes whose ValueChanged handlers read them. The selection
        /// handler is attached only after the grid is bound and the radio buttons are set, and it
        /// is then called once to load the first row.
        /// </summary>
        private void MultiStatusPilotLampForm_Load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(multiPilotLampUnit);
            // Conds
            stateConds = new BindingList<StateCondition>(multiPilotLampUnit.StateConds.ToList()) { multiPilotLampUnit.ErrState };
            var dataVar = default(DataVarInfo);
            // The word-mode address is stored after the bit addresses, at index BitNum. A unit
            // saved in word mode has BitNum 3, so its address is ReadVarRefs[3]. An empty slot
            // falls back to a new word variable at address 0.
            if (!multiPilotLampUnit.ReadVarRefs[multiPilotLampUnit.BitNum].IsEmpty)
            {
                dataVar = multiPilotLampUnit.ReadVarRefs[multiPilotLampUnit.BitNum].VarInfo;
            }
            if (dataVar is null)
            {
                dataVar = DataVarInfo.WordVar(0);
            }
            // WordType names have the form Format_SizeBit. For Unsigned_16Bit, "Unsigned" is
            // parsed into DigitalFmts for DataFmt (DataFmt stays unchanged if it does not parse),
            // and "16Bit" selects a Word variable and bit offsets 0 to 15.
            var DataFmtType = multiPilotLampUnit.WordType.ToString().Split('_');
            if (Enum.TryParse<DigitalFmts>(DataFmtType[0], out var digitalFmt))
            {
                dataVar.DataFmt = (short)digitalFmt;
            }
            switch (DataFmtType[1])
            {
                case "8Bit":
                    dataVar.DataType = (short)VarDataTypes.Byte;
                    cmbOffset.DataSource = Enumerable.Range(0, 8).ToList();
                    break;
                case "16Bit":
                    dataVar.DataType = (short)VarDataTypes.Word;
                    cmbOffset.DataSource = Enumerable.Range(0, 16).ToList();
                    break;
                case "32Bit":
                    dataVar.DataType = (short)VarDataTypes.DWord;
                    cmbOffset.DataSource = Enumerable.Range(0, 32).ToList();
                    break;
                case "64Bit":
                    dataVar.DataType = (short)VarDataTypes.DDWord;
                    cmbOffset.DataSource = Enumerable.Range(0, 64).ToList();
                    break;
            }

            // This form's handlers are attached only after the address panels are filled, so the
            // initial SetAddrPanel and SetAddr calls reach none of them.
            if (dvWord.InitialAddrPanel())
            {
                dvWord.SetAddrPanel(dataVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, multiPilotLampUnit.GetType()));
            }
            selectedType = multiPilotLampUnit.WordType;
            decimals = multiPilotLampUnit.Decimals;
            dvWord.SelectedTypeChanged += DataVar_SelectedTypeChanged;
            dvWord.AddrValueChanged += DataVar_AddrValueChanged;
            dvWord.DataTypeChanged += DataVar_DataTypeChanged;
            // dvBit holds the first bit address, from slot 0; OnOk later builds the other bit
            // addresses from it and the bit count.
            dvBit.IsLabelArray = true;
            if (dvBit.InitialAddrPanel())
            {
                dvBit.SetAddr(multiPilotLampUnit.ReadVarRefs[0], GeneralAddrPanelInitData.CreatNew(isOpenFirst, multiPilotLampUnit.GetType()));
            }
            dvBit.SelectedTypeChanged += DataVar_SelectedTypeChanged;
            dvBit.AddrValueChanged += DataVar_AddrValueChanged;
            // Setting nudBitNum raises NudBitNum_ValueChanged only when the value differs, and
            // that handler already needs stateConds. maxValue is computed here too because an
            // unchanged value raises no event; with 3 bits it becomes 2^3 - 1 = 7.
            nudBitNum.Value = multiPilotLampUnit.BitNum;
            maxValue = Convert.ToInt32(Math.Pow(2, Convert.ToInt32(nudBitNum.Value)) - 1);
            // statusCnt is assigned before nudStates.Value, so NudStates_ValueChanged, if it is
            // raised, sees a difference of zero and inserts or removes nothing.
            statusCnt = multiPilotLampUnit.StatusCnt;
            nudStates.Value = statusCnt;

            cmbSpeed.Init();
            dgvConds.DataSource = stateConds;
            // Checking a radio button raises RdoVar_CheckedChanged, which reads the grid's
            // selected row, so the grid must be bound first. That handler shows the matching
            // address panel and builds every row description. alreadyInitialized is still false,
            // so it leaves the value panels unsaved.
            rdoWord.Checked = (multiPilotLampUnit.DataVarType == 0);
            rdoBits.Checked = (multiPilotLampUnit.DataVarType == 1);
            alreadyInitialized = true;
            // 初始添加结束后再添加事件
            dgvConds.SelectionChanged += DgvConds_SelectionChanged;
            // 第一行转载数据
            DgvConds_SelectionChanged(null, null);
            // InputErr 0 selects rdoErrorState and 1 selects rdoCurrentState; OnOk maps them back
            // the same way.
            rdoErrorState.Checked = (multiPilotLampUnit.InputErr == 0);
            rdoCurrentState.Checked = (multiPilotLampUnit.InputErr == 1);
            varPanelError.InitVarByRef(multiPilotLampUnit.ErrNoticeVarRef, 1);

            //贴图
            var resosIdRefs = multiPilotLampUnit.StateConds
                .Select(n => n.Key).ToList();
            // Resource keys are collected in grid order, ordinary states first and the error state
            // last, which is the status index imgPanel uses. The second Init argument tells the
            // panel whether any state already has an image.
            resosIdRefs.Add(multiPilotLampUnit.ErrState.Key);
            int imgIndex = resosIdRefs.FindIndex(t => !t.IsEmpty);
            imgPanel.CtrlName = multiPilotLampUnit.CtrlName;
            imgPanel.WinNo = (ushort)multiPilotLampUnit.WinNo;
            imgPanel.Init(resosIdRefs.ToArray(), imgIndex != -1);

            //多语言和字体
            var styles = multiPilotLampUnit.StateConds.Select(n => n.Css).ToList();
            // Styles follow the same order: one per state, then the error state.
            styles.Add(multiPilotLampUnit.ErrState.Css);
            imgPanel.SetStrings(multiPilotLampUnit.Txt.DefaultText,
                       styles.ToArray());
            imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;
            // cmbStatus shares stateConds with the grid, so an item's index is also its state
            // index, and each item is labelled by its Id.
            cmbStatus.DataSource = stateConds;
            cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;
            cmbStatus.DisplayMember = "Id";
            // MutiFontControl links the language panel, the style editor and the preview; it
            // starts on the style of state 0, the first element of stateConds.
            _mutiFont = new MutiFontControl(multiLangsPanel, stringPanel,
                imgPanel);
            _mutiFont.SetStyle(stateConds[0].Css);
            multiLangsPanel.LoadMultiLanguagePanel(multiPilotLampUnit.Txt, stateConds[0].Css);
            chkTextVisible.Checked = multiPilotLampUnit.Txt.IsTextVisble;


            //安全
            securityPanel.SetSecureProperty(multiPilotLampUnit.Perm);

            //位置
            localPanel.SetControlSize(multiPilotLampUnit);

            PartHelper.UpdateEvent(this);
        }

        /// <summary>
        /// Writes the dialog back into the unit. The read addresses are rebuilt as BitNum bit slots
        /// followed by one word slot; only the active mode's slots are filled and the other mode's
        /// slots are cleared. Conditions then get their operand variables registered and their text
        /// formatted. Text, size, images and security are written last.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();
            localPanel.GetControlSize(multiPilotLampUnit);
            multiPilotLampUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            multiPilotLampUnit.DataVarType = rdoWord.Checked ? 0 : 1;
            // cnt0 is the slot count before the edit and gives the position of the old word slot.
            // cnt is the new count: the chosen bit number in multi-bit mode, or 3 in word mode.
            int cnt0 = multiPilotLampUnit.BitNum;
            int cnt = rdoBits.Checked ? (int)nudBitNum.Value : 3;
            multiPilotLampUnit.BitNum = cnt;
            var reads = multiPilotLampUnit.ReadVarRefs
                .Take(cnt0)
                .ToList();
            var error = new DataVarIdRef();
            // The word slot sits at the old index cnt0; when the array is not that long, a new
            // empty reference takes its place.
            if (multiPilotLampUnit.ReadVarRefs.Length > cnt0)
            {
                error = multiPilotLampUnit.ReadVarRefs[cnt0];
            }
            // The slot list is resized to cnt. Surplus slots are cleared before they are removed,
            // and missing ones are appended as new references. Going from 4 to 2 bits clears and
            // removes slots 2 and 3; going from 3 to 4 appends one.
            if (cnt0 > cnt)
            {
                for (int i = cnt; i < cnt0; i++)
                {
                    if (!reads[i].IsEmpty) reads[i].Clear();
                }
                reads.RemoveRange(cnt, cnt0 - cnt);
            }
            else if (cnt0 < cnt)
            {
                reads.AddRange(DataVarIdRef.NewRefs(cnt - cnt0).ToList());
            }
            if (multiPilotLampUnit.DataVarType == 1)
            {
                // 设置位读取值
                var dataVar = dvBit.GetAddrInfo(true);
                // PartHelper.GetVarInfos turns the single dvBit address into cnt addresses, one
                // per bit. When it returns null, every bit slot is cleared and the failure is
                // logged.
                var dataVarInfos = PartHelper.GetVarInfos(cnt, dataVar);
                if (dataVarInfos != null)
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        PartHelper.UpdateVarIdRef(reads[i], dataVarInfos[i],
                            multiPilotLampUnit.CtrlName, multiPilotLampUnit.WinNo);
                    }
                }
                else
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        if (reads[i].IsEmpty) continue;
                        reads[i].Clear();
                    }
                    LoggingService.Error($"寄存器数值获取失败: Count = {cnt}{(dataVar == null ? ", DataVar = null" : "")}");
                }

                // The word slot is not used in multi-bit mode, so it is cleared and the word type
                // is reset to Unsigned_16Bit.
                error.Clear();
                multiPilotLampUnit.WordType = DigitalTypes.Unsigned_16Bit;
            }
            else if (multiPilotLampUnit.DataVarType == 0)
            {
                // In word mode every bit slot is cleared, and only the word slot is registered
                // below.
                for (int i = 0; i < cnt; i++)
                {
                    if (reads[i].IsEmpty) continue;
                    reads[i].Clear();
                }
                // 设置字读取值
                var dataVar = dvWord.GetAddrInfo(true);
                var offsetData = dvWord.OffsetVarInfo;
                // When the panel has an offset variable, RawAddr is set to the plain address
                // before the reference is registered.
                if (offsetData != null)
                    dataVar.RawAddr = dataVar.Addr;
                PartHelper.UpdateVarIdRef(error, dataVar, multiPilotLampUnit.CtrlName, multiPilotLampUnit.WinNo);
                multiPilotLampUnit.WordType = selectedType;
            }

            var wordType = multiPilotLampUnit.WordType.ToString().Split('_');
            // Decimals is kept only for Float word types. Every other type stores -1, which makes
            // DecimalFmt return values unchanged.
            multiPilotLampUnit.Decimals = wordType[0] == "Float" ? (int)nudDecimal.Value : -1;
            // The new array is cnt + 1 long: bits at 0 to cnt-1 and the word slot at index cnt,
            // which is where Load reads it from. In word mode that gives three cleared slots and
            // the word address at index 3.
            multiPilotLampUnit.ReadVarRefs = new DataVarIdRef[cnt + 1];
            reads.CopyTo(multiPilotLampUnit.ReadVarRefs, 0);
            multiPilotLampUnit.ReadVarRefs[cnt] = error;
            // Conds
            multiPilotLampUnit.StatusCnt = statusCnt;
            // Only the first statusCnt elements are ordinary states. stateConds[statusCnt] is the
            // error state and is saved separately below.
            multiPilotLampUnit.StateConds = new StateCondition[statusCnt];
            for (var i = 0; i < multiPilotLampUnit.StatusCnt; ++i)
            {
                // Each operand registers or clears its variable reference, and its Txt becomes the
                // constant formatted to Decimals; for example, 2.5 with 2 decimals becomes 2.50.
                CreateCommand(stateConds[i].MovA);
                stateConds[i].MovA.Txt = DecimalFmt(stateConds[i].MovA.Num, multiPilotLampUnit.Decimals);
                CreateCommand(stateConds[i].MovB);
                stateConds[i].MovB.Txt = DecimalFmt(stateConds[i].MovB.Num, multiPilotLampUnit.Decimals);
                multiPilotLampUnit.StateConds[i] = stateConds[i];
            }
            CreateCommand(stateConds[statusCnt].MovA);
            stateConds[statusCnt].MovA.Txt = DecimalFmt(stateConds[statusCnt].MovA.Num, multiPilotLampUnit.Decimals);
            CreateCommand(stateConds[statusCnt].MovB);
            stateConds[statusCnt].MovB.Txt = DecimalFmt(stateConds[statusCnt].MovB.Num, multiPilotLampUnit.Decimals);
            multiPilotLampUnit.ErrState = stateConds[statusCnt];
            multiPilotLampUnit.InputErr = (rdoErrorState.Checked) ? 0 : 1;
            multiPilotLampUnit.ErrNoticeVarRef = varPanelError.OnOk(multiPilotLampUnit.CtrlName, -1);
            multiPilotLampUnit.Txt = multiLangsPanel.GetStringRes();
            // When text is shown, the string resource is registered under the control name and
            // window number; when it is hidden, any registered resource is removed.
            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(multiPilotLampUnit.Txt, multiPilotLampUnit.CtrlName, multiPilotLampUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(multiPilotLampUnit.CtrlName, multiPilotLampUnit.WinNo);
            }
            var styles = multiPilotLampUnit.StateConds.Select(n => n.Css).ToList();
            styles.Add(multiPilotLampUnit.ErrState.Css);
            _mutiFont.OnOK(styles.ToArray(), chkTextVisible.Checked);
            FontHelper.VerifyFont(multiPilotLampUnit.Txt, styles);

            // Hidden text needs no space, so the minimum size is 1 by 1; otherwise it is measured
            // over all texts and styles. Width and height are then raised to at least that minimum
            // and are never lowered.
            if (!multiPilotLampUnit.Txt.IsTextVisble)
            {
                multiPilotLampUnit.MinSize.Width = 1;
                multiPilotLampUnit.MinSize.Height = 1;
            }
            else
            {
                using (Graphics graphic = this.CreateGraphics())
                {
                    multiPilotLampUnit.MinSize =
                    PartHelper.GetTextSizeMuti(graphic,
                    multiPilotLampUnit.Txt, styles);
                }
            }
            multiPilotLampUnit.Width =
                Math.Max(multiPilotLampUnit.Width, multiPilotLampUnit.MinSize.Width);
            multiPilotLampUnit.Height =
               Math.Max(multiPilotLampUnit.Height, multiPilotLampUnit.MinSize.Height);
            // When imgPanel.OnOk returns true, GetResIdRefs gives one resource id per state in
            // grid order. After the loop i equals StatusCnt, so ids[StatusCnt] goes to the error
            // state.
            if (imgPanel.OnOk(multiPilotLampUnit.Width, multiPilotLampUnit.Height))
            {
                var ids = imgPanel.GetResIdRefs();
                int i = 0;
                for (i = 0; i < multiPilotLampUnit.StatusCnt; i++)
                {
                    multiPilotLampUnit.StateConds[i].Key = ids[i];
                }

                multiPilotLampUnit.ErrState.Key = ids[i];
            }
            securityPanel.GetSecureProperty(multiPilotLampUnit.Perm, multiPilotLampUnit.CtrlName);
        }

        /// <summary>
        /// Repaints the old bounds grown by 10 pixels on each side: a 100 by 40 lamp at (50, 60)
        /// repaints (40, 50) sized 120 by 60. It then saves, notifies the handler and repaints the
        /// new bounds, so both old and new areas are redrawn. The apply button stays disabled until
        /// the next change.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();
            var rect = new Rectangle(multiPilotLampUnit.X - 10,
                multiPilotLampUnit.Y - 10,
                multiPilotLampUnit.Width + 20,
                multiPilotLampUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            OnOk();
            // The update handler gets a deep copy: the condition grid and the font panel keep
            // working on this unit's state conditions, so later edits do not change the object
            // passed on.
            updatePropertyDel?.Invoke(ObjectClone.DeepClone(multiPilotLampUnit), 0);
            rect = new Rectangle(multiPilotLampUnit.X, multiPilotLampUnit.Y, multiPilotLampUnit.Width, multiPilotLampUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            SetBtnApplyEnable(false);
        }

        /// <summary>
        /// A nonzero ManualUsed means the operand is a variable, the same reading SetCondDesc uses,
        /// so its VarInfo is registered as the operand's reference. For a constant, any reference
        /// left from earlier editing is cleared.
        /// </summary>
        private void CreateCommand(ManualOrVar mov)
        {
            if (Convert.ToBoolean(mov.ManualUsed))
            {
                PartHelper.UpdateVarIdRef(mov.VarIdRef, mov.VarInfo, multiPilotLampUnit.CtrlName, multiPilotLampUnit.WinNo);
            }
            else if(!mov.VarIdRef.IsEmpty)
            {
                mov.VarIdRef.Clear();
            }
        }

        /// <summary>
        /// Pads or cuts the plain ToString text to the given number of decimal places, cutting
        /// without rounding. 3.14159 with 2 gives 3.14, 2.5 with 3 gives 2.500, 7 with 2 gives
        /// 7.00, and 2.9 with 0 gives 2. A negative count returns the text unchanged.
        /// </summary>
        private string DecimalFmt(double value, int decimals)
        {
            string retVal = value.ToString();
            int pos = retVal.IndexOf('.');
            if(pos == -1)
            {
                if (decimals > 0)
                    retVal = value.ToString("F" + decimals.ToString());
            }
            else
            {
                if(decimals == 0)
                    retVal = retVal.Substring(0, pos);
                if(decimals > 0)
                {
                    int len = retVal.Length - pos - 1;
                    if(len < decimals)
                        retVal = value.ToString("F" + decimals.ToString());
                    else if(len > decimals)
                        retVal = retVal.Substring(0, retVal.Length- (len - decimals));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds the text for the Condition column. A bit condition reads as prefix, Bit, offset
        /// and ON or OFF. A range condition reads as prefix, operator and operand A, followed by
        /// the logic name, prefix, operator and operand B when a logic is chosen. The prefix is the
        /// word register address in word mode and a localized label in multi-bit mode.
        /// </summary>
        private void SetCondDesc(StateCondition cond)
        {
            if (cond is null) return;
            if (cond.IsError)
            {
                // The error state always gets one fixed localized label, whatever its fields hold.
                cond.Desc = LanguageHelper.Ins.GetValueFromText("其他（错误）");
            }
            else
            {
                string regAddr = rdoWord.Checked ? dvWord.RegAddr : LanguageHelper.Ins.GetValueFromText("多位组合");
                var builder = new StringBuilder(regAddr);
                if (cond.Type == 1)
                {
                    builder.AppendFormat(" Bit {0}  ", cond.Offset);
                    // A trigger outside the combo's items falls back to the first item, so an
                    // unset -1 shows as ON.
                    if (cond.Trigger < 0 || cond.Trigger >= cmbTrigger.Items.Count)
                        builder.Append(cmbTrigger.Items[0]);
                    else
                        builder.Append(cmbTrigger.Items[cond.Trigger]);
                }
                else
                {
                    // Before the text is built, an operand with an empty reference is given a word
                    // variable at address 0, so this call changes the condition itself.
                    if (cond.MovA.VarIdRef.IsEmpty)
                    {
                        cond.MovA.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
                    }
                    // ConditionA is used as an index into cmbOptA's items, so the enum order has
                    // to match the designer list <, >, <=, >=, ==, !=. Constants go through
                    // StringFormat; variables are shown by name.
                    builder.AppendFormat(" {0} {1}", cmbOptA.Items[(int)cond.ConditionA], cond.MovA.ManualUsed == 0 ? StringFormat(cond.MovA.Num) : PartHelper.GetVarInfoName(cond.MovA.VarInfo));
                    if (cond.LogicCondition != 0)
                    {
                        if (cond.MovB.VarIdRef.IsEmpty)
                        {
                            cond.MovB.VarIdRef.VarInfo = DataVarInfo.WordVar(0);
                        }
                        builder.AppendFormat("  {0}  {1} {2} {3}", cond.LogicCondition.ToString(), regAddr, cmbOptB.Items[(int)cond.ConditionB], cond.MovB.ManualUsed == 0 ? StringFormat(cond.MovB.Num) : PartHelper.GetVarInfoName(cond.MovB.VarInfo));
                    }
                }
                cond.Desc = builder.ToString();
            }
        }

        private string StringFormat(double value)
        {
            if (rdoBits.Checked)
            {
                value = value < minValue ? minValue : value > maxValue ? maxValue : value;
                return value.ToString();
            }
            else if (selectedType == DigitalTypes.Hex_8Bit
                    || selectedType == DigitalTypes.Hex_16Bit
                    || selectedType == DigitalTypes.Hex_32Bit
                    || selectedType == DigitalTypes.Hex_64Bit)
            {
                return ((ulong)value).ToString("X");
            }
            else if (selectedType == DigitalTypes.BCD_8Bit
                  || selectedType == DigitalTypes.BCD_16Bit
                  || selectedType == DigitalTypes.BCD_32Bit
                  || selectedType == DigitalTypes.BCD_64Bit)
            {
                string hexStr = ((ulong)value).ToString("X");
                if (Regex.IsMatch(hexStr, @"([A-F])"))
                {
                    //当为ABCDEF时 取'*'号
                    return new string('*', hexStr.Length);
                }
                return hexStr;
            }
            else
            {
                return MathHelper.ToDoubleString(value);
            }
        }
        #endregion

        #region 事件（已完成）

        #region 布局切换
        /// <summary>
        /// 响应 rdoWord 和 rdoBits 的CheckedChange 事件，两个事件响应相同的处理方法
        /// </summary>
        private void RdoVar_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the register mode raises CheckedChanged on both buttons; the call for the
            // button being unchecked returns here, so the rest runs once per switch.
            var rb = sender as RadioButton;
            if (!rb.Checked) return;
            
            pnlBits.Visible = rdoBits.Checked;
            dvWord.Visible = !rdoBits.Checked;   // 显示多位或单位操作数据区
            // Uses the selected grid row. Once Load has finished, the value panels' contents are
            // saved into that condition first, so the reload below starts from what the panels
            // show.
            int index = dgvConds.SelectedRows[0].Index;
            if (alreadyInitialized)
            {
                movPanelA.SaveObject(stateConds[index].MovA);
                movPanelB.SaveObject(stateConds[index].MovB);
            }
            // Bit conditions are offered only in word mode, and only when the word address panel
            // supports Bit. If the option disappears while it is selected, range is forced.
            rdoBit.Visible = rdoWord.Checked && dvWord.GetSupportedTypes().HasFlag(VarDataTypes.Bit);
            if (!rdoBit.Visible && rdoBit.Checked)
            {
                rdoRange.Checked = true;
            }

            // Every row, the error row included, is turned from bit to range when bit conditions
            // are unavailable, and every row gets a new description. Only the selected row is
            // loaded into the editor.
            for (int i = 0; i < stateConds.Count; i++)
            {
                if (!rdoBit.Visible && stateConds[i].Type == 1)
                {
                    stateConds[i].Type = 0;
                }
                if (i == index)
                {
                    LoadCondProperty(stateConds[i]);
                    var wordType = selectedType.ToString().Split('_');
                    // The decimal places box appears only for a Float word type in range mode. Its
                    // maximum comes from ConvertHelper.NumericLen for the format and size, and the
                    // stored decimals are restored only when they lie between 0 and that maximum.
                    if (wordType[0] == "Float" && rdoWord.Checked && rdoRange.Checked)
                    {
                        var length = ConvertHelper.NumericLen(wordType[0], wordType[1]);
                        nudDecimal.Maximum = length;
                        if (decimals >= 0 && decimals <= length)
                            nudDecimal.Value = decimals;
                        lblDecimal.Visible = true;
                        nudDecimal.Visible = true;
                    }
                    else
                    {
                        lblDecimal.Visible = false;
                        nudDecimal.Visible = false;
                    }
                }
                SetCondDesc(stateConds[i]);
            }
            dgvConds.Refresh();
        }

        /// <summary>
        /// 加载状态条件到属性编辑区
        /// </summary>
        private void LoadCondProperty(StateCondition cond, bool isError = false)
        { 
            // Setting rdoRange or rdoBit here does not reach RdoProperty_MouseClick, which listens
            // only for mouse clicks, so the condition's Type is not rewritten.
            if (cond.Type == 0) rdoRange.Checked = true;
            else rdoBit.Checked = true;
            // UpdateStateCondition is detached from every editor while the editors are filled, so
            // these programmatic changes are not written back into the condition. It is reattached
            // at the end, and both lists must name the same controls.
            cmbOptA.SelectedIndexChanged -= UpdateStateCondition;
            cmbOptB.SelectedIndexChanged -= UpdateStateCondition;
            cmbLogic.SelectedIndexChanged -= UpdateStateCondition;
            movPanelA.ValueChanged -= UpdateStateCondition;
            movPanelB.ValueChanged -= UpdateStateCondition;
            cmbOffset.SelectedIndexChanged -= UpdateStateCondition;
            cmbTrigger.SelectedIndexChanged -= UpdateStateCondition;
            cmbSpeed.SelectedIndexChanged -= UpdateStateCondition;
            chkFlash.CheckedChanged -= UpdateStateCondition;
            cmbOptA.SelectedIndex = Convert.ToInt32(cond.ConditionA);
            cmbOptB.SelectedIndex = Convert.ToInt32(cond.ConditionB);
            cmbLogic.SelectedIndex = Convert.ToInt32(cond.LogicCondition);
            movPanelA.InitPanel(cond.MovA, false, (int)selectedType);
            movPanelB.InitPanel(cond.MovB, false, (int)selectedType);
            if (rdoBits.Checked)
            {
                movPanelA.SetMaxAndMin(maxValue, minValue);
                movPanelB.SetMaxAndMin(maxValue, minValue);
            }
            chkFlash.Checked = cond.Flash;
            lblSpeed.Enabled = chkFlash.Checked;
            cmbSpeed.Enabled = chkFlash.Checked;
            // A Speed of -1 marks a condition without flashing; in that case the speed combo keeps
            // its current value.
            if (cond.Speed != -1.0f)
            {
                cmbSpeed.Value = cond.Speed;
            }
            // cmbOffset holds a List<int> of offsets. An offset missing from that list selects
            // offset 0; for example, 20 after a switch to a 16-bit type (offsets 0 to 15). An
            // unset trigger of -1 selects the first item.
            if(cmbOffset.DataSource is List<int> list)
            {
                cmbOffset.SelectedIndex = list.FindIndex(t => t == cond.Offset);
                if(cmbOffset.SelectedIndex == -1)
                    cmbOffset.SelectedIndex = 0;
                cmbTrigger.SelectedIndex = (cond.Trigger == -1 ? 0 : cond.Trigger);
            }
            // The error state hides the whole editor through layout 2; any other row gets the
            // layout for its type.
            if (isError) RelayoutProperty(2);
            else RelayoutProperty(cond.Type);
            cmbOptA.SelectedIndexChanged += UpdateStateCondition;
            cmbOptB.SelectedIndexChanged += UpdateStateCondition;
            cmbLogic.SelectedIndexChanged += UpdateStateCondition;
            movPanelA.ValueChanged += UpdateStateCondition;
            movPanelB.ValueChanged += UpdateStateCondition;
            cmbOffset.SelectedIndexChanged += UpdateStateCondition;
            cmbTrigger.SelectedIndexChanged += UpdateStateCondition;
            cmbSpeed.SelectedIndexChanged += UpdateStateCondition;
            chkFlash.CheckedChanged += UpdateStateCondition;
        }

        /// <summary>
        /// Handles only user clicks on the range and bit buttons. It rearranges the editor, shows
        /// the decimal box for Float word range conditions, and stores the new Type in the current
        /// row.
        /// </summary>
        private void RdoProperty_MouseClick(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;
            switch (rb.Name)
            {
                case "rdoRange":
                    RelayoutProperty(0);
                    break;
                case "rdoBit":
                    RelayoutProperty(1);
                    break;
            }
            var wordType = selectedType.ToString().Split('_');
            if (wordType[0] == "Float" && rdoWord.Checked && rdoRange.Checked)
            {
                lblDecimal.Visible = true;
                nudDecimal.Visible = true;
            }
            else
            {
                lblDecimal.Visible = false;
                nudDecimal.Visible = false;
            }
            // The index check keeps the Type write inside stateConds.
            int index = dgvConds.CurrentRow.Index;
            if (index < stateConds.Count)
            {
                stateConds[index].Type = rdoRange.Checked ? 0 : 1;
                SetCondDesc(stateConds[index]);
                dgvConds.Refresh();
            }
        }

        /// <summary>
        /// Type 0 puts the value row (row 1) under the radio buttons and the offset row at row 3;
        /// type 1 swaps those two rows. Type 2, used for the error state, hides the radio buttons
        /// and every editor. Otherwise visibility follows the checked radio button, and operand B
        /// appears only when the logic is not the first item, None.
        /// </summary>
        private void RelayoutProperty(int type)
        {
            switch (type)
            {
                case 0:
                    tlpProperty.SetRow(lblValue, 1);
                    tlpProperty.SetRow(lblValA, 1);
                    tlpProperty.SetRow(cmbOptA, 1);
                    tlpProperty.SetRow(cmbLogic, 1);
                    tlpProperty.SetRow(lblOffset, 3);
                    tlpProperty.SetRow(cmbOffset, 3);
                    tlpProperty.SetRow(cmbTrigger, 3);
                    break;
                case 1:
                    tlpProperty.SetRow(lblValue, 3);
                    tlpProperty.SetRow(lblValA, 3);
                    tlpProperty.SetRow(cmbOptA, 3);
                    tlpProperty.SetRow(cmbLogic, 3);
                    tlpProperty.SetRow(lblOffset, 1);
                    tlpProperty.SetRow(cmbOffset, 1);
                    tlpProperty.SetRow(cmbTrigger, 1);
                    break;
            }
            rdoRange.Visible = type != 2;
            // rdoBit keeps any hiding from earlier bit-support checks; layout 2 can only hide it
            // further.
            rdoBit.Visible &= type != 2;
            lblValue.Visible = rdoRange.Checked && type != 2;
            cmbOptA.Visible = rdoRange.Checked && type != 2;
            lblValA.Visible = rdoRange.Checked && type != 2;
            cmbLogic.Visible = rdoRange.Checked && type != 2;
            lblSetA.Visible = rdoRange.Checked && type != 2;
            movPanelA.Visible = rdoRange.Checked && type != 2;
            cmbOptB.Visible = rdoRange.Checked && cmbLogic.SelectedIndex != 0 && type != 2;
            lblValB.Visible = rdoRange.Checked && cmbLogic.SelectedIndex != 0 && type != 2;
            lblSetB.Visible = rdoRange.Checked && cmbLogic.SelectedIndex != 0 && type != 2;
            movPanelB.Visible = rdoRange.Checked && cmbLogic.SelectedIndex != 0 && type != 2;
            lblOffset.Visible = rdoBit.Checked && type != 2;
            cmbOffset.Visible = rdoBit.Checked && type != 2;
            cmbTrigger.Visible = rdoBit.Checked && type != 2;
        }

        /// <summary>
        /// Raised by both address panels. It checks bit support again and rebuilds the offset list
        /// from the word register type: Word gives 0 to 15, DWord 0 to 31, DDWord 0 to 63, and
        /// other types keep the current list. It then sets every ordinary state's Type to match the
        /// checked radio button; the error row keeps its own.
        /// </summary>
        private void DataVar_SelectedTypeChanged(object sender, EventArgs e)
        {
            rdoBit.Visible = rdoWord.Checked & dvWord.GetSupportedTypes().HasFlag(VarDataTypes.Bit);
            if (!rdoBit.Visible && rdoBit.Checked)
            {
                rdoRange.Checked = true;
                RelayoutProperty(0);
            }
            if(rdoWord.Checked)
            {
                var dataType = dvWord.GetRegDataType();
                if(dataType == "Word")
                    cmbOffset.DataSource = Enumerable.Range(0, 16).ToList();
                else if(dataType == "DWord")
                    cmbOffset.DataSource = Enumerable.Range(0, 32).ToList();
                else if (dataType == "DDWord")
                    cmbOffset.DataSource = Enumerable.Range(0, 64).ToList();
            }
            for (int i = 0; i < statusCnt; i++)
            {
                stateConds[i].Type = rdoRange.Checked ? 0 : 1;
                SetCondDesc(stateConds[i]);
            }
            dgvConds.Refresh();
        }
        /// <summary>
        /// Shared by both address panels. The error row is skipped because its description never
        /// includes the address.
        /// </summary>
        private void DataVar_AddrValueChanged(object sender, EventArgs e)
        {
            // 多位或单位操作数据刷新后，刷新表格描述,这里只能刷新寄存器
            for (int i = 0; i < statusCnt; i++) SetCondDesc(stateConds[i]);
            dgvConds.Refresh();
        }

        /// <summary>
        /// The panel reports the type as a DigitalTypes name such as Unsigned_16Bit; a name that
        /// does not parse, or the type already selected, changes nothing. A new type updates the
        /// value panels' input type, the descriptions and the decimal box. The box is hidden and
        /// reset to 0 unless the type is Float in word range mode. The offset list also follows the
        /// size part, so 32Bit gives offsets 0 to 31.
        /// </summary>
        private void DataVar_DataTypeChanged(object sender, EventArgs e)
        {
            var wordType = dvWord.GetTypeAndFormat();
            if(Enum.TryParse<DigitalTypes>(wordType, out var type))
            {
                if (selectedType == type)
                    return;
                selectedType = type;
                movPanelA.SetInputType((int)selectedType);
                movPanelB.SetInputType((int)selectedType);
                // 寄存器类型改变后，影响到条件的描述
                for (int i = 0; i < statusCnt; i++) SetCondDesc(stateConds[i]);
                dgvConds.Refresh();
                var digitalTypes = wordType.Split('_');
                if (digitalTypes[0] == "Float" && rdoWord.Checked && rdoRange.Checked)
                {
                    nudDecimal.Maximum = ConvertHelper.DecimalLen(digitalTypes[0], digitalTypes[1]);
                    lblDecimal.Visible = true;
                    nudDecimal.Visible = true;
                }
                else
                {
                    lblDecimal.Visible = false;
                    nudDecimal.Visible = false;
                    nudDecimal.Value = 0;
                }
                if(int.TryParse(digitalTypes[1].Replace("Bit", ""), out var length))
                {
                    cmbOffset.DataSource = Enumerable.Range(0, length).ToList();
                }
            }
        }

        /// <summary>
        /// Single handler for every condition editor; LoadCondProperty attaches and detaches it. It
        /// finds the editor by type and Name, copies the editor's value into the selected condition
        /// and rebuilds that row's description. An editor whose Name matches no case label stores
        /// nothing.
        /// </summary>
        private void UpdateStateCondition(object sender, EventArgs e)
        {
            // Nothing is stored while no grid row is selected.
            if (dgvConds.SelectedRows.Count == 0) return;
            int index = dgvConds.SelectedRows[0].Index;
            if (sender is ComboBox)
            {
                var cmb = sender as ComboBox;
                switch (cmb.Name)
                {
                    case "cmbOptA":
                        stateConds[index].ConditionA = (Conditions)cmbOptA.SelectedIndex;
                        break;
                    case "cmbOptB":
                        stateConds[index].ConditionB = (Conditions)cmbOptB.SelectedIndex;
                        break;
                    case "cmbLogic":
                        stateConds[index].LogicCondition = (Logic)cmbLogic.SelectedIndex;
                        // Choosing logic index 0 hides operand B straight away, without a full
                        // relayout.
                        cmbOptB.Visible = (stateConds[index].LogicCondition != 0);
                        lblValB.Visible = (stateConds[index].LogicCondition != 0);
                        lblSetB.Visible = (stateConds[index].LogicCondition != 0);
                        movPanelB.Visible = (stateConds[index].LogicCondition != 0);
                        break;
                    case "cmbOffset":
                        stateConds[index].Offset = cmbOffset.SelectedIndex;
                        break;
                    case "cmbTrigger":
                        stateConds[index].Trigger = cmbTrigger.SelectedIndex;
                        break;
                    case "cmbSpeed":
                        stateConds[index].Speed = cmbSpeed.Value;
                        break;
                }
            }
            else if (sender is CheckBox)
            {
                var chk = sender as CheckBox;
                stateConds[index].Flash = chk.Checked;
                // Turning flashing off stores Speed -1, which the grid shows as /; turning it on
                // takes the speed combo's current value.
                stateConds[index].Speed = chk.Checked ? cmbSpeed.Value : -1.0f;
                lblSpeed.Enabled = chk.Checked;
                cmbSpeed.Enabled = chk.Checked;
            }
            else if (sender is ManualOrVarPanel)
            {
                var movPanel = sender as ManualOrVarPanel;
                switch (movPanel.Name)
                {
                    case "movPanelA":
                        movPanelA.SaveObject(stateConds[index].MovA);
                        break;
                    case "movPanelB":
                        movPanelB.SaveObject(stateConds[index].MovB);
                        break;
                }
            }
            SetCondDesc(stateConds[index]);
            dgvConds.Refresh();
        }

        /// <summary>
        /// 位数改变时，更新条件数值的最大值
        /// </summary>
        private void NudBitNum_ValueChanged(object sender, EventArgs e)
        {
            // nudBitNum is limited to 1 to 4 in the designer, so maxValue runs from 2^1 - 1 = 1 to
            // 2^4 - 1 = 15. The value panels get the new limits only in multi-bit mode. All
            // descriptions are rebuilt because StringFormat clamps to these limits.
            maxValue = Convert.ToInt32(Math.Pow(2, Convert.ToInt32(nudBitNum.Value)) - 1);
            minValue = 0;
            if (rdoBits.Checked)
            {
                movPanelA.SetMaxAndMin(maxValue, minValue);
                movPanelB.SetMaxAndMin(maxValue, minValue);
            }
            for (int i = 0; i < stateConds.Count; i++)
            {
                SetCondDesc(stateConds[i]);
            }
            dgvConds.Refresh();
        }

        /// <summary>
        /// When the user empties the box's inner edit text and leaves it, the current Value is
        /// written back so the box does not stay blank. The state count and decimal boxes below use
        /// the same pattern.
        /// </summary>
        private void NudBitNum_LostFocus(object sender, EventArgs e)
        {
            if (nudBitNum.ActiveControl != null && string.IsNullOrEmpty(nudBitNum.ActiveControl.Text))
                nudBitNum.ActiveControl.Text = nudBitNum.Value.ToString();
        }

        /// <summary>
        /// Keeps stateConds, the language rows and the image states in step with the state count,
        /// working just before the trailing error state. Growing from 2 to 4 inserts states with
        /// Ids 2 and 3 at indices 2 and 3, and the error state becomes Id 4. Shrinking from 4 to 2
        /// removes index 2 twice, and the error state becomes Id 2.
        /// </summary>
        private void NudStates_ValueChanged(object sender, EventArgs e)
        {
            int inc = Convert.ToInt32(nudStates.Value) - statusCnt;
            if (inc > 0)
            {
                for (int i = 0; i < inc; i++)
                {
                    // Each new state gets its own deep copy of curStyle, so later font edits to
                    // one state leave the others unchanged.
                    var cond = new StateCondition(statusCnt)
                    {
                        Css = ObjectClone.DeepClone(curStyle)
                    };
                    SetCondDesc(cond);
                    // The language row and image state are inserted at the same index, then the
                    // preview texts are reloaded from the language panel.
                    stateConds.Insert(statusCnt, cond);
                    multiLangsPanel.InsertAt(statusCnt, LanguageHelper.Ins.GetValueFromText("状态") + statusCnt);
                    imgPanel.InsertStatus(statusCnt);
                    imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
                    statusCnt++;
                }
                // After the loop the error state sits at index statusCnt and takes that value as
                // its Id. The last ordinary row is then selected and scrolled into view.
                stateConds[statusCnt].Id = statusCnt;
                dgvConds.CurrentCell = dgvConds.Rows[statusCnt - 1].Cells[0];
                dgvConds.FirstDisplayedScrollingRowIndex = statusCnt - 1;
            }
            else if (inc < 0)
            {
                int index = Convert.ToInt32(nudStates.Value);
                // Row index - 1, the last row that remains, is selected before the removals.
                dgvConds.Rows[index - 1].Selected = true;
                for (int i = 0; i < Math.Abs(inc); i++)
                {
                    stateConds.RemoveAt(index);
                    multiLangsPanel.RemoveAt(index);
                    imgPanel.DeleteStatus(index);
                    statusCnt--;
                }
                stateConds[index].Id = index;
            }
            // The grid gets 23 pixels per row under a 24 pixel header, capped at 162. Three states
            // plus the error row give 24 + 4 x 23 = 116; six states would give 185, so 162 is
            // used.
            dgvConds.Height = 24 + (statusCnt + 1) * 23;
            if (dgvConds.Height > 162)
                dgvConds.Height = 162;
        }

        private void NudStates_LostFocus(object sender, EventArgs e)
        {
            if (nudStates.ActiveControl != null && string.IsNullOrEmpty(nudStates.ActiveControl.Text))
                nudStates.ActiveControl.Text = nudStates.Value.ToString();
        }

        private void NudDecimal_LostFocus(object sender, EventArgs e)
        {
            if (nudDecimal.ActiveControl != null && string.IsNullOrEmpty(nudDecimal.ActiveControl.Text))
                nudDecimal.ActiveControl.Text = nudDecimal.Value.ToString();
        }
        #endregion

        #region 状态表格
        /// <summary>
        /// Loads the current row into the editor, and the last grid row, the error state, gets the
        /// error layout. A bit condition is first turned into a range condition when the word panel
        /// does not support bits.
        /// </summary>
        private void DgvConds_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvConds.CurrentRow == null) return;
            int index = dgvConds.CurrentRow.Index;
            bool wordIsBit = rdoWord.Checked & dvWord.GetSupportedTypes().HasFlag(VarDataTypes.Bit);
            if (!wordIsBit && stateConds[index].Type == 1)
            {
                stateConds[index].Type = 0;
            }
            rdoBit.Visible = wordIsBit;
            // 属性编辑区更改，RdoProperty_MouseClick 用于响应用户的点击，而该处的方法则是响应条件不符合的“强制点击”
            LoadCondProperty(stateConds[index], index == dgvConds.RowCount - 1);
        }

        /// <summary>
        /// Column 3 is the Frequency column, bound to Speed. -1 shows as /, meaning no flashing,
        /// and a missing value shows blank with its row number logged. Any other value is divided
        /// by 1000 and followed by the localized unit text, so 500 shows as 0.5 and the unit.
        /// </summary>
        private void DgvConds_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                if (e.Value == null)
                {
                    LoggingService.Error($"第{e.RowIndex}行 内容为空");
                    e.Value = "";
                }
                else if (e.Value.ToString().Equals("-1"))
                {
                    e.Value = "/";
                }
                else
                {
                    e.Value = Convert.ToSingle(e.Value) / 1000 + LanguageHelper.Ins.GetValueFromText("秒/次");
                }
            }
        }
        #endregion

        #region 语言和字体
        /// <summary>
        /// Switches the style editor to the chosen state's style. The index in cmbStatus is the
        /// index in stateConds, with the error state last.
        /// </summary>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStatus.SelectedItem == null) return;
            var state = cmbStatus.SelectedItem as StateCondition;
            _mutiFont.SetStyle(state.Css, state.Id);
        }

        /// <summary>
        /// The style in the editor becomes curStyle, the template for later new states. Every other
        /// state, the error state included, gets its own deep copy; the selected state is skipped
        /// because it already holds that style. The preview is updated with each new style.
        /// </summary>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            curStyle = _mutiFont.GetCurrentStyle();
            for (int i = 0; i < stateConds.Count; i++)
            {
                if (i == cmbStatus.SelectedIndex)
                {
                    continue;
                }

                stateConds[i].Css = ObjectClone.DeepClone(curStyle);
                imgPanel.SetFontStyle(stateConds[i].Css, i, false);
            }
        }

        /// <summary>
        /// Keeps cmbStatus on the state picked in the preview; the comparison avoids setting the
        /// same index again.
        /// </summary>
        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            if (cmbStatus.SelectedIndex != imgPanel.Status)
                cmbStatus.SelectedIndex = imgPanel.Status;
        }

        /// <summary>
        /// Enables the text and font controls only while text is shown. When shown, the preview
        /// takes its texts from the language panel. When hidden, it gets one empty string per
        /// state, error state included, and IsShowImg is set to false. OnOk later reads this box to
        /// keep or remove the string resource.
        /// </summary>
        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
            lblStatus.Enabled = chkTextVisible.Checked;
            cmbStatus.Enabled = chkTextVisible.Checked;
            btnSync.Enabled = chkTextVisible.Checked;
            grpFont.Enabled = chkTextVisible.Checked;
            multiLangsPanel.Enabled = chkTextVisible.Checked;
            multiLangsPanel.SetStatus(cmbStatus.SelectedIndex);
            if (chkTextVisible.Checked)
            {
                imgPanel.IsShowImg = true;
                imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
                return;
            }
            imgPanel.IsShowImg = false;
            var text = new string[stateConds.Count];
            for (int i = 0; i < text.Length; i++)
            {
                text[i] = string.Empty;
            }
            imgPanel.SetStrings(text, null);
        }
        #endregion
        
        #endregion

        #region 组件设计器生成代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, the speed combo among them, and is
            // disposed only when managed resources are being released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tabButton = new System.Windows.Forms.TabControl();
            this.tpObject = new System.Windows.Forms.TabPage();
            this.tlpObject = new System.Windows.Forms.TableLayoutPanel();
            this.lblStates = new System.Windows.Forms.Label();
            this.nudStates = new System.Windows.Forms.NumericUpDown();
            this.dgvConds = new System.Windows.Forms.DataGridView();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Condition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Flash = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpProperty = new System.Windows.Forms.GroupBox();
            this.tlpProperty = new System.Windows.Forms.TableLayoutPanel();
            this.lblValue = new System.Windows.Forms.Label();
            this.movPanelB = new Hmi.UI.ManualOrVarPanel();
            this.lblSetA = new System.Windows.Forms.Label();
            this.lblValB = new System.Windows.Forms.Label();
            this.lblSetB = new System.Windows.Forms.Label();
            this.cmbOptB = new System.Windows.Forms.ComboBox();
            this.cmbLogic = new System.Windows.Forms.ComboBox();
            this.lblValA = new System.Windows.Forms.Label();
            this.rdoRange = new System.Windows.Forms.RadioButton();
            this.cmbOptA = new System.Windows.Forms.ComboBox();
            this.rdoBit = new System.Windows.Forms.RadioButton();
            this.movPanelA = new Hmi.UI.ManualOrVarPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkFlash = new System.Windows.Forms.CheckBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.cmbSpeed = new Hmi.UI.ComboBoxFrequency(this.components);
            this.lblOffset = new System.Windows.Forms.Label();
            this.cmbOffset = new System.Windows.Forms.ComboBox();
            this.cmbTrigger = new System.Windows.Forms.ComboBox();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.tlpVar = new System.Windows.Forms.TableLayoutPanel();
            this.dvWord = new Hmi.UI.GeneralAddrPanel();
            this.pnlBits = new System.Windows.Forms.Panel();
            this.lblBitNum = new System.Windows.Forms.Label();
            this.nudBitNum = new System.Windows.Forms.NumericUpDown();
            this.dvBit = new Hmi.UI.GeneralAddrPanel();
            this.lblAddrMode = new System.Windows.Forms.Label();
            this.ctrlDescPanel = new Hmi.UI.ControlDescPanel();
            this.lblError = new System.Windows.Forms.Label();
            this.rdoWord = new System.Windows.Forms.RadioButton();
            this.rdoBits = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.varPanelError = new Hmi.UI.VarUsedPanel();
            this.rdoErrorState = new System.Windows.Forms.RadioButton();
            this.rdoCurrentState = new System.Windows.Forms.RadioButton();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nudDecimal = new System.Windows.Forms.NumericUpDown();
            this.tpAppear = new System.Windows.Forms.TabPage();
            this.tlpAppear = new System.Windows.Forms.TableLayoutPanel();
            this.multiLangsPanel = new Hmi.UI.MultiLanguagePanel();
            this.grpFont = new System.Windows.Forms.GroupBox();
            this.stringPanel = new Hmi.UI.StringStylePanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.imgPanel = new Hmi.UI.UI.UserControls.ImageSetPanel();
            this.chkTextVisible = new System.Windows.Forms.CheckBox();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.securityPanel = new Hmi.UI.SecurityPanel();
            this.tpPosition = new System.Windows.Forms.TabPage();
            this.localPanel = new Hmi.UI.UserControls.LocationPanel();
            this.tlpBase.SuspendLayout();
            this.tabButton.SuspendLayout();
            this.tpObject.SuspendLayout();
            this.tlpObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConds)).BeginInit();
            this.grpProperty.SuspendLayout();
            this.tlpProperty.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.tlpVar.SuspendLayout();
            this.pnlBits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBitNum)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).BeginInit();
            this.tpAppear.SuspendLayout();
            this.tlpAppear.SuspendLayout();
            this.grpFont.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.Controls.Add(this.tabButton, 1, 1);
            this.tlpBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBase.Location = new System.Drawing.Point(0, 0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(519, 750);
            this.tlpBase.TabIndex = 1;
            // 
            // tabButton
            // 
            this.tabButton.Controls.Add(this.tpObject);
            this.tabButton.Controls.Add(this.tpAppear);
            this.tabButton.Controls.Add(this.tpSecurity);
            this.tabButton.Controls.Add(this.tpPosition);
            this.tabButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabButton.ItemSize = new System.Drawing.Size(90, 22);
            this.tabButton.Location = new System.Drawing.Point(8, 8);
            this.tabButton.Name = "tabButton";
            this.tabButton.SelectedIndex = 0;
            this.tabButton.Size = new System.Drawing.Size(503, 739);
            this.tabButton.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabButton.TabIndex = 2;
            // 
            // tpObject
            // 
            this.tpObject.Controls.Add(this.tlpObject);
            this.tpObject.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpObject.Location = new System.Drawing.Point(4, 26);
            this.tpObject.Name = "tpObject";
            this.tpObject.Size = new System.Drawing.Size(495, 709);
            this.tpObject.TabIndex = 0;
            this.tpObject.Text = "基本属性";
            this.tpObject.UseVisualStyleBackColor = true;
            // 
            // tlpObject
            // 
            this.tlpObject.ColumnCount = 4;
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpObject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.Controls.Add(this.lblStates, 0, 3);
            this.tlpObject.Controls.Add(this.nudStates, 1, 3);
            this.tlpObject.Controls.Add(this.dgvConds, 0, 4);
            this.tlpObject.Controls.Add(this.grpProperty, 0, 5);
            this.tlpObject.Controls.Add(this.grpRead, 0, 2);
            this.tlpObject.Controls.Add(this.lblAddrMode, 0, 1);
            this.tlpObject.Controls.Add(this.ctrlDescPanel, 0, 0);
            this.tlpObject.Controls.Add(this.lblError, 0, 6);
            this.tlpObject.Controls.Add(this.rdoWord, 1, 1);
            this.tlpObject.Controls.Add(this.rdoBits, 2, 1);
            this.tlpObject.Controls.Add(this.panel1, 1, 6);
            this.tlpObject.Controls.Add(this.lblDecimal, 2, 3);
            this.tlpObject.Controls.Add(this.nudDecimal, 3, 3);
            this.tlpObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpObject.Location = new System.Drawing.Point(0, 0);
            this.tlpObject.Name = "tlpObject";
            this.tlpObject.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpObject.RowCount = 8;
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpObject.Size = new System.Drawing.Size(495, 709);
            this.tlpObject.TabIndex = 6;
            // 
            // lblStates
            // 
            this.lblStates.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStates.AutoSize = true;
            this.lblStates.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStates.Location = new System.Drawing.Point(19, 296);
            this.lblStates.Margin = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.lblStates.Name = "lblStates";
            this.lblStates.Size = new System.Drawing.Size(56, 17);
            this.lblStates.TabIndex = 17;
            this.lblStates.Text = "状 态  数";
            // 
            // nudStates
            // 
            this.nudStates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudStates.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudStates.Location = new System.Drawing.Point(78, 294);
            this.nudStates.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudStates.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStates.Name = "nudStates";
            this.nudStates.Size = new System.Drawing.Size(109, 22);
            this.nudStates.TabIndex = 18;
            this.nudStates.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvConds
            // 
            this.dgvConds.AllowUserToAddRows = false;
            this.dgvConds.AllowUserToDeleteRows = false;
            this.dgvConds.AllowUserToResizeRows = false;
            this.dgvConds.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvConds.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvConds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvConds.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConds.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvConds.ColumnHeadersHeight = 24;
            this.dgvConds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvConds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.State,
            this.Condition,
            this.Flash,
            this.Frequency});
            this.tlpObject.SetColumnSpan(this.dgvConds, 4);
            this.dgvConds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConds.EnableHeadersVisualStyles = false;
            this.dgvConds.Location = new System.Drawing.Point(6, 323);
            this.dgvConds.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.dgvConds.MultiSelect = false;
            this.dgvConds.Name = "dgvConds";
            this.dgvConds.RowHeadersVisible = false;
            this.dgvConds.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvConds.RowTemplate.Height = 23;
            this.dgvConds.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvConds.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConds.Size = new System.Drawing.Size(483, 162);
            this.dgvConds.TabIndex = 21;
            // 
            // State
            // 
            this.State.DataPropertyName = "Id";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.State.DefaultCellStyle = dataGridViewCellStyle7;
            this.State.FillWeight = 50F;
            this.State.HeaderText = "状态";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Condition
            // 
            this.Condition.DataPropertyName = "Desc";
            this.Condition.FillWeight = 200F;
            this.Condition.HeaderText = "条件";
            this.Condition.Name = "Condition";
            this.Condition.ReadOnly = true;
            this.Condition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Flash
            // 
            this.Flash.DataPropertyName = "Flash";
            this.Flash.FillWeight = 80F;
            this.Flash.HeaderText = "闪烁";
            this.Flash.Name = "Flash";
            this.Flash.ReadOnly = true;
            // 
            // Frequency
            // 
            this.Frequency.DataPropertyName = "Speed";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Frequency.DefaultCellStyle = dataGridViewCellStyle8;
            this.Frequency.FillWeight = 80F;
            this.Frequency.HeaderText = "频率";
            this.Frequency.Name = "Frequency";
            this.Frequency.ReadOnly = true;
            this.Frequency.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Frequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpProperty
            // 
            this.grpProperty.BackColor = System.Drawing.SystemColors.Window;
            this.tlpObject.SetColumnSpan(this.grpProperty, 4);
            this.grpProperty.Controls.Add(this.tlpProperty);
            this.grpProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpProperty.Location = new System.Drawing.Point(6, 491);
            this.grpProperty.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpProperty.Name = "grpProperty";
            this.grpProperty.Size = new System.Drawing.Size(483, 150);
            this.grpProperty.TabIndex = 30;
            this.grpProperty.TabStop = false;
            this.grpProperty.Text = "属性";
            // 
            // tlpProperty
            // 
            this.tlpProperty.ColumnCount = 8;
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpProperty.Controls.Add(this.lblValue, 0, 1);
            this.tlpProperty.Controls.Add(this.movPanelB, 7, 2);
            this.tlpProperty.Controls.Add(this.lblSetA, 6, 1);
            this.tlpProperty.Controls.Add(this.lblValB, 5, 1);
            this.tlpProperty.Controls.Add(this.lblSetB, 6, 2);
            this.tlpProperty.Controls.Add(this.cmbOptB, 4, 1);
            this.tlpProperty.Controls.Add(this.cmbLogic, 3, 1);
            this.tlpProperty.Controls.Add(this.lblValA, 2, 1);
            this.tlpProperty.Controls.Add(this.rdoRange, 0, 0);
            this.tlpProperty.Controls.Add(this.cmbOptA, 1, 1);
            this.tlpProperty.Controls.Add(this.rdoBit, 3, 0);
            this.tlpProperty.Controls.Add(this.movPanelA, 7, 1);
            this.tlpProperty.Controls.Add(this.panel2, 0, 2);
            this.tlpProperty.Controls.Add(this.lblOffset, 0, 3);
            this.tlpProperty.Controls.Add(this.cmbOffset, 1, 3);
            this.tlpProperty.Controls.Add(this.cmbTrigger, 3, 3);
            this.tlpProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProperty.Location = new System.Drawing.Point(3, 17);
            this.tlpProperty.Name = "tlpProperty";
            this.tlpProperty.RowCount = 4;
            this.tlpProperty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProperty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpProperty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProperty.Size = new System.Drawing.Size(477, 130);
            this.tlpProperty.TabIndex = 0;
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblValue.Location = new System.Drawing.Point(10, 36);
            this.lblValue.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(44, 17);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "读取值";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // movPanelB
            // 
            this.movPanelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.movPanelB.Location = new System.Drawing.Point(292, 65);
            this.movPanelB.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.movPanelB.Name = "movPanelB";
            this.movPanelB.NumVal = 0D;
            this.movPanelB.Size = new System.Drawing.Size(182, 28);
            this.movPanelB.TabIndex = 14;
            // 
            // lblSetA
            // 
            this.lblSetA.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSetA.AutoSize = true;
            this.lblSetA.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetA.Location = new System.Drawing.Point(276, 36);
            this.lblSetA.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSetA.Name = "lblSetA";
            this.lblSetA.Size = new System.Drawing.Size(16, 17);
            this.lblSetA.TabIndex = 15;
            this.lblSetA.Text = "A";
            this.lblSetA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValB
            // 
            this.lblValB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValB.AutoSize = true;
            this.lblValB.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValB.Location = new System.Drawing.Point(243, 36);
            this.lblValB.Name = "lblValB";
            this.lblValB.Size = new System.Drawing.Size(14, 17);
            this.lblValB.TabIndex = 2;
            this.lblValB.Text = "B";
            this.lblValB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetB
            // 
            this.lblSetB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSetB.AutoSize = true;
            this.lblSetB.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetB.Location = new System.Drawing.Point(276, 70);
            this.lblSetB.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSetB.Name = "lblSetB";
            this.lblSetB.Size = new System.Drawing.Size(16, 17);
            this.lblSetB.TabIndex = 16;
            this.lblSetB.Text = "B";
            this.lblSetB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbOptB
            // 
            this.cmbOptB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOptB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptB.FormattingEnabled = true;
            this.cmbOptB.Items.AddRange(new object[] {
            "<",
            ">",
            "<=",
            ">=",
            "==",
            "!="});
            this.cmbOptB.Location = new System.Drawing.Point(193, 34);
            this.cmbOptB.Name = "cmbOptB";
            this.cmbOptB.Size = new System.Drawing.Size(44, 22);
            this.cmbOptB.TabIndex = 5;
            // 
            // cmbLogic
            // 
            this.cmbLogic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogic.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLogic.FormattingEnabled = true;
            this.cmbLogic.Items.AddRange(new object[] {
            "None",
            "And",
            "Or"});
            this.cmbLogic.Location = new System.Drawing.Point(127, 34);
            this.cmbLogic.Name = "cmbLogic";
            this.cmbLogic.Size = new System.Drawing.Size(60, 22);
            this.cmbLogic.TabIndex = 4;
            // 
            // lblValA
            // 
            this.lblValA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValA.AutoSize = true;
            this.lblValA.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValA.Location = new System.Drawing.Point(107, 36);
            this.lblValA.Name = "lblValA";
            this.lblValA.Size = new System.Drawing.Size(14, 17);
            this.lblValA.TabIndex = 1;
            this.lblValA.Text = "A";
            this.lblValA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoRange
            // 
            this.rdoRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoRange.AutoSize = true;
            this.tlpProperty.SetColumnSpan(this.rdoRange, 2);
            this.rdoRange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoRange.Location = new System.Drawing.Point(13, 3);
            this.rdoRange.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.rdoRange.Name = "rdoRange";
            this.rdoRange.Size = new System.Drawing.Size(50, 21);
            this.rdoRange.TabIndex = 0;
            this.rdoRange.Text = "范围";
            this.rdoRange.UseVisualStyleBackColor = true;
            // 
            // cmbOptA
            // 
            this.cmbOptA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOptA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptA.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptA.FormattingEnabled = true;
            this.cmbOptA.Items.AddRange(new object[] {
            "<",
            ">",
            "<=",
            ">=",
            "==",
            "!="});
            this.cmbOptA.Location = new System.Drawing.Point(57, 34);
            this.cmbOptA.Name = "cmbOptA";
            this.cmbOptA.Size = new System.Drawing.Size(44, 22);
            this.cmbOptA.TabIndex = 3;
            // 
            // rdoBit
            // 
            this.rdoBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoBit.AutoSize = true;
            this.tlpProperty.SetColumnSpan(this.rdoBit, 2);
            this.rdoBit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBit.Location = new System.Drawing.Point(127, 3);
            this.rdoBit.Name = "rdoBit";
            this.rdoBit.Size = new System.Drawing.Size(38, 21);
            this.rdoBit.TabIndex = 1;
            this.rdoBit.Text = "位";
            this.rdoBit.UseVisualStyleBackColor = true;
            // 
            // movPanelA
            // 
            this.movPanelA.Location = new System.Drawing.Point(292, 31);
            this.movPanelA.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.movPanelA.Name = "movPanelA";
            this.movPanelA.NumVal = 0D;
            this.movPanelA.Size = new System.Drawing.Size(165, 28);
            this.movPanelA.TabIndex = 19;
            // 
            // panel2
            // 
            this.tlpProperty.SetColumnSpan(this.panel2, 5);
            this.panel2.Controls.Add(this.chkFlash);
            this.panel2.Controls.Add(this.lblSpeed);
            this.panel2.Controls.Add(this.cmbSpeed);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(234, 28);
            this.panel2.TabIndex = 25;
            // 
            // chkFlash
            // 
            this.chkFlash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFlash.AutoSize = true;
            this.chkFlash.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkFlash.Location = new System.Drawing.Point(11, 4);
            this.chkFlash.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.chkFlash.Name = "chkFlash";
            this.chkFlash.Size = new System.Drawing.Size(51, 21);
            this.chkFlash.TabIndex = 22;
            this.chkFlash.Text = "闪烁";
            this.chkFlash.UseVisualStyleBackColor = true;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpeed.Location = new System.Drawing.Point(86, 5);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(32, 17);
            this.lblSpeed.TabIndex = 23;
            this.lblSpeed.Text = "频率";
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSpeed.ChangedVal = 0.1F;
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(124, 2);
            this.cmbSpeed.MaxValue = 10.1F;
            this.cmbSpeed.MinValue = 0.1F;
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(110, 25);
            this.cmbSpeed.TabIndex = 24;
            this.cmbSpeed.Value = 0F;
            // 
            // lblOffset
            // 
            this.lblOffset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOffset.AutoSize = true;
            this.lblOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOffset.Location = new System.Drawing.Point(10, 104);
            this.lblOffset.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(44, 17);
            this.lblOffset.TabIndex = 17;
            this.lblOffset.Text = "偏移量";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOffset
            // 
            this.cmbOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpProperty.SetColumnSpan(this.cmbOffset, 2);
            this.cmbOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffset.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOffset.FormattingEnabled = true;
            this.cmbOffset.Location = new System.Drawing.Point(57, 102);
            this.cmbOffset.Name = "cmbOffset";
            this.cmbOffset.Size = new System.Drawing.Size(64, 22);
            this.cmbOffset.TabIndex = 18;
            // 
            // cmbTrigger
            // 
            this.cmbTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrigger.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTrigger.FormattingEnabled = true;
            this.cmbTrigger.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.cmbTrigger.Location = new System.Drawing.Point(127, 102);
            this.cmbTrigger.Name = "cmbTrigger";
            this.cmbTrigger.Size = new System.Drawing.Size(60, 22);
            this.cmbTrigger.TabIndex = 20;
            // 
            // grpRead
            // 
            this.grpRead.BackColor = System.Drawing.SystemColors.Window;
            this.tlpObject.SetColumnSpan(this.grpRead, 4);
            this.grpRead.Controls.Add(this.tlpVar);
            this.grpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRead.Location = new System.Drawing.Point(6, 107);
            this.grpRead.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpRead.Name = "grpRead";
            this.grpRead.Padding = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.grpRead.Size = new System.Drawing.Size(483, 180);
            this.grpRead.TabIndex = 31;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "读取地址";
            // 
            // tlpVar
            // 
            this.tlpVar.ColumnCount = 1;
            this.tlpVar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVar.Controls.Add(this.dvWord, 0, 0);
            this.tlpVar.Controls.Add(this.pnlBits, 0, 1);
            this.tlpVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVar.Location = new System.Drawing.Point(7, 17);
            this.tlpVar.Name = "tlpVar";
            this.tlpVar.RowCount = 2;
            this.tlpVar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVar.Size = new System.Drawing.Size(473, 160);
            this.tlpVar.TabIndex = 16;
            // 
            // dvWord
            // 
            this.dvWord.AllowBit = true;
            this.dvWord.BackColor = System.Drawing.Color.White;
            this.dvWord.DataTypeAttributes = "Byte,Word,DWord,DDWord";
            this.dvWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvWord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvWord.FormatEnabled = true;
            this.dvWord.IsAllowIndirect = true;
            this.dvWord.IsAllowUseLabel = true;
            this.dvWord.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvWord.Location = new System.Drawing.Point(3, 0);
            this.dvWord.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dvWord.Name = "dvWord";
            this.dvWord.OffsetVarInfo = null;
            this.dvWord.PlcDevice = "";
            this.dvWord.Size = new System.Drawing.Size(467, 80);
            this.dvWord.TabIndex = 0;
            this.dvWord.TypeEnabled = true;
            // 
            // pnlBits
            // 
            this.pnlBits.Controls.Add(this.lblBitNum);
            this.pnlBits.Controls.Add(this.nudBitNum);
            this.pnlBits.Controls.Add(this.dvBit);
            this.pnlBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBits.Location = new System.Drawing.Point(3, 80);
            this.pnlBits.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlBits.Name = "pnlBits";
            this.pnlBits.Size = new System.Drawing.Size(467, 80);
            this.pnlBits.TabIndex = 1;
            // 
            // lblBitNum
            // 
            this.lblBitNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBitNum.AutoSize = true;
            this.lblBitNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBitNum.Location = new System.Drawing.Point(6, 57);
            this.lblBitNum.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.lblBitNum.Name = "lblBitNum";
            this.lblBitNum.Size = new System.Drawing.Size(56, 17);
            this.lblBitNum.TabIndex = 14;
            this.lblBitNum.Text = "位      数";
            // 
            // nudBitNum
            // 
            this.nudBitNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudBitNum.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudBitNum.Location = new System.Drawing.Point(62, 55);
            this.nudBitNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.nudBitNum.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudBitNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBitNum.Name = "nudBitNum";
            this.nudBitNum.Size = new System.Drawing.Size(109, 22);
            this.nudBitNum.TabIndex = 15;
            this.nudBitNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dvBit
            // 
            this.dvBit.AllowBit = true;
            this.dvBit.DataTypeAttributes = "Bit";
            this.dvBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvBit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dvBit.FormatEnabled = true;
            this.dvBit.IsAllowIndirect = true;
            this.dvBit.IsAllowUseLabel = true;
            this.dvBit.LabelUsed = Hmi.Project.Var.LabelUsedType.None;
            this.dvBit.Location = new System.Drawing.Point(0, 0);
            this.dvBit.Name = "dvBit";
            this.dvBit.OffsetVarInfo = null;
            this.dvBit.PlcDevice = "";
            this.dvBit.Size = new System.Drawing.Size(467, 80);
            this.dvBit.TabIndex = 17;
            this.dvBit.TypeEnabled = true;
            // 
            // lblAddrMode
            // 
            this.lblAddrMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAddrMode.AutoSize = true;
            this.lblAddrMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAddrMode.Location = new System.Drawing.Point(6, 80);
            this.lblAddrMode.Margin = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.lblAddrMode.Name = "lblAddrMode";
            this.lblAddrMode.Size = new System.Drawing.Size(68, 17);
            this.lblAddrMode.TabIndex = 33;
            this.lblAddrMode.Text = "寄存器模式";
            this.lblAddrMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrlDescPanel
            // 
            this.tlpObject.SetColumnSpan(this.ctrlDescPanel, 4);
            this.ctrlDescPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDescPanel.Location = new System.Drawing.Point(23, 11);
            this.ctrlDescPanel.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.ctrlDescPanel.Name = "ctrlDescPanel";
            this.ctrlDescPanel.Size = new System.Drawing.Size(469, 60);
            this.ctrlDescPanel.TabIndex = 37;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblError.Location = new System.Drawing.Point(19, 652);
            this.lblError.Margin = new System.Windows.Forms.Padding(19, 8, 0, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(56, 17);
            this.lblError.TabIndex = 39;
            this.lblError.Text = "非法输入";
            // 
            // rdoWord
            // 
            this.rdoWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoWord.AutoSize = true;
            this.rdoWord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoWord.Location = new System.Drawing.Point(78, 80);
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.Size = new System.Drawing.Size(74, 21);
            this.rdoWord.TabIndex = 34;
            this.rdoWord.Text = "字寄存器";
            this.rdoWord.UseVisualStyleBackColor = true;
            // 
            // rdoBits
            // 
            this.rdoBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoBits.AutoSize = true;
            this.rdoBits.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBits.Location = new System.Drawing.Point(193, 80);
            this.rdoBits.Name = "rdoBits";
            this.rdoBits.Size = new System.Drawing.Size(74, 21);
            this.rdoBits.TabIndex = 36;
            this.rdoBits.Text = "多位组合";
            this.rdoBits.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.tlpObject.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.varPanelError);
            this.panel1.Controls.Add(this.rdoErrorState);
            this.panel1.Controls.Add(this.rdoCurrentState);
            this.panel1.Location = new System.Drawing.Point(78, 647);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 30);
            this.panel1.TabIndex = 40;
            // 
            // varPanelError
            // 
            this.varPanelError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.varPanelError.Location = new System.Drawing.Point(230, 2);
            this.varPanelError.Name = "varPanelError";
            this.varPanelError.Size = new System.Drawing.Size(148, 24);
            this.varPanelError.TabIndex = 38;
            this.varPanelError.Title = "错误通知";
            this.varPanelError.Used = false;
            // 
            // rdoErrorState
            // 
            this.rdoErrorState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoErrorState.AutoSize = true;
            this.rdoErrorState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoErrorState.Location = new System.Drawing.Point(0, 4);
            this.rdoErrorState.Name = "rdoErrorState";
            this.rdoErrorState.Size = new System.Drawing.Size(98, 21);
            this.rdoErrorState.TabIndex = 24;
            this.rdoErrorState.Text = "显示错误状态";
            this.rdoErrorState.UseVisualStyleBackColor = true;
            // 
            // rdoCurrentState
            // 
            this.rdoCurrentState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoCurrentState.AutoSize = true;
            this.rdoCurrentState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoCurrentState.Location = new System.Drawing.Point(115, 4);
            this.rdoCurrentState.Name = "rdoCurrentState";
            this.rdoCurrentState.Size = new System.Drawing.Size(74, 21);
            this.rdoCurrentState.TabIndex = 25;
            this.rdoCurrentState.Text = "显示空白";
            this.rdoCurrentState.UseVisualStyleBackColor = true;
            // 
            // lblDecimal
            // 
            this.lblDecimal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDecimal.Location = new System.Drawing.Point(244, 296);
            this.lblDecimal.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(56, 17);
            this.lblDecimal.TabIndex = 41;
            this.lblDecimal.Text = "小数位数";
            // 
            // nudDecimal
            // 
            this.nudDecimal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudDecimal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDecimal.Location = new System.Drawing.Point(308, 293);
            this.nudDecimal.Name = "nudDecimal";
            this.nudDecimal.Size = new System.Drawing.Size(90, 23);
            this.nudDecimal.TabIndex = 42;
            // 
            // tpAppear
            // 
            this.tpAppear.Controls.Add(this.tlpAppear);
            this.tpAppear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpAppear.Location = new System.Drawing.Point(4, 26);
            this.tpAppear.Name = "tpAppear";
            this.tpAppear.Size = new System.Drawing.Size(495, 709);
            this.tpAppear.TabIndex = 1;
            this.tpAppear.Text = "外观";
            this.tpAppear.UseVisualStyleBackColor = true;
            // 
            // tlpAppear
            // 
            this.tlpAppear.ColumnCount = 4;
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpAppear.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAppear.Controls.Add(this.multiLangsPanel, 0, 2);
            this.tlpAppear.Controls.Add(this.grpFont, 0, 3);
            this.tlpAppear.Controls.Add(this.lblStatus, 0, 1);
            this.tlpAppear.Controls.Add(this.cmbStatus, 1, 1);
            this.tlpAppear.Controls.Add(this.btnSync, 3, 1);
            this.tlpAppear.Controls.Add(this.imgPanel, 0, 0);
            this.tlpAppear.Controls.Add(this.chkTextVisible, 2, 1);
            this.tlpAppear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAppear.Location = new System.Drawing.Point(0, 0);
            this.tlpAppear.Name = "tlpAppear";
            this.tlpAppear.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tlpAppear.RowCount = 4;
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 166F));
            this.tlpAppear.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpAppear.Size = new System.Drawing.Size(495, 709);
            this.tlpAppear.TabIndex = 4;
            // 
            // multiLangsPanel
            // 
            this.tlpAppear.SetColumnSpan(this.multiLangsPanel, 4);
            this.multiLangsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLangsPanel.IsManualInput = true;
            this.multiLangsPanel.Location = new System.Drawing.Point(5, 380);
            this.multiLangsPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.multiLangsPanel.MultiLanguageType = Hmi.UI.MultiLanguagePanel.DataTableType.StatusDt;
            this.multiLangsPanel.Name = "multiLangsPanel";
            this.multiLangsPanel.Size = new System.Drawing.Size(485, 160);
            this.multiLangsPanel.TabIndex = 7;
            // 
            // grpFont
            // 
            this.grpFont.BackColor = System.Drawing.SystemColors.Window;
            this.tlpAppear.SetColumnSpan(this.grpFont, 4);
            this.grpFont.Controls.Add(this.stringPanel);
            this.grpFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFont.Location = new System.Drawing.Point(6, 546);
            this.grpFont.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.grpFont.Name = "grpFont";
            this.grpFont.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.grpFont.Size = new System.Drawing.Size(483, 100);
            this.grpFont.TabIndex = 2;
            this.grpFont.TabStop = false;
            this.grpFont.Text = "字体";
            // 
            // stringPanel
            // 
            this.stringPanel.AlignVisible = true;
            this.stringPanel.AutoSizeVisible = false;
            this.stringPanel.BackColor = System.Drawing.SystemColors.Window;
            this.stringPanel.Customer = false;
            this.stringPanel.CustomSize = "39, 145, 96, 150";
            this.stringPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stringPanel.ForeColorVisible = true;
            this.stringPanel.IsFontFixed = false;
            this.stringPanel.Location = new System.Drawing.Point(10, 17);
            this.stringPanel.Name = "stringPanel";
            this.stringPanel.Size = new System.Drawing.Size(470, 80);
            this.stringPanel.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(11, 353);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(32, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbStatus.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(46, 350);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(139, 22);
            this.cmbStatus.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSync.Location = new System.Drawing.Point(287, 349);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(157, 25);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "字体应用到每个状态";
            this.btnSync.UseVisualStyleBackColor = false;
            // 
            // imgPanel
            // 
            this.imgPanel.CanCancelImage = true;
            this.tlpAppear.SetColumnSpan(this.imgPanel, 4);
            this.imgPanel.CtrlName = null;
            this.imgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPanel.Location = new System.Drawing.Point(3, 11);
            this.imgPanel.Name = "imgPanel";
            this.imgPanel.Size = new System.Drawing.Size(489, 332);
            this.imgPanel.Status = -1;
            this.imgPanel.TabIndex = 8;
            this.imgPanel.WinNo = 0;
            // 
            // chkTextVisible
            // 
            this.chkTextVisible.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkTextVisible.AutoSize = true;
            this.chkTextVisible.Checked = true;
            this.chkTextVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTextVisible.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTextVisible.Location = new System.Drawing.Point(209, 352);
            this.chkTextVisible.Margin = new System.Windows.Forms.Padding(3, 5, 0, 3);
            this.chkTextVisible.Name = "chkTextVisible";
            this.chkTextVisible.Size = new System.Drawing.Size(75, 21);
            this.chkTextVisible.TabIndex = 9;
            this.chkTextVisible.Text = "显示文本";
            this.chkTextVisible.UseVisualStyleBackColor = true;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.securityPanel);
            this.tpSecurity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpSecurity.Location = new System.Drawing.Point(4, 26);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.tpSecurity.Size = new System.Drawing.Size(495, 709);
            this.tpSecurity.TabIndex = 2;
            this.tpSecurity.Text = "安全设置";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // securityPanel
            // 
            this.securityPanel.ConfirmDelayUsed = false;
            this.securityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityPanel.EnabledControlUsed = false;
            this.securityPanel.HideConfirmTime = false;
            this.securityPanel.IsChkHide = true;
            this.securityPanel.IsComfirm = false;
            this.securityPanel.IskeyDelay = false;
            this.securityPanel.IsPopwin = false;
            this.securityPanel.Location = new System.Drawing.Point(3, 8);
            this.securityPanel.Name = "securityPanel";
            this.securityPanel.ShownControlUsed = true;
            this.securityPanel.Size = new System.Drawing.Size(489, 701);
            this.securityPanel.TabIndex = 1;
            this.securityPanel.UserPermUsed = true;
            // 
            // tpPosition
            // 
            this.tpPosition.Controls.Add(this.localPanel);
            this.tpPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tpPosition.Location = new System.Drawing.Point(4, 26);
            this.tpPosition.Name = "tpPosition";
            this.tpPosition.Size = new System.Drawing.Size(495, 709);
            this.tpPosition.TabIndex = 4;
            this.tpPosition.Text = "位置";
            this.tpPosition.UseVisualStyleBackColor = true;
            // 
            // localPanel
            // 
            this.localPanel.CanScale = true;
            this.localPanel.CanScaleH = true;
            this.localPanel.CanScaleW = true;
            this.localPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPanel.Location = new System.Drawing.Point(0, 0);
            this.localPanel.MinHeight = 1;
            this.localPanel.MinWidth = 1;
            this.localPanel.Name = "localPanel";
            this.localPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.localPanel.Size = new System.Drawing.Size(495, 709);
            this.localPanel.TabIndex = 0;
            // 
            // MultiPilotLampForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 790);
            this.Controls.Add(this.tlpBase);
            this.Name = "MultiPilotLampForm";
            this.Text = "多状态指示灯";
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.tlpBase.ResumeLayout(false);
            this.tabButton.ResumeLayout(false);
            this.tpObject.ResumeLayout(false);
            this.tlpObject.ResumeLayout(false);
            this.tlpObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConds)).EndInit();
            this.grpProperty.ResumeLayout(false);
            this.tlpProperty.ResumeLayout(false);
            this.tlpProperty.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpRead.ResumeLayout(false);
            this.tlpVar.ResumeLayout(false);
            this.pnlBits.ResumeLayout(false);
            this.pnlBits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBitNum)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimal)).EndInit();
            this.tpAppear.ResumeLayout(false);
            this.tlpAppear.ResumeLayout(false);
            this.tlpAppear.PerformLayout();
            this.grpFont.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tpPosition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private System.Windows.Forms.TabControl tabButton;
        private System.Windows.Forms.TabPage tpObject;
        private System.Windows.Forms.TableLayoutPanel tlpObject;
        private System.Windows.Forms.RadioButton rdoCurrentState;
        private System.Windows.Forms.Label lblStates;
        /// <summary>
        /// State count box, limited to 1 to 256 in the designer; each change adds or removes
        /// ordinary states in NudStates_ValueChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudStates;
        /// <summary>
        /// Condition grid bound to stateConds; a row's index is its state index, and the last row
        /// is the error state.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvConds;
        private System.Windows.Forms.RadioButton rdoErrorState;
        private System.Windows.Forms.TabPage tpAppear;
        private System.Windows.Forms.TableLayoutPanel tlpAppear;
        private MultiLanguagePanel multiLangsPanel;
        private System.Windows.Forms.GroupBox grpFont;
        private StringStylePanel stringPanel;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Bound to the same stateConds list as the grid and labelled by each condition's Id.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.Label lblBitNum;
        /// <summary>
        /// Bit count for multi-bit mode, 1 to 4; OnOk stores it as BitNum and as the number of bit
        /// address slots.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudBitNum;
        private System.Windows.Forms.Label lblValue;
        /// <summary>
        /// The selected index is cast straight to Conditions and back, so the item order carries
        /// meaning.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOptA;
        private System.Windows.Forms.Label lblValA;
        private ManualOrVarPanel movPanelB;
        /// <summary>
        /// The selected index is cast to Logic; index 0 hides operand B.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLogic;
        private System.Windows.Forms.ComboBox cmbOptB;
        private System.Windows.Forms.Label lblValB;
        private System.Windows.Forms.Label lblSetB;
        private System.Windows.Forms.Label lblSetA;
        private System.Windows.Forms.TabPage tpPosition;
        private System.Windows.Forms.Label lblAddrMode;
        private System.Windows.Forms.RadioButton rdoWord;
        private System.Windows.Forms.RadioButton rdoBits;
        /// <summary>
        /// Word register address panel. Its type sets selectedType, the offset list and the decimal
        /// box, and OnOk stores its address in the last ReadVarRefs slot.
        /// </summary>
        private GeneralAddrPanel dvWord;
        private ControlDescPanel ctrlDescPanel;
        private System.Windows.Forms.Label lblOffset;
        /// <summary>
        /// Bit offset picker. Its DataSource is replaced by a List&lt;int&gt; of 0 to N-1 when the
        /// word size changes, and the selected index, equal to the offset, is stored as Offset.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOffset;
        private System.Windows.Forms.GroupBox grpProperty;
        private System.Windows.Forms.TableLayoutPanel tlpProperty;
        private System.Windows.Forms.RadioButton rdoBit;
        private System.Windows.Forms.RadioButton rdoRange;
        private VarUsedPanel varPanelError;
        private System.Windows.Forms.Label lblError;
        private ManualOrVarPanel movPanelA;
        /// <summary>
        /// Holds ON and OFF; the selected index is stored as Trigger.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTrigger;
        private System.Windows.Forms.CheckBox chkFlash;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn Condition;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Flash;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frequency;
        private System.Windows.Forms.Label lblSpeed;
        /// <summary>
        /// Per-state image and text preview, indexed like stateConds with the error state last.
        /// </summary>
        private Hmi.UI.UI.UserControls.ImageSetPanel imgPanel;
        private Hmi.UI.UserControls.LocationPanel localPanel;
        /// <summary>
        /// Flash speed picker; its Value is stored as a condition's Speed while flashing is on.
        /// </summary>
        private ComboBoxFrequency cmbSpeed;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tlpVar;
        private System.Windows.Forms.Panel pnlBits;
        /// <summary>
        /// First bit address for multi-bit mode. It is stored in slot 0, and OnOk expands it into
        /// one address per bit.
        /// </summary>
        private GeneralAddrPanel dvBit;
        private System.Windows.Forms.Label lblDecimal;
        /// <summary>
        /// Decimal places for Float word types; OnOk stores it as Decimals, or -1 for any other
        /// type.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudDecimal;
        private SecurityPanel securityPanel;
        private System.Windows.Forms.CheckBox chkTextVisible;
    }
    #endregion

}
