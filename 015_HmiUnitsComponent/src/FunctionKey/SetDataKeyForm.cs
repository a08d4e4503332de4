/*
 * A data-setting key dialog that fills its client area with a SetDataPanel and passes the work to
 * it. Load calls InitPanel with Func and the stored action, and OK calls the panel's OnOk with
 * Func. Func and action must both be set before the form is shown.
 */
using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>数据设置功能按键</summary>
    public partial class SetDataKeyForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>The function this dialog edits.</summary>
        public SetDataKeyFunc Func { get; set; }
        int action;

        public SetDataKeyForm(SetDataKeyFunc func,int action)
        {
            InitializeComponent();
            // The action is stored before Load is hooked, so the value exists when the handler
            // passes it to InitPanel.
            this.action = action;
            Load += SetDataKeyForm_Load;

            Func = func;
        }
        /// <summary>
        /// Panel initialisation waits for Load, so it reads whatever Func holds at first show.
        /// </summary>
        void SetDataKeyForm_Load(object sender, EventArgs e){ panel.InitPanel(Func, action); }
        
        /// <summary>
        /// On confirm, the panel writes its values into Func.
        /// </summary>
        protected override void OnOk(){ panel.OnOk(Func); }
        
        private void SetValue(int index,double value){}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
			//
            // SetDataKeyForm
            //
            this.panel = new SetDataPanel { Dock = DockStyle.Fill };
            this.Controls.Add(this.panel);
            this.ClientSize = new System.Drawing.Size(475, 360);
            this.Name = "SetDataKeyForm";
            this.ResumeLayout(false);
        }

        private SetDataPanel panel;
    }
}
