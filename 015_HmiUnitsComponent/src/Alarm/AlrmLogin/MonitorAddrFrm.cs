/*
 * Shows a dialog for a monitored address, holding an AlarmInsertContext and a type selector. The
 * constructor keeps the context in Tag and fills the drop-down with the DigitalTypes member names.
 */
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.Alarm;
using Hmi.UI;
using Hmi.UI.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DigitalTypes = Hmi.Project.Enums.DigitalTypes;

namespace Hmi.Units.Component.Alarm.AlrmLogin
{
    public partial class MonitorAddrFrm : Hmi.UI.Forms.HMIBaseForm
    {
        private System.Windows.Forms.ComboBox cmbType;

        public MonitorAddrFrm(AlarmInsertContext alarmInsertContext)
        {
            InitializeComponent();
            // The context goes into Tag rather than HmiFormContext, so code reading it must cast
            // Tag.
            Tag = alarmInsertContext;
            // Binds a string array of enum names in declaration order. SelectedItem is therefore a
            // string, and DropDownList limits the choice to these names.
            cmbType.DataSource = Enum.GetNames(typeof(DigitalTypes));
        }

        private void MonitorAddrFrm_Load(object sender, EventArgs e)
        {

        }

        protected override void OnOk()
        {
 
        }

        private void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
 
        }

        private void DvMonitor_TypeAndFormatChanged(object sender, EventArgs e)
        {
 
        }

        private void NudDecimal_ValueChanged(object sender, EventArgs e)
        {
 
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Name = "cmbType";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // MonitorAddrFrm
            // 
            this.Controls.Add(this.cmbType);
            this.Name = "MonitorAddrFrm";
            this.Load += new System.EventHandler(this.MonitorAddrFrm_Load);
            this.ResumeLayout(false);
        }
    }
}
