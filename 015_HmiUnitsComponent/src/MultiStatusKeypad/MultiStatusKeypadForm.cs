/*
 * Edits a multi-state keypad unit in a tabbed dialog. The unit's state actions are copied into one
 * binding list, bActions, whose last item is always the error action, and that list feeds the
 * state combos, the action grid, the image panel and the font controls. Choosing bit or word mode,
 * the bit count, an address panel or the data type rewrites each state's value and action text
 * through SetAction. MultiStatusKeypadForm_Load must run before any handler that reads bActions.
 * OnOk writes everything back into the unit and rebuilds its Vars array as the bit references
 * followed by one word reference; OnApply runs OnOk and hands a deep copy to the update handler.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;

using Hmi.Units.Component.BaseCtrl.FunctionDomain;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;

namespace Hmi.Units.Component.MultiStatusKeypad
{
    public partial class MultiStatusKeypadForm : HMIBaseForm
    {
        /// <summary>
        /// Type of the word register, parsed from the word address panel. NumberFormat, Verified
        /// and the decimal-digit controls read it, and DataVar_TypeChanged replaces it only after
        /// converting every stored value from the old type.
        /// </summary>
        private DigitalTypes selectedType = DigitalTypes.Unsigned_16Bit;
        /// <summary>
        /// Style given to each newly added state; BtnSync_MouseClick replaces it with the font
        /// panel's current setting.
        /// </summary>
        private StringStyle defaultStyle = new StringStyle();
        private MultiStatusKeypadUnit multiStatusKeypadUnit;
        /// <summary>
        /// Holds state actions 0..StatusCnt-1 followed by the error action, so loops over states
        /// stop at Count - 1 and bActions[StatusCnt] is the error action.
        /// </summary>
        private BindingList<StateAction> bActions;
        /// <summary>
        /// Largest value allowed in bit mode, 2^bits - 1. It starts at the 16-bit unsigned maximum
        /// until a bit count sets it.
        /// </summary>
        private int maxValue = UInt16.MaxValue;
        private int minValue = 0;
        /// <summary>
        /// Text for one bit in the bit-mode action description: index 0 for a cleared bit, index 1
        /// for a set bit.
        /// </summary>
        private string[] desc = { "OFF", "ON" };
        /// <summary>
        /// Cleared while Verified runs, so a nested VerifyValue call skips verification, for
        /// example one raised by the LostFocus that follows when Verified shows a message box.
        /// </summary>
        private bool verifyFinished = true;

        public MultiStatusKeypadUnit MultiStatusKeypadObject
        {
            get { return multiStatusKeypadUnit; }
            set { multiStatusKeypadUnit = value; }
        }

        /// <summary>
        /// Couples the language, font and image panels so a state's style can be shown and
        /// collected. It is created in Load, so CmbState_SelectedIndexChanged and OnOk need Load to
        /// have run first.
        /// </summary>
        private BasePanelHandle.MutiFontControl _mutiFont;

        /// <summary>
        /// Only wires handlers here; the unit's values are loaded in the Load handler. The radio
        /// handlers are attached now, so checking a radio during Load already rebuilds the action
        /// texts.
        /// </summary>
        public MultiStatusKeypadForm(MultiStatusKeypadUnit multiStatusKeypadUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.multiStatusKeypadUnit = multiStatusKeypadUnit;
            this.Load += MultiStatusKeypadForm_Load;
            this.rdoBits.CheckedChanged += RdoVar_CheckedChanged;
            this.rdoWord.CheckedChanged += RdoVar_CheckedChanged;
            this.nudBitNum.LostFocus += NudBitNum_LostFocus;
            this.nudState.LostFocus += NudState_LostFocus;
            this.cmbValue.KeyUp += CmbValue_KeyUp;
            // Typed word-mode values are checked both on Enter and when the box loses focus.
            cmbValue.LostFocus += (sender, e) => { VerifyValue(); };
            btnSync.MouseClick += BtnSync_MouseClick;
            this.chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;
            grpRead.Paint += (sender, e) => { GrpHelper.Paint(grpRead, GroupStyle.Border); };
            grpFont.Paint += (sender, e) => { GrpHelper.Paint(grpFont, GroupStyle.Border); };
            // Shows the full action text as a tooltip on the third (action) column, whose text can
            // be wider than the cell; rows outside bActions are skipped.
            dgvAction.CellMouseMove += (sender, e) =>
            {
                if (e.ColumnIndex == 2 && e.RowIndex >= 0)
                {
                    if (e.RowIndex >= 0 && e.RowIndex < bActions.Count)
                    {
                        var action = bActions[e.RowIndex];
                        dgvAction[e.ColumnIndex, e.RowIndex].ToolTipText = action.Act;
                    }
                }
            };

            // Keeps the grid to the three designer columns bound to Id, Val and Act, so no columns
            // are generated from StateAction's other properties.
            dgvAction.AutoGenerateColumns = false;

            // Replaces the designer height of the address row with 106 pixels (8 + 30 + 68).
            tlpObject.RowStyles[2].Height = 1.0f * (8 + 30 + 68);
            PartHelper.SetDoubleBuffered(dgvAction);
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this extended style, Windows paints the form and all its child controls
                // double-buffered, which reduces flicker when many controls repaint at once.
                cp.ExStyle |= 0x02000000; // >WS_EX_COMPOSITED
                return cp;
            }
        }

        private void MultiStatusKeypadForm_Load(object sender, EventArgs e)
        {
            ctrldescPanel.SetCtrlIdAndDesc(multiStatusKeypadUnit);
            
            dvBit.IsLabelArray = true;
            // Vars holds the bit references first and the word reference at index BitNum. The bit
            // panel starts from Vars[0], from which OnOk derives every bit address.
            if (dvBit.InitialAddrPanel())
                dvBit.SetAddr(multiStatusKeypadUnit.Vars[0], GeneralAddrPanelInitData.CreatNew(isOpenFirst, multiStatusKeypadUnit.GetType(), null), 0);
            // Change handlers are attached only after SetAddr has loaded the stored address.
            // DataVar_ValueChanged also returns while bActions is still null.
            dvBit.SelectedTypeChanged += DataVar_ValueChanged;
            dvBit.AddrValueChanged += DataVar_ValueChanged;

            if (dvWord.InitialAddrPanel())
                dvWord.SetAddr(multiStatusKeypadUnit.Vars[multiStatusKeypadUnit.BitNum], GeneralAddrPanelInitData.CreatNew(isOpenFirst, multiStatusKeypadUnit.GetType(), null), 0);
            dvWord.SelectedTypeChanged += DataVar_ValueChanged;
            dvWord.AddrValueChanged += DataVar_ValueChanged;
            dvWord.DataTypeChanged += DataVar_TypeChanged;

            dvBit.SelectedOffsetChanged += DataVar_ValueChanged;

            // If the type string does not parse as DigitalTypes, selectedType keeps its
            // Unsigned_16Bit default.
            string typeStr = dvWord.GetTypeAndFormat();
            DigitalTypes type;
            if (Enum.TryParse(typeStr, out type))
                selectedType = type;
            
            // Set before ValueChanged is attached, so loading the stored count does not run
            // UpdateValues. The stored BitNum must lie in the control's range 1..4, or the
            // assignment throws.
            nudBitNum.Value = multiStatusKeypadUnit.BitNum;
            nudBitNum.ValueChanged += NudBitNum_ValueChanged;

            // Set before ValueChanged is attached, so bActions, which does not exist yet, is not
            // touched. The stored count must lie in 1..256.
            nudState.Value = multiStatusKeypadUnit.StatusCnt;
            nudState.ValueChanged += NudState_ValueChanged;

            // Copies the action array into a list and appends the error action, so 3 actions give
            // 4 items with the error action at index 3. The items are the unit's own StateAction
            // objects, so edits to them change the unit even before OnOk.
            bActions = new BindingList<StateAction>(multiStatusKeypadUnit.Actions.ToList())
            {
                multiStatusKeypadUnit.ErrAction,
            };
            // The state-number combo, the grid and later the appearance state combo all bind this
            // same list. Inserts and removals made in NudState_ValueChanged therefore show in all
            // three.
            cmbStateNo.DataSource = bActions;
            cmbStateNo.DisplayMember = "Id";
            cmbStateNo.SelectedIndexChanged += CmbStatusNo_SelectedIndexChanged;
            dgvAction.DataSource = bActions;
            
            // Must follow the binding above, because checking a radio runs RdoVar_CheckedChanged,
            // which reads bActions and cmbStateNo.SelectedItem. A DataVarType other than 0 or 1
            // leaves both radios unchecked.
            rdoBits.Checked = multiStatusKeypadUnit.DataVarType == 0;
            rdoWord.Checked = multiStatusKeypadUnit.DataVarType == 1;

            // Runs after the radio step, which in word mode has already set nudDecimal.Maximum for
            // the current type. Clamping avoids an out-of-range assignment; for example, the -1
            // stored for non-float types becomes the minimum, 0.
            if (multiStatusKeypadUnit.DecimalNum < nudDecimal.Minimum)
            {
                nudDecimal.Value = nudDecimal.Minimum;
            }
            else if (multiStatusKeypadUnit.DecimalNum > nudDecimal.Maximum)
            {
                nudDecimal.Value = nudDecimal.Maximum;
            }
            else
            {
                nudDecimal.Value = multiStatusKeypadUnit.DecimalNum;
            }
            // Attached after the radio step has filled cmbValue's list, so that fill does not
            // write into the grid.
            cmbValue.SelectedIndexChanged += CmbValue_SelectedIndexChanged;

            // Resource keys per item, the error action included.
            var resIds = (from n in bActions select n.Key).ToList();
            // The flag passed to Init is true only when a non-empty key exists before the last
            // (error) item. Keys [empty, K, empty] give index 1 and true; [empty, empty, K] give
            // index 2 and false.
            int index = resIds.FindIndex(t => !t.IsEmpty);

            imgPanel.CtrlName = multiStatusKeypadUnit.CtrlName;
            imgPanel.WinNo = (ushort)multiStatusKeypadUnit.WinNo;
            imgPanel.Init(resIds.ToArray(), (index != -1 && index != bActions.Count - 1));
            imgPanel.SetStrings(multiStatusKeypadUnit.Txt.DefaultText, (from n in bActions select n.Css).ToArray());
            imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;
            cmbState.DataSource = bActions;
            cmbState.DisplayMember = "Id";
            cmbState.SelectedIndexChanged += CmbState_SelectedIndexChanged;

            _mutiFont = new BasePanelHandle.MutiFontControl(multiLangsPanel, stringPanel, imgPanel);
            // Appearance starts on state 0's style with -1 as the state index, while
            // CmbState_SelectedIndexChanged passes the selected index.
            _mutiFont.SetStyle(bActions[0].Css, -1);

            multiLangsPanel.LoadMultiLanguagePanel(multiStatusKeypadUnit.Txt, bActions[0].Css);
            // The designer starts this box checked, so its handler runs here only when the stored
            // flag is false, and then it disables the text controls.
            chkTextVisible.Checked = multiStatusKeypadUnit.Txt.IsTextVisble;

            bindFuncPanel.SetFuncPanel(multiStatusKeypadUnit.PressFuncs, multiStatusKeypadUnit.ReleaseFuncs);
            securityPanel.SetSecureProperty(multiStatusKeypadUnit.Perm);
            localPanel.SetControlSize(multiStatusKeypadUnit);
            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();
            multiStatusKeypadUnit.CtrlDescription = ctrldescPanel.CtrlDesc;
            localPanel.GetControlSize(multiStatusKeypadUnit);
            // DataVarType 0 means bit mode and 1 means word mode, matching the test in Load.
            multiStatusKeypadUnit.DataVarType = rdoBits.Checked ? 0 : 1;
            int oldBitNum = multiStatusKeypadUnit.BitNum;
            // Word mode keeps a fixed count of 3 bit references, which are emptied further down.
            multiStatusKeypadUnit.BitNum = rdoBits.Checked ? Convert.ToInt32(nudBitNum.Value) : 3;
            // Old layout: Vars[0..oldBitNum-1] are the bits and Vars[oldBitNum] is the word
            // reference.
            List<DataVarIdRef> varRefs = multiStatusKeypadUnit.Vars.Take(oldBitNum).ToList();
            DataVarIdRef varIdRef = multiStatusKeypadUnit.Vars[oldBitNum];
            // Resizes the bit references to the new count. Going from 4 to 2 clears refs 2 and 3
            // and then drops them; going from 1 to 3 appends 2 new refs.
            if (multiStatusKeypadUnit.BitNum < oldBitNum)
            {
                for (int i = multiStatusKeypadUnit.BitNum; i < oldBitNum; i++)
                {
                    if (!varRefs[i].IsEmpty)
                    {
                        varRefs[i].Clear();
                    }
                }
                varRefs.RemoveRange(multiStatusKeypadUnit.BitNum, oldBitNum - multiStatusKeypadUnit.BitNum);
            }
            else if (multiStatusKeypadUnit.BitNum > oldBitNum)
            {
                varRefs.AddRange(DataVarIdRef.NewRefs(multiStatusKeypadUnit.BitNum - oldBitNum).ToList());
            }
            if (rdoBits.Checked)
            {
                DataVarInfo baseInfo = dvBit.GetAddrInfo(false);
                // Derives one address per bit from the bit panel's base address. A null result
                // empties every bit reference and logs the count.
                DataVarInfo[] varInfos = PartHelper.GetVarInfos(varRefs.Count, baseInfo);
                if (varInfos != null)
                {
                    for (int i = 0; i < multiStatusKeypadUnit.BitNum; i++)
                    {
                        PartHelper.UpdateVarIdRef(varRefs[i], varInfos[i], multiStatusKeypadUnit.CtrlName, multiStatusKeypadUnit.WinNo);
                    }
                }
                else
                {
                    for (int i = 0; i < varRefs.Count; i++) 
                    {
                        if (varRefs[i].IsEmpty) continue;
                        else varRefs[i].Clear();
                    }
                    LoggingService.Error(string.Format("寄存器数值获取失败: Count = {0}{1}", varRefs.Count, baseInfo == null ? ", DataVar = null" : ""));
                }
                // The word reference is not used in bit mode, so it is cleared.
                if (!varIdRef.IsEmpty)
                {
                    varIdRef.Clear();
                }
            }
            else if (rdoWord.Checked)
            {
                // In word mode the bit references are kept but emptied, and only the word
                // reference takes the panel's address.
                for (int i = 0; i < varRefs.Count; i++)
                {
                    if (!varRefs[i].IsEmpty)
                    {
                        varRefs[i].Clear();
                    }
                }
                PartHelper.UpdateVarIdRef(varIdRef, dvWord.GetAddrInfo(false), multiStatusKeypadUnit.CtrlName, multiStatusKeypadUnit.WinNo);
            }
            // Rebuilds Vars as the bit references followed by the word reference at index BitNum,
            // the layout Load reads.
            multiStatusKeypadUnit.Vars = new DataVarIdRef[varRefs.Count + 1];
            for (int i = 0; i < varRefs.Count; i++)
                multiStatusKeypadUnit.Vars[i] = varRefs[i];
            multiStatusKeypadUnit.Vars[varRefs.Count] = varIdRef;
            multiStatusKeypadUnit.StatusCnt = Convert.ToInt32(nudState.Value);
            // Splits bActions back into the unit: the first StatusCnt items become Actions and the
            // next one becomes the error action. This needs bActions.Count == StatusCnt + 1, which
            // NudState_ValueChanged maintains.
            multiStatusKeypadUnit.Actions = new StateAction[multiStatusKeypadUnit.StatusCnt];
            for (int i = 0; i < multiStatusKeypadUnit.StatusCnt; i++)
            {
                multiStatusKeypadUnit.Actions[i] = bActions[i];
            }
            multiStatusKeypadUnit.ErrAction = bActions[multiStatusKeypadUnit.StatusCnt];
            multiStatusKeypadUnit.PressFuncs = bindFuncPanel.GetCallFunc(0);
            multiStatusKeypadUnit.ReleaseFuncs = bindFuncPanel.GetCallFunc(1);
            multiStatusKeypadUnit.Txt = multiLangsPanel.GetStringRes();
            // The text resource is registered for this control name and window only while text is
            // shown; otherwise it is removed.
            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(multiStatusKeypadUnit.Txt, multiStatusKeypadUnit.CtrlName, multiStatusKeypadUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(multiStatusKeypadUnit.CtrlName, multiStatusKeypadUnit.WinNo);
            }
            // Style list in state order with the error action's style last, the same order as
            // bActions.
            var styles = (from n in multiStatusKeypadUnit.Actions select n.Css).ToList();
            styles.Add(multiStatusKeypadUnit.ErrAction.Css);
            _mutiFont.OnOK(styles.ToArray(), chkTextVisible.Checked);
            FontHelper.VerifyFont(multiStatusKeypadUnit.Txt, styles);
            // Without visible text the minimum size is 1 x 1. Otherwise it is measured over the
            // text using every state's style.
            if (!multiStatusKeypadUnit.Txt.IsTextVisble)
            {
                multiStatusKeypadUnit.MinSize.Width = 1;
                multiStatusKeypadUnit.MinSize.Height = 1;
            }
            else
            {
                using (Graphics dt = CreateGraphics())
                {
                    multiStatusKeypadUnit.MinSize = PartHelper.GetTextSizeMuti(dt, multiStatusKeypadUnit.Txt, styles);
                }
            }
            // The unit only grows: a width of 40 with a measured minimum of 60 becomes 60, while a
            // width of 80 stays 80.
            multiStatusKeypadUnit.Width = Math.Max(multiStatusKeypadUnit.Width, multiStatusKeypadUnit.MinSize.Width);
            multiStatusKeypadUnit.Height = Math.Max(multiStatusKeypadUnit.Height, multiStatusKeypadUnit.MinSize.Height);

            // When the image panel accepts the size, its resource ids are copied to the actions by
            // index. Actions and ErrAction hold the same StateAction objects as bActions, so the
            // keys reach the unit.
            if (imgPanel.OnOk(multiStatusKeypadUnit.Width, multiStatusKeypadUnit.Height))
            {
                var ress = imgPanel.GetResIdRefs();
                for (int i = 0; i < ress.Length; i++)
                {
                    bActions[i].Key = ress[i];
                }
            }
            securityPanel.GetSecureProperty(multiStatusKeypadUnit.Perm, multiStatusKeypadUnit.CtrlName);
            // A decimal count is stored only for a float word register. Every other case stores
            // -1, which Load clamps back to the control's minimum.
            multiStatusKeypadUnit.DecimalNum = rdoWord.Checked && (selectedType == DigitalTypes.Float_32Bit || selectedType == DigitalTypes.Float_64Bit) ? (int)nudDecimal.Value : -1;
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds, widened by 10 on each side, are captured before OnOk can move or
            // resize the unit, so the area it leaves is redrawn.
            Rectangle rect = new Rectangle(multiStatusKeypadUnit.X - 10,
                multiStatusKeypadUnit.Y - 10, multiStatusKeypadUnit.Width + 20, multiStatusKeypadUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            OnOk();
            // The update handler gets a deep copy: bActions and the font panel keep working on
            // this unit's state actions, so later edits do not change the object handed over.
            updatePropertyDel?.Invoke(multiStatusKeypadUnit.DeepClone(), 0);
            // The new bounds, without a margin, are repainted after the update handler has the new
            // state.
            rect = new Rectangle(multiStatusKeypadUnit.X, multiStatusKeypadUnit.Y, multiStatusKeypadUnit.Width, multiStatusKeypadUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            SetBtnApplyEnable(false);
        }

        /// <summary>
        /// Rebuilds one state's action text from its value and the current mode. When neither radio
        /// is checked, the text is left as it is.
        /// </summary>
        private void SetAction(StateAction act)
        {
            if (rdoBits.Checked)
            {
                int index = cmbValue.FindString(act.Val);
                // In bit mode the value must be an integer string, which RdoVar_CheckedChanged and
                // UpdateValues keep it as.
                int val = Convert.ToInt32(act.Val);
                DataVarInfo[] baseInfos = PartHelper.GetVarInfos((int)nudBitNum.Value, dvBit.GetAddrInfo(false));
                // If no per-bit addresses can be derived from the bit panel, the action text is
                // cleared.
                if (baseInfos == null)
                {
                    act.Act = string.Empty;
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    // One entry per bit, each taken from the matching bit of the value. With 3
                    // bits and value 5 (binary 101), bits 0 and 2 get ON and bit 1 gets OFF.
                    for (int i = 0; i < baseInfos.Length; i++)
                    {
                        sb.AppendFormat(LanguageHelper.Ins.GetValueFromText("{0}置{1}; "), 
                            PartHelper.GetVarInfoName(baseInfos[i]), desc[(val >> i) & 0x0001]);
                    }
                    act.Act = sb.ToString();
                }
            }
            else if (rdoWord.Checked)
            {
                StringBuilder sb = new StringBuilder();
                // Word mode names the register address and the raw value string.
                sb.AppendFormat(LanguageHelper.Ins.GetValueFromText("{0}置{1}"), dvWord.RegAddr, act.Val);
                act.Act = sb.ToString();
            }
        }

        /// <summary>
        /// Both radios share this handler. The one being unchecked returns at once, so only the
        /// newly checked mode is set up.
        /// </summary>
        private void RdoVar_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (!rdo.Checked) return;
            switch (rdo.Name)
            {
                case "rdoBits":
                    {
                        // The value list 0..2^n - 1 is built only when no list is bound yet; for
                        // example, 3 bits give 0..7 and maxValue 7. Later bit-count changes
                        // rebuild the list in UpdateValues.
                        if (cmbValue.DataSource == null)
                        {
                            maxValue = (int)Math.Pow(2, (int)nudBitNum.Value) - 1;
                            List<int> vals = Enumerable.Range(0, maxValue + 1).ToList();
                            cmbValue.DataSource = vals;
                        }
                        cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
                        pnlBit.Visible = true;
                        dvWord.Visible = false;
                        // A bit count of n allows up to 2^n states, so 3 bits allow 8. Lowering
                        // Maximum below the current value moves nudState.Value down, which removes
                        // the extra states in NudState_ValueChanged.
                        nudState.Maximum = (int)Math.Pow(2, (int)nudBitNum.Value);
                        // Counts states without the trailing error action.
                        if (Convert.ToInt32(bActions.Count - 1) > nudState.Maximum)
                        {
                            var last = bActions.Last();
                            bActions = (BindingList<StateAction>)bActions.Take((int)nudState.Maximum);
                            bActions.Add(last);
                        }
                        // Clamps each state's value to the bit range, skipping the error action.
                        // With 2 bits, "3.7" under a float word type becomes "3", "-5" becomes
                        // "0", and "300" or a string that does not parse as an integer, such as
                        // "1A", becomes "3".
                        for (int i = 0; i < bActions.Count - 1; i++)
                        {
                            string typeStr = dvWord.GetTypeAndFormat();
                            if (typeStr.Contains("Float")) //  仅仅修改显示层
                            {
                                int index = bActions[i].Val.IndexOf('.');
                                if (index > 0)
                                {
                                    bActions[i].Val = bActions[i].Val.Substring(0, index);
                                }
                            }
                            if ((bActions[i].Val[0]) == '-') { bActions[i].Val = "0"; }
                            else
                            {
                                try
                                {
                                    if (Convert.ToInt32(bActions[i].Val) > maxValue)
                                    {
                                        bActions[i].Val = maxValue.ToString();
                                    }
                                }
                                catch
                                {
                                    bActions[i].Val = maxValue.ToString();
                                }
                            }
                        }
                        // Decimal digits apply only to float word registers.
                        lblDecimal.Visible = false;
                        nudDecimal.Visible = false;
                    }
                    break;
                case "rdoWord":
                    {
                        // Simple style lets the user type any value, which VerifyValue then checks
                        // against selectedType.
                        cmbValue.DropDownStyle = ComboBoxStyle.Simple;
                        pnlBit.Visible = false;
                        dvWord.Visible = true;
                        // Word mode allows up to 256 states.
                        nudState.Maximum = 0x100;

                        // The type name is split at the underscore, so Float_32Bit gives "Float"
                        // and "32Bit". These set the decimal-digit limit and decide whether the
                        // decimal controls are shown.
                        string[] str = selectedType.ToString().Split('_');
                        nudDecimal.Maximum = ConvertHelper.DecimalLen(str[0], str[1], false);
                        lblDecimal.Visible = str[0] == "Float";
                        nudDecimal.Visible = str[0] == "Float";
                    }
                    break;
            }
            // Shows the value of the state chosen in cmbStateNo, then rebuilds every state's
            // action text for the new mode.
            cmbValue.Text = (cmbStateNo.SelectedItem as StateAction).Val;
            for (int i = 0; i < bActions.Count - 1; i++)
            {
                SetAction(bActions[i]);
            }
            dgvAction.Refresh();
        }

        /// <summary>
        /// Any change in an address panel rebuilds all action texts except the error action's.
        /// Returns while Load has not yet created bActions.
        /// </summary>
        private void DataVar_ValueChanged(object sender, EventArgs e)
        {
            if (bActions == null) return;
            for (int i = 0; i < bActions.Count - 1; i++)
            {
                SetAction(bActions[i]);
            }
            dgvAction.Refresh();
        }

        private void DataVar_TypeChanged(object sender, EventArgs e)
        {
            if (bActions == null) return;
            // Runs when the word panel's data type changes, and does nothing if the new type
            // string does not parse or equals the current type.
            string typeStr = dvWord.GetTypeAndFormat();
            DigitalTypes type;
            if (Enum.TryParse(typeStr, out type))
            {
                if (type == selectedType) return;

                // Each value is parsed under the old type and rewritten under the new one. "FF"
                // under Hex_16Bit reads as 255 and becomes "255" under Unsigned_8Bit, while "300"
                // under Unsigned_16Bit is clamped to "255".
                for (int i = 0; i < bActions.Count - 1; i++)
                {
                    double id = NumberFormat(bActions[i].Val, selectedType);
                    bActions[i].Val = Converted(id, type);
                    SetAction(bActions[i]);
                    // Needs a selected grid row; the value box follows the row being converted.
                    if (i == dgvAction.SelectedRows[0].Index)
                    {
                        cmbValue.Text = bActions[i].Val;
                    }
                }
                // Updated only after the loop, because NumberFormat needs the old type.
                selectedType = type;
                dgvAction.Refresh();

                // The decimal controls show only for a float type in word mode, with their limit
                // taken from the type's width.
                string[] str = typeStr.Split('_');
                if (rdoWord.Checked && str[0] == "Float")
                {
                    lblDecimal.Visible = true;
                    nudDecimal.Visible = true;
                    nudDecimal.Maximum = ConvertHelper.DecimalLen(str[0], str[1], false);
                }
                else
                {
                    lblDecimal.Visible = false;
                    nudDecimal.Visible = false;
                }
            }
        }

        private void NudBitNum_ValueChanged(object sender, EventArgs e)
        {
            UpdateValues((int)nudBitNum.Value);
        }

        /// <summary>
        /// Recomputes maxValue, rebinds cmbValue to 0..maxValue, sets nudState's limit to 2^bits,
        /// and clamps every integer value. With 3 bits, maxValue is 7 and "9" becomes "7"; values
        /// that do not parse as int are left unchanged before SetAction.
        /// </summary>
        private void UpdateValues(int bitNum)
        {
            maxValue = Convert.ToInt32(Math.Pow(2, Convert.ToInt32(bitNum)) - 1);
            minValue = 0;
            List<int> vals = Enumerable.Range(0, maxValue + 1).ToList();
            cmbValue.DataSource = null;
            cmbValue.DataSource = vals;
            nudState.Maximum = (int)Math.Pow(2, (int)nudBitNum.Value);

            if (Convert.ToInt32(bActions.Count - 1) > nudState.Maximum)
            {
                var last = bActions.Last();
                bActions = (BindingList<StateAction>)bActions.Take((int)nudState.Maximum);
                bActions.Add(last);
            }
            for (int i = 0; i < bActions.Count - 1; i++)
            {
                int val;
                if (int.TryParse(bActions[i].Val, out val))
                {
                    val = val < minValue ? minValue : (val > maxValue ? maxValue : val);
                    bActions[i].Val = val.ToString();
                }
                SetAction(bActions[i]);
            }
            dgvAction.Refresh();
        }

        /// <summary>
        /// If the user cleared the numeric box's text and left it, the text is restored to the
        /// current Value, which did not change.
        /// </summary>
        private void NudBitNum_LostFocus(object sender, EventArgs e)
        {
            if (nudBitNum.ActiveControl != null && string.IsNullOrEmpty(nudBitNum.ActiveControl.Text))
                nudBitNum.ActiveControl.Text = nudBitNum.Value.ToString();
        }

        /// <summary>
        /// Keeps bActions at nudState.Value states plus the error action, and keeps the language
        /// and image panels in step with it.
        /// </summary>
        private void NudState_ValueChanged(object sender, EventArgs e)
        {
            int originVal = bActions.Count - 1;
            int diff = Convert.ToInt32(nudState.Value) - originVal;
            if (diff > 0)
            {
                for (int i = 0; i < diff; i++)
                {
                    // New states are inserted before the error action with ids that follow on.
                    // Going from 2 to 4 inserts ids 2 and 3 at indices 2 and 3 and moves the error
                    // action to index 4. Each new state gets its own copy of defaultStyle.
                    var newAction = new StateAction(originVal + i)
                    {
                        Css = defaultStyle.DeepClone(),
                    };
                    bActions.Insert(originVal + i, newAction);
                    SetAction(newAction);
                    // The default text for a new state is the translated word for state followed
                    // by its number.
                    multiLangsPanel.InsertAt(originVal + i, LanguageHelper.Ins.GetValueFromText("状态") + (originVal + i).ToString());
                    imgPanel.InsertStatus(originVal + i);
                    imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
                }
            }
            else if (diff < 0)
            {
                int val = Convert.ToInt32(nudState.Value);
                // Removing at the new count each time drops the states just after the kept ones.
                // Going from 5 to 3 removes index 3 twice (states 3 and 4) and leaves the error
                // action at index 3.
                for (int i = 0; i < Math.Abs(diff); i++)
                {
                    bActions.RemoveAt(val);
                    imgPanel.DeleteStatus(val);
                    multiLangsPanel.RemoveAt(val);
                }
            }
            // Keeps the error action's Id equal to the state count, 3 after the example above.
            if (diff != 0)
            {
                (bActions.Last()).Id = (int)nudState.Value;
            }
        }

        private void NudState_LostFocus(object sender, EventArgs e)
        {
            // Restores cleared text to the current Value, as in NudBitNum_LostFocus, here for the
            // state count.
            if (nudState.ActiveControl != null && string.IsNullOrEmpty(nudState.ActiveControl.Text))
                nudState.ActiveControl.Text = nudState.Value.ToString();
        }

        private void CmbStatusNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selects the grid row for the chosen state and shows its value, assigning Text only
            // when it differs.
            if (cmbStateNo.SelectedIndex < 0 || cmbStateNo.SelectedIndex >= cmbStateNo.Items.Count) return;
            dgvAction.Rows[cmbStateNo.SelectedIndex].Selected = true;
            if (cmbValue.Text != bActions[cmbStateNo.SelectedIndex].Val.ToString()) cmbValue.Text = bActions[cmbStateNo.SelectedIndex].Val.ToString();
        }

        private void CmbValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbValue.SelectedIndex < 0 || cmbValue.SelectedIndex >= cmbValue.Items.Count) return;

            // The state is taken from the selected grid row. The last row, the error action, never
            // receives a value here.
            int sta = dgvAction.SelectedRows[0].Index;
            Debug.Assert(sta < dgvAction.RowCount);
            if (sta < dgvAction.RowCount - 1)
            {
                // Writes into the Val cell. ReadOnly on the grid only blocks user edits, so code
                // can still set the bound value.
                dgvAction[1, sta].Value = cmbValue.Text;
                SetAction(bActions[sta]);
            }
            dgvAction.Refresh();
        }

        private void CmbValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits a typed value only in word mode, where the box is editable.
            if (e.KeyCode == Keys.Return && cmbValue.DropDownStyle == ComboBoxStyle.Simple)
            {
                VerifyValue();
            }
        }

        private void VerifyValue()
        {
            // Checks typed values in word mode only; bit mode uses the fixed list.
            if (cmbValue.DropDownStyle != ComboBoxStyle.Simple) return;
            
            // Empty input is stored as "0" in the selected row without type checking or a new
            // action text.
            if (string.IsNullOrEmpty(cmbValue.Text))
            {
                cmbValue.Text = "0";
                int rowIndex = dgvAction.SelectedRows[0].Index;
                dgvAction[1, rowIndex].Value = cmbValue.Text;
                return;
            }
            // Drops leading zeros and restores a single zero where needed: "007" gives "7", "000"
            // gives "0", and "0.5" gives ".5" and then "0.5".
            cmbValue.Text = Regex.Replace(cmbValue.Text, "^0*", "");
            if (string.IsNullOrEmpty(cmbValue.Text) || cmbValue.Text[0] == '.') cmbValue.Text = cmbValue.Text.Insert(0, "0");
            cmbValue.SelectionStart = cmbValue.Text.Length;
            if (verifyFinished)
            {
                verifyFinished = false;
                string res = Verified(cmbValue.Text, selectedType);
                verifyFinished = true;
                if (res == null)
                {
                    //  设置当前选中动作状态值为上一次的有效值
                }
                else
                {
                    // Uses cmbStateNo's index as the state, the same combo that selects the grid
                    // row.
                    bActions[cmbStateNo.SelectedIndex].Val = res;
                    SetAction(bActions[cmbStateNo.SelectedIndex]);
                    dgvAction.Refresh();
                }
                // Shows the stored value, so rejected input reverts to the last valid value and
                // accepted input shows in Verified's normalized form.
                cmbValue.Text = bActions[cmbStateNo.SelectedIndex].Val;
                cmbValue.SelectionStart = cmbValue.Text.Length;
            }
        }

        /// <summary>
        /// Checks and normalizes a typed value for the register type. Any exception, including the
        /// InvalidCastException thrown after a range warning, returns null. Types not listed return
        /// the input unchanged.
        /// </summary>
        private string Verified(string val, DigitalTypes type)
        {
            try
            {
                switch (type)
                {
                    case DigitalTypes.BCD_8Bit:
                        val = VerifyHelper.GetBCDValue(val, 8);
                        break;
                    case DigitalTypes.BCD_16Bit:
                        val = VerifyHelper.GetBCDValue(val, 16);
                        break;
                    case DigitalTypes.BCD_32Bit:
                        val = VerifyHelper.GetBCDValue(val, 32);
                        break;
                    case DigitalTypes.BCD_64Bit:
                        // The 64-bit BCD and Hex cases pass a fixed upper limit parsed from a hex
                        // string.
                        ulong max64 = Convert.ToUInt64("19999999999999", 16);
                        val = VerifyHelper.GetBCDValue(val, 64, true, max64);
                        break;
                    case DigitalTypes.Hex_8Bit:
                        val = VerifyHelper.GetHexValue(val, 8);
                        break;
                    case DigitalTypes.Hex_16Bit:
                        val = VerifyHelper.GetHexValue(val, 16);
                        break;
                    case DigitalTypes.Hex_32Bit:
                        val = VerifyHelper.GetHexValue(val, 32);
                        break;
                    case DigitalTypes.Hex_64Bit:
                        ulong max = Convert.ToUInt64("1FFFFFFFFFFFFF", 16);
                        val = VerifyHelper.GetHexValue(val, 64, true, max);
                        break;
                    case DigitalTypes.Signed_8Bit:
                        val = VerifyHelper.GetValue<sbyte>(val).ToString();
                        break;
                    case DigitalTypes.Signed_16Bit:
                        val = VerifyHelper.GetValue<Int16>(val).ToString();
                        break;
                    case DigitalTypes.Signed_32Bit:
                        val = VerifyHelper.GetValue<Int32>(val).ToString();
                        break;
                    case DigitalTypes.Signed_64Bit:
                        // 64-bit integer types are read against the ConstValueBase limits. A
                        // result outside them shows a warning with the allowed range and throws to
                        // reach the catch.
                        long max32_64 = VerifyHelper.GetValue<long>(val, ConstValueBase.SignedMaxValue, ConstValueBase.SignedMinValue);
                        if (max32_64 < ConstValueBase.SignedMinValue || max32_64 > ConstValueBase.SignedMaxValue)
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" +
                                 LanguageHelper.Ins.GetValueFromText("限制值范围: ") + ConstValueBase.SignedMinValue.ToString() + " ~ " + ConstValueBase.SignedMaxValue.ToString(), 
                                 LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new InvalidCastException();
                        }
                        val = max32_64.ToString();
                        break;
                    case DigitalTypes.Unsigned_8Bit:
                        val = VerifyHelper.GetValue<byte>(val).ToString();
                        break;
                    case DigitalTypes.Unsigned_16Bit:
                        val = VerifyHelper.GetValue<ushort>(val).ToString();
                        break;
                    case DigitalTypes.Unsigned_32Bit:
                        val = VerifyHelper.GetValue<uint>(val).ToString();
                        break;
                    case DigitalTypes.Unsigned_64Bit:
                        ulong max32 = VerifyHelper.GetValue<ulong>(val, ConstValueBase.UnsignedMaxValue, (ulong)0);
                        if (max32 < 0 || max32 > ConstValueBase.UnsignedMaxValue)
                        {
                            MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + 
                                LanguageHelper.Ins.GetValueFromText("限制值范围: ") + 0.ToString() + " ~ " + ConstValueBase.UnsignedMaxValue.ToString(),
                                LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            throw new InvalidCastException();
                        }
                        val = max32.ToString();
                        break;
                    case DigitalTypes.Float_32Bit:
                        val = VerifyHelper.GetValue<Single>(val).ToString();
                        break;
                    case DigitalTypes.Float_64Bit:
                        val = VerifyHelper.GetValue<double>(val).ToString();
                        break;
                    default:
                        break;
                }
                return val;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a stored value as a number under the given type and returns 0 when it does not
        /// parse. BCD and Hex strings are read as hex digits, so "12" gives 18 and "FF" gives 255;
        /// signed and unsigned types use decimal integers, and floats use double.
        /// </summary>
        private double NumberFormat(string value, DigitalTypes type)
        {
            double id = 0;
            switch (type)
            {
                case DigitalTypes.BCD_8Bit:
                case DigitalTypes.Hex_8Bit:
                case DigitalTypes.BCD_16Bit:
                case DigitalTypes.Hex_16Bit:
                case DigitalTypes.BCD_32Bit:
                case DigitalTypes.Hex_32Bit:
                case DigitalTypes.BCD_64Bit:
                case DigitalTypes.Hex_64Bit:
                    ulong outVal6;
                    if (ulong.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out outVal6))
                    {
                        id = outVal6;
                    }
                    break;
                case DigitalTypes.Signed_8Bit:
                case DigitalTypes.Signed_16Bit:
                case DigitalTypes.Signed_32Bit:
                case DigitalTypes.Signed_64Bit:
                    long outVal;
                    if (long.TryParse(value, out outVal))
                    {
                        id = outVal;
                    }
                    break;
                case DigitalTypes.Unsigned_8Bit:
                case DigitalTypes.Unsigned_16Bit:
                case DigitalTypes.Unsigned_32Bit:
                case DigitalTypes.Unsigned_64Bit:
                    ulong outVal2;
                    if (ulong.TryParse(value, out outVal2))
                    {
                        id = outVal2;
                    }
                    break;
                case DigitalTypes.Float_32Bit:
                case DigitalTypes.Float_64Bit:
                    double outVal4;
                    if (double.TryParse(value, out outVal4))
                    {
                        id = outVal4;
                    }
                    break;
            }
            return id;
        }

        /// <summary>
        /// Clamps a number to the target type's range and formats it. BCD and Hex types produce
        /// uppercase hex digits and the others decimal, so 18 under BCD_8Bit gives "12" and 200
        /// gives "99". Unlisted types give an empty string.
        /// </summary>
        private string Converted(double srcId, DigitalTypes type)
        {
            string val = string.Empty;
            switch (type)
            {
                case DigitalTypes.BCD_8Bit:
                    if (srcId < 0) val = "0";
                    else if (srcId > (Byte)Int32.Parse("99", System.Globalization.NumberStyles.HexNumber)) val = "99";
                    else val = ((int)srcId).ToString("X");
                    break;
                case DigitalTypes.BCD_16Bit:
                    if (srcId < 0) val = "0";
                    else if (srcId > (UInt16)Int32.Parse("9999", System.Globalization.NumberStyles.HexNumber)) val = "9999";
                    else val = ((int)srcId).ToString("X");
                    break;
                case DigitalTypes.BCD_32Bit:
                    if (srcId < 0) val = "0";
                    else if (srcId > (UInt32)Int32.Parse("99999999", System.Globalization.NumberStyles.HexNumber)) val = "99999999";
                    else val = ((long)srcId).ToString("X");
                    break;
                case DigitalTypes.BCD_64Bit:
                    ulong max64 = Convert.ToUInt64("19999999999999", 16);
                    if (srcId < 0) val = "0";
                    else if (srcId > max64) val = "19999999999999";
                    else val = ((long)srcId).ToString("X");
                    break;
                case DigitalTypes.Hex_8Bit:
                case DigitalTypes.Unsigned_8Bit:
                    // Under Unsigned_8Bit, -3 gives "0" and 300 gives "255"; under Hex_8Bit, 300
                    // gives "FF".
                    if (srcId < 0) srcId = 0;
                    else if (srcId > Byte.MaxValue) srcId = Byte.MaxValue;
                    val = type == DigitalTypes.Hex_8Bit ? ((int)srcId).ToString("X") : srcId.ToString();
                    break;
                case DigitalTypes.Hex_16Bit: 
                case DigitalTypes.Unsigned_16Bit: 
                    if (srcId < 0) srcId = 0; 
                    else if (srcId > UInt16.MaxValue) srcId = UInt16.MaxValue;
                    val = type == DigitalTypes.Hex_16Bit ? ((int)srcId).ToString("X") : srcId.ToString();
                    break;
                case DigitalTypes.Hex_32Bit:
                case DigitalTypes.Unsigned_32Bit:
                    if (srcId < 0) srcId = 0; 
                    else if (srcId > 0xFFFFFFFF) srcId = 0xFFFFFFFF;
                    val = type == DigitalTypes.Hex_32Bit ? ((long)srcId).ToString("X") : srcId.ToString();
                    break;
                case DigitalTypes.Hex_64Bit:
                    ulong max = Convert.ToUInt64("1FFFFFFFFFFFFF", 16);
                    if (srcId < 0) srcId = 0;
                    else if (srcId > max) srcId = max;
                    val = ((long)srcId).ToString("X");
                    break;
                case DigitalTypes.Unsigned_64Bit:
                    // Both 64-bit integer types clamp to the fixed limit 0x001FFFFFFFFFFFFF
                    // (negated for the lower bound of the signed type) before the cast to long.
                    if (srcId < 0) srcId = 0;
                    else if (srcId > 0x001FFFFFFFFFFFFF) srcId = 0x001FFFFFFFFFFFFF;
                    val = ((long)srcId).ToString();
                    break;
                case DigitalTypes.Signed_8Bit:
                    if (srcId < SByte.MinValue) srcId = SByte.MinValue;
                    else if (srcId > SByte.MaxValue) srcId = SByte.MaxValue;
                    val = srcId.ToString();
                    break;
                case DigitalTypes.Signed_16Bit:
                    if (srcId < Int16.MinValue) srcId = Int16.MinValue;
                    else if (srcId > Int16.MaxValue) srcId = Int16.MaxValue;
                    val = srcId.ToString();
                    break;
                case DigitalTypes.Signed_32Bit:
                    if (srcId < Int32.MinValue) srcId = Int32.MinValue;
                    else if (srcId > Int32.MaxValue) srcId = Int32.MaxValue;
                    val = srcId.ToString();
                    break;
                case DigitalTypes.Signed_64Bit:
                    if (srcId < -0x001FFFFFFFFFFFFF) srcId = -0x001FFFFFFFFFFFFF;
                    else if (srcId > 0x001FFFFFFFFFFFFF) srcId = 0x001FFFFFFFFFFFFF;
                    val = ((long)srcId).ToString();
                    break;
                case DigitalTypes.Float_32Bit:
                    // The float case is clamped to the Single range but written with double
                    // formatting.
                    if (srcId < Single.MinValue) srcId = Single.MinValue;
                    else if (srcId > Single.MaxValue) srcId = Single.MaxValue;
                    val = srcId.ToString();
                    break;
                case DigitalTypes.Float_64Bit:
                    if (srcId < Double.MinValue) srcId = Double.MinValue;
                    else if (srcId > Double.MaxValue) srcId = Double.MaxValue;
                    val = srcId.ToString();
                    break;
            }
            return val;
        }

        private void CmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the chosen state's style in the font panels; this combo shares bActions with
            // the other state selectors.
            if (cmbState.SelectedIndex < 0 || cmbState.SelectedIndex >= cmbState.Items.Count) return;
            _mutiFont.SetStyle(bActions[cmbState.SelectedIndex].Css, cmbState.SelectedIndex);
        }

        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // Copies the font panel's current style to every state, the error action included.
            // Each state gets its own clone, so later per-state edits stay separate, and
            // defaultStyle keeps the style for states added later.
            defaultStyle = stringPanel.GetFontProperty();
            for (int i = 0; i < bActions.Count; i++)
            {
                bActions[i].Css = defaultStyle.DeepClone();
                imgPanel.SetFontStyle(bActions[i].Css, i, false);
            }
        }

        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Makes the state combo follow the image panel's current state. The equality check
            // avoids setting the same index again.
            if (cmbState.SelectedIndex != imgPanel.Status)
                cmbState.SelectedIndex = imgPanel.Status;
        }

        private void DgvAction_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError keeps the grid from showing its default error dialog for a bad
            // cell value.
            e.Cancel = true;
        }

        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the text controls only while text is shown.
            lblState.Enabled = chkTextVisible.Checked;
            cmbState.Enabled = chkTextVisible.Checked;
            btnSync.Enabled = chkTextVisible.Checked;
            grpFont.Enabled = chkTextVisible.Checked;
            multiLangsPanel.Enabled = chkTextVisible.Checked;
            multiLangsPanel.SetStatus(cmbState.SelectedIndex);
            if (chkTextVisible.Checked)
            {
                imgPanel.IsShowImg = true;
                imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
            }
            else
            {
                imgPanel.IsShowImg = false;
                // With text hidden, the image panel receives one empty string for each item in
                // bActions, the error action included.
                string[] vals = new string[bActions.Count];
                for (int i = 0; i < vals.Length; i++)
                {
                    vals[i] = string.Empty;
                }
                imgPanel.SetStrings(vals, null);
            }
        }
    }
}
