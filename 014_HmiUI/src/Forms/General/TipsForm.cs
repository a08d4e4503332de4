using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Var;

namespace Hmi.UI.Forms.General
{
    /// <summary>A small tip under a storage panel's "HMI export" label: the registers that the export uses, one a line. Any click or key closes it.</summary>
    public class TipsForm : Form
    {
        public TipsForm(DataVarInfo[] exportVarInfos, int type)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            Text = LanguageHelper.Ins.GetValueFromText("HMI导出寄存器");
            var lines = (exportVarInfos ?? new DataVarInfo[0]).Where(v => v != null)
                .Select((v, i) => string.Format("{0}. {1}", i + 1, ProjectControl.Instance.ProjectDeviceControl.GetVarName(v)));
            var label = new Label { Dock = DockStyle.Fill, Padding = new Padding(8), Text = string.Join("\r\n", lines) };
            Controls.Add(label);
            ClientSize = new Size(220, 24 + 18 * exportVarInfos.Length);
            label.Click += (s, e) => Close();
            KeyDown += (s, e) => Close();
            Deactivate += (s, e) => Close();
        }
    }
}
