/*
 * Edits one ChineseInputUnit through six tab pages. On Load, each Set*Module copies the unit's
 * fields into its panels, and OnOk reads them back with the matching Get*Module. The read-back
 * order matters: position is read first and object second, so GetAppearModule measures the new
 * Text against the updated width and height. OnApply invalidates the old and new canvas areas
 * around the commit, notifies the caller, then deep-clones the unit so later edits go to a
 * separate copy. fmtStr is the preview placeholder text, rebuilt whenever the register count, data
 * type, rule or password setting changes.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.ChineseInput
{
    public partial class ChineseInputForm : HMIBaseForm
    {
        /// <summary>
        /// Reading returns the unit this form is editing; setting it swaps the instance that every
        /// Get*Module writes into.
        /// </summary>
        public ChineseInputUnit ChineseInputObject { get => chineseInputUnit; set => chineseInputUnit = value; }

        private ChineseInputUnit chineseInputUnit;
        /// <summary>
        /// Built by SetFmtstr; it is shown in the image preview and copied into the unit's Text by
        /// GetObjectModule.
        /// </summary>
        private string fmtStr = string.Empty;

        /// <summary>
        /// Holds the bit variable chosen with btnBitVar; it is filled by InitControlByVar, replaced
        /// by SetControlByVar, and written back only when bit mode is selected.
        /// </summary>
        private DataVarInfo keypadVarInfo;

        public ChineseInputForm(ChineseInputUnit chineseInputUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);

            this.chineseInputUnit = chineseInputUnit;

            // The handlers are only wired here; the panels are filled later, in
            // ChineseInputForm_Load.
            Load += ChineseInputForm_Load;
            cmbRule.SelectedIndexChanged += CmbRule_SelectedIndexChanged;
            rdoBitVar.CheckedChanged += RdoBitVar_CheckedChanged;
            btnBitVar.Click += BtnBitVar_Click;
            keypadPanel.KeyBoardUsedChanged += KeyPadPanel_KeyBoardUsedChanged;
            stringPanel.FontValueChanged += FontValue_ValueUpdated;

            // Each group box redraws its border through GrpHelper every time it paints.
            grpRead.Paint += (sender, e) => 
            { GrpHelper.Paint(grpRead, GroupStyle.Border); };
            grpMode.Paint += (sender, e) => 
            { GrpHelper.Paint(grpMode, GroupStyle.Border); };
            grpSequence.Paint += (sender, e) =>
            { GrpHelper.Paint(grpSequence, GroupStyle.Border); };
            grpKeyBoard.Paint += (sender, e) =>
            { GrpHelper.Paint(grpKeyBoard, GroupStyle.Border); };
            grpBoardView.Paint += (sender, e) =>
            { GrpHelper.Paint(grpBoardView, GroupStyle.Border); };
            grpFont.Paint += (sender, e) =>
            { GrpHelper.Paint(grpFont, GroupStyle.Border); };
        }

        private void ChineseInputForm_Load(object sender, EventArgs e)
        {
            SetObjectModule();
            SetInputModule();
            SetNoticeModule();
            SetAppearModule();
            SetSecurityModule();
            SetPositionModule();

            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();

            // Position is read before the object and appearance modules, so GetAppearModule's
            // Math.Max compares against the newly entered width and height.
            GetPositionMudule();
            GetObjectModule();
            GetInputModule();
            GetNoticeModule();
            GetAppearModule();
            GetSecurityModule();
        }

        protected override void OnApply()
        {
            base.OnApply();

            // The old area is grown by 10 px on each side before OnOk changes it; for example
            // X=100, Y=50, W=80, H=30 gives the rectangle (90, 40, 100, 50).
            Rectangle rect = new Rectangle(chineseInputUnit.X - 10, chineseInputUnit.Y - 10, chineseInputUnit.Width + 20, chineseInputUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            OnOk();

            // The handler receives the committed unit, with 0 as its second argument.
            updatePropertyDel?.Invoke(chineseInputUnit, 0);

            // Without this clone, further edits in the open dialog would change the object just
            // handed to the handler.
            chineseInputUnit = ObjectClone.DeepClone(chineseInputUnit);

            rect = new Rectangle(chineseInputUnit.X, chineseInputUnit.Y, chineseInputUnit.Width, chineseInputUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);

            // The Apply button stays disabled until something changes again.
            SetBtnApplyEnable(false);
        }

        private void SetObjectModule()
        {
            ctrlDescPanel.SetCtrlIdAndDesc(chineseInputUnit);
            // cmbRule.Text holds an enum name, which is why GetObjectModule can parse it back with
            // Enum.Parse.
            cmbRule.DataSource = Enum.GetValues(typeof(CodeRuleCN));
            cmbRule.Text = chineseInputUnit.Rule.ToString();
            // The checkbox is checked only when ByteConversion is exactly 1.
            chkReverse.Checked = chineseInputUnit.ByteConversion == 1;
            dvRead.OPCUAWStringType = OpcuaStringType.OnlyWString;
            // The stored address is loaded only when InitialAddrPanel returns true.
            if (dvRead.InitialAddrPanel())
            {
                dvRead.SetAddr(chineseInputUnit.ReadVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, chineseInputUnit.GetType()));
            }
            // These handlers are subscribed after SetAddr, so events raised while the initial
            // address loads do not refresh the preview.
            dvRead.RegCountChanged += DvRead_RegCountChanged;
            dvRead.SelectedTypeChanged += DvRead_SelectedTypeChanged;

            PartHelper.CheckCodeSys(dvRead, cmbRule, true);
        }

        private void GetObjectModule()
        {
            chineseInputUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            chineseInputUnit.Rule = (CodeRuleCN)Enum.Parse(typeof(CodeRuleCN), cmbRule.Text);
            // This is the placeholder from the latest SetFmtstr, not text the user typed.
            chineseInputUnit.Text = fmtStr;
            // The value is 1 only when the rule is Unicode and the box is checked; any other rule
            // stores 0, even if the hidden box was left checked.
            chineseInputUnit.ByteConversion = chineseInputUnit.Rule == CodeRuleCN.Unicode && chkReverse.Checked ? 1 : 0;
            // Both addresses are replaced only when OnOK accepts the panel's input; WriteVar is a
            // deep copy, so the two fields never share one instance.
            if (dvRead.OnOK(chineseInputUnit.CtrlName, -10))
            {
                chineseInputUnit.ReadVar = dvRead.GetAddr();
                chineseInputUnit.WriteVar = ObjectClone.DeepClone(dvRead.GetAddr());
            }
        }

        private void CmbRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The byte-swap option is offered only for the Unicode rule.
            chkReverse.Visible = cmbRule.Text == CodeRuleCN.Unicode.ToString();
            imgPanel.SetString(SetFmtstr(), null);
        }

        private string SetFmtstr()
        {
            int regcount = dvRead.GetAddrInfo(false).Count;

            // Integer division by 3 when the first entry of the combo is selected, otherwise by 2:
            // for example, 12 registers give 4 or 6 characters, and 7 registers with the divisor 2
            // give 3.
            regcount = regcount / (cmbRule.SelectedIndex == 0 ? 3 : 2);

            // Password mode fills the preview with asterisks, otherwise with repeated 中; a count
            // of 0 yields an empty string.
            if (chkPsw.Checked)
            {
                fmtStr = new string('*', regcount);
            }
            else
            {
                fmtStr = new string('中', regcount);
            }

            return fmtStr;
        }

        private void DvRead_RegCountChanged(object sender, EventArgs e)
        {
            imgPanel.SetString(SetFmtstr(), null);
        }

        private void DvRead_SelectedTypeChanged(object sender, EventArgs e)
        {
            imgPanel.SetString(SetFmtstr(), null);

            PartHelper.CheckCodeSys(dvRead, cmbRule, true);
        }

        private void SetInputModule()
        {
            chkPsw.Checked = Convert.ToBoolean(chineseInputUnit.PswMode);
            // Subscribed after the initial value is set, so loading the unit does not trigger a
            // preview refresh.
            chkPsw.CheckedChanged += ChkPsw_CheckedChanged;
            // Method 0 selects touch mode and any nonzero value selects bit mode; checking
            // rdoBitVar also fires RdoBitVar_CheckedChanged.
            rdoTouch.Checked = !Convert.ToBoolean(chineseInputUnit.KeyMethod.Method);
            rdoBitVar.Checked = Convert.ToBoolean(chineseInputUnit.KeyMethod.Method);
            PartHelper.InitControlByVar(chineseInputUnit.KeyMethod.KeypadVar, ref keypadVarInfo, InfomationType.Set, btnBitVar);

            sequencePanel.InitSequencePanel(chineseInputUnit.Sequence, rdoBitVar.Checked);

            Point ctxLocation = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation;
            // The unit's position is passed relative to the canvas context location: unit X minus
            // ctxLocation.X, and likewise for Y.
            keypadPanel.LoadKeyBoardPanel(chineseInputUnit.KeyMethod, chineseInputUnit.X - ctxLocation.X, chineseInputUnit.Y - ctxLocation.Y, chineseInputUnit.Width, chineseInputUnit.Height, InfomationType.Set);
            picKeyBoard.Image = PartHelper.GetBmpByWinNo(chineseInputUnit.KeyMethod.KeypadRes.KeyPadIdx, picKeyBoard.Width, picKeyBoard.Height);
        }

        private void GetInputModule()
        {
            chineseInputUnit.PswMode = Convert.ToInt32(chkPsw.Checked);
            chineseInputUnit.KeyMethod.Method = rdoTouch.Checked ? 0 : 1;
            // Outside bit mode the keypad variable is cleared, so no earlier reference is kept.
            if (rdoBitVar.Checked)
            {
                PartHelper.UpdateVarIdRef(chineseInputUnit.KeyMethod.KeypadVar, keypadVarInfo, chineseInputUnit.CtrlName, chineseInputUnit.WinNo);
            }
            else
            {
                chineseInputUnit.KeyMethod.KeypadVar.Clear();
            }
            chineseInputUnit.Sequence = sequencePanel.GetSequenceRes();
            keypadPanel.GetKeyBoardProperty(chineseInputUnit.KeyMethod, chineseInputUnit.CtrlName, chineseInputUnit.WinNo);
        }

        private void ChkPsw_CheckedChanged(object sender, EventArgs e)
        {
            imgPanel.SetString(SetFmtstr(), null);
        }

        private void RdoBitVar_CheckedChanged(object sender, EventArgs e)
        {
            btnBitVar.Visible = rdoBitVar.Checked;

            sequencePanel.LoadSequencePanel(rdoBitVar.Checked);
        }

        private void BtnBitVar_Click(object sender, EventArgs e)
        {
            PartHelper.SetControlByVar(ref keypadVarInfo, InfomationType.Set, btnBitVar);
        }

        private void KeyPadPanel_KeyBoardUsedChanged(object sender, EventArgs e)
        {
            // The preview group is visible only while a keypad is in use; its image comes from the
            // window number the keypad panel selected.
            grpBoardView.Visible = keypadPanel.Used;
            picKeyBoard.Image = PartHelper.GetBmpByWinNo(keypadPanel.UsedWinNo, picKeyBoard.Width, picKeyBoard.Height);
        }

        private void SetNoticeModule()
        {
            int idx = 0;
            // Pages are matched to Notifies by order, so tab 0 maps to Notifies[0] and tab 1 to
            // Notifies[1]; Notifies needs at least as many entries as there are tabs, and each
            // page's first child is taken as its NoticePanel.
            foreach (TabPage tp in tabNotice.Controls)
            {
                NoticePanel notice = tp.Controls[0] as NoticePanel;
                notice.LoadNoticeProperty(chineseInputUnit.Notifies[idx++]);
            }
        }

        private void GetNoticeModule()
        {
            int idx = 0;
            foreach (TabPage tp in tabNotice.Controls)
            {
                NoticePanel notice = tp.Controls[0] as NoticePanel;
                chineseInputUnit.Notifies[idx++] = notice.GetNoticeRes(chineseInputUnit.CtrlName);
            }
        }

        private void SetAppearModule()
        {
            imgPanel.CtrlName = chineseInputUnit.CtrlName;
            imgPanel.WinNo = (ushort)chineseInputUnit.WinNo;
            // The second argument is true when the unit already has a non-empty Key.
            imgPanel.Init(chineseInputUnit.Key, !chineseInputUnit.Key.IsEmpty);
            // The preview starts from the placeholder text drawn in the unit's stored text style.
            imgPanel.SetString(SetFmtstr(), chineseInputUnit.TextStyle);

            stringPanel.SetFontProperty(chineseInputUnit.TextStyle);
        }

        private void GetAppearModule()
        {
            chineseInputUnit.TextStyle = stringPanel.GetFontProperty();

            using (Graphics g = CreateGraphics())
            {
                // With AutoSize on, the minimum size is measured at size 4, or at 4 px converted
                // to points when GetFontUnit returns a nonzero value.
                float size = chineseInputUnit.TextStyle.Fonts.Size;
                if (chineseInputUnit.TextStyle.Fonts.AutoSize)
                {
                    size = Hmi.Project.Control.ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == 0 ? 4f : Hmi.BaseTool.ConvertHelper.PxToPt(4f);
                }

                chineseInputUnit.MinSize = PartHelper.GetTextSize(g, chineseInputUnit.Text, chineseInputUnit.TextStyle.Fonts.Name, size);
                // Width and height are raised to the measured minimum but never reduced.
                chineseInputUnit.Width = Math.Max(chineseInputUnit.Width, chineseInputUnit.MinSize.Width);
                chineseInputUnit.Height = Math.Max(chineseInputUnit.Height, chineseInputUnit.MinSize.Height);
                if (chineseInputUnit.TextStyle.Fonts.AutoSize)
                {
                    // The auto font size is recomputed to fit the final width and height, which is
                    // why it runs after the Math.Max steps.
                    chineseInputUnit.TextStyle.Fonts.Size = PartHelper.GetFontSize(g, chineseInputUnit.Text, chineseInputUnit.TextStyle.Fonts, chineseInputUnit.Width, chineseInputUnit.Height);
                }
            }
            // Key is replaced only when imgPanel.OnOk accepts the given size.
            if (imgPanel.OnOk(chineseInputUnit.Width, chineseInputUnit.Height))
            {
                chineseInputUnit.Key = imgPanel.GetResIdRef();
            }
        }

        private void FontValue_ValueUpdated(object sender, EventArgs e)
        {
            // The preview follows font edits immediately, before OK is pressed.
            imgPanel.SetFontStyle(stringPanel.GetFontProperty());
        }

        private void SetSecurityModule()
        {
            securityPanel.SetSecureProperty(chineseInputUnit.Perm);
        }

        private void GetSecurityModule()
        {
            // The permission settings are written into the unit's existing Perm object.
            securityPanel.GetSecureProperty(chineseInputUnit.Perm, chineseInputUnit.CtrlName);
        }

        private void SetPositionModule()
        {
            localPanel.SetControlSize(chineseInputUnit);
        }

        private void GetPositionMudule()
        {
            localPanel.GetControlSize(chineseInputUnit);
        }
    }
}
