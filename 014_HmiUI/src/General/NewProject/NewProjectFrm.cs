/*
 * Device choices are edited on a draft project made in the constructor. The model list keeps the
 * draft's SelSeries in step, so the device page offers that model's protocols. OK checks the
 * input, creates the folder and asks before overwriting a file. It then builds the real project
 * from the project manager and moves the draft's device data into it. Finally it registers the
 * project, saves and opens it. A failed check or save keeps the dialog open with ProjectPath null.
 */
using Hmi.Project.Control;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Project;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.UI.Forms.General.NewProject.Prj;
using Hmi.UI.Forms.General.NewProject.PrjHelper;
using Hmi.UI.Service.Sqlite;

namespace Hmi.UI.General.NewProject
{
    /// <summary>
    /// File > New project: the project's name and folder, the panel model, and the PLC devices on
    /// the model's ports with their labels (DeviceSelectPage, on a draft project until OK). OK makes
    /// the project through the project manager, saves it as name.xjp in the folder and opens it the
    /// way File > Open does.
    /// </summary>
    public class NewProjectFrm : Form
    {
        private readonly TextBox txtName = new TextBox { Location = new Point(110, 15), Width = 260 };
        private readonly TextBox txtDir = new TextBox { Location = new Point(110, 45), Width = 225 };
        private readonly ComboBox cmbModel = new ComboBox { Location = new Point(110, 75), Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// The draft is never saved; only its projectDevice and PortVarsInfo pass to the real
        /// project.
        /// </summary>
        private readonly HMIProject draft = HMIProject.New("");
        private readonly DeviceSelectPage devicePage;

        public NewProjectFrm()
        {
            Text = LanguageHelper.Ins.GetValueFromText("新建工程");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(660, 575);
            var btnDir = new Button { Text = "...", Location = new Point(340, 44), Width = 30 };
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(485, 540) };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(570, 540), DialogResult = DialogResult.Cancel };
            btnDir.Click += BtnDir_Click;
            btnOk.Click += BtnOk_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("工程名称"), Location = new Point(12, 18), AutoSize = true }, txtName,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("保存位置"), Location = new Point(12, 48), AutoSize = true }, txtDir, btnDir,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("屏幕型号"), Location = new Point(12, 78), AutoSize = true }, cmbModel,
                btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The default folder comes from the environment's temporary project path.
            txtDir.Text = HMIEnv.Ins.TemporaryPrjPath;
            cmbModel.FormattingEnabled = true;
            cmbModel.Format += (s, e) => e.Value = ((HMIDesc)e.ListItem).ScreenModel; // ScreenModel is a field, which DisplayMember can't show
            foreach (var desc in ScreenSeriesHelper.GetHmiDescs())
                cmbModel.Items.Add(desc);
            // The first model is preselected. With no models, SelectedItem stays null and Check
            // rejects it at OK.
            if (cmbModel.Items.Count > 0) cmbModel.SelectedIndex = 0;
            // The model is set before DeviceSelectPage receives the draft.
            draft.Setting.SelSeries = cmbModel.SelectedItem as HMIDesc;
            // TopLevel false lets this Form sit inside the dialog as a child control.
            devicePage = new DeviceSelectPage(draft) { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Location = new Point(10, 110) };
            Controls.Add(devicePage);
            devicePage.Show();
            // The assignment inside the call updates the draft and passes the same model to the
            // page.
            cmbModel.SelectedIndexChanged += (s, e) => devicePage.UpdateProtocols(draft.Setting.SelSeries = cmbModel.SelectedItem as HMIDesc);
            // Mono's modal loop disables every other open Form, the embedded page too (as in the system settings).
            Shown += (s, e) => { devicePage.Enabled = false; devicePage.Enabled = true; };
        }

        /// <summary>The project file that OK made, or null.</summary>
        public string ProjectPath { get; private set; }

        private void BtnDir_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the folder currently typed.
            using (var dlg = new FolderBrowserDialog { SelectedPath = txtDir.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) txtDir.Text = dlg.SelectedPath;
            }
        }

        /// <summary>The mistake in the name, folder or model, or null when they are right.</summary>
        public static string Check(string name, string dir, HMIDesc model)
        {
            // This rejects whitespace-only names; the caller has already trimmed the name.
            if (string.IsNullOrWhiteSpace(name))
                return LanguageHelper.Ins.GetValueFromText("工程名称不能为空");
            // The explicit list rejects these characters even where the platform's invalid-name
            // list is shorter.
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
                return LanguageHelper.Ins.GetValueFromText("工程名称包含非法字符");
            // The folder only has to be non-blank; a missing folder is created at OK.
            if (string.IsNullOrWhiteSpace(dir))
                return LanguageHelper.Ins.GetValueFromText("保存位置不能为空");
            if (model == null)
                return LanguageHelper.Ins.GetValueFromText("请选择屏幕型号");
            return null;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The trimmed name is used for both the check and the file name.
            var name = txtName.Text.Trim();
            var model = cmbModel.SelectedItem as HMIDesc;
            var error = Check(name, txtDir.Text, model);
            if (error != null)
            {
                MessageBox.Show(this, error, LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // CreateDirectory creates any missing parent folders and does nothing when the folder
            // already exists.
            Directory.CreateDirectory(txtDir.Text);
            // Name "Line1" in folder D:\Prj gives D:\Prj\Line1 followed by ExtensionName.
            var path = Path.Combine(txtDir.Text, name + ConstValueBase.ExtensionName);
            // The question is asked only when the file exists, and any answer but Yes keeps the
            // dialog open.
            if (File.Exists(path) && MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("工程已存在，是否覆盖？"),
                    LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            HMIProject prj = HMICore.Ins.ProjectManager.NewProject();
            prj.Info.PrjName = name;
            prj.Info.Path = path;
            prj.Setting.SelSeries = model;
            // This runs before the draft's device data is taken, so whatever it writes to the
            // draft is carried over.
            devicePage.OnOK();
            // The draft's objects are handed over by reference, not rebuilt.
            prj.projectDevice = draft.projectDevice;
            prj.PortVarsInfo = draft.PortVarsInfo;
            prj.Info.FmtVer = ConvertHelper.GetAppVersion(ConstValue.AppVersion); // as each opening sets it; opening refuses a newer one
            ProjectControl.SetInstance(prj); // saving reads the project's resources through ProjectControl
            // A failed save returns with DialogResult and ProjectPath unset.
            if (!HMICore.Ins.ProjectManager.Save(prj, path))
            {
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("保存失败"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ProjectPath = path;
            DialogResult = DialogResult.OK;
            // The project is opened only after the path and result are set.
            PrjHelper.Ins.OpenProjectAsyncAfterOk(path);
        }
    }
}
