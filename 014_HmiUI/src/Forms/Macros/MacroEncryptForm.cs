/*
 * The dialog only checks input and returns a hash; the caller applies it to the block. Both modes
 * need a non-empty password. Encrypt mode also needs the two boxes to match, and decrypt mode
 * needs the MD5 to equal macro.Password. Password is set only when the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.UI.Forms;

namespace Hmi.UI.Widget.Control.SettingForms.Macros
{
    /// <summary>
    /// Encrypts a function block (encrypt true: a new password, typed twice) or opens an
    /// encrypted one (encrypt false: its password). Password is the MD5 of the typed password,
    /// which the block keeps.
    /// </summary>
    public class MacroEncryptForm : Form
    {
        private readonly PrjMacro macro;
        private readonly bool encrypt;
        private readonly TextBox txtPwd = new TextBox { UseSystemPasswordChar = true, Location = new Point(100, 15), Width = 170 };
        private readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Location = new Point(100, 45), Width = 170 };

        public MacroEncryptForm(PrjMacro macro, bool encrypt)
        {
            this.macro = macro;
            this.encrypt = encrypt;
            Text = LanguageHelper.Ins.GetValueFromText(encrypt ? "加密" : "解密") + " " + macro?.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Encrypt mode is 30 px taller to fit the confirm row. The buttons sit 35 px above the
            // bottom in either mode.
            ClientSize = new Size(290, encrypt ? 115 : 85);
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(110, ClientSize.Height - 35) };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(195, ClientSize.Height - 35), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            Controls.Add(new Label { Text = LanguageHelper.Ins.GetValueFromText("密码"), Location = new Point(12, 18), AutoSize = true });
            Controls.Add(txtPwd);
            if (encrypt)
            {
                Controls.Add(new Label { Text = LanguageHelper.Ins.GetValueFromText("确认密码"), Location = new Point(12, 48), AutoSize = true });
                Controls.Add(txtConfirm);
            }
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string Password { get; private set; }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The checks run in order and only the first failure is shown. The form stays open so
            // the user can retype.
            string error = null;
            if (string.IsNullOrEmpty(txtPwd.Text))
                error = "密码不能为空";
            else if (encrypt && txtPwd.Text != txtConfirm.Text)
                error = "两次输入的密码不一致";
            else if (!encrypt && PwdFrm.Md5(txtPwd.Text) != macro.Password)
                error = "输入的密码错误";
            if (error != null)
            {
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText(error), LanguageHelper.Ins.GetValueFromText("提示"));
                return;
            }
            // The hash is returned, not the typed text. In decrypt mode it equals macro.Password,
            // since the last check required that.
            Password = PwdFrm.Md5(txtPwd.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
