using System;
using System.Windows.Forms;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Enums;

namespace Hmi.Units.Component.FunctionKey
{
    /// <summary>数据发送功能按键</summary>
    public class SendDataKeyForm : Hmi.Units.Component.FunctionDomain.SendDataForm
    {
        /// <summary>
        /// Func is set after subscribing to Load. That order is harmless because Load fires on the
        /// first show, never inside this constructor.
        /// </summary>
        /// <summary>The function this dialog edits.</summary>
        public SendDataKeyFunc Func { get; set; }

        public SendDataKeyForm(SendDataKeyFunc func) : base(func)
        {
            InitializeComponent();

            Load += SendDataKeyForm_Load;

            Func = func;
        }
		void SendDataKeyForm_Load(object sender, EventArgs e){}	

        protected override void OnCancel(){}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
			//
            // SendDataKeyForm
            //
            this.Name = "SendDataKeyForm";
			this.ResumeLayout(false);
        }
	}
}
