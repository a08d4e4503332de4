/*
 * Edits one pilot lamp unit in a property form. Load copies the unit's fields into the controls,
 * OnOk writes them back, and OnApply redraws the unit's old and new screen areas around OnOk. Font
 * styles for each status are edited on the deep copy tmpStyles, and reach the unit's Csses only in
 * OnOk. The shared status index picks which entry of tmpStyles is being edited, and cmbStatus,
 * imgPanel and btnSync all work through it.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Tool;

#endregion

namespace Hmi.Units.Component.PilotLamp
{
    public partial class PilotLampFrm : HMIBaseForm
    {
        /// <summary>
        /// Index of the status whose font style is shown. It is kept equal to
        /// cmbStatus.SelectedIndex, which imgPanel also drives.
        /// </summary>
        private int status = 0;
        /// <summary>
        /// Working copy of the unit's Csses, one style per status. Edits stay here until OnOk
        /// copies them back, so closing without OK leaves the unit's styles unchanged.
        /// </summary>
        private StringStyle[] tmpStyles;

        public PilotLampUnit PilotLampObject
        {
            get => pilotLampUnit;
            set => pilotLampUnit = value;
        }

        private MutiFontControl _mutiFont;
        private PilotLampUnit pilotLampUnit;

        public PilotLampFrm(PilotLampUnit pilotLampUnit, UpdatePropertyDel updateHandler, bool isOnCreate) : base(
            updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.pilotLampUnit = pilotLampUnit;
            Load += PilotLampForm_Load;
            chkFlash.CheckedChanged += ChkFlash_CheckedChanged;
            btnSync.MouseClick += BtnSync_MouseClick;
            chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;

            grpRead.Paint += (sender, e) => { GrpHelper.Paint(grpRead); };
            grpLogic.Paint += (sender, e) => { GrpHelper.Paint(grpLogic); };
            grpFlash.Paint += (sender, e) => { Hmi.UI.CustomControls.XJGroupBox.Paint(e.Graphics, grpFlash, chkFlash); };
            tlpFlash.CellPaint += TlpFlash_CellPaint;
            grpFont.Paint += (sender, e) => { GrpHelper.Paint(grpFont); };
        }

        private void PilotLampForm_Load(object sender, EventArgs e)
        {
            ctrldescPanel.SetCtrlIdAndDesc(pilotLampUnit);

            if (dvStatus.InitialAddrPanel())
                dvStatus.SetAddr(pilotLampUnit.StatusVar,
                    GeneralAddrPanelInitData.CreatNew(isOpenFirst, pilotLampUnit.GetType(), "StatusVar"));
            rdoPositive.Checked = Convert.ToBoolean(pilotLampUnit.Logic);
            rdoNegative.Checked = !rdoPositive.Checked;
            // Flash is coded as 0 for no flashing, 1 for flashing in ON state and 2 for flashing
            // in OFF state. The handler is called by hand because chkFlash starts unchecked, so
            // setting it to false raises no CheckedChanged and tlpFlash would stay enabled.
            chkFlash.Checked = pilotLampUnit.Flash != 0;
            if (!chkFlash.Checked)
                ChkFlash_CheckedChanged(chkFlash, EventArgs.Empty);
            if (pilotLampUnit.Flash == 2)
                rdoFlashOFF.Checked = true;
            else
                rdoFlashON.Checked = true;
            cmbSpeed.Init();
            // A Speed of -1 means no speed is stored, so cmbSpeed keeps the value chosen by Init.
            if (pilotLampUnit.Speed != -1)
                cmbSpeed.Value = pilotLampUnit.Speed;
            imgPanel.CtrlName = pilotLampUnit.CtrlName;
            imgPanel.WinNo = (ushort)pilotLampUnit.WinNo;
            // Reads StatusKeys[0] and StatusKeys[1], so the unit needs at least two status keys.
            // The flag is true only when both are non-empty.
            imgPanel.Init(pilotLampUnit.StatusKeys,
                !pilotLampUnit.StatusKeys[0].IsEmpty && !pilotLampUnit.StatusKeys[1].IsEmpty);
            _mutiFont = new MutiFontControl(multiLangsPanel, stringPanel, imgPanel);
            tmpStyles = SerializableHelper.DeepCopyByBinary(pilotLampUnit.Csses);
            _mutiFont.SetStyle(tmpStyles[status]);

            imgPanel.SetStrings(pilotLampUnit.Txt.DefaultText, pilotLampUnit.Csses);

            imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;

            // Fills the combo with the numbers 0 to StatusCnt - 1, for example [0, 1] when
            // StatusCnt is 2. The handler is attached after DataSource is set, so the first
            // selection does not go through it.
            cmbStatus.DataSource = Enumerable.Range(0, pilotLampUnit.StatusCnt).ToList();
            cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;


            multiLangsPanel.LoadMultiLanguagePanel(pilotLampUnit.Txt, pilotLampUnit.Csses[status]);

            chkTextVisible.Checked = pilotLampUnit.Txt.IsTextVisble;

            securityPanel.SetSecureProperty(pilotLampUnit.Perm);
            localPanel.SetControlSize(pilotLampUnit);
            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();
            pilotLampUnit.CtrlDescription = ctrldescPanel.CtrlDesc;
            localPanel.GetControlSize(pilotLampUnit);
            // The address is taken from the panel only when its OnOK check returns true; otherwise
            // StatusVar is kept.
            if (dvStatus.OnOK(pilotLampUnit.CtrlName, -10))
                pilotLampUnit.StatusVar = dvStatus.GetAddr();
            pilotLampUnit.Logic = rdoPositive.Checked ? 1 : 0;
            // Example: flashing checked with OFF selected gives 2, and flashing unchecked gives 0
            // whatever radio is set.
            pilotLampUnit.Flash = !chkFlash.Checked ? 0 : rdoFlashON.Checked ? 1 : 2;
            // Stores -1 when not flashing, which load reads back as no speed.
            pilotLampUnit.Speed = chkFlash.Checked ? cmbSpeed.Value : -1;
            pilotLampUnit.Txt = multiLangsPanel.GetStringRes();
            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(pilotLampUnit.Txt, pilotLampUnit.CtrlName, pilotLampUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(pilotLampUnit.CtrlName, pilotLampUnit.WinNo);
            }

            // Runs before tmpStyles is copied into Csses, so anything it writes into tmpStyles is
            // saved.
            _mutiFont.OnOK(tmpStyles, chkTextVisible.Checked);
            pilotLampUnit.Csses = SerializableHelper.DeepCopyByBinary(tmpStyles);
            // Hidden text needs only a 1 x 1 minimum size. Visible text gets a minimum measured
            // from the texts and all status styles.
            if (!pilotLampUnit.Txt.IsTextVisble)
            {
                pilotLampUnit.MinSize.Width = 1;
                pilotLampUnit.MinSize.Height = 1;
            }
            else
            {
                using (var g = CreateGraphics())
                {
                    pilotLampUnit.MinSize = PartHelper.GetTextSizeMuti(g, pilotLampUnit.Txt, tmpStyles);
                }
            }

            // Grows the unit to at least its minimum size. For example, a width of 40 with a
            // minimum of 55 becomes 55.
            pilotLampUnit.Width = Math.Max(pilotLampUnit.Width, pilotLampUnit.MinSize.Width);
            pilotLampUnit.Height = Math.Max(pilotLampUnit.Height, pilotLampUnit.MinSize.Height);
            // StatusKeys are replaced only when the image panel accepts the final size.
            if (imgPanel.OnOk(pilotLampUnit.Width, pilotLampUnit.Height))
            {
                pilotLampUnit.StatusKeys = imgPanel.GetResIdRefs();
            }

            FontHelper.VerifyFont(pilotLampUnit.Txt, pilotLampUnit.Csses.ToList());

            securityPanel.GetSecureProperty(pilotLampUnit.Perm, pilotLampUnit.CtrlName);
        }

        protected override void OnApply()
        {
            base.OnApply();
            // Takes the old bounds before OnOk changes them, grown by 10 px on every side. For
            // example, X = 100 and Width = 50 cover 90 to 160.
            var rc = new Rectangle(pilotLampUnit.X - 10, pilotLampUnit.Y - 10, pilotLampUnit.Width + 20,
                pilotLampUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rc);
            OnOk();
            updatePropertyDel?.Invoke(pilotLampUnit, 0);
            // The object handed to the update delegate is left alone, and later applies edit a
            // deep clone of it.
            pilotLampUnit = ObjectClone.DeepClone(pilotLampUnit);

            rc = new Rectangle(pilotLampUnit.X, pilotLampUnit.Y, pilotLampUnit.Width, pilotLampUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rc);
            SetBtnApplyEnable(false);
        }

        private void ChkFlash_CheckedChanged(object sender, EventArgs e)
        {
            tlpFlash.Enabled = chkFlash.Checked;
            tlpFlash.Refresh();
        }

        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 index a combo reports when nothing is selected.
            if (cmbStatus.SelectedIndex < 0 || cmbStatus.SelectedIndex >= cmbStatus.Items.Count) return;
            status = cmbStatus.SelectedIndex;
            _mutiFont.SetStyle(tmpStyles[status], status);
        }

        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // Copies the current status's style to every other status. Each copy is a separate
            // deep clone, so a later edit to one status does not change the others.
            for (var i = 0; i < tmpStyles.Length; i++)
            {
                if (i == status) continue;
                tmpStyles[i] = ObjectClone.DeepClone(tmpStyles[status]);
                imgPanel.SetFontStyle(tmpStyles[i], i, false);
            }
        }

        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Assigns only on a change, so selecting a status in the image panel moves the combo
            // without setting it again.
            if (cmbStatus.SelectedIndex != imgPanel.Status)
                cmbStatus.SelectedIndex = imgPanel.Status;
        }

        private void TlpFlash_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Draws a grey separator over the second row only while flashing is on. The line is
            // inset 23 px in the first column and ends 30 px early in the last column.
            if (e.Row == 1 && chkFlash.Checked)
            {
                var from = e.CellBounds.Location;
                var to = new Point(e.CellBounds.Right, from.Y);
                if (e.Column == 0) from.X += 23;
                if (e.Column == tlpFlash.ColumnCount - 1) to.X -= 30;
                e.Graphics.DrawLine(Pens.Gray, from, to);
            }
        }

        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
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
                // One empty string per status, so the image panel shows no text while text is
                // hidden.
                var nullTexts = new string[tmpStyles.Length];
                for (var i = 0; i < nullTexts.Length; i++)
                {
                    nullTexts[i] = string.Empty;
                }

                imgPanel.SetStrings(nullTexts, null);
            }
        }
    }
}
