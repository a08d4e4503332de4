/*
 * Edits a function-call entry: Load shows its sid and argument text. OnOk looks the sid up among
 * the project's call functions, checks the arguments against that function's argument count, and
 * copies the split arguments into the entry's ArgsArray before closing.
 */
using System;
using System.Windows.Forms;
using Hmi.UI.Forms;
using Hmi.UI.Tables;
using Hmi.Units.Component.FormulaFuncs;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class FunctionCallForm : HMIBaseForm
    {
        public FunctionCallFunc CallFunc { get; }

        public FunctionCallForm(FunctionCallFunc callFunc)
        {
            InitializeComponent();

            CallFunc = callFunc;
        }

        private void FunctionCallForm_Load(object sender, EventArgs e)
        {
            tbSid.Text = CallFunc.SId;
            tbArgs.Text = CallFunc.Args;
        }

        protected override void OnOk()
        {
            var callFuncs = CallFuncManager.GetFuncsFromProject();
            // A null result means the sid names no known function; the message is shown and OnOk
            // returns with nothing written.
            var param = callFuncs.GetCallFuncParam(tbSid.Text, tbSid.Focused);
            if (param == null)
            {
                string message = "sid 不存在";
                UITable.CustomMessageBox.ShowDialog(UIStringManager.GetInstance().GetUIString(message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
                return;
            }

            // When the stored Args is the literal text null, argument checking and copying are
            // skipped and only the state is set.
            if (CallFunc.Args != "null")
            {

                string[] args;
                var status = FormulaWrong(tbArgs.Text, param.ArgCount, out args);
                // The array-update status is reported apart from the switch; any status other than
                // Ok, LackOrTooMany or UpArray falls through to the copy.
                if (status == (int)StatusCode.UpArray)
                {
                    var message = UIStringManager.GetInstance().GetUIString("需要更新数组 ") + @"""" + param.DisplayName + @"""";
                    UITable.CustomMessageBox.ShowDialog(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
                    return;
                }
                switch (status)
                {
                    case (int)StatusCode.Ok:
                        break;
                    case (int)StatusCode.LackOrTooMany:
                        var message = UIStringManager.GetInstance().GetUIString(@"""")
                            + param.DisplayName
                            + UIStringManager.GetInstance().GetUIString(@""" 缺少参数或参数过多，请检查函数!");
                        UITable.CustomMessageBox.ShowDialog(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, 5);
                        return;
                }
                // The copy runs over ArgsArray's length, taking the args in the order FormulaWrong
                // returned them.
                for (var i = 0; i < CallFunc.ArgsArray.Length; ++i)
                {
                    CallFunc.ArgsArray[i] = args[i];
                }
            }
            State = ManagerState.Ok;
            base.OnOk();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
