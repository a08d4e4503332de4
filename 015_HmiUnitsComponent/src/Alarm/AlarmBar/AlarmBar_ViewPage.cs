/*
 * Edits how an alarm bar looks: whether it has a border and the border colour, whether it is
 * filled, the fill colour and transparency, and the font style. CurPageInit wires handlers that
 * show or hide the colour inputs and keep the track bar and the percent box in step, then loads
 * the unit's values into the controls. OnOK copies the control values back into the unit, and
 * OnCancel leaves the unit untouched. Transparency is stored on the track bar's 0–255 scale, while
 * the numeric box shows it as a percent.
 */
using Hmi.UI;
using Hmi.UI.CustomControls;
using Hmi.UI.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using OfficePickers.ColorPicker;


namespace Hmi.Units.Component.Alarm.AlarmBar
    {
    public partial class AlarmBar_ViewPage : BasePage
        {
        #region 1.Properties  

        /// <summary>
        /// 2.当前单元
        /// </summary>
        private AlarmBarUnit alarmBarUnit;

        /// <summary>
        /// Hmi基类
        /// </summary>
        private Hmi.Project.Units.Comm.BaseUnit baseUnit = new Hmi.Project.Units.Comm.BaseUnit();
        public Hmi.Project.Units.Comm.BaseUnit XjBaseUnit
            {
            get { return baseUnit; }
            set { baseUnit = value; }
            }
        #endregion

        #region 2.Ctors

        /// <summary>
        /// 构造函数一
        /// </summary>
        /// <param name="baseUnit">参数</param>
        public AlarmBar_ViewPage(Hmi.Project.Units.Comm.BaseUnit baseUnit)
            {
            InitializeComponent();
            BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            this.alarmBarUnit = baseUnit as AlarmBarUnit;
            CurPageInit();
            }

        #endregion

        #region 3.Privates

        protected override void CurPageInit()
            {
            // The handlers and the 0–255 track-bar range are set up before CtrlInit loads the
            // unit, so the stored transparency is assigned within that range and not the
            // designer's 0–100.
            RegisterEvent();
            CtrlInit();
            base.CurPageInit();
            }

        private void CtrlInit()
            {
            GetViewProperty();
            }
        /// <summary>
        /// 事件注册
        /// </summary>
        private void RegisterEvent()
            {

            // Unticking the border check hides only the colour input; SetViewProperty still reads
            // and saves the border colour.
            this.chkBorder.CheckedChanged += (object sender, EventArgs e) =>
                {
                this.cmbBorderColor.Visible = this.chkBorder.Checked;
                };
            this.chkFill.CheckedChanged += (object sender, EventArgs e) =>
                {
                this.grpFill.Visible = this.chkFill.Checked;
                };
            BingTrackBarEvent();
            }

        private void RadioButton_Check(object sender, EventArgs e)
            {
            RadioButton radio = sender as RadioButton;
            switch (radio.Name)
                {
                case "rdoColor":
                    break;
                case "rdoPic":
                    break;
                default:
                    break;
                }
            }

        private void BingTrackBarEvent()
            {
            // Widening the designer's 0–100 range to 0–255 makes a track-bar value an alpha byte,
            // and the percent box holds value*100/255. For example, 128 shows as about 50.2.
            this.TransparencyTrackBar.MaxValue = 255;
            this.TransparencyTrackBar.MinValue = 0;
            this.TransparencyTrackBar.Value = 0;
            this.TransparencyTrackBar.ValueChanged += (object sender, EventArgs e) =>
            {
                this.nudTransparency.Value =
                    (decimal)(this.TransparencyTrackBar.Value * 100f / 255f);
            };
            this.nudTransparency.ValueChanged += (object sender, EventArgs e) =>
            {
                // Writing back only when the gap exceeds one alpha step stops the two handlers
                // from feeding each other. Typing 60 gives alpha 153, the track bar moves to 153
                // and sets the box back to 60, which again gives 153, so the loop ends. Typing 50
                // with the track bar at 128 gives 127.5, which is within one, so nothing changes.
                float alpha = (float)this.nudTransparency.Value * 255 / 100;
                if (Math.Abs(alpha - this.TransparencyTrackBar.Value) > 1)
                {
                    this.TransparencyTrackBar.Value = alpha;
                }

            };
            }

        private void GetViewProperty()
            {
            this.RegisterEvent();
            this.chkBorder.Checked = this.alarmBarUnit.IsBorder;
            (this.cmbBorderColor.InputBox as ComboBoxColorPicker).Color
                = ConvertHelper.IntToColor(this.alarmBarUnit.BorderColor);
            this.chkFill.Checked = this.alarmBarUnit.IsFill;
            (this.cmbFillColor.InputBox as ComboBoxColorPicker).Color
                = Hmi.BaseTool.ConvertHelper.IntToColor(this.alarmBarUnit.FillColor);
            // The stored value is on the 0–255 scale, the same scale SetViewProperty writes back.
            this.TransparencyTrackBar.Value = this.alarmBarUnit.Transparency;

            this.pnlFontStyle.SetFontProperty(this.alarmBarUnit.AlarmBarFont);

            }

        private void SetViewProperty()
            {
            this.alarmBarUnit.IsBorder = this.chkBorder.Checked;
            // Colours are stored as ints through ConvertHelper, the reverse of the IntToColor
            // calls in GetViewProperty.
            this.alarmBarUnit.BorderColor =
                ConvertHelper.ColorToInt((this.cmbBorderColor.InputBox as ComboBoxColorPicker).Color);
            this.alarmBarUnit.IsFill = this.chkFill.Checked;
            this.alarmBarUnit.FillColor =
                ConvertHelper.ColorToInt((this.cmbFillColor.InputBox as ComboBoxColorPicker).Color);
            this.alarmBarUnit.Transparency = this.TransparencyTrackBar.Value;

            this.alarmBarUnit.AlarmBarFont = this.pnlFontStyle.GetFontProperty();

            }

        private void SetAlarmWinUint()
            {
            SetViewProperty();
            }
        #endregion

        #region 4.Publics
        /// <summary>
        /// The controls are copied into the unit before base.OnOK. Cancelling skips this step, so
        /// any edits made on the page are dropped.
        /// </summary>
        public override void OnOK()
            {
            SetAlarmWinUint();
            base.OnOK();
            }

        public override void OnCancel()
            {
            base.OnCancel();
            }
        #endregion

        #region 5.Overrides

        #endregion
        }
    }
