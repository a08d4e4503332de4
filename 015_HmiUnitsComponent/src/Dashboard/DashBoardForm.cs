/*
 * Property dialog for the dashboard control, working on the DashboardData it is handed. Form_load
 * copies the data into the controls, clamping numbers into each box's range, and OnOk writes them
 * back once CheckRange passes; the variable choices travel through the three DataVarInfo fields
 * between those steps. OnApply commits through the update delegate, then swaps in a deep clone and
 * reloads so editing can go on. The static helpers draw the dial background and size the needle
 * and axis pictures from the control size, and OnOk passes the same sizes to the style pickers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Dashboard
{
    /// <summary>
    /// 仪表盘属性对话框：地址、量程、弧形角度与方向、样式（表盘、表针、中轴）、刻度、警告、安全、位置
    /// </summary>
    public partial class DashBoardForm : HMIBaseForm
    {
        private DashboardData unit;
        /// <summary>
        /// Variable choices from the address buttons. InitRegButtonName fills them on load and
        /// SetVarId on click, and OnOk then passes them to the PartHelper updates.
        /// </summary>
        private DataVarInfo ctlSignVarInfo = null;
        private DataVarInfo maxVarInfo = null;
        private DataVarInfo minVarInfo = null;

        /// <summary>
        /// After an Apply, this is the deep clone the dialog went on editing, not the object passed
        /// to the constructor.
        /// </summary>
        public DashboardData DashBoardUnit
        {
            get { return unit; }
            set { unit = value; }
        }

        public DashBoardForm(DashboardData unit, UpdatePropertyDel del, bool isoncreat)
        {
            this.unit = unit;
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Each style picker lists any file in its own folder under the program's Resource\Pic
            // directory.
            string dir = HMIBaseTool.Ins.Env.AppRootDir + @"Resource\Pic\";
            cmbDashBoardStyle.ImageFileFolder = dir + "DashBoard";
            cmbDashBoardStyle.FileMatchString = "*.*";
            cmbWatchHandleStyle.ImageFileFolder = dir + "DashBoardHandle";
            cmbWatchHandleStyle.FileMatchString = "*.*";
            cmbAxisStyle.ImageFileFolder = dir + "DashBoardAxis";
            cmbAxisStyle.FileMatchString = "*.*";
            // Form_load runs on Load and runs again after each Apply.
            Load += Form_load;
            updatePropertyDel = del;
            // Apply starts disabled for a new control; for an existing one, PartHelper.UpdateEvent
            // is also called with the form.
            SetBtnApplyEnable(!isoncreat);
            if (!isoncreat)
            {
                PartHelper.UpdateEvent(this);
            }
        }

        #region 表盘图片

        /// <summary>
        /// 表盘背景：表盘样式画成 size 大小；切割环时只留起止角度之间的扇形
        /// </summary>
        public static Image DrawCuttedBoarder(DashboardData unit, Size size)
        {
            // Dimensions are kept at least 1 because Bitmap refuses a zero width or height; the
            // caller owns the returned bitmap.
            var bmp = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
            using (var back = ProjectControl.Instance.ProjectResourceControl.GetImage(unit.DashBoardStyle, bmp.Size))
            using (var g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (unit.IsCuttedBoarder)
                {
                    // The sweep runs from the start angle to the end angle, wrapping at 360. Start
                    // 135 and end 45 give -90, which is raised to 270; equal angles give 0, which
                    // is raised to a full 360.
                    int sweep = unit.EndAngle - unit.StartAngle;
                    if (sweep <= 0) sweep += 360;
                    using (var path = new GraphicsPath())
                    {
                        // 方向 0 顺时针，1 逆时针
                        path.AddPie(0, 0, bmp.Width, bmp.Height, unit.StartAngle, unit.ArcDirection == 0 ? sweep : -sweep);
                        // The clip is set before the style image is drawn, so only the pie area
                        // receives it.
                        g.SetClip(path);
                    }
                }
                // With no style image, the bitmap is returned without a background drawn on it.
                if (back != null)
                {
                    g.DrawImage(back, 0, 0, bmp.Width, bmp.Height);
                }
            }
            return bmp;
        }

        /// <summary>
        /// 表针图片的大小：长为短边的一半，宽为短边的十分之一（至少 2）
        /// </summary>
        public static Size CaclulateHandleSize(int width, int height)
        {
            // Width is the needle's thickness and height its length. A 200 by 120 control has a
            // shorter side of 120 and gets a 12 by 60 needle; a 10 by 10 control gets 2 by 5.
            int shorterSide = Math.Min(width, height);
            return new Size(Math.Max(2, shorterSide / 10), Math.Max(2, shorterSide / 2));
        }

        /// <summary>
        /// 中轴图片的大小：边长为短边的八分之一（至少 2）
        /// </summary>
        public static Size CaclulateAxisSize(int width, int height)
        {
            // A 200 by 120 control gives 120 / 8 = 15, so 15 by 15; when the short side is below
            // 16, the floor of 2 applies.
            int side = Math.Max(2, Math.Min(width, height) / 8);
            return new Size(side, side);
        }

        #endregion

        private void Form_load(object sender, EventArgs e)
        {
            ctrlDescPanel.SetCtrlIdAndDesc(unit);
            // InitRegButtonName also fills the ref DataVarInfo that OnOk later passes on, so it
            // has to run before OK.
            btnCtlSign.Text = PartHelper.InitRegButtonName(unit.DataCtlSign, ref ctlSignVarInfo, 2);
            chkMaxUseAddr.Checked = unit.MaxUseAddr;
            btnMaxData.Text = PartHelper.InitRegButtonName(unit.MaxData, ref maxVarInfo, 2);
            // Each number is clamped to the box's Minimum and Maximum because NumericUpDown throws
            // when Value is set outside them. A stored value out of range is replaced by the
            // nearest bound at the next OK.
            nudMaxValue.Value = Math.Max(nudMaxValue.Minimum, Math.Min(nudMaxValue.Maximum, unit.MaxValue));
            chkMinUseAddr.Checked = unit.MinUseAddr;
            btnMinData.Text = PartHelper.InitRegButtonName(unit.MinData, ref minVarInfo, 2);
            nudMinValue.Value = Math.Max(nudMinValue.Minimum, Math.Min(nudMinValue.Maximum, unit.MinValue));
            // This runs after both check boxes are set, so the right button or number box shows
            // for each bound.
            SetRangeEnable();
            // Angles are limited to 0 through 360 before they are shown.
            nudStartAngle.Value = Math.Max(0, Math.Min(360, unit.StartAngle));
            nudEndAngle.Value = Math.Max(0, Math.Min(360, unit.EndAngle));
            // Any ArcDirection other than 0 shows as counter-clockwise, and OnOk then stores it as
            // 1.
            rbDirCW.Checked = unit.ArcDirection == 0;
            rbDirCCW.Checked = unit.ArcDirection != 0;
            nudTransparency.Value = Math.Max(nudTransparency.Minimum, Math.Min(nudTransparency.Maximum, unit.Transparency));
            chkCuttedBoarder.Checked = unit.IsCuttedBoarder;
            cmbDashBoardStyle.SetValue(unit.DashBoardStyle);
            cmbWatchHandleStyle.SetValue(unit.WatchHandleStyle);
            cmbAxisStyle.SetValue(unit.AxisStyle);
            chkShowGraduate.Checked = unit.ShowGraduate;
            nudMainGraduateCount.Value = Math.Max(nudMainGraduateCount.Minimum, Math.Min(nudMainGraduateCount.Maximum, unit.MainGraduateCount));
            nudSecondaryGraduateCount.Value = Math.Max(nudSecondaryGraduateCount.Minimum, Math.Min(nudSecondaryGraduateCount.Maximum, unit.SecondaryGraduateCount));
            nudIntegerDigit.Value = Math.Max(nudIntegerDigit.Minimum, Math.Min(nudIntegerDigit.Maximum, unit.IntegerDigit));
            nudDecimalDigit.Value = Math.Max(nudDecimalDigit.Minimum, Math.Min(nudDecimalDigit.Maximum, unit.DecimalDigit));
            chkUsedAlarmLimit.Checked = unit.IsUsedAlarmLimit;
            nudUpperWarnValue.Value = Math.Max(nudUpperWarnValue.Minimum, Math.Min(nudUpperWarnValue.Maximum, unit.UpperWarnValue));
            nudLowerWarnValue.Value = Math.Max(nudLowerWarnValue.Minimum, Math.Min(nudLowerWarnValue.Maximum, unit.LowerWarnValue));
            securityPanel.SetSecureProperty(unit.Perm);
            locationPanel.SetControlSize(unit);
        }

        /// <summary>
        /// 量程为常量时最大值必须大于最小值
        /// </summary>
        private bool CheckRange()
        {
            // The range is checked only when both bounds are constants, since address values are
            // not known here. Max 100 with min 100 is refused; max 100 with min 99 passes.
            if (!chkMaxUseAddr.Checked && !chkMinUseAddr.Checked && nudMaxValue.Value <= nudMinValue.Value)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("最大值必须大于最小值"));
                return false;
            }
            return true;
        }

        protected override void OnOk()
        {
            if (!CheckRange())
            {
                // None keeps the dialog open so the range can be corrected.
                DialogResult = DialogResult.None;
                return;
            }
            unit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            // The current window's id and the control name go to every variable update below.
            int winNo = UIHelper.Ins.CurObvitec.ObvitecId;
            PartHelper.UpdateVarIdRef(unit.DataCtlSign, ctlSignVarInfo, unit.CtrlName, winNo);
            unit.MaxUseAddr = chkMaxUseAddr.Checked;
            // MaxUseAddr is assigned just before, because this call reads it from the unit; the
            // same order holds for the minimum.
            PartHelper.UpdateDataVarId(unit.MaxUseAddr, unit.MaxData, maxVarInfo, unit.CtrlName, winNo);
            unit.MaxValue = nudMaxValue.Value;
            unit.MinUseAddr = chkMinUseAddr.Checked;
            PartHelper.UpdateDataVarId(unit.MinUseAddr, unit.MinData, minVarInfo, unit.CtrlName, winNo);
            unit.MinValue = nudMinValue.Value;
            unit.StartAngle = (int)nudStartAngle.Value;
            unit.EndAngle = (int)nudEndAngle.Value;
            unit.ArcDirection = rbDirCCW.Checked ? 1 : 0;
            unit.Transparency = (int)nudTransparency.Value;
            unit.IsCuttedBoarder = chkCuttedBoarder.Checked;
            unit.ShowGraduate = chkShowGraduate.Checked;
            unit.MainGraduateCount = (int)nudMainGraduateCount.Value;
            unit.SecondaryGraduateCount = (int)nudSecondaryGraduateCount.Value;
            unit.IntegerDigit = (int)nudIntegerDigit.Value;
            unit.DecimalDigit = (int)nudDecimalDigit.Value;
            unit.IsUsedAlarmLimit = chkUsedAlarmLimit.Checked;
            unit.UpperWarnValue = nudUpperWarnValue.Value;
            unit.LowerWarnValue = nudLowerWarnValue.Value;
            // The size has to be read back from the location panel before the picture sizes below,
            // which are computed from unit.Width and unit.Height.
            locationPanel.GetControlSize(unit);
            Size handleSize = CaclulateHandleSize(unit.Width, unit.Height);
            Size axisSize = CaclulateAxisSize(unit.Width, unit.Height);
            // Each picker gets the size its picture is drawn at: the full control for the dial,
            // and the helper sizes for the needle and axis.
            cmbDashBoardStyle.GetValue(unit.Width, unit.Height);
            cmbWatchHandleStyle.GetValue(handleSize.Width, handleSize.Height);
            cmbAxisStyle.GetValue(axisSize.Width, axisSize.Height);
            securityPanel.GetSecureProperty(unit.Perm, unit.CtrlName);
            // Base OK runs last, after every field has been written.
            base.OnOk();
        }

        protected override void OnApply()
        {
            base.OnApply();
            // Checking here lets an invalid range return before anything is written to the unit or
            // sent to the control.
            if (!CheckRange())
            {
                return;
            }
            OnOk();
            // The edited object goes to the control through the delegate given to the constructor.
            // The next line then switches to a deep clone, so later edits cannot alter what was
            // just applied.
            updatePropertyDel(unit, 0);
            unit = ObjectClone.DeepClone(unit);
            // Reloads the controls from the clone, which also refreshes the DataVarInfo fields.
            Form_load(this, new EventArgs());
            // Redraws the control's rectangle on the current screen so the applied settings show
            // at once.
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(new Rectangle(unit.X, unit.Y, unit.Width, unit.Height));
            // Keeps the dialog open after Apply, whatever result OnOk left.
            DialogResult = DialogResult.None;
            // Apply stays disabled until a later change enables it again.
            SetBtnApplyEnable(false);
        }

        private void SetRangeEnable()
        {
            // Each bound shows either its address button or its constant box, never both.
            btnMaxData.Visible = chkMaxUseAddr.Checked;
            nudMaxValue.Visible = !chkMaxUseAddr.Checked;
            btnMinData.Visible = chkMinUseAddr.Checked;
            nudMinValue.Visible = !chkMinUseAddr.Checked;
        }

        private void chkUseAddr_CheckedChanged(object sender, EventArgs e)
        {
            SetRangeEnable();
        }

        private void btnCtlSign_Click(object sender, EventArgs e)
        {
            // The chosen variable is held in ctlSignVarInfo until OnOk, and the click enables
            // Apply.
            PartHelper.SetVarId(btnCtlSign, unit.DataCtlSign, ref ctlSignVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        private void btnMaxData_Click(object sender, EventArgs e)
        {
            // Same pattern for the maximum; the choice takes effect only if MaxUseAddr is checked
            // at OK.
            PartHelper.SetVarId(btnMaxData, unit.MaxData, ref maxVarInfo, 0);
            SetBtnApplyEnable(true);
        }

        private void btnMinData_Click(object sender, EventArgs e)
        {
            PartHelper.SetVarId(btnMinData, unit.MinData, ref minVarInfo, 0);
            SetBtnApplyEnable(true);
        }
    }
}
