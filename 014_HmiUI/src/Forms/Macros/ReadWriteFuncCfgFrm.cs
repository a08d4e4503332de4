/*
 * The dialog collects a device from the project's point devices, an address and, for the
 * multi-word calls, a count, then joins them into ParamConfig on OK for the caller to insert.
 * isFloat changes only the address label. The count box and its label are hidden when isMulti is
 * false, and then no count is added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;

namespace Hmi.UI.Widget.Control.SettingForms.Macros
{
    /// <summary>
    /// Builds the arguments of a device read or write call typed in the macro editor (Read,
    /// Reads, Write, Writes, WriteF): the device, the address and, for the multi-word calls, the
    /// count. ParamConfig holds the arguments and the closing ");", with *** where the script's
    /// variable goes, e.g. _T("PLC1"), _T("D100"), ***, 4);
    /// </summary>
    public class ReadWriteFuncCfgFrm : Form
    {
        private readonly ComboBox cmbDevice = new ComboBox { Location = new Point(90, 12), Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtAddr = new TextBox { Location = new Point(90, 42), Width = 180 };
        /// <summary>
        /// The count runs from 1 to 65535 and is used only in the multi-word form.
        /// </summary>
        private readonly NumericUpDown nudCount = new NumericUpDown { Location = new Point(90, 72), Width = 180, Minimum = 1, Maximum = ushort.MaxValue };
        private readonly bool isMulti;

        public ReadWriteFuncCfgFrm(bool isMulti, bool isFloat)
        {
            this.isMulti = isMulti;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(285, 140);
            foreach (var dev in ProjectControl.Instance.ProjectDeviceControl.GetAllPrjPointDevices())
                cmbDevice.Items.Add(dev.DevName);
            // The first device is preselected. A project with no point devices leaves nothing
            // selected, and OK then refuses.
            if (cmbDevice.Items.Count > 0) cmbDevice.SelectedIndex = 0;
            nudCount.Visible = isMulti;
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(110, 105) };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(195, 105), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("设备"), Location = new Point(10, 15), AutoSize = true }, cmbDevice,
                new Label { Text = LanguageHelper.Ins.GetValueFromText(isFloat ? "浮点地址" : "地址"), Location = new Point(10, 45), AutoSize = true }, txtAddr,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("个数"), Location = new Point(10, 75), AutoSize = true, Visible = isMulti }, nudCount,
                btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string ParamConfig { get; private set; } = string.Empty;

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (cmbDevice.SelectedItem == null || string.IsNullOrWhiteSpace(txtAddr.Text))
            {
                MessageBox.Show(this, LanguageHelper.Ins.GetValueFromText("请选择设备并输入地址"), LanguageHelper.Ins.GetValueFromText("提示"));
                return;
            }
            // The address is trimmed. Example: device PLC1, address " D100 " and no count gives
            // _T("PLC1"), _T("D100"), ***);
            ParamConfig = $"_T(\"{cmbDevice.SelectedItem}\"), _T(\"{txtAddr.Text.Trim()}\"), ***" + (isMulti ? $", {nudCount.Value}" : string.Empty) + ");";
            DialogResult = DialogResult.OK;
        }
    }
}
