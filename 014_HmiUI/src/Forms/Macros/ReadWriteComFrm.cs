/*
 * Builds the argument text for a serial-port receive or send macro call from a device picked in a
 * dropdown and a few numeric inputs, and shows it as a live preview. The constructor raises the
 * input limits, wires every input's change event to UpdateReview, and shows the timeout and
 * interval inputs only when funcName is "COMReceive". On load the dropdown is filled with
 * free-format devices, or the whole panel is disabled if there are none. Func returns the last
 * text UpdateReview built.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.UI.Forms.Macros
{
    public partial class ReadWriteComFrm : HMIBaseForm
    {
        /// <summary>
        /// Empty until UpdateReview runs with a device selected; clearing the selection later keeps
        /// the previous text.
        /// </summary>
        public string Func => funcBody;

        private string funcName = string.Empty;

        private string funcBody = string.Empty;

        public ReadWriteComFrm(string funcName)
        {
            InitializeComponent();
            this.funcName = funcName;
            Load += ReadWriteComFrm_Load;
            // The designer leaves these spinners at their default maximum, so the limits are
            // raised here; nudCount keeps its designer minimum of 1.
            nudCount.Maximum = int.MaxValue;
            nudTimeOut.Maximum = ushort.MaxValue;
            nudTimeBytes.Maximum = ushort.MaxValue;
            cmbDevice.SelectedIndexChanged += (sender, e) =>
            {
                UpdateReview();
            };
            nudCount.ValueChanged += (sender, e) =>
            {
                UpdateReview();
            };
            nudTimeOut.ValueChanged += (sender, e) =>
            {
                UpdateReview();
            };
            nudTimeBytes.ValueChanged += (sender, e) =>
            {
                UpdateReview();
            };

            Text = funcName == "COMReceive" ? LanguageHelper.Ins.GetValueFromText("串口读取函数") : LanguageHelper.Ins.GetValueFromText("串口写入函数");
            lblTimeBytes.Visible = funcName == "COMReceive";
            nudTimeBytes.Visible = funcName == "COMReceive";
            lblTimeOut.Visible = funcName == "COMReceive";
            nudTimeOut.Visible = funcName == "COMReceive";
            label4.Visible = funcName == "COMReceive";
        }

        private void ReadWriteComFrm_Load(object sender, EventArgs e)
        {
            if (!ProjectControl.Instance.ProjectDeviceControl.IsContainUserFreeDevice())
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("工程中未找到自由格式设备"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                tableLayoutPanel1.Enabled = false;
                return;
            }
            cmbDevice.DataSource = ProjectControl.Instance.ProjectDeviceControl.GetAllUserFreeDevices();
            cmbDevice.DisplayMember = "DevNameCE";
        }

        private void UpdateReview()
        {
            if (!(cmbDevice.SelectedItem is PrjDev device))
            {
                lblReview.Text = string.Empty;
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("_T(\"{0}\"), ***, {1}", device.DevName, nudCount.Value);
            // Timeout comes before frame interval. Both are appended only for "COMReceive",
            // the function for which the constructor shows the read controls.
            if (funcName == "COMReceive")
            {
                sb.AppendFormat(", {0}, {1}", nudTimeOut.Value, nudTimeBytes.Value);
            }
            sb.Append(");");
            funcBody = sb.ToString();
            // Example: device "Dev1", count 8, timeout 100 and interval 10 for "COMReceive" give
            // COMReceive (_T("Dev1"), ***, 8, 100, 10);
            lblReview.Text = $"{funcName} ({funcBody}";
        }
    }
}
