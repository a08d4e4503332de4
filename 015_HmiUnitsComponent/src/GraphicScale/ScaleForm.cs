/*
 * Edits a graphic scale unit in a dialog. The constructor stores the unit and fills the two fixed
 * combo lists, Load copies the unit's settings into the controls through the Set methods, and OK
 * or Apply validate the mark range and copy the controls back through the matching Get methods.
 * Values read from the unit are clamped to each control's range before assignment. Apply sends the
 * edited unit through updatePropertyDel, continues on the object ObjectClone.DeepClone returns and
 * reloads the controls from it. The mark maximum and minimum each come from either a constant or a
 * variable, whose chosen info is kept in maxVarInfo and minVarInfo until saving.
 */
using System;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Tool;
using Hmi.UI;
using Hmi.UI.Forms;

using System.ComponentModel;

namespace Hmi.Units.Component.GraphicScale
{
    /// <summary>
    /// Settings dialog for a graphic scale unit: type, line, major and secondary scales, marks,
    /// security and position.
    /// </summary>
    public partial class ScaleForm : HMIBaseForm
    {
        #region 字段，属性
        /// <summary>
        /// gui模块的绑定配置数据
        /// </summary>
        public ScaleUnit ScaleUnit { get => scaleUnit; set => scaleUnit = value; }
        /// <summary>
        /// The unit every Set method reads and every Get method writes; OnApply replaces it with
        /// the DeepClone result after sending it through updatePropertyDel.
        /// </summary>
        private ScaleUnit scaleUnit;
        /// <summary>
        /// Filled by InitRegButtonName during Load and by SetVarId when the maximum button is
        /// clicked, then handed to UpdateDataVarId in GetScaleMark.
        /// </summary>
        private DataVarInfo maxVarInfo = null;
        /// <summary>
        /// Same role as maxVarInfo, but for the mark minimum variable.
        /// </summary>
        private DataVarInfo minVarInfo = null;
        #endregion

        #region 函数
        /// <summary>
        /// 名称：ScaleForm
        /// 返回值：无
        /// </summary>

        public ScaleForm(ScaleUnit unit, UpdatePropertyDel updateProperty, bool isoncreat)
            : base()
        {

            // Assigned before InitializeComponent so the unit is already set when Load later calls
            // SetForm.
            scaleUnit = unit;

            InitializeComponent();

            // Runs after InitializeComponent because the control texts it sets only exist once the
            // designer code has built the controls.
            LanguageHelper.Ins.SetControlLaunguage(this);

            updatePropertyDel = updateProperty;

            // The combo lists must be filled before Load, since SetScaleLine and SetScaleMark
            // clamp SelectedIndex against Items.Count.
            InitScaleTypeComboboxData();
            // Only rdbCircular is wired here; its handler enables or disables the two angle boxes.
            rdbCircular.CheckedChanged += (sender, e) => rdbCircular_CheckedChanged();

            // The controls are filled on Load rather than in the constructor, so they show the
            // unit's state when the dialog is first shown.
            Load += (sender, e) => SetForm();

            // When the dialog opens to create a unit, Apply starts disabled; when editing an
            // existing unit it starts enabled.
            SetBtnApplyEnable(!isoncreat);

            if (!isoncreat)

            {

                // Called only when editing an existing unit.
                PartHelper.UpdateEvent(this);

            }

        }

        /// <summary>
        /// 名称：InitScaleTypeComboboxData
        /// 功能：初始化combobox的类型
        /// 返回值：无
        /// </summary>
        private void InitScaleTypeComboboxData()
        {
            cmbLineStyle.Items.Clear();
            // The position of each entry is the value stored in the unit's LineStyle, so
            // reordering the list changes how saved units are read.
            cmbLineStyle.Items.AddRange(new object[] { "实线", "虚线", "点线", "点划线", "双点划线" });
            cmbMarkPlace.Items.Clear();
            // As with the line styles, the entry index is the stored MarkPlace value.
            cmbMarkPlace.Items.AddRange(new object[] { "外侧", "内侧" });
        }
        /// <summary>
        /// 名称：SetForm
        /// 功能：每次打开窗口，根据变量更新页面信息
        /// </summary>
        private void SetForm()
        {
            // Loads the identifier and description panel first, then each settings group; the
            // group order matters only for the explicit enable-state calls at the end of each
            // group.
            ctrlDescPanel.SetCtrlIdAndDesc(scaleUnit);
            SetScaleType();
            SetScaleLine();
            SetScaleMark();
            SetPositionModule();
            SetSecurityModule();
        }

        private void SetScaleType()
        {

            // Exactly one scale type radio is checked per value; an unlisted ScaleType leaves all
            // five unchecked, and GetScaleType would then save Horizontal.
            rdbHorizion.Checked = scaleUnit.ScaleType == ScaleType.Horizontal;

            rdbVertical.Checked = scaleUnit.ScaleType == ScaleType.Vertical;

            rdbUpperSemicircle.Checked = scaleUnit.ScaleType == ScaleType.UpperSemicircle;

            rdbLowerSemicircle.Checked = scaleUnit.ScaleType == ScaleType.LowerSemicircle;

            rdbCircular.Checked = scaleUnit.ScaleType == ScaleType.Circular;

            // NumericUpDown.Value throws when assigned outside Minimum..Maximum, so the stored
            // angle is clamped first; for a 0..360 range, a stored 400 shows as 360 and a stored
            // -10 shows as 0.
            nudStartAngle.Value = Math.Max(nudStartAngle.Minimum, Math.Min(nudStartAngle.Maximum, scaleUnit.CircularStartAngle));

            nudEndAngle.Value = Math.Max(nudEndAngle.Minimum, Math.Min(nudEndAngle.Maximum, scaleUnit.CircularEndAngle));

            // Called directly because assigning the same Checked value as before raises no
            // CheckedChanged, so the angle boxes' enabled state would otherwise not match the
            // loaded type.
            SelectedUserDefineCircular();

        }

        private void SetScaleLine()
        {

            cbcpLineColor.Color = ConvertHelper.IntToColor(scaleUnit.LineColor);

            // Clamps the stored style into a valid index: with the five entries, -1 selects index
            // 0 and 9 selects index 4.
            cmbLineStyle.SelectedIndex = Math.Max(0, Math.Min(cmbLineStyle.Items.Count - 1, scaleUnit.LineStyle));

            nudLineWidth.Value = Math.Max(nudLineWidth.Minimum, Math.Min(nudLineWidth.Maximum, scaleUnit.LineWidth));

            chkDisplayAxis.Checked = scaleUnit.IsDisplayAxis;

            nudMajorScaleCount.Value = Math.Max(nudMajorScaleCount.Minimum, Math.Min(nudMajorScaleCount.Maximum, scaleUnit.MajorScaleCutCount));

            nudMajorScaleLength.Value = Math.Max(nudMajorScaleLength.Minimum, Math.Min(nudMajorScaleLength.Maximum, scaleUnit.MajorScaleLineLength));

            chkSecondaryScaleEnable.Checked = scaleUnit.UseSecondaryScale;

            nudSecondaryScaleCount.Value = Math.Max(nudSecondaryScaleCount.Minimum, Math.Min(nudSecondaryScaleCount.Maximum, scaleUnit.SecondaryScaleCutCount));

            nudSecondaryScaleLength.Value = Math.Max(nudSecondaryScaleLength.Minimum, Math.Min(nudSecondaryScaleLength.Maximum, scaleUnit.SecondaryScaleLength));

            // Called directly, like SelectedUserDefineCircular, so the secondary count and length
            // boxes are enabled only when the secondary scale is on, even if Checked did not
            // change.
            chkSecondaryScaleEnable_CheckedChanged(this, EventArgs.Empty);

        }

        private void SetScaleMark()
        {

            chkMarkEnable.Checked = scaleUnit.IsDisplayMark;

            nudMarkIntegerNumber.Value = Math.Max(nudMarkIntegerNumber.Minimum, Math.Min(nudMarkIntegerNumber.Maximum, scaleUnit.MarkIntegerNumber));

            nudMarkDecimalNumber.Value = Math.Max(nudMarkDecimalNumber.Minimum, Math.Min(nudMarkDecimalNumber.Maximum, scaleUnit.MarkDecimalNumber));

            chkMaxUseRegister.Checked = scaleUnit.IsMarkMaxValueUseRegister;

            // MarkMaxValue is a double, so the decimal bounds are converted to double for the
            // clamp and the result back to decimal for the control.
            nudMarkMaxValue.Value = (decimal)Math.Max((double)nudMarkMaxValue.Minimum, Math.Min((double)nudMarkMaxValue.Maximum, scaleUnit.MarkMaxValue));

            // Fills maxVarInfo through the ref argument and returns the button caption for the
            // stored variable reference.
            btnMaxVar.Text = PartHelper.InitRegButtonName(scaleUnit.MarkMaxValueVarIdRef, ref maxVarInfo, 2);

            chkMinUseRegister.Checked = scaleUnit.IsMarkMinValueUseRegister;

            nudMarkMinValue.Value = (decimal)Math.Max((double)nudMarkMinValue.Minimum, Math.Min((double)nudMarkMinValue.Maximum, scaleUnit.MarkMinValue));

            btnMinVar.Text = PartHelper.InitRegButtonName(scaleUnit.MarkMinValueVarIdRef, ref minVarInfo, 2);

            chkReserveMark.Checked = scaleUnit.IsReserveMark;

            // Clamped like cmbLineStyle: indexes below 0 become 0 and above 1 become 1.
            cmbMarkPlace.SelectedIndex = Math.Max(0, Math.Min(cmbMarkPlace.Items.Count - 1, scaleUnit.MarkPlace));

            // Applied directly so the mark group's enabled state and the constant/variable
            // controls' visibility match the loaded flags.
            chkMarkEnable_CheckedChanged(this, EventArgs.Empty);

        }

        private void SetPositionModule()
        {

            locationPanel.SetControlSize(scaleUnit);

        }

        private void SetSecurityModule()
        {

            securityPanel.SetSecureProperty(scaleUnit.Perm);

        }

        protected override void OnApply()
        {
            // The base Apply runs before validation, so it is not undone when CheckValue later
            // fails.
            base.OnApply();
            if (!CheckValue())
            {
                return;
            }
            // Reuses OnOk to copy every control into scaleUnit; OnOk repeats CheckValue, which
            // passes here because it just passed.
            OnOk();
            // Sends the updated unit to the owner with 0 as the second argument.
            updatePropertyDel(scaleUnit, 0);
            // From here on the dialog edits the object DeepClone returns, not the one just passed
            // to updatePropertyDel.
            scaleUnit = ObjectClone.DeepClone(scaleUnit);
            // Reloads all controls from the clone so they show exactly what was stored.
            SetForm();
            // Resets any result that base.OnOk may have set, so a modal dialog stays open after
            // Apply.
            DialogResult = DialogResult.None;
            // Apply stays disabled until a variable button is clicked again.
            SetBtnApplyEnable(false);
        }

        protected override void OnOk()
        {
            // On failure nothing is copied into the unit and base.OnOk is skipped.
            if (!CheckValue())
            {
                // DialogResult.None keeps a modal dialog open so the user can correct the range.
                DialogResult = DialogResult.None;
                return;
            }
            // Copies the description first, then each group in the same order SetForm loads them,
            // with base.OnOk last.
            scaleUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            GetScaleType();
            GetScaleLine();
            GetScaleMark();
            GetPositionModule();
            GetSecurityModule();
            base.OnOk();
        }
        #endregion
        /// <summary>
        /// 刻度数字的最大值必须大于最小值（两者都为常量时）
        /// </summary>
        private bool CheckValue()
        {
            // The range is checked only when marks are shown and both ends are constants; for
            // example, max 10 and min 10 fail, as do max 5 and min 8, while a variable at either
            // end skips the check.
            if (chkMarkEnable.Checked && !chkMaxUseRegister.Checked && !chkMinUseRegister.Checked && nudMarkMaxValue.Value <= nudMarkMinValue.Value)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("最大值必须大于最小值"));
                return false;
            }
            return true;
        }

        private void GetScaleType()
        {

            // Radios are tested in this order, and Horizontal is saved when none of the other four
            // is checked.
            if (rdbVertical.Checked) scaleUnit.ScaleType = ScaleType.Vertical;

            else if (rdbUpperSemicircle.Checked) scaleUnit.ScaleType = ScaleType.UpperSemicircle;

            else if (rdbLowerSemicircle.Checked) scaleUnit.ScaleType = ScaleType.LowerSemicircle;

            else if (rdbCircular.Checked) scaleUnit.ScaleType = ScaleType.Circular;

            else scaleUnit.ScaleType = ScaleType.Horizontal;

            // The angles are saved whatever the type, though the boxes are only editable for the
            // circular type.
            scaleUnit.CircularStartAngle = (int)nudStartAngle.Value;

            scaleUnit.CircularEndAngle = (int)nudEndAngle.Value;

        }

        private void GetScaleLine()
        {

            scaleUnit.LineColor = ConvertHelper.ColorToInt(cbcpLineColor.Color);

            // Saves the selected list position; -1 would be stored if nothing were selected.
            scaleUnit.LineStyle = cmbLineStyle.SelectedIndex;

            scaleUnit.LineWidth = (int)nudLineWidth.Value;

            scaleUnit.IsDisplayAxis = chkDisplayAxis.Checked;

            scaleUnit.MajorScaleCutCount = (int)nudMajorScaleCount.Value;

            scaleUnit.MajorScaleLineLength = (int)nudMajorScaleLength.Value;

            scaleUnit.UseSecondaryScale = chkSecondaryScaleEnable.Checked;

            scaleUnit.SecondaryScaleCutCount = (int)nudSecondaryScaleCount.Value;

            scaleUnit.SecondaryScaleLength = (int)nudSecondaryScaleLength.Value;

        }

        private void GetScaleMark()
        {

            // The current ObvitecId is passed to both UpdateDataVarId calls together with the
            // unit's CtrlName.
            int winNo = UIHelper.Ins.CurObvitec.ObvitecId;

            scaleUnit.IsDisplayMark = chkMarkEnable.Checked;

            scaleUnit.MarkIntegerNumber = (int)nudMarkIntegerNumber.Value;

            scaleUnit.MarkDecimalNumber = (int)nudMarkDecimalNumber.Value;

            scaleUnit.IsMarkMaxValueUseRegister = chkMaxUseRegister.Checked;

            // The constant is saved even when the maximum comes from a variable, so switching back
            // restores it.
            scaleUnit.MarkMaxValue = (double)nudMarkMaxValue.Value;

            // Passes the flag, the unit's variable reference and maxVarInfo so the reference is
            // updated according to whether a variable is in use.
            PartHelper.UpdateDataVarId(scaleUnit.IsMarkMaxValueUseRegister, scaleUnit.MarkMaxValueVarIdRef, maxVarInfo, scaleUnit.CtrlName, winNo);

            scaleUnit.IsMarkMinValueUseRegister = chkMinUseRegister.Checked;

            scaleUnit.MarkMinValue = (double)nudMarkMinValue.Value;

            PartHelper.UpdateDataVarId(scaleUnit.IsMarkMinValueUseRegister, scaleUnit.MarkMinValueVarIdRef, minVarInfo, scaleUnit.CtrlName, winNo);

            scaleUnit.IsReserveMark = chkReserveMark.Checked;

            scaleUnit.MarkPlace = cmbMarkPlace.SelectedIndex;

        }

        private void GetSecurityModule()
        {

            // Writes the security panel's settings into the unit's Perm object, tagged with
            // CtrlName.
            securityPanel.GetSecureProperty(scaleUnit.Perm, scaleUnit.CtrlName);

        }

        private void GetPositionModule()
        {

            // The location panel writes the position and size back into the unit, mirroring
            // SetPositionModule.
            locationPanel.GetControlSize(scaleUnit);

        }
        private void ScaleForm_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void rdbHorizion_CheckedChanged()
        {

        }
        private void rdbVertical_CheckedChanged()
        {

        }

        private void rdbUpperSemicircle_CheckedChanged()
        {

        }

        private void rdbLowerSemicircle_CheckedChanged()
        {

        }

        private void rdbCircular_CheckedChanged()
        {

            // Keeps the angle boxes' enabled state tied to the circular radio whenever its Checked
            // value changes.
            SelectedUserDefineCircular();

        }

        private void SelectedUserDefineCircular()
        {

            // Start and end angles are editable only for the full circle type.
            nudStartAngle.Enabled = nudEndAngle.Enabled = rdbCircular.Checked;

        }

        private void nudMajorScaleCount_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chkSecondaryScaleEnable_CheckedChanged(object sender, EventArgs e)
        {

            // Both secondary boxes follow the checkbox; their values are still saved when
            // disabled.
            nudSecondaryScaleCount.Enabled = nudSecondaryScaleLength.Enabled = chkSecondaryScaleEnable.Checked;

        }

        private void chkMarkEnable_CheckedChanged(object sender, EventArgs e)
        {

            // The whole value group is disabled when marks are off, but its values are still read
            // and saved.
            grpMarkValue.Enabled = chkMarkEnable.Checked;

            // Each limit shows either its variable button or its constant box, never both,
            // depending on the use-register checkbox.
            btnMaxVar.Visible = chkMaxUseRegister.Checked;

            nudMarkMaxValue.Visible = !chkMaxUseRegister.Checked;

            btnMinVar.Visible = chkMinUseRegister.Checked;

            nudMarkMinValue.Visible = !chkMinUseRegister.Checked;

        }

        private void SetDataTypeAndFormat(DataTypeAndFormatChangeEventArgs args)
        {

        }

        /// <summary>
        /// 是否锁定刻度数字中的小数位数
        /// </summary>
        private void chkLocked_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void xjVarInfoMaxValue_ValueChanged(object sender, EventArgs e)
        {

        }

        private void xjVarInfoMinValue_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 名称：SetDataType
        /// 功能：设置操作指示符变量的类型
        /// </summary>
        private void SetDataType()
        {

        }

        private void nudMajorScaleLength_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnMaxVar_Click(object sender, EventArgs e)
        {
            // SetVarId updates the button and maxVarInfo through the ref argument; the unit itself
            // changes only when OK or Apply runs GetScaleMark.
            PartHelper.SetVarId(btnMaxVar, scaleUnit.MarkMaxValueVarIdRef, ref maxVarInfo, 0);
            // Enables Apply after a variable is picked, the only place in this form that turns it
            // back on.
            SetBtnApplyEnable(true);
        }

        private void btnMinVar_Click(object sender, EventArgs e)
        {
            // Same as the maximum button, but for the minimum variable and minVarInfo.
            PartHelper.SetVarId(btnMinVar, scaleUnit.MarkMinValueVarIdRef, ref minVarInfo, 0);
            SetBtnApplyEnable(true);
        }
    }
}
