/*
 * Edits the permission settings of an alarm bar unit through a docked SecurityPanel. Construction
 * builds the controls, applies the UI language, keeps the unit and runs CurPageInit, which loads
 * the unit's Perm into the panel. OnOK passes Perm and CtrlName back to the panel before the base
 * OK handling, and OnCancel only calls the base.
 */
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.CustomControls;
using System.ComponentModel;
using System.Windows.Forms;


namespace Hmi.Units.Component.Alarm.AlarmBar
    {
    public partial class AlarmBar_SafePage : BasePage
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
        public AlarmBar_SafePage(BaseUnit baseUnit)
            {
            InitializeComponent();
            BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            // The unit must be an AlarmBarUnit. Any other BaseUnit becomes null here, and
            // CtrlInit's read of Perm would then throw during construction.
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
            //初始化权限控制
            this.securityPanel1.SetSecureProperty(this.alarmBarUnit.Perm);
            }

        private void SetAlarmWinUint()
            {
            //确认权限有效
            this.securityPanel1.GetSecureProperty(this.alarmBarUnit.Perm, this.alarmBarUnit.CtrlName);
            }
        #endregion

        #region 4.Publics

        public override void OnOK()
            {
            // The panel is read before base.OnOK so the permission changes are applied first.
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
