using System;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.Informationize.Connection
{
    /// <summary>
    /// Connects to a panel (address, port, password) and opens the informationize window for it:
    /// over TCP to the panel, or over MQTT through a broker (address, port) to the panel of a device id.
    /// One form per process; a disconnected window opens it again with its helper.
    /// </summary>
    public class ConnectionForm : Form
    {
        private static ConnectionForm connectionForm;

        private IMainForm mainForm;

        private TextBox txtIp;

        private TextBox txtPort;

        private TextBox txtPassword;

        private CheckBox chkMqtt;

        private TextBox txtDeviceId;

        private Button btnConnect;

        private Button btnCancel;

        private Label lblStatus;

        /// <summary>
        /// True when the form was opened because the panel was lost, not from the menu.
        /// </summary>
        public bool IsFromDisconnected { get; set; }

        public ConnectionForm()
        {
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        /// <summary>
        /// The open form, or a new one; a given helper fills in the panel's address.
        /// </summary>
        public static ConnectionForm ConnectionFormInstance(InformationizeHelper helper, IMainForm mainForm)
        {
            if (connectionForm == null || connectionForm.IsDisposed)
            {
                connectionForm = new ConnectionForm();
            }
            connectionForm.mainForm = mainForm;
            if (helper != null)
            {
                connectionForm.txtIp.Text = helper.Ip;
                connectionForm.txtPort.Text = helper.Port.ToString();
            }
            return connectionForm;
        }

        /// <summary>
        /// Connects and opens the informationize window with the new helper; a failure is shown
        /// on the form, which stays open.
        /// </summary>
        public InformationizeMainForm ConnectAndOpen()
        {
            InformationizeHelper helper;
            try
            {
                helper = InformationizeHelper.Connect(txtIp.Text.Trim(), int.Parse(txtPort.Text.Trim()), txtPassword.Text, chkMqtt.Checked ? txtDeviceId.Text.Trim() : null);
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                return null;
            }
            InformationizeMainForm form = InformationizeMainForm.InformationizeMainFormInstance(helper);
            form.Helper = helper;
            form.Show();
            Close();
            return form;
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            ConnectAndOpen();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            Label lblIp = new Label { Text = "IP地址", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            Label lblPort = new Label { Text = "端口", Location = new System.Drawing.Point(12, 45), AutoSize = true };
            Label lblPassword = new Label { Text = "密码", Location = new System.Drawing.Point(12, 75), AutoSize = true };
            txtIp = new TextBox { Name = "txtIp", Location = new System.Drawing.Point(90, 12), Width = 160 };
            txtPort = new TextBox { Name = "txtPort", Location = new System.Drawing.Point(90, 42), Width = 160 };
            txtPassword = new TextBox { Name = "txtPassword", Location = new System.Drawing.Point(90, 72), Width = 160, UseSystemPasswordChar = true };
            chkMqtt = new CheckBox { Name = "chkMqtt", Text = "MQTT", Location = new System.Drawing.Point(12, 103), AutoSize = true };
            txtDeviceId = new TextBox { Name = "txtDeviceId", Location = new System.Drawing.Point(90, 102), Width = 160 };
            btnConnect = new Button { Name = "btnConnect", Text = "连接", Location = new System.Drawing.Point(90, 135) };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(175, 135) };
            lblStatus = new Label { Name = "lblStatus", Location = new System.Drawing.Point(12, 170), Size = new System.Drawing.Size(250, 40) };
            btnConnect.Click += BtnConnect_Click;
            btnCancel.Click += BtnCancel_Click;
            Controls.AddRange(new Control[] { lblIp, lblPort, lblPassword, txtIp, txtPort, txtPassword, chkMqtt, txtDeviceId, btnConnect, btnCancel, lblStatus });
            AcceptButton = btnConnect;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(270, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "信息化连接";
        }
    }
}
