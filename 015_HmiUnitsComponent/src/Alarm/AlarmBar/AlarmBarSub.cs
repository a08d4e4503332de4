/*
 * Builds the property dialog for an alarm bar. The constructor localizes the form's controls and
 * keeps the given unit, then creates four tab pages (basic, display, security and position) that
 * all share that same unit instance, so an edit made on any page changes the same object. Pages
 * are added in list order after the main page is set up.
 */
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Enums;
using Hmi.UI;
using Hmi.UI.Forms;
using System.Collections.Generic;
using System.Windows.Forms;
using TabPageName = Hmi.Project.Enums.GeneralEnum.TabPageName;

namespace Hmi.Units.Component.Alarm.AlarmBar
{
    public partial class AlarmBarSub : HMIBaseForm
    {
        private AlarmBarUnit alarmBarUnit;
        public AlarmBarUnit AlarmBarProperty
        {
            get
            {
                // When the field is null, each get returns a new unit that is not stored, so the
                // field stays null.
                if (alarmBarUnit == null)
                    return new AlarmBarUnit();
                return alarmBarUnit;
            }
            set { alarmBarUnit = value; }
        }

        public AlarmBarSub(AlarmBarUnit alarmBarUnit)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            // The field must be set before InitFrm, because every page is built from it. The
            // property's null fallback is not used here, so a null argument reaches the pages as
            // null.
            this.alarmBarUnit = alarmBarUnit;
            InitFrm();
        }

        private void InitFrm()
        {
            base.InitMainPag(this);
            List<BasePage> tabPageLst = new List<BasePage>()
            {
                new AlarmBar_BasicPage(alarmBarUnit){ Tag = TabPageName.基本属性},
                new AlarmBar_ViewPage(alarmBarUnit){ Tag = TabPageName.显示, },
                new AlarmBar_SafePage(alarmBarUnit){ Tag = TabPageName.安全设置},
                new AlarmBar_PosPage(alarmBarUnit){ Tag = TabPageName.位置}
            };

            foreach (BasePage tabPage in tabPageLst)
            {
                AddSubPage(tabPage);
            }
        }
    }

}
