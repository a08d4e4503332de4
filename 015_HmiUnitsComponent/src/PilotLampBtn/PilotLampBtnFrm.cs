/*
 * Edits one pilot lamp button unit in a property dialog. The constructor wires the handlers, Load
 * copies the unit's values into the designer controls, OnOk writes the control values back into
 * the unit, and OnApply runs OnOk between two redraws and passes the unit to the update delegate.
 * Per-status font styles are edited on the working array tmpCsses. The status index is kept in
 * step across cmbStatus, imgPanel and btnSync, and is used to pick which style is shown and
 * copied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core.Comm;
using Hmi.Core.Tool;
using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.UI.UserControls;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.PilotLampBtn
{
    public partial class PilotLampBtnFrm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited. OnApply replaces it with a deep clone after notifying the
        /// delegate, so the delegate keeps the applied instance and later edits go to a separate
        /// copy.
        /// </summary>
        private PilotLampBtnUnit pilotLampBtnUnit;
        /// <summary>
        /// Working copy of the unit's per-status styles, deep-copied in Load. The status combo and
        /// the sync button change only this array; it reaches the unit only in OnOk.
        /// </summary>
        private StringStyle[] tmpCsses;
        /// <summary>
        /// Created in Load after the status combo is bound; CmbStatus_SelectedIndexChanged and OnOk
        /// use it.
        /// </summary>
        MutiFontControl _muti;
        public PilotLampBtnUnit PilotLampBtnObject
        {
            get { return pilotLampBtnUnit; }
            set { pilotLampBtnUnit = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        private int status = 0;

        public PilotLampBtnFrm(PilotLampBtnUnit pilotLampBtnUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
            : base(updateHandler, isOnCreate)
        {
            InitializeComponent();

            // Runs after InitializeComponent because the controls must exist before their texts
            // can be translated.
            LanguageHelper.Ins.SetControlLaunguage(this);

            this.pilotLampBtnUnit = pilotLampBtnUnit;

            this.Load += PilotLampBtnForm_Load;
            chkRwDiff.CheckedChanged += ChkRwDiff_CheckedChanged;
            rdoInstantOn.CheckedChanged += RdoInstantOn_CheckedChanged;
            chkFlash.CheckedChanged += ChkFlash_CheckedChanged;
            btnSync.MouseClick += BtnSync_MouseClick;
            chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;

            //布局
            tlpObject.CellPaint += TlpObject_CellPaint;
            tlpFlash.CellPaint += TlpFlash_CellPaint;

            // Each group box paints its own border; grpFlash also passes chkFlash, which sits in
            // its header.
            grpRead.Paint += (sender, e) => GrpHelper.Paint((GroupBox)sender, GroupStyle.Border);
            grpWrite.Paint += (sender, e) => GrpHelper.Paint((GroupBox)sender, GroupStyle.Border);
            grpOpt.Paint += (sender, e) => GrpHelper.Paint((GroupBox)sender, GroupStyle.Border);
            grpLogic.Paint += (sender, e) => GrpHelper.Paint((GroupBox)sender, GroupStyle.Border);
            grpFlash.Paint += (sender, e) => GrpHelper.Paint((GroupBox)sender, chkFlash, GroupStyle.Border);
        }

        void PilotLampBtnForm_Load(object sender, EventArgs e)
        {
            ctrldescPanel.SetCtrlIdAndDesc(pilotLampBtnUnit);
            // The saved address is loaded only when the panel reports a successful initialisation.
            if (dvRead.InitialAddrPanel())
                dvRead.SetAddr(pilotLampBtnUnit.StatusVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, pilotLampBtnUnit.GetType(), "StatusVar"), 0);
            if (dvWrite.InitialAddrPanel())
                dvWrite.SetAddr(pilotLampBtnUnit.WriteVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, pilotLampBtnUnit.GetType(), "WriteVar"), 0);

            chkRwDiff.Checked = pilotLampBtnUnit.IsRWDiff;
            // Called directly because chkRwDiff starts checked, so assigning true raises no
            // CheckedChanged and the write group and read caption would not be updated.
            ChkRwDiff_CheckedChanged(chkRwDiff, EventArgs.Empty);

            // Action codes are 0 set ON, 1 set OFF, 2 negate; any other value selects instant ON.
            if (pilotLampBtnUnit.Action == 0)
                rdoSetOn.Checked = true;
            else if (pilotLampBtnUnit.Action == 1)
                rdoSetOff.Checked = true;
            else if (pilotLampBtnUnit.Action == 2)
                rdoNegation.Checked = true;
            else
                rdoInstantOn.Checked = true;

            // Logic 1 is positive and 0 negative; any other value leaves both unchecked, and OnOk
            // then stores 0.
            rdoPositive.Checked = pilotLampBtnUnit.Logic == 1;
            rdoNegative.Checked = pilotLampBtnUnit.Logic == 0;

            // Flash 0 means off, 1 flash in the ON state, 2 in the OFF state. chkFlash starts
            // unchecked, so assigning false raises no event; the direct call is what disables
            // tlpFlash.
            chkFlash.Checked = pilotLampBtnUnit.Flash != 0;
            if (!chkFlash.Checked)
                ChkFlash_CheckedChanged(chkFlash, EventArgs.Empty);

            if (pilotLampBtnUnit.Flash == 2)
                rdoFlashOFF.Checked = true;
            else
                rdoFlashON.Checked = true;

            cmbSpeed.Init();
            // Speed -1 means none was stored, so the combo keeps the default it has after Init.
            if (pilotLampBtnUnit.Speed != -1)
                cmbSpeed.Value = pilotLampBtnUnit.Speed;

            soundSetPanel.InitSoundPanel(pilotLampBtnUnit.SoundRes);

            imgPanel.CtrlName = pilotLampBtnUnit.CtrlName;
            imgPanel.WinNo = (ushort)pilotLampBtnUnit.WinNo;
            // The second argument is true only when both of the first two status keys are
            // non-empty; StatusKeys needs at least two entries.
            imgPanel.Init(pilotLampBtnUnit.StatusKeys, !pilotLampBtnUnit.StatusKeys[0].IsEmpty && !pilotLampBtnUnit.StatusKeys[1].IsEmpty);
            imgPanel.SetStrings(pilotLampBtnUnit.Txt.DefaultText, pilotLampBtnUnit.Csses);
            imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;

            // Statuses are 0 to StatusCnt-1. The handler is attached after DataSource is set, so
            // the initial binding does not run it.
            cmbStatus.DataSource = Enumerable.Range(0, pilotLampBtnUnit.StatusCnt).ToList();
            cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;

            // A deep copy, so style edits are not seen by the unit if the dialog is closed without
            // OK.
            tmpCsses = pilotLampBtnUnit.Csses.DeepCopyByBinary();
            _muti = new MutiFontControl(multiLangsPanel, stringPanel, imgPanel,null,null);
            _muti.SetStyle(tmpCsses[status], -1);

            multiLangsPanel.LoadMultiLanguagePanel(pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses[status], null);
            chkTextVisible.Checked = pilotLampBtnUnit.Txt.IsTextVisble;

            bindFuncPanel.SetFuncPanel(pilotLampBtnUnit.PressFuncs, pilotLampBtnUnit.ReleaseFuncs);

            securityPanel.SetSecureProperty(pilotLampBtnUnit.Perm);

            localPanel.SetControlSize(pilotLampBtnUnit);

            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();

            localPanel.GetControlSize(pilotLampBtnUnit);

            pilotLampBtnUnit.CtrlDescription = ctrldescPanel.CtrlDesc;

            pilotLampBtnUnit.IsRWDiff = chkRwDiff.Checked;
            // StatusVar is replaced only when the read panel accepts its input; otherwise the old
            // address stays.
            if (dvRead.OnOK(pilotLampBtnUnit.CtrlName, -10))
            {
                pilotLampBtnUnit.StatusVar = dvRead.GetAddr();
            }
            // With a shared address, the write address becomes a copy of the read address.
            if (chkRwDiff.Checked && dvWrite.OnOK(pilotLampBtnUnit.CtrlName, -10))
            {
                pilotLampBtnUnit.WriteVar = dvWrite.GetAddr();
            }
            else if (!chkRwDiff.Checked)
            {
                pilotLampBtnUnit.WriteVar = pilotLampBtnUnit.StatusVar.DeepClone();
            }

            // Inverse of the mapping in Load, so unchecked radio buttons fall through to 3
            // (instant ON).
            pilotLampBtnUnit.Action = rdoSetOn.Checked ? 0 :
        rdoSetOff.Checked ? 1 :
        rdoNegation.Checked ? 2 :
        3;

            pilotLampBtnUnit.Logic = rdoPositive.Checked ? 1 : 0;

            // Example: flash checked with OFF-state selected stores 2; unchecked stores 0 whatever
            // the radio buttons show.
            pilotLampBtnUnit.Flash = !chkFlash.Checked ? 0 :
        rdoFlashON.Checked ? 1 :
        2;
            // The cast truncates, so a chosen frequency of 0.5 is stored as 0. Without flashing,
            // -1 is stored, which Load reads as no speed.
            pilotLampBtnUnit.Speed = chkFlash.Checked ? (int)cmbSpeed.Value : -1;

            // Clearing first means a hidden sound panel leaves an empty list rather than the old
            // sounds.
            pilotLampBtnUnit.SoundRes.Clear();
            if (soundSetPanel.Visible)
            {
                pilotLampBtnUnit.SoundRes = soundSetPanel.OnOk();
            }
            pilotLampBtnUnit.Txt = multiLangsPanel.GetStringRes();
            // The text resource is registered under the control's name and window only while text
            // is visible; otherwise it is removed.
            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(pilotLampBtnUnit.Txt, pilotLampBtnUnit.CtrlName, pilotLampBtnUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(pilotLampBtnUnit.CtrlName, pilotLampBtnUnit.WinNo);
            }

            // The styles are finalised in tmpCsses and then copied, so the unit and the working
            // array never share instances.
            _muti.OnOK(tmpCsses, chkTextVisible.Checked);
            pilotLampBtnUnit.Csses = tmpCsses.DeepCopyByBinary();

            // Hidden text needs no room, so the minimum is 1x1; otherwise it is the measured size
            // of the text over all styles.
            if (!pilotLampBtnUnit.Txt.IsTextVisble)
            {
                pilotLampBtnUnit.MinSize.Width = 1;
                pilotLampBtnUnit.MinSize.Height = 1;
            }
            else
            {
                using (Graphics g = CreateGraphics())
                {
                    pilotLampBtnUnit.MinSize = PartHelper.GetTextSizeMuti(g, pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses);
                }
            }

            // Size only grows to the minimum: width 40 with a minimum of 60 becomes 60, and width
            // 80 stays 80.
            pilotLampBtnUnit.Width = Math.Max(pilotLampBtnUnit.Width, pilotLampBtnUnit.MinSize.Width);
            pilotLampBtnUnit.Height = Math.Max(pilotLampBtnUnit.Height, pilotLampBtnUnit.MinSize.Height);

            // Runs after the size is final so the images get the enforced width and height; status
            // keys change only when the panel reports success.
            if (imgPanel.OnOk(pilotLampBtnUnit.Width, pilotLampBtnUnit.Height))
            {
                pilotLampBtnUnit.StatusKeys = imgPanel.GetResIdRefs();
            }

            FontHelper.VerifyFont(pilotLampBtnUnit.Txt, pilotLampBtnUnit.Csses.ToList());

            // The panel holds the press calls at 0 and the release calls at 1.
            pilotLampBtnUnit.PressFuncs = bindFuncPanel.GetCallFunc(0);
            pilotLampBtnUnit.ReleaseFuncs = bindFuncPanel.GetCallFunc(1);

            securityPanel.GetSecureProperty(pilotLampBtnUnit.Perm, pilotLampBtnUnit.CtrlName);
        }

        protected override void OnApply()
        {
            base.OnApply();

            // The old area is padded by 10 on each side: X 100, width 50 invalidates 90 to 160.
            var oldRect = new Rectangle(pilotLampBtnUnit.X - 10, pilotLampBtnUnit.Y - 10, pilotLampBtnUnit.Width + 20, pilotLampBtnUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);

            OnOk();

            // The delegate receives the instance just filled by OnOk, before it is swapped for the
            // clone.
            updatePropertyDel?.Invoke(pilotLampBtnUnit);

            //避免引用赋值不更新
            pilotLampBtnUnit = pilotLampBtnUnit.DeepClone();
            // Reloads the function lists from the clone so the panel no longer points at the
            // applied instance's lists.
            bindFuncPanel.SetFuncPanel(pilotLampBtnUnit.PressFuncs, pilotLampBtnUnit.ReleaseFuncs);

            // The new area uses the size OnOk may have enlarged, without padding.
            var newRect = new Rectangle(pilotLampBtnUnit.X, pilotLampBtnUnit.Y, pilotLampBtnUnit.Width, pilotLampBtnUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(newRect);

            SetBtnApplyEnable(false);
        }

        void ChkRwDiff_CheckedChanged(object sender, EventArgs e)
        {
            grpWrite.Visible = chkRwDiff.Checked;
            // With a shared address, the read group also serves as the write address and its
            // caption says so.
            grpRead.Text = chkRwDiff.Checked
                ? LanguageHelper.Ins.GetValueFromText("读取地址")
                : LanguageHelper.Ins.GetValueFromText("读取/写入地址");
        }

        void RdoInstantOn_CheckedChanged(object sender, EventArgs e)
        {
            // Instant ON hides the confirm option in the security panel; the other actions show
            // it.
            securityPanel.SetConfirmVisible(!rdoInstantOn.Checked);
        }

        void ChkFlash_CheckedChanged(object sender, EventArgs e)
        {
            tlpFlash.Enabled = chkFlash.Checked;
        }

        void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against the -1 index seen while the combo is cleared or rebound.
            if (cmbStatus.SelectedIndex < 0 || cmbStatus.SelectedIndex >= cmbStatus.Items.Count)
                return;

            status = cmbStatus.SelectedIndex;
            _muti.SetStyle(tmpCsses[status],status);
        }

        /// <summary>
        /// Copies the selected status's style to every other status. Each gets its own deep clone,
        /// so later edits to one status do not change the others.
        /// </summary>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < tmpCsses.Length; i++)
            {
                if (i != status)
                {
                    tmpCsses[i] = tmpCsses[status].DeepClone();
                    imgPanel.SetFontStyle(tmpCsses[i], i,false);
                }
            }
        }

        void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Keeps the combo on the state picked in the image panel. Setting SelectedIndex runs
            // CmbStatus_SelectedIndexChanged, which updates status and the shown style; an index
            // of -1 only clears the selection.
            if (cmbStatus.SelectedIndex != imgPanel.Status)
                cmbStatus.SelectedIndex = imgPanel.Status;
        }

        /// <summary>
        /// 绘制线条
        /// </summary>
        void TlpObject_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Row 1 holds chkRwDiff; the box is inset 6 left and 5 top and shrunk 13 by 10 so it
            // sits inside the cell.
            if (e.Row == 1) // 第二行
            {
                Rectangle rect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 5, e.CellBounds.Width - 13, e.CellBounds.Height - 10);
                e.Graphics.DrawRectangle(Pens.LightGray, rect);
            }
        }

        void TlpFlash_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Draws one line along the top of the speed row only while flashing is on. The outer
            // ends are inset by 30, so the two cells join into one shorter line.
            if (e.Row == 1 && chkFlash.Checked) // 第二行
            {
                Point pos = e.CellBounds.Location;
                Point end = new Point(e.CellBounds.Right, pos.Y);
                if (e.Column == 0)
                    pos.X += 30;

                if (e.Column == tlpFlash.ColumnCount - 1)
                    end.X -= 30;

                e.Graphics.DrawLine(Pens.LightGray, pos, end);
            }
        }

        /// <summary>
        /// Text controls follow the checkbox. The image panel gets the current strings when text is
        /// shown, or one empty string per status when hidden.
        /// </summary>
        void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
            lblStatus.Enabled = chkTextVisible.Checked;
            cmbStatus.Enabled = chkTextVisible.Checked;
            btnSync.Enabled = chkTextVisible.Checked;
            grpFont.Enabled = chkTextVisible.Checked;
            multiLangsPanel.Enabled = chkTextVisible.Checked;

            multiLangsPanel.SetStatus(status);
            if (chkTextVisible.Checked)
            {
                imgPanel.IsShowImg = true;
                imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
            }
            else
            {
                imgPanel.IsShowImg = false;
                var strs = new string[tmpCsses.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    strs[i] = string.Empty;
                }
                imgPanel.SetStrings(strs, null);
            }
        }



    }
}
