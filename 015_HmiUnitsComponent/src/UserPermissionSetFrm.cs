/*
 * Shows a fixed-size dialog that edits one UserPermit: its name, preset password and 30 permission
 * checkboxes. The constructor copies the permit's values into the controls and keeps the other
 * users' names for the duplicate check. Nothing is written back until OnOk accepts the name; then
 * every field of Perm is replaced and the dialog closes with OK.
 */
using Hmi.BaseTool;
using Hmi.Project.Units;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component
{
    /// <summary>
    /// 用户权限设置：用户名（不可为空、不可与其他用户重名）、密码与权限等级（权限位 1..30）
    /// </summary>
    public class UserPermissionSetFrm : Form
    {
        /// <summary>
        /// List item i stands for bit i+1 of Region, so the 30 items cover bits 1 to 30.
        /// </summary>
        private const int LevelCount = 30;
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtPwd = new TextBox();
        private readonly CheckedListBox lstLevels = new CheckedListBox { CheckOnClick = true };
        private readonly List<string> otherNames;

        public UserPermissionSetFrm(UserPermit perm, List<string> userNames)
        {
            Perm = perm;
            // The edited user's own current name is left out, so keeping the name unchanged passes
            // the duplicate check in OnOk.
            otherNames = userNames.Where(n => n != perm.UserName).ToList();
            Text = LanguageHelper.Ins.GetValueFromText("用户权限");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 400);
            Controls.Add(new Label { Text = LanguageHelper.Ins.GetValueFromText("用户名"), Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = LanguageHelper.Ins.GetValueFromText("密码"), Location = new Point(12, 45), AutoSize = true });
            txtName.SetBounds(90, 12, 195, 23);
            txtPwd.SetBounds(90, 42, 195, 23);
            lstLevels.SetBounds(12, 75, 273, 280);
            txtName.Text = perm.UserName;
            txtPwd.Text = perm.PreSetPwd;
            for (int i = 0; i < LevelCount; i++)
            {
                // Example: Region 10 has bits 1 and 3 set, so items 0 and 2 start checked and show
                // the numbers 1 and 3.
                lstLevels.Items.Add(LanguageHelper.Ins.GetValueFromText("权限") + (i + 1), (perm.Region & (1 << (i + 1))) != 0);
            }
            Button btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(120, 365) };
            Button btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), DialogResult = DialogResult.Cancel, Location = new Point(205, 365) };
            // The OK button has no DialogResult of its own, so the dialog stays open when OnOk
            // rejects the name.
            btnOk.Click += (s, e) => OnOk();
            Controls.AddRange(new Control[] { txtName, txtPwd, lstLevels, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 编辑的用户（确定后写入）
        /// </summary>
        public UserPermit Perm { get; }

        private void OnOk()
        {
            string name = txtName.Text.Trim();
            // The trimmed name is compared exactly against the other names, so an empty name or
            // any other user's name is refused.
            if (name.Length == 0 || otherNames.Contains(name))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("用户名为空或已存在"), LanguageHelper.Ins.GetValueFromText("提示"));
                return;
            }
            // Region is rebuilt from zero, so only bits 1..30 survive. Example: checking items 0
            // and 2 gives 2|8 = 10 and UserPermision "1,3".
            int region = 0;
            var describe = new Dictionary<int, string>();
            foreach (int i in lstLevels.CheckedIndices)
            {
                region |= 1 << (i + 1);
                // A description is kept only for an item that is still checked; a newly checked
                // item gets an empty one.
                describe[i] = Perm.PerimitDescribe.TryGetValue(i, out string desc) ? desc : string.Empty;
            }
            Perm.UserName = name;
            Perm.PreSetPwd = txtPwd.Text;
            Perm.Region = region;
            Perm.PerimitDescribe = describe;
            Perm.UserPermision = string.Join(",", describe.Keys.Select(i => i + 1));
            DialogResult = DialogResult.OK;
        }
    }
}
