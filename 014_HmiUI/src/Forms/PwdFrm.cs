/*
 * OK checks that the first box is not empty and that both boxes match, then stores the hash in
 * PwdMd5 and returns OK. The caller reads PwdMd5 after ShowDialog. Cancel leaves it empty.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// Asks for the project password, to encrypt or decrypt a project. The password is typed
    /// twice; PwdMd5 is its MD5 hash (32 lower-case hex digits), which the project keeps.
    /// </summary>
    public class PwdFrm : Form
    {
        private readonly TextBox txtPwd = new TextBox { UseSystemPasswordChar = true, Location = new Point(100, 15), Width = 170 };
        private readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Location = new Point(100, 45), Width = 170 };

        public PwdFrm()
        {
            Text = LanguageHelper.Ins.GetValueFromText("密码");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(290, 115);
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(110, 80) };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(195, 80), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("密码"), Location = new Point(12, 18), AutoSize = true }, txtPwd,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("确认密码"), Location = new Point(12, 48), AutoSize = true }, txtConfirm,
                btnOk, btnCancel
            });
            // Enter runs the same checks as the OK button, and Escape cancels.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// This stays empty until an OK passes the checks.
        /// </summary>
        public string PwdMd5 { get; private set; } = string.Empty;

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPwd.Text))
            {
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("密码不能为空"), LanguageHelper.Ins.GetValueFromText("提示"));
                return;
            }
            // The comparison is ordinal and case-sensitive, which also rejects an empty
            // confirmation box.
            if (txtPwd.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("两次输入的密码不一致"), LanguageHelper.Ins.GetValueFromText("提示"));
                return;
            }
            PwdMd5 = Md5(txtPwd.Text);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The method is static, so it can hash a typed password without the form to compare it
        /// with a stored hash.
        /// </summary>
        public static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder(32);
                // The text is hashed as UTF-8 bytes, and MD5 always gives 16 bytes.
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
