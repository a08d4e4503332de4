/*
 * Edits a KeyBtnUnit in a tabbed dialog. KeyBtnForm_Load fills the description, hex character
 * code, sound, per-state image, text, style, security and position panels from the unit, and OnOk
 * writes them back in a fixed order. Per-state text styles are edited in tmpCsses, indexed by
 * status, which the status combo box, the image panel's selected state and the sync button keep in
 * step. The code box is checked on Enter, mouse leave and focus loss. OnApply runs OnOk, hands the
 * unit to updatePropertyDel, then keeps editing a clone.
 */
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.KeyBtn
{
    public partial class KeyBtnForm : HMIBaseForm
    {
        /// <summary>
        /// Hex text of AsciiNum as shown at load; it is set only in KeyBtnForm_Load, and
        /// VerifyAsciiNum puts it back into txtAscii when the box is empty or invalid.
        /// </summary>
        private string asciiValue;
        /// <summary>
        /// Created in KeyBtnForm_Load to tie the language, style and image panels together; it is
        /// null before Load runs.
        /// </summary>
        private MutiFontControl _mutiFont;

        /// <summary>
        /// 操作类
        /// </summary>
        private KeyBtnUnit keyBtnUnit = new KeyBtnUnit();

        /// <summary>
        /// Two-slot placeholder; Load replaces it with a copy of keyBtnUnit.Csses, so afterwards it
        /// has one entry per state and status indexes it.
        /// </summary>
        private Project.Units.Style.StringStyle[] tmpCsses = new Project.Units.Style.StringStyle[2];//用于存储临时格式集合

        /// <summary>
        /// 对外属性
        /// </summary>
        public KeyBtnUnit KeyBtnObject
        {
            get { return keyBtnUnit; }
            set { keyBtnUnit = value; }
        }

        /// <summary>
        /// 当前状态
        /// </summary>
        private int status = 0;

        /// <summary>
        /// 当前字符键确认标志
        /// </summary>
        private bool verifyFinishFlag = true;

        /// <summary>
        /// 初始化并加载当前字符按钮的属性
        /// </summary>
        /// <param name="keyBtnUnit"></param>
        /// <param name="updateHandler"></param>
        /// <param name="isOnCreate"></param>
        public KeyBtnForm(KeyBtnUnit keyBtnUnit, UpdatePropertyDel updateHandler, bool isOnCreate) : base(updateHandler, isOnCreate)
        {
            // Must run first, because the language setup and the event subscriptions below use the
            // controls it creates.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.keyBtnUnit = keyBtnUnit;

            // 订阅KeyBtn界面事件
            Load += KeyBtnForm_Load;
            // Enter, mouse leave and focus loss all lead to VerifyAsciiNum.
            txtAscii.KeyUp += TxtAscii_Keyup;
            txtAscii.MouseLeave += TxtAscii_MouseLeave;
            txtAscii.LostFocus += TxtAscii_LostFocus;
            this.btnSync.MouseClick += BtnSync_MouseClick;
            chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;
        }

        /// <summary>
        /// 加载状态、文字描述和asscll键盘码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyBtnForm_Load(object sender, EventArgs e)
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(this.keyBtnUnit);

            // "X" gives bare upper-case hex, e.g. AsciiNum 65 shows as "41"; the "0x" label beside
            // the box supplies the prefix.
            this.txtAscii.Text = this.keyBtnUnit.AsciiNum.ToString("X");
            asciiValue = this.txtAscii.Text;

            this.soundSetPanel.InitSoundPanel(keyBtnUnit.SoundRes);
            imgPanel.CtrlName = keyBtnUnit.CtrlName;
            imgPanel.WinNo = (ushort)keyBtnUnit.WinNo;
            // The second argument is true only when both Keys[0] and Keys[1] are non-empty, so
            // Keys needs at least two entries here.
            this.imgPanel.Init(this.keyBtnUnit.Keys,
                !this.keyBtnUnit.Keys[0].IsEmpty && !this.keyBtnUnit.Keys[1].IsEmpty);
            this.imgPanel.SetStrings(this.keyBtnUnit.Txt.DefaultText, keyBtnUnit.Csses);
            this.imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;

            //状态选择下拉列表
            this.cmbStatus.DataSource = Enumerable.Range(0, keyBtnUnit.Csses.Length).ToList();
            // Subscribing after the DataSource assignment keeps the selection change that binding
            // raises from reaching the handler before _mutiFont exists. With three styles the list
            // holds 0, 1 and 2.
            this.cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;

            tmpCsses = keyBtnUnit.Csses.DeepCopyByBinary(); //格式集合
            _mutiFont = new MutiFontControl(multiLangsPanel, stringPanel, imgPanel, null, null);

            //加载控件显示的文本与格式
            _mutiFont.SetStyle(tmpCsses[status]);
            // status is still 0 here, so the first state's style is shown.
            multiLangsPanel.LoadMultiLanguagePanel(keyBtnUnit.Txt, keyBtnUnit.Csses[status]);

            //加载是否显示文本
            this.chkTextVisible.Checked = keyBtnUnit.Txt.IsTextVisble;

            //加载安全属性
            this.securityPanel.SetSecureProperty(keyBtnUnit.Perm);

            // 加载位置大小属性
            this.localPanel.SetControlSize(this.keyBtnUnit);
            PartHelper.UpdateEvent(this);
        }

        /// <summary>
        /// OK按钮
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();

            //保存位置大小属性
            this.localPanel.GetControlSize(this.keyBtnUnit);

            //保存生成文字描述
            keyBtnUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;

            //保存生成Ascii
            if (int.TryParse(txtAscii.Text, NumberStyles.HexNumber, null, out int campare))
            {
                // Only text that parses as hex replaces AsciiNum; otherwise the old value stays.
                keyBtnUnit.AsciiNum = campare;
            }

            // The sound list is emptied first and refilled only when the sound panel is visible,
            // so a hidden panel leaves it empty.
            keyBtnUnit.SoundRes.Clear();
            if (soundSetPanel.Visible)
            {
                keyBtnUnit.SoundRes = this.soundSetPanel.OnOk();
            }

            //添加或移除资源文件
            keyBtnUnit.Txt = this.multiLangsPanel.GetStringRes();
            // Visible text registers its string resource under CtrlName and WinNo; hidden text
            // removes that resource.
            if (chkTextVisible.Checked)
            {
                PartHelper.UpdateRes(keyBtnUnit.Txt, keyBtnUnit.CtrlName, keyBtnUnit.WinNo);
            }
            else
            {
                PartHelper.RemoveRes(keyBtnUnit.CtrlName, keyBtnUnit.WinNo);
            }

            //保存格式集合
            _mutiFont.OnOK(tmpCsses, chkTextVisible.Checked);
            // Stores a copy of tmpCsses after _mutiFont.OnOK has written the edited styles into
            // it.
            keyBtnUnit.Csses = tmpCsses.DeepCopyByBinary();

            //保存文本大小
            if (!keyBtnUnit.Txt.IsTextVisble)
            {
                // With hidden text the minimum size drops to 1 x 1.
                keyBtnUnit.MinSize.Width = 1;
                keyBtnUnit.MinSize.Height = 1;
            }
            else
            {
                using (var g = CreateGraphics())
                {
                    keyBtnUnit.MinSize = PartHelper.GetTextSizeMuti(g, keyBtnUnit.Txt, tmpCsses);
                }
            }
            // Width and height only grow to meet the text's minimum, e.g. width 40 with minimum 56
            // becomes 56; a larger width is kept.
            keyBtnUnit.Width = Math.Max(keyBtnUnit.Width, keyBtnUnit.MinSize.Width);
            keyBtnUnit.Height = Math.Max(keyBtnUnit.Height, keyBtnUnit.MinSize.Height);

            //保存多状态字符键数据
            if (imgPanel.OnOk(keyBtnUnit.Width, keyBtnUnit.Height))
            {
                // Keys are replaced only when imgPanel.OnOk succeeds, and that call needs the
                // final size, so it must follow the two lines above.
                keyBtnUnit.Keys = imgPanel.GetResIdRefs();
            }

            //验证字体
            FontHelper.VerifyFont(keyBtnUnit.Txt, keyBtnUnit.Csses.ToList());

            //保存安全属性
            securityPanel.GetSecureProperty(keyBtnUnit.Perm, keyBtnUnit.CtrlName);
        }

        /// <summary>
        /// Repaints the old area, saves the edits, notifies the caller, then repaints the new area.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();

            // The old bounds grown by 10 px on every side, e.g. X 100 and Width 50 give 90 to 170,
            // taken before OnOk can move or resize the unit.
            System.Drawing.Rectangle r = new Rectangle(keyBtnUnit.X - 10, keyBtnUnit.Y - 10, keyBtnUnit.Width + 20, keyBtnUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(r);

            OnOk();
            updatePropertyDel?.Invoke(keyBtnUnit, 0);

            // Later edits in this form go to the cloned object rather than the one just handed to
            // updatePropertyDel.
            keyBtnUnit = ObjectClone.DeepClone(keyBtnUnit);

            r = new Rectangle(keyBtnUnit.X, keyBtnUnit.Y, keyBtnUnit.Width, keyBtnUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(r);

            // Apply stays disabled until something changes again.
            SetBtnApplyEnable(false);
        }

        /// <summary>
        /// 修改字符键状态下拉选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The range check skips the -1 index a combo box reports with no selection.
            if (cmbStatus.SelectedIndex > -1 && cmbStatus.SelectedIndex < cmbStatus.Items.Count)
            {
                status = cmbStatus.SelectedIndex;
                _mutiFont.SetStyle(tmpCsses[status], status);
            }
        }

        /// <summary>
        /// 同步到所有状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // Overwrites every other state's style with a clone of the current one and pushes it
            // to imgPanel, e.g. with three states and status 1, states 0 and 2 are replaced.
            for (int i = 0; i < tmpCsses.Length; i++)
            {
                if (i == status)
                {
                    continue;
                }
                tmpCsses[i] = ObjectClone.DeepClone(tmpCsses[status]);
                imgPanel.SetFontStyle(tmpCsses[i], i, false);
            }
        }

        /// <summary>
        /// 修改字符键状态下拉选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises CmbStatus_SelectedIndexChanged, which loads that
            // state's style; the comparison skips setting an index that is already selected.
            if (cmbStatus.SelectedIndex != imgPanel.Status) cmbStatus.SelectedIndex = imgPanel.Status;
        }

        /// <summary>
        /// 文本框及时更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAscii_Keyup(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers the check.
            if (e.KeyCode == Keys.Return)
            {
                // The flag stops nested checks: the error box can take focus from txtAscii and
                // raise LostFocus or MouseLeave while a check is still running.
                if (verifyFinishFlag)
                {
                    verifyFinishFlag = false;
                    VerifyAsciiNum();
                    verifyFinishFlag = true;
                }
            }
        }

        /// <summary>
        /// 文本框鼠标离开校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAscii_MouseLeave(object sender, EventArgs e)
        {
            if (verifyFinishFlag)
            {
                verifyFinishFlag = false;
                VerifyAsciiNum();
                verifyFinishFlag = true;
            }
        }

        /// <summary>
        /// 文本框失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAscii_LostFocus(object sender, EventArgs e)
        {
            if (verifyFinishFlag)
            {
                verifyFinishFlag = false;
                VerifyAsciiNum();
                verifyFinishFlag = true;
            }
        }

        /// <summary>
        /// 校验文本框内的值
        /// </summary>
        private void VerifyAsciiNum()
        {
            // Accepts hex from 00 to FF and returns, e.g. "7F" (127); "100" (256) or non-hex text
            // shows an error, and empty text is restored without a message. HexNumber does not
            // accept a "0x" prefix.
            string txtAscci = this.txtAscii.Text;
            if (!string.IsNullOrEmpty(txtAscci))
            {
                if ((!int.TryParse(txtAscci, NumberStyles.HexNumber, null, out int campare)) || campare < 0 || campare > 255)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入ASCII值无效"), LanguageHelper.Ins.GetValueFromText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    return;
                }
            }

            // The last edit is undone, then the loaded text is forced back and the caret moved to
            // its end.
            this.txtAscii.Undo();
            this.txtAscii.Text = asciiValue;
            this.txtAscii.SelectionStart = this.txtAscii.Text.Length;
        }

        /// <summary>
        /// Enables the text controls only while text is shown. When hidden, imgPanel gets one empty
        /// string per state, so its preview shows no text.
        /// </summary>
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
                string[] strs = new string[tmpCsses.Length];
                for (int i = 0; i < strs.Length; i++)
                {
                    strs[i] = string.Empty;
                }

                imgPanel.SetStrings(strs, null);
            }
        }
    }
}
