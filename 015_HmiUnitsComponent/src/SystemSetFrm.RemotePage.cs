/*
 * Handles the remote page: registering its handlers, loading the remote-access values from
 * systemSetUnit and writing them back. Passwords are checked with PwdVerity when a password box
 * loses focus, which only warns. SetRemoteProperty checks them again, and a failed check there
 * sets DialogResult to None so the dialog stays open. The default button refills the connection
 * fields from a freshly built SystemSetUnit and leaves the login and VNC settings as they are.
 */
using Hmi.BaseTool;
using Hmi.UI.CustomControls;
using System;

namespace Hmi.Units.Component
{
    public partial class SystemSetFrm
    {
        #region 远程
        private void RomotePageInit()
        {
            RegisterRomotePageEvent();
            GetRomoteProperty();
        }

        /// <summary>
        /// 绑定页面远程事件
        /// </summary>
        private void RegisterRomotePageEvent()
        {
            chkSetPwd.CheckedChanged += new EventHandler(chkSetPwd_Checked);
            chkTeleCommunication.CheckedChanged += new XJGroupBox.CheckChangedDelegate(chkTeleCommunication_Checked);
            btnDefault.Click += new EventHandler(btnDefault_Click);
            // Leaving the box with a bad password only shows a warning; the text is kept.
            txtDevicePwd.LostFocus += (sender, e) =>
            {
                if (!Hmi.BaseTool.StringHelper.PwdVerity(txtDevicePwd.Text))
                {
                    System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("通信设备密码格式错误：请设置1--8位数字或字符"), LanguageHelper.Ins.GetValueFromText("警告"),
                          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            };
            txtPwd.LostFocus += (sender, e) =>
            {
                if (!Hmi.BaseTool.StringHelper.PwdVerity(txtPwd.Text))
                {
                    System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("VNC密码格式错误：请设置1--8位数字或字符"), LanguageHelper.Ins.GetValueFromText("警告"),
                          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            };
        }

        /// <summary>
        /// 获取页面属性值
        /// </summary>
        private void GetRomoteProperty()
        {
            // PwdLogin 0 checks the no-password option and 1 the set-password option; any other
            // value checks neither.
            chkNoPwdLogin.Checked = systemSetUnit.PwdLogin == 0 ? true : false;
            chkSetPwd.Checked = systemSetUnit.PwdLogin == 1 ? true : false;

            chkMmonitorMode.Checked = systemSetUnit.IsMonitorMode;
            txtPwd.Text = systemSetUnit.VNCPwd;
            chkTeleCommunication.Checked = systemSetUnit.IsRemoteCommFlag;
            cmbRemotePort.Text = systemSetUnit.RemoteCommPort.ToString();
            cmbSafePattern.Text = systemSetUnit.SafePattern;
            cmbDomainName.Text = systemSetUnit.Serverdomain;
            txtserverip.SetIpValue(systemSetUnit.ServerIp);
            txtDevicePwd.Text = systemSetUnit.DevicePwd;
        }

        /// <summary>
        /// 设置页面属性
        /// </summary>
        private void SetRemoteProperty()
        {
            // Saving stores 0 only when no-password is checked, else 1. This and the monitor mode
            // are written before the password checks, so they are kept even when saving stops.
            systemSetUnit.PwdLogin = chkNoPwdLogin.Checked ? 0 :1;
            systemSetUnit.IsMonitorMode = chkMmonitorMode.Checked;
            // A failed check stops here with DialogResult None, leaving the remaining remote
            // fields unchanged in the unit.
            if (!Hmi.BaseTool.StringHelper.PwdVerity(txtPwd.Text))
            {
                System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("VNC密码格式错误：请设置1--8位数字或字符"), LanguageHelper.Ins.GetValueFromText("警告"),
                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            if (!Hmi.BaseTool.StringHelper.PwdVerity(txtDevicePwd.Text))
            {
                System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("通信设备密码格式错误：请设置1--8位数字或字符"), LanguageHelper.Ins.GetValueFromText("警告"),
                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            systemSetUnit.VNCPwd = txtPwd.Text;
            systemSetUnit.IsRemoteCommFlag = chkTeleCommunication.Checked;
            // An empty or non-numeric port text keeps the stored port.
            int remotePort;
            if (int.TryParse(cmbRemotePort.Text, out remotePort))
                systemSetUnit.RemoteCommPort = remotePort;
            systemSetUnit.SafePattern = cmbSafePattern.Text;
            systemSetUnit.Serverdomain = cmbDomainName.Text;
            systemSetUnit.ServerIp = txtserverip.GetIpValue();
            // The device password is stored only when it passes PwdVerity.
            if(!Hmi.BaseTool.StringHelper.PwdVerity(txtDevicePwd.Text))
            {
                System.Windows.Forms.MessageBox.Show(LanguageHelper.Ins.GetValueFromText("设备密码格式错误：请设置1--8位数字或字符"), LanguageHelper.Ins.GetValueFromText("警告"),
                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            systemSetUnit.DevicePwd = txtDevicePwd.Text;
        }

        private void chkSetPwd_Checked(object sender, EventArgs e)
        {
            // The VNC password box and its label show only with the set-password option.
            lbPwd.Visible = txtPwd.Visible = chkSetPwd.Checked;
        }

        private void chkTeleCommunication_Checked(object sender, EventArgs e)
        {
            grpRemoteComm.Visible = chkTeleCommunication.Checked;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // A new unit supplies the default values; nothing reaches systemSetUnit until the page
            // is saved.
            Hmi.Project.Units.SystemSetUnit defaultSystembtUnit = new Hmi.Project.Units.SystemSetUnit();
            cmbRemotePort.Text = defaultSystembtUnit.RemoteCommPort.ToString();
            cmbSafePattern.Text = defaultSystembtUnit.SafePattern;
            cmbDomainName.Text = defaultSystembtUnit.Serverdomain;
            txtserverip.SetIpValue(defaultSystembtUnit.ServerIp);
            txtDevicePwd.Text = defaultSystembtUnit.DevicePwd;
        }

        #endregion
    }
}
