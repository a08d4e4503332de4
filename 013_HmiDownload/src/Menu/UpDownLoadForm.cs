/*
 * A modal dialog that picks the link type, address and passwords for the shared loader of
 * UpDownLoadManager. The constructor fills the boxes from the current loader, then falls back to
 * the project's fixed address. Ask shows the dialog, swaps the loader only when needed, and writes
 * the entries into its Config.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Download.Implement.UpDownLoaderImpl;
using Hmi.Download.Manage;
using Hmi.Project.Control;
using Hmi.Project.Modules;

namespace Hmi.Download.Menu
{
    /// <summary>
    /// The panel that the download, upload and diagnose commands reach: LAN or remote link, its
    /// address and the passwords. The address starts as the last one given, else the project's
    /// panel address (LocalNet), and lists the panels that the scan found.
    /// </summary>
    public class UpDownLoadForm : Form
    {
        private readonly RadioButton rdoLan = new RadioButton { Text = LanguageHelper.Ins.GetValueFromText("局域网"), AutoSize = true };
        /// <summary>
        /// Remote starts checked, so when there is no earlier loader the dialog offers the remote
        /// link.
        /// </summary>
        private readonly RadioButton rdoRemote = new RadioButton { Text = LanguageHelper.Ins.GetValueFromText("远程"), AutoSize = true, Checked = true };
        private readonly ComboBox cmbIP = new ComboBox { Width = 160 };
        private readonly TextBox txtPwd = new TextBox { Width = 160, UseSystemPasswordChar = true };
        private readonly TextBox txtUpPwd = new TextBox { Width = 160, UseSystemPasswordChar = true };

        private UpDownLoadForm(bool upload)
        {
            Text = LanguageHelper.Ins.GetValueFromText(upload ? "上传" : "下载");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MaximizeBox = MinimizeBox = false;
            Button btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), DialogResult = DialogResult.Cancel };
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // With two columns the controls fill row by row: the radio pair first, then each label
            // beside its box, and the buttons last.
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.AddRange(new Control[] { rdoLan, rdoRemote, new Label { Text = "IP", AutoSize = true }, cmbIP,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("密码"), AutoSize = true }, txtPwd });
            if (upload)
            {
                table.Controls.AddRange(new Control[] { new Label { Text = LanguageHelper.Ins.GetValueFromText("上传密码"), AutoSize = true }, txtUpPwd });
            }
            table.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Controls.Add(table);
            if (UpDownLoadManager.Ins.Loader is BaseUpDownLoad loader)
            {
                rdoRemote.Checked = loader.Protocol == ProtocolVersionsFlag.RemoteV1;
                rdoLan.Checked = !rdoRemote.Checked;
                // Lists each scanned panel's address once, even when that panel answered more than
                // once.
                cmbIP.Items.AddRange(loader.ModelCollections.Select(m => m.IP).Distinct().ToArray<object>());
                cmbIP.Text = loader.Config.IPAttr;
                txtPwd.Text = loader.Config.DownLoadPassword;
                txtUpPwd.Text = loader.Config.UploadPassword;
            }
            // Without an open project, the project's network settings are not read and net stays
            // null.
            LocalNetParam net = HMICore.Ins.Project == null ? null : ProjectControl.Instance.ProjectDeviceControl.GetNetParam();
            // Fills in only when no earlier address was loaded and net.IsAuto is false. The IpAddr
            // parts are joined with dots, so parts 192, 168, 1 and 10 give 192.168.1.10.
            if (cmbIP.Text == "" && net != null && !net.IsAuto)
            {
                cmbIP.Text = string.Join(".", net.IpAddr);
            }
        }

        /// <summary>
        /// Asks for the panel; OK gives UpDownLoadManager's loader set to it (kept while the link
        /// stays the same), Cancel null.
        /// </summary>
        public static BaseUpDownLoad Ask(bool upload)
        {
            using (UpDownLoadForm frm = new UpDownLoadForm(upload))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                // A new loader is made only when none exists or the chosen link type differs from
                // the current one, so a kept loader keeps its scan list.
                if (!(UpDownLoadManager.Ins.Loader is BaseUpDownLoad old) || (old.Protocol == ProtocolVersionsFlag.RemoteV1) != frm.rdoRemote.Checked)
                {
                    UpDownLoadManager.Ins.Create(frm.rdoRemote.Checked ? DownLoadType.Remote : DownLoadType.Lan);
                }
                BaseUpDownLoad loader = (BaseUpDownLoad)UpDownLoadManager.Ins.Loader;
                loader.Config.IPAttr = frm.cmbIP.Text.Trim();
                loader.Config.DownLoadPassword = frm.txtPwd.Text;
                // In the download dialog the upload box is hidden but keeps the value loaded from
                // the loader. That value is written back unchanged, or empty when there was no
                // loader.
                loader.Config.UploadPassword = frm.txtUpPwd.Text;
                return loader;
            }
        }

        /// <summary>
        /// Writes a line to the output window.
        /// </summary>
        public static void Report(string text)
        {
            // Nothing is written while there is no frame or no handler attached to the event.
            HMICore.Ins.Frame?.Events.AddOutputWinLogEvent?.Invoke(LanguageHelper.Ins.GetValueFromText(text));
        }
    }
}
