/*
 * Edits a ChineseDisplayUnit through a four-tab dialog. On Load, the unit's values are pushed into
 * the object, appearance, security and position pages. OK reads them back into the same unit.
 * Apply also repaints the old and new bounds on the canvas, passes the unit to the update
 * delegate, and then works on a DeepClone copy. The preview text in the image panel is a run of
 * '中' characters. Its length comes from the read address's entry count and the selected code rule,
 * and it is rebuilt whenever either one changes.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Group = Hmi.Core.Tool.GroupStyle;

namespace Hmi.Units.Component.ChineseDisplay
{
    /// <summary>
    /// 中文显示设置窗口类.
    /// </summary>
    public partial class ChineseDisplayForm : HMIBaseForm
    {
        #region 构造函数及其初始化

        /// <summary>
        /// The passed unit replaces the one created by the field initializer. Handlers are attached
        /// here, before Load, so the rule box handler also fires when SetObjectModule fills the
        /// box.
        /// </summary>
        public ChineseDisplayForm(ChineseDisplayUnit chineseDisplayUnit, UpdatePropertyDel updateHandler, bool isOnCreate)
                                : base(updateHandler, isOnCreate)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.chineseDisplayUnit = chineseDisplayUnit;
            this.Load += ChineseDisplayForm_Load;
            this.cmbRule.SelectedIndexChanged += CmbRule_SelectedIndexChanged;
            this.stringPanel.FontValueChanged += FontValue_ValueUpdated;
            grpRead.Paint += (_, __) => { GrpHelper.Paint(grpRead, Group.Border); };
            grpFont.Paint += (_, __) => { GrpHelper.Paint(grpFont, Group.Border); };
        }

        private void AvoidTlpFlash(TableLayoutPanel panel)
        {
            // DoubleBuffered is protected on Control, so reflection is used to switch on double
            // buffering for the given panel.
            panel.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, true, null);
        }
        #endregion

        #region 控件事件
        private void ChineseDisplayForm_Load(object sender, EventArgs e)
        {
            // SetObjectModule must run before SetAppearModule, because SetFmtStr reads dvRead and
            // cmbRule to build the preview string.
            SetObjectModule();
            SetAppearModule();
            SetSecurityModule();
            SetPositionModule();

            PartHelper.UpdateEvent(this);
        }
        #endregion

        #region 重载父类函数
        /// <summary>
        /// 点击OK按钮响应相应操作.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();

            // Position is read first, so that GetAppearModule can enlarge the size from localPanel
            // to the text's minimum size without being overwritten. GetObjectModule sets Text
            // before GetAppearModule measures it.
            GetPositionMudule();
            GetObjectModule();
            GetAppearModule();
            GetSecurityModule();
        }

        protected override void OnApply()
        {
            base.OnApply();

            // Captures the bounds before OnOk changes them, padded by 10 on each side. For
            // example, X=100, Y=50, W=80, H=30 gives (90, 40, 100, 50).
            var oldRect = new Rectangle(this.chineseDisplayUnit.X - 10, this.chineseDisplayUnit.Y - 10,
                this.chineseDisplayUnit.Width + 20, this.chineseDisplayUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(oldRect);

            OnOk();
            this.updatePropertyDel?.Invoke(this.chineseDisplayUnit, 0);

            // Later edits in this form go to the DeepClone result, not to the object just passed
            // to the delegate.
            this.chineseDisplayUnit = this.chineseDisplayUnit.DeepClone();

            var nowRect = new Rectangle(this.chineseDisplayUnit.X, this.chineseDisplayUnit.Y,
                this.chineseDisplayUnit.Width, this.chineseDisplayUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(nowRect);

            this.SetBtnApplyEnable(false);
        }

        #endregion

        #region 对象属性
        private void SetObjectModule()
        {
            this.ctrlDescPanel.SetCtrlIdAndDesc(chineseDisplayUnit);
            // The combo lists CodeRuleCN values in enum order. SetFmtStr treats index 0 as the
            // rule that uses three address entries per character.
            this.cmbRule.DataSource = Enum.GetValues(typeof(CodeRuleCN));
            this.cmbRule.Text = this.chineseDisplayUnit.Rule.ToString();
            // Only a stored value of 1 checks the box.
            this.chkReverse.Checked = (this.chineseDisplayUnit.ByteConversion == 1);
            this.dvRead.OPCUAWStringType = OpcuaStringType.OnlyWString;
            if (this.dvRead.InitialAddrPanel())
            {
                // The address is loaded only when InitialAddrPanel returns true.
                this.dvRead.SetAddr(this.chineseDisplayUnit.ReadVar, GeneralAddrPanelInitData.CreatNew(isOpenFirst, chineseDisplayUnit.GetType()));
            }
            // 绑定读地址变化改变事件
            dvRead.RegCountChanged += DvRead_RegCountChanged;
            dvRead.SelectedTypeChanged += DvRead_SelectedTypeChanged;
            PartHelper.CheckCodeSys(this.dvRead, this.cmbRule, true);
        }

        private void GetObjectModule()
        {
            this.chineseDisplayUnit.CtrlDescription = this.ctrlDescPanel.CtrlDesc;
            // Enum.Parse throws if the combo text is not a CodeRuleCN name, for example when it is
            // empty.
            this.chineseDisplayUnit.Rule = (CodeRuleCN)Enum.Parse(typeof(CodeRuleCN), this.cmbRule.Text);
            // The stored text is the last preview string built by SetFmtStr.
            this.chineseDisplayUnit.Text = this.fmtStr;
            // Byte swap is stored only for Unicode. A checked box is ignored under any other rule,
            // even while it is hidden.
            this.chineseDisplayUnit.ByteConversion = this.chineseDisplayUnit.Rule == CodeRuleCN.Unicode && this.chkReverse.Checked ? 1 : 0;
            // ReadVar keeps its previous value unless dvRead.OnOK returns true.
            if (this.dvRead.OnOK(this.chineseDisplayUnit.CtrlName))
            {
                this.chineseDisplayUnit.ReadVar = this.dvRead.GetAddr();
            }
        }

        private void CmbRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Byte swap is offered only for the Unicode rule.
            this.chkReverse.Visible = this.cmbRule.Text == CodeRuleCN.Unicode.ToString();
            this.imgPanel.SetString(this.SetFmtStr());
        }

        private void DvRead_RegCountChanged(object sender, EventArgs e)
        {
            this.imgPanel.SetString(this.SetFmtStr());
        }

        private void DvRead_SelectedTypeChanged(object sender, EventArgs e)
        {
            this.imgPanel.SetString(this.SetFmtStr());
            PartHelper.CheckCodeSys(this.dvRead, this.cmbRule, true);
        }

        /// <summary>
        /// Divides the address entry count by 3 when index 0 is selected, otherwise by 2, using
        /// integer division. For example, 10 entries give 3 or 5 characters, and 1 entry gives an
        /// empty string. The result is also cached in fmtStr for GetObjectModule.
        /// </summary>
        private string SetFmtStr()
        {
            var count = this.dvRead.GetAddrInfo(false).Count;
            count /= this.cmbRule.SelectedIndex == 0 ? 3 : 2;
            this.fmtStr = new string('中', count);
            return this.fmtStr;
        }
        #endregion

        #region 外观属性
        private void SetAppearModule()
        {
            this.imgPanel.CtrlName = this.chineseDisplayUnit.CtrlName;
            this.imgPanel.WinNo = (ushort)this.chineseDisplayUnit.WinNo;
            // The second argument tells the panel whether the unit already has an image key.
            this.imgPanel.Init(this.chineseDisplayUnit.Key, !this.chineseDisplayUnit.Key.IsEmpty);
            this.imgPanel.SetString(this.SetFmtStr(), this.chineseDisplayUnit.TextStyle);
            this.stringPanel.SetFontProperty(chineseDisplayUnit.TextStyle);
        }

        private void GetAppearModule()
        {
            this.chineseDisplayUnit.TextStyle = this.stringPanel.GetFontProperty();
            // The Graphics object is used only to measure text and is disposed when the block
            // ends.
            using (var graphics = this.CreateGraphics())
            {
                var fontSize = this.chineseDisplayUnit.TextStyle.Fonts.Size;
                if (this.chineseDisplayUnit.TextStyle.Fonts.AutoSize)
                {
                    // With auto size on, the minimum size is measured at the smallest font: 4 in
                    // pixel projects, or 4 px converted to points otherwise.
                    fontSize = ProjectControl.Instance.ProjectInfoControl.GetFontUnit() == (int)HMIProjectFontUnitEnum.Px ?
                        4 : fontSize = ConvertHelper.PxToPt(4);
                }
                this.chineseDisplayUnit.MinSize =
                    PartHelper.GetTextSize(graphics, this.chineseDisplayUnit.Text, this.chineseDisplayUnit.TextStyle.Fonts.Name, fontSize);

                // Width and height can only grow here, up to the measured minimum. They never
                // shrink.
                this.chineseDisplayUnit.Width = Math.Max(this.chineseDisplayUnit.Width, this.chineseDisplayUnit.MinSize.Width);
                this.chineseDisplayUnit.Height = Math.Max(this.chineseDisplayUnit.Height, this.chineseDisplayUnit.MinSize.Height);

                if (this.chineseDisplayUnit.TextStyle.Fonts.AutoSize)
                {
                    // The auto-size font is fitted to the final width and height computed above.
                    this.chineseDisplayUnit.TextStyle.Fonts.Size =
                        PartHelper.GetFontSize(graphics, this.chineseDisplayUnit.Text, this.chineseDisplayUnit.TextStyle.Fonts,
                        this.chineseDisplayUnit.Width, this.chineseDisplayUnit.Height);
                }

            }

            // The image key changes only when OnOk accepts the final size.
            if (this.imgPanel.OnOk(this.chineseDisplayUnit.Width, this.chineseDisplayUnit.Height))
            {
                this.chineseDisplayUnit.Key = this.imgPanel.GetResIdRef();
            }
        }

        private void FontValue_ValueUpdated(object sender, EventArgs e)
        {
            // Keeps the preview in step with font edits before OK is pressed.
            this.imgPanel.SetFontStyle(this.stringPanel.GetFontProperty());
        }
        #endregion

        #region 安全属性
        private void SetSecurityModule()
        {
            this.securityPanel.SetSecureProperty(chineseDisplayUnit.Perm);
        }

        private void GetSecurityModule()
        {
            // Nothing is assigned back here, so results can only reach the unit through the Perm
            // object passed in.
            securityPanel.GetSecureProperty(chineseDisplayUnit.Perm, this.chineseDisplayUnit.CtrlName);
        }
        #endregion

        #region 位置属性
        private void SetPositionModule()
        {
            this.localPanel.SetControlSize(this.chineseDisplayUnit);
        }

        private void GetPositionMudule()
        {
            // The panel receives the unit itself, and no size is assigned back on this line.
            this.localPanel.GetControlSize(this.chineseDisplayUnit);
        }
        #endregion
    }
}
