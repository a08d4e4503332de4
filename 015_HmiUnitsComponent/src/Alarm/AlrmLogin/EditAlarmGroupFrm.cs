/*
 * Shows the alarm groups of an AlarmConfig in a seven-column grid and opens an area picker when
 * the area column is edited. The constructor stores the config as the form context and adds one
 * row per group, in list order. DgvGroup_CellBeginEdit later reads that context back to build the
 * area dialog, so the context has to be set before any edit starts.
 */
using Hmi.UI.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.Project.Units;

namespace Hmi.Units.Component.Alarm.AlrmLogin
{
    public partial class EditAlarmGroupFrm : Hmi.UI.Forms.HMIBaseForm
    {
        private System.Windows.Forms.DataGridView DgvGroup;
 
        public EditAlarmGroupFrm(AlarmConfig alarmConfig)
        {
            InitializeComponent();
            // DgvGroup_CellBeginEdit reads this back with an "as AlarmConfig" cast, so the form
            // must be built with this constructor for that handler to work.
            HmiFormContext = alarmConfig;
            //初始化报警组界面
            DgvGroup.Rows.Clear();
            int i = 0;
            foreach (AlarmGroup group in alarmConfig.AlarmGroups)
            {
                int index = DgvGroup.Rows.Add();
                DgvGroup.Rows[index].Cells[0].Value = group.Name;
                DgvGroup.Rows[index].Cells[0].ValueType = typeof(string);
                DgvGroup.Rows[index].Cells[1].Value = group.ShortName;
                DgvGroup.Rows[index].Cells[1].ValueType = typeof(string);
                DgvGroup.Rows[index].Cells[2].Value = group.Desp;
                DgvGroup.Rows[index].Cells[2].ValueType = typeof(string);

                // The boolean is shown as display text, not as a checkbox value.
                if (group.PermitGroup)
                {
                    //true 允许组确认
                    DgvGroup.Rows[index].Cells[3].Value = "允许组确认";
                }
                else
                {
                    DgvGroup.Rows[index].Cells[3].Value = "不允许组确认";
                }
                DgvGroup.Rows[index].Cells[3].ValueType = typeof(string);
                DgvGroup.Rows[index].Cells[4].Value = group.OopId;
                DgvGroup.Rows[index].Cells[4].ValueType = typeof(int);
                // Joins the group's area names with commas, so areas named A and B show as "A,B";
                // a group with no areas gets an empty string.
                DgvGroup.Rows[index].Cells[5].Value = group.Area.Select(c => c.Name).Join(",");
                DgvGroup.Rows[index].Cells[5].ValueType = typeof(int);
                // The redundancy cell stays empty when the value is null, is -1, or names the
                // group's own position. For example, the third group (i = 2) with
                // RedundancyOpgGroup 2 shows a blank cell.
                if (group.RedundancyOpgGroup.HasValue && group.RedundancyOpgGroup != -1 &&
                    group.RedundancyOpgGroup != i)
                {
                    DgvGroup.Rows[index].Cells[6].Value = group.RedundancyOpgGroup;
                    DgvGroup.Rows[index].Cells[6].ValueType = typeof(int);
                }                           
                i++;
            }
        }

        protected override void OnOk()
        {
        }

        private void DgvGroup_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            AlarmConfig alarmConfig = HmiFormContext as AlarmConfig;
            // Column 5 holds the joined area names. The dialog receives every area defined in the
            // config plus the areas of all groups, flattened into one list that keeps any
            // duplicates.
            if (e.ColumnIndex == 5)
            {
                AddAreaForm frm = new AddAreaForm(alarmConfig.Area, alarmConfig.AlarmGroups.SelectMany(c => c.Area).ToList());
                if (frm.ShowDialog() == DialogResult.OK)
                {
                 
                }
                // Cancels the in-place edit whatever the dialog returns, so the area text can
                // never be typed into the cell directly.
                e.Cancel = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DgvGroup = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DgvGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvGroup
            // 
            this.DgvGroup.ColumnCount = 7;
            this.DgvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvGroup.Name = "DgvGroup";
            this.DgvGroup.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgvGroup_CellBeginEdit);
            // 
            // EditAlarmGroupFrm
            // 
            this.Controls.Add(this.DgvGroup);
            this.Name = "EditAlarmGroupFrm";
            ((System.ComponentModel.ISupportInitialize)(this.DgvGroup)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
