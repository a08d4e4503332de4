/*
 * Lets the user edit a FunctionCallFunc in a dialog. On load, the panel and radio buttons are
 * filled from the object; on OK, the panel writes its values back and Action is set from the
 * buttons.
 */
using Hmi.BaseTool;
using Hmi.Units.Component.FunctionKey;
using Hmi.UI.Forms;
using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class FunctionCallForm : HMIBaseForm
    {
        FunctionCallFunc callFunc;

        public FunctionCallFunc CallFunc { get { return callFunc; } }

        public FunctionCallForm(FunctionCallFunc callFunc)
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
            this.callFunc = callFunc;
            this.Load += FunctionCallForm_Load;
        }

        private void FunctionCallForm_Load(object sender, EventArgs e)
        {
            panel.InitPanel(callFunc);
            // Action 0 checks Serial and 1 checks Parallel; any other value leaves both unchecked.
            rdoSerial.Checked = callFunc.Action == 0;
            rdoParallel.Checked = callFunc.Action == 1;
        }

        protected override void OnOk()
        {
            base.OnOk();
            panel.OnOk(callFunc);
            // If neither button is checked, this stores 1, so Action ends up parallel.
            callFunc.Action = rdoSerial.Checked ? 0 : 1;
        }
    }
}
