using System.Windows.Forms;
using Hmi.Project.Res;
using Hmi.UI;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Alarm.AlarmBar
{
    /// <summary>
    /// 多语言设置: edits a text in every project language; on OK, Res holds the edited copy.
    /// </summary>
    public class MultiSetFrm : HMIBaseForm
    {
        private readonly MultiLanguagePanel multiLanguagePanel = new MultiLanguagePanel { Dock = DockStyle.Fill };

        public StringRes Res { get; private set; }

        public MultiSetFrm(ref StringRes res)
        {
            Res = res;
            Text = "多语言设置";
            Controls.Add(multiLanguagePanel);
            multiLanguagePanel.BringToFront();
            multiLanguagePanel.LoadMultiLanguagePanel(res);
        }

        protected override void OnOk()
        {
            Res = multiLanguagePanel.GetStringRes();
        }
    }
}
