/*
 * Edits the position and size of an alarm bar unit through a docked LocationPanel. The constructor
 * builds the controls, applies the UI language, keeps the unit and calls CurPageInit, which hands
 * the unit to the panel. OnOK hands the unit to the panel again so it can take the edited values
 * before the base OK handling runs. OnCancel passes straight to the base.
 */
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.CustomControls;
using Hmi.UI.UserControls;
using System.ComponentModel;
using System.Windows.Forms;


namespace Hmi.Units.Component.Alarm.AlarmBar
    {
    public partial class AlarmBar_PosPage : BasePage
        {
        #region 1.Properties  

        /// <summary>
        /// 2.当前单元
        /// </summary>
        private AlarmBarUnit alarmBarUnit;

        /// <summary>
        /// Hmi基类
        /// </summary>
        private BaseUnit baseUnit = new BaseUnit();
        public BaseUnit XjBaseUnit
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
        public AlarmBar_PosPage(BaseUnit baseUnit)
            {
            InitializeComponent();
            BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            // The as-cast gives null for any BaseUnit that is not an AlarmBarUnit, and CurPageInit
            // then passes that null on to the panel.
            this.alarmBarUnit = baseUnit as AlarmBarUnit;
            CurPageInit();
            }

        #endregion

        #region 3.Privates

        protected override void CurPageInit()
            {
            CtrlInit();
            base.CurPageInit();
            }

        private void CtrlInit()
            {
            this.locationPanel1.SetControlSize(this.alarmBarUnit);
            }

        private void SetAlarmWinUint()
            {
            this.locationPanel1.GetControlSize(this.alarmBarUnit);
            }
        #endregion

        #region 4.Publics

        /// <summary>
        /// The panel is read before base.OnOK runs, so the unit already holds the edited values by
        /// then.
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
