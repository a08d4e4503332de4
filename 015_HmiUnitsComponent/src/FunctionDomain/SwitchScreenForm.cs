using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class SwitchScreenForm : UI.Forms.HMIBaseForm
    {
        public SwitchScreenForm(SwitchScreenFunc switchFunc)
        {
            InitializeComponent();

        }

        private void SwitchScreenForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// No input checks here, so every entry reaches base.OnOk.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();
        }


        #region designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion designer code
    }
}
