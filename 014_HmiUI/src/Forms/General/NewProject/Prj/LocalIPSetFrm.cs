/*
 * Edits the panel's Ethernet settings in a dialog built entirely in code: an automatic checkbox
 * and four address rows. Ticking automatic disables only the first three inputs, so DNS stays
 * editable. OK builds a new LocalNetParam from the inputs. Until then, NetParam is the object that
 * was passed in, so a cancel returns it as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.UI.Widget.IpInput;

namespace Hmi.UI.Forms.General.NewProject.Prj
{
    /// <summary>
    /// The panel's own Ethernet settings (project tree > local IP): automatic (DHCP) or a fixed
    /// address, mask, gateway and DNS. OK hands the edited copy back in NetParam.
    /// </summary>
    public class LocalIPSetFrm : Form
    {
        private readonly CheckBox chkAuto = new CheckBox { Location = new Point(100, 12), AutoSize = true };
        /// <summary>
        /// Index 0 is the IP address, 1 the mask, 2 the gateway and 3 DNS, matching the names and
        /// values arrays.
        /// </summary>
        private readonly IPInput[] inputs = new IPInput[4];

        public LocalIPSetFrm(LocalNetParam param)
        {
            Text = LanguageHelper.Ins.GetValueFromText("本机IP设置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(290, 200);
            chkAuto.Text = LanguageHelper.Ins.GetValueFromText("自动获取IP地址");
            Controls.Add(chkAuto);
            string[] names = { "IP地址", "子网掩码", "默认网关", "DNS" };
            short[][] values = { param.IpAddr, param.Mask, param.Gateway, param.DNS };
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = LanguageHelper.Ins.GetValueFromText(names[i]), Location = new Point(12, 43 + i * 30), AutoSize = true });
                // Only row 1, the subnet mask, is created with IsMask.
                inputs[i] = new IPInput { Location = new Point(100, 40 + i * 30), Size = new Size(170, 24), BorderStyle = BorderStyle.FixedSingle, IsMask = i == 1 };
                inputs[i].SetIpValue(values[i]);
                Controls.Add(inputs[i]);
            }
            // Loops to 3, not 4, so the DNS input is never disabled.
            chkAuto.CheckedChanged += (s, e) => { for (int i = 0; i < 3; i++) inputs[i].Enabled = !chkAuto.Checked; };
            chkAuto.Checked = param.IsAuto;
            // Setting Checked raises CheckedChanged only when the value changes. This line sets
            // the enabled state for both cases.
            for (int i = 0; i < 3; i++) inputs[i].Enabled = !param.IsAuto;
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(115, 165), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(200, 165), DialogResult = DialogResult.Cancel };
            // Built in Click. The button's DialogResult then ends the modal dialog with OK.
            btnOk.Click += (s, e) => NetParam = new LocalNetParam
            {
                IsAuto = chkAuto.Checked,
                IpAddr = inputs[0].GetIPV(),
                Mask = inputs[1].GetIPV(),
                Gateway = inputs[2].GetIPV(),
                DNS = inputs[3].GetIPV()
            };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Cancel and the close box leave this as the caller's own object.
            NetParam = param;
        }

        public LocalNetParam NetParam { get; private set; }
    }
}
