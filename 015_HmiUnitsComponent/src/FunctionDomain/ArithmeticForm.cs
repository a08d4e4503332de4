using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class ArithmeticForm : UI.Forms.HMIBaseForm
    {
        public ArithmeticForm(ArithmeticFunc arithmeticFunc)
        {
            InitializeComponent();

        }

        private void ArithmeticForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The destination and source 1 are always required. Source 2 and the operator are required
        /// only in radMath mode, and the formula only in radCalc mode. Only the first missing field
        /// is reported, and base.OnOk is not reached.
        /// </summary>
        protected override void OnOk()
        {
            if (string.IsNullOrWhiteSpace(tbDestPar.Text))
            {
                string msg = "变量不能为空!";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrWhiteSpace(tbSourcePar1.Text))
            {
                string msg = @""" 与之比较的根数1 """ + "值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (radMath.Checked && string.IsNullOrWhiteSpace(tbSourcePar2.Text))
            {
                string msg = @""" 与之比较的根数2 "" 的值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (radMath.Checked && string.IsNullOrWhiteSpace(tbCalcGenHao.Text))
            {
                string msg = @""" 与之比较的根数2 """+ "的值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (radCalc.Checked && string.IsNullOrWhiteSpace(tbCalcFormula.Text))
            {
                string msg = @""" 与之比较的根数2 """+ "的值不能为空";
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(msg), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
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
