/*
 * Edits a RecipeEditUnit through tabbed panels for the description, action, sound, images,
 * per-status text and font, security and position. The Load handler copies the unit's values into
 * the panels, and OnOk writes them back. Per-status string styles are edited in tmpCsses, a deep
 * copy of the unit's Csses, and are copied back only in OnOk. OnApply runs OnOk, passes the unit
 * to updatePropertyDel, redraws the old and new bounds, and then keeps editing a deep clone.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UI.UserControls;
using Hmi.Units.Component.BasePanelHandle;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Recipe
{
    public partial class RecipeEditForm : HMIBaseForm
    {
        private MutiFontControl _mutiFont;
        public RecipeEditUnit KeyBtnObject { get => recipeEditUnit; set => recipeEditUnit = value; }
        private RecipeEditUnit recipeEditUnit = new RecipeEditUnit();
        /// <summary>
        /// Working per-status styles, indexed by status; at Load this is replaced by a deep copy of
        /// the unit's Csses, so its length follows the unit.
        /// </summary>
        private StringStyle[] tmpCsses = new StringStyle[2];
        /// <summary>
        /// Current status index; it starts at 0 and is changed only by the status combo box.
        /// </summary>
        private int status;

        public RecipeEditForm(RecipeEditUnit recipeEditUnit, UpdatePropertyDel updateHandler, bool isOnCreate) : base(updateHandler, isOnCreate)
        {
            InitializeComponent();           
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.recipeEditUnit = recipeEditUnit;
            // The panels are filled in the Load handler, after the passed unit has replaced the
            // field's initial instance.
            Load += KeyBtnForm_Load;
            btnSync.MouseClick += BtnSync_MouseClick;
            chkTextVisible.CheckedChanged += ChkTextVisible_CheckedChanged;
        }

        private void KeyBtnForm_Load(object sender, EventArgs e)
        {
            // 初始化基本属性页面          
            ctrlDescPanel.SetCtrlIdAndDesc(recipeEditUnit);
            // Action is used directly as an index into the four fixed entries of cmbAction, so it
            // must lie in 0..3.
            cmbAction.SelectedIndex = recipeEditUnit.Action;
            // 初始化声音设置       
            soundSetPanel.InitSoundPanel(recipeEditUnit.SoundRes);

            // 图片设置面板
            imgPanel.CtrlName = recipeEditUnit.CtrlName;
            imgPanel.WinNo = (ushort)recipeEditUnit.WinNo;
            // Keys needs at least two entries; the flag is true only when both of the first two
            // are non-empty.
            imgPanel.Init(recipeEditUnit.Keys, !recipeEditUnit.Keys[0].IsEmpty && !recipeEditUnit.Keys[1].IsEmpty);
            imgPanel.SetStrings(recipeEditUnit.Txt.DefaultText, recipeEditUnit.Csses);
            imgPanel.SelectedStateChanged += ImgPanel_SelectedStateChanged;
         
            // 状态选择
            var lst = Enumerable.Range(0, recipeEditUnit.Csses.Length).ToList();
            // There is one entry per style, so two styles give items 0 and 1; the handler is
            // attached after DataSource so the initial selection does not reach _mutiFont, which
            // is still null here.
            cmbStatus.DataSource = lst;
            cmbStatus.SelectedIndexChanged += CmbStatus_SelectedIndexChanged;

            // 多国语言与字体
            _mutiFont = new MutiFontControl(multiLangsPanel, stringPanel, imgPanel);
            // Deep copy so edits to the styles leave the unit untouched until OK.
            tmpCsses = SerializableHelper.DeepCopyByBinary(recipeEditUnit.Csses);
            _mutiFont.SetStyle(tmpCsses[status]);   // 设置状态为第0个状态的字体恢复情况
            // status is still 0 at this point.
            multiLangsPanel.LoadMultiLanguagePanel(recipeEditUnit.Txt, recipeEditUnit.Csses[status]); // 因设置状态0字体属性

            // 是否文本可见
            chkTextVisible.Checked = recipeEditUnit.Txt.IsTextVisble;
         
            //初始化安全权限页面          
            securityPanel.SetSecureProperty(KeyBtnObject.Perm);
           
            // 初始化位置页面
            localPanel.SetControlSize(recipeEditUnit);

            PartHelper.UpdateEvent(this);
        }

        protected override void OnOk()
        {
            base.OnOk();

            // 位置
            localPanel.GetControlSize(recipeEditUnit);
            recipeEditUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // 动作类型
            recipeEditUnit.Action = cmbAction.SelectedIndex;
            // 声音响应
            recipeEditUnit.SoundRes = soundSetPanel.OnOk();
            // 多国语言字符
            recipeEditUnit.Txt = multiLangsPanel.GetStringRes();
            // 加载字符资源
            if (chkTextVisible.Checked)
                PartHelper.UpdateRes(recipeEditUnit.Txt, recipeEditUnit.CtrlName, recipeEditUnit.WinNo);
            else
                PartHelper.RemoveRes(recipeEditUnit.CtrlName, recipeEditUnit.WinNo);

            // 图片
            if (imgPanel.OnOk(recipeEditUnit.Width, recipeEditUnit.Height))
                recipeEditUnit.Keys = imgPanel.GetResIdRefs();

            // 多国语言与字体
            _mutiFont.OnOK(tmpCsses, chkTextVisible.Checked);
            // Copied again so later edits to tmpCsses, after an Apply, do not alias the unit's
            // styles.
            recipeEditUnit.Csses = SerializableHelper.DeepCopyByBinary(tmpCsses);
            // 最小尺寸为文字尺寸
            using (Graphics g = CreateGraphics())
            {
                var size = PartHelper.GetTextSizeMuti(g, recipeEditUnit.Txt, recipeEditUnit.Csses);
                recipeEditUnit.MinSize = size;
                // Size only grows to fit the text: a width of 80 with a text width of 120 becomes
                // 120, while 150 stays 150.
                recipeEditUnit.Width = Math.Max(recipeEditUnit.Width, size.Width);
                recipeEditUnit.Height = Math.Max(recipeEditUnit.Height, size.Height);
            }         
            FontHelper.VerifyFont(recipeEditUnit.Txt, recipeEditUnit.Csses.ToList());
            // 安全权限
            securityPanel.GetSecureProperty(recipeEditUnit.Perm, recipeEditUnit.CtrlName);
           
        }

        protected override void OnApply() {
            base.OnApply();
            // The old bounds, widened by 10 on each side, are invalidated before OnOk can change
            // position or size, so the previous area is redrawn.
            var rec = new System.Drawing.Rectangle(recipeEditUnit.X - 10, recipeEditUnit.Y - 10, recipeEditUnit.Width + 20, recipeEditUnit.Height + 20);

            HMIApp.Ins.CurObvitec.ObvitecCore?.InvalidateRectWithShapes(rec);

            OnOk(); //ok后在赋值到当前控件上以便刷新效果
            this.updatePropertyDel?.Invoke(recipeEditUnit, 0);
            // The unit handed to updatePropertyDel is replaced here by a clone, so later edits in
            // this form do not change it.
            this.recipeEditUnit = ObjectClone.DeepClone(this.recipeEditUnit);

            rec = new System.Drawing.Rectangle(recipeEditUnit.X, recipeEditUnit.Y, recipeEditUnit.Width, recipeEditUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore?.InvalidateRectWithShapes(rec);
        
           SetBtnApplyEnable(false);
        }

        #region 基础控件

        private void CmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; that case is ignored.
            if (cmbStatus.SelectedIndex < 0 || cmbStatus.SelectedIndex >= cmbStatus.Items.Count)
                return;
            status = cmbStatus.SelectedIndex;
            _mutiFont.SetStyle(tmpCsses[status], status);
        }

        private void BtnSync_MouseClick(object sender, MouseEventArgs e)
        {
            // Every other status gets its own deep clone of the current status style.
            for (var i = 0; i < tmpCsses.Length; ++i)
            {
                if (i != status)
                    tmpCsses[i] = ObjectClone.DeepClone(tmpCsses[status]);
            }
        }

        private void ImgPanel_SelectedStateChanged(object sender, EventArgs e)
        {
            // Keeps the combo box on the status chosen in the image panel; the comparison skips
            // setting an index that is already selected.
            if(cmbStatus.SelectedIndex!= imgPanel.Status)
                cmbStatus.SelectedIndex = imgPanel.Status;
        }

        private void ChkTextVisible_CheckedChanged(object sender, EventArgs e)
        {
            lblStatus.Enabled = chkTextVisible.Checked;
            cmbStatus.Enabled = chkTextVisible.Checked;
            btnSync.Enabled = chkTextVisible.Checked;
            grpFont.Enabled = chkTextVisible.Checked;
            multiLangsPanel.Enabled = chkTextVisible.Checked;
            multiLangsPanel.SetStatus(status);
            // When text is hidden, the image panel gets one empty string per status instead of the
            // language strings.
            if (chkTextVisible.Checked)
                imgPanel.SetStrings(multiLangsPanel.GetStrings(), null);
            else
            {
                var res = new string[tmpCsses.Length];
                for (var i = 0; i < res.Length; ++i)
                    res[i] = string.Empty;
                imgPanel.SetStrings(res,null);
            }
        }
        #endregion
    }
}
