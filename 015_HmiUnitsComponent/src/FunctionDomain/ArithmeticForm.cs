using System;
using System.Windows.Forms;

namespace Hmi.Units.Component.FunctionDomain
{
    public partial class ArithmeticForm : UI.Forms.HMIBaseForm
    {
        private readonly ArithmeticFunc arithmeticFunc;

        public ArithmeticForm(ArithmeticFunc arithmeticFunc)
        {
            InitializeComponent();
            this.arithmeticFunc = arithmeticFunc;
        }

        private void ArithmeticForm_Load(object sender, EventArgs e)
        {
            panel.InitPanel(arithmeticFunc);
        }


        /// <summary>
        /// The panel keeps its own rules (no zero divisor, upper limit above lower) while it is
        /// edited, so OK writes it back as it stands.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();
            panel.OnOk(arithmeticFunc);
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
