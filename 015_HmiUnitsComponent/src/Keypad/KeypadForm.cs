/*
 * Edits a keypad unit in a dialog. On load, each child panel is filled from the unit: write
 * address, action, sound, images, per-state text styles, texts, bound press and release functions,
 * permissions and size. OnOk writes the panel values back into the same unit. OnApply calls OnOk,
 * hands the unit to the update delegate, then goes on editing a deep clone. The per-state string
 * styles are edited in the working array tmpCsses, indexed by status; the status combo, the image
 * panel's selected state and the sync button all act on it. Load must run before OnOk, since
 * _mutiFont and tmpCsses are set up there.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BaseCtrl.FunctionDomain;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.Units.Component.BasePanelHandle;

namespace Hmi.Units.Component.Keypad
{
    public partial class KeypadForm : HMIBaseForm
    {
        /// <summary>
        /// The unit being edited; after each apply it is swapped for a deep clone, so later edits
        /// do not reach the object already passed to the update delegate.
        /// </summary>
        private KeypadUnit keypadUnit;
        /// <summary>
        /// Working copy of the per-state styles; Load replaces this two-element placeholder with a
        /// deep copy of keypadUnit.Css, so its length follows the unit's state count.
        /// </summary>
        StringStyle[] tmpCsses = new StringStyle[2];
        /// <summary>
        /// Index of the state whose style the font panels show; starts at 0 and follows the status
        /// combo.
        /// </summary>
        int status = 0;
        MutiFontControl _mutiFont;

        public KeypadForm(KeypadUnit keypadUnit, UpdatePropertyDel updateHandler, bool isOnCreate):base(updateHandler,isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.keypadUnit = keypadUnit;
            
            this.Load += KeypadForm_Load;
            this.rdoInstantOn.CheckedChanged += RdoInstantOn_CheckedChanged;
            this.btnSync.MouseClick += BtnSync_MouseClick;
            this.chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;
            grpWrite.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpWrite); };
            grpActions.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpActions); };
            grpFont.Paint += (object sender, PaintEventArgs e) => { GrpHelper.Paint(grpFont); };
        }
        public KeypadUnit KeypadObject
        {
            set => keypadUnit = value;
            get => keypadUnit;
        }

        private void KeypadForm_Load(object sender, EventArgs e)
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.keypadUnit);
            if (dvWrite.InitialAddrPanel())
                dvWrite.SetAddr(keypadUnit.WriteVar);

            // Action codes are 0 set ON, 1 set OFF, 2 negation; any other value shows as instant
            // ON, and OnOk then stores it as 3, so a loaded 5 comes back as 3.
            if (keypadUnit.Action == 0)
                rdoSetOn.Checked = true;
            else if (keypadUnit.Action == 1)
                rdoSetOff.Checked = true;
            else if (keypadUnit.Action == 2)
                rdoNegation.Checked = true;
            else
                rdoInstantOn.Checked = true;

            this.soundSetPanel.InitSoundPanel(this.keypadUnit.SoundRes);

            this.imgPanel.CtrlName = keypadUnit.CtrlName;
            this.imgPanel.WinNo = (ushort)keypadUnit.WinNo;
            // The second argument is true only when both of the first two key entries are
            // non-empty; the code indexes Keys[0] and Keys[1] without a length check.
            this.imgPanel.Init(keypadUnit.Keys, !keypadUnit.Keys[0].IsEmpty && !keypadUnit.Keys[1].IsEmpty);
            this.imgPanel.SetStrings(keypadUnit.Txt.DefaultText, keypadUnit.Css);
            this.imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;
            // DataSource is set before the handler is attached, so the initial selection does not
            // call CmbStatus_SelectedIndexChanged while _mutiFont is still null.
            this.cmbStatus.DataSource = Enumerable.Range(0, keypadUnit.Css.Length).ToList();
            this.cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;
            // Deep copy, so style edits stay out of keypadUnit.Css until OnOk copies them back.
            tmpCsses = SerializableHelper.DeepCopyByBinary(keypadUnit.Css);
            _mutiFont = new MutiFontControl(this.multiLangsPanel, this.stringPanel, this.imgPanel);
            _mutiFont.SetStyle(this.tmpCsses[this.status]);
            this.multiLangsPanel.LoadMultiLanguagePanel(keypadUnit.Txt, keypadUnit.Css[this.status]);
            this.bindFuncPanel.SetFuncPanel(keypadUnit.PressFuncs, keypadUnit.ReleaseFuncs);
            this.chkTextVisible.Checked = keypadUnit.Txt.IsTextVisble;
            this.securityPanel.SetSecureProperty(keypadUnit.Perm);
            this.localPanel.SetControlSize(keypadUnit);

            PartHelper.UpdateEvent(this);
        }

        /// <summary>
        /// Txt and Css are stored before MinSize is measured from them, and Width and Height are
        /// clamped to MinSize before imgPanel.OnOk receives them, so this order matters.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();

            this.localPanel.GetControlSize(keypadUnit);

            this.keypadUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;

            // WriteVar changes only when the address panel's OnOK returns true; otherwise the old
            // address stays.
            if (this.dvWrite.OnOK(this.keypadUnit.CtrlName, -10))
                this.keypadUnit.WriteVar = dvWrite.GetAddr();

            this.keypadUnit.Action = this.rdoSetOn.Checked ? 0 :
                                                     this.rdoSetOff.Checked ? 1 :
                                                     this.rdoNegation.Checked ? 2 :
                                                     3;

            // Sounds are cleared first, so a hidden sound panel leaves the unit with none.
            this.keypadUnit.SoundRes.Clear();
            if (this.soundSetPanel.Visible)
            {
                this.keypadUnit.SoundRes = this.soundSetPanel.OnOk();
            }

            keypadUnit.Txt = this.multiLangsPanel.GetStringRes();

            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(keypadUnit.Txt, keypadUnit.CtrlName, keypadUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(keypadUnit.CtrlName, keypadUnit.WinNo);
            }

            _mutiFont.OnOK(tmpCsses, chkTextVisible.Checked);
            this.keypadUnit.Css = SerializableHelper.DeepCopyByBinary(tmpCsses);

            // Hidden text gives a 1x1 minimum; visible text is measured over all states. With
            // Width 40 and a measured minimum width of 60, Width becomes 60.
            if (!keypadUnit.Txt.IsTextVisble)
            {
                keypadUnit.MinSize.Width = 1;
                keypadUnit.MinSize.Height = 1;
            }
            else
            {
                using (Graphics g = this.CreateGraphics())
                {
                    keypadUnit.MinSize = PartHelper.GetTextSizeMuti(g, keypadUnit.Txt, keypadUnit.Css);
                }
            }
            keypadUnit.Width = Math.Max(keypadUnit.Width, keypadUnit.MinSize.Width);
            keypadUnit.Height = Math.Max(keypadUnit.Height, keypadUnit.MinSize.Height);

            if (imgPanel.OnOk(this.keypadUnit.Width, this.keypadUnit.Height))
            {
                this.keypadUnit.Keys = imgPanel.GetResIdRefs();
            }

            // The panel holds the press calls at 0 and the release calls at 1.
            keypadUnit.PressFuncs = bindFuncPanel.GetCallFunc(0);
            keypadUnit.ReleaseFuncs = bindFuncPanel.GetCallFunc(1);

            FontHelper.VerifyFont(this.keypadUnit.Txt, this.keypadUnit.Css.ToList());
            securityPanel.GetSecureProperty(keypadUnit.Perm, keypadUnit.CtrlName);
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old bounds are grown by 10 on every side, so a unit at (100,50) sized 80x30
            // repaints (90,40) sized 100x50 before OnOk may move or resize it.
            Rectangle oldRect = new Rectangle(keypadUnit.X - 10, keypadUnit.Y - 10, keypadUnit.Width + 20, keypadUnit.Height+20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);
            OnOk();

            base.updatePropertyDel?.Invoke(this.keypadUnit, 0);
            // The delegate keeps the applied object; the form keeps editing a clone, and the
            // function panel is reloaded from that clone's lists.
            keypadUnit = keypadUnit.DeepClone();
            this.bindFuncPanel.SetFuncPanel(keypadUnit.PressFuncs, keypadUnit.ReleaseFuncs);
            
            Rectangle newRect = new Rectangle(keypadUnit.X, keypadUnit.Y, keypadUnit.Width, keypadUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(newRect);
            base.SetBtnApplyEnable(false);
        }

        /// <summary>
        /// The confirmation option is hidden while instant ON is selected.
        /// </summary>
        private void RdoInstantOn_CheckedChanged(object sender, EventArgs e)
        {
            this.securityPanel.SetConfirmVisible(!rdoInstantOn.Checked);
        }
       
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against SelectedIndex -1 when the combo has no selection.
            if (this.cmbStatus.SelectedIndex >= 0 && this.cmbStatus.SelectedIndex < this.cmbStatus.Items.Count)
            {
                this.status = this.cmbStatus.SelectedIndex;
                _mutiFont.SetStyle(this.tmpCsses[this.status],status);
            }
        }

        /// <summary>
        /// Copies the current state's style to every other state, each as its own clone, and
        /// refreshes the image panel's font preview for that state.
        /// </summary>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < this.tmpCsses.Length; i++)
            {
                if (i != this.status)
                {
                    this.tmpCsses[i] = this.tmpCsses[this.status].DeepClone();
                    this.imgPanel.SetFontStyle(this.tmpCsses[i], i);
                }
            }
        }

        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Keeps the combo in step with the state picked in the image panel; the comparison
            // skips re-setting the same index.
            if (cmbStatus.SelectedIndex != this.imgPanel.Status)
                this.cmbStatus.SelectedIndex = this.imgPanel.Status;
        }

        /// <summary>
        /// Unchecking disables the text controls and gives the image panel one empty string per
        /// state; checking restores the strings from the multi-language panel.
        /// </summary>
        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
            this.lblStatus.Enabled = this.chkTextVisible.Checked;
            this.cmbStatus.Enabled = this.chkTextVisible.Checked;
            this.btnSync.Enabled = this.chkTextVisible.Checked;
            this.grpFont.Enabled = this.chkTextVisible.Checked;
            this.multiLangsPanel.Enabled = this.chkTextVisible.Checked;
            this.multiLangsPanel.SetStatus(status);
            if (this.chkTextVisible.Checked)
            {
                imgPanel.IsShowImg = true;
                this.imgPanel.SetStrings(this.multiLangsPanel.GetStrings(), null);
            }
            else
            {
                imgPanel.IsShowImg = false;
                string[] strs = new string[this.tmpCsses.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    strs[i] = string.Empty;
                }
                this.imgPanel.SetStrings(strs, null);
            }
        }
    }
}
