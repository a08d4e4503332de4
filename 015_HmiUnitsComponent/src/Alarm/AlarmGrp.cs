using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.UI.Forms;

namespace Hmi.Units.Component.Alarm
{
    /// <summary>
    /// 报警组: one group of the alarm registration dialog (Id, name shown as Text), and the dialog
    /// that adds a group to AlarmConfig.SystemAlarmLst or renames one.
    /// </summary>
    public class AlarmGrp : HMIBaseForm
    {
        private readonly AlarmGrp group;
        private readonly AlarmConfig config;
        private TextBox txtName;

        public int Id { get; private set; }

        /// <summary>报警组名称</summary>
        public string Grpdes { get; set; }

        public AlarmGrp(int id, string name)
        {
            Id = id;
            Grpdes = Text = name;
        }

        /// <summary>增加报警组</summary>
        public AlarmGrp(Form owner, AlarmConfig config) : this(null, owner, config)
        {
        }

        /// <summary>修改报警组</summary>
        public AlarmGrp(AlarmGrp group, Form owner, AlarmConfig config)
        {
            this.group = group;
            this.config = config;
            Owner = owner;
            Text = "报警组";
            ClientSize = new System.Drawing.Size(300, 90);
            txtName = new TextBox { Dock = DockStyle.Top, Text = group?.Grpdes ?? string.Empty };
            Controls.Add(txtName);
        }

        /// <summary>An empty name is refused and the dialog stays open.</summary>
        protected override void OnOk()
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("报警组名称不能为空");
                DialogResult = DialogResult.None;
                return;
            }
            if (group != null)
            {
                group.Grpdes = group.Text = name;
                return;
            }
            int id = config.SystemAlarmLst.Count == 0 ? 0 : config.SystemAlarmLst.Max(g => g.Id) + 1;
            config.SystemAlarmLst.Add(new AlarmGrp(id, name));
        }
    }
}
