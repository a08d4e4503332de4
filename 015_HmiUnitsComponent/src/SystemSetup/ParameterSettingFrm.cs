/*
 * Builds a fixed-size dialog with one labelled number box per count. Each box is kept at 1 or
 * more, and the middle one is also kept at or below the caller's maximum. The getters read the
 * counts back after the dialog closes. OK and Cancel are the accept and cancel buttons, so Enter
 * and Esc close it with the matching DialogResult.
 */
using Hmi.BaseTool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Units.Component.SystemSetup
{
    /// <summary>
    /// 参数设置：PSW、PFW、PSB 寄存器个数（PFW 不超过给定的最大值）
    /// </summary>
    public class ParameterSettingFrm : Form
    {
        private readonly NumericUpDown nudPSW = new NumericUpDown();
        private readonly NumericUpDown nudPFW = new NumericUpDown();
        private readonly NumericUpDown nudPSB = new NumericUpDown();

        public ParameterSettingFrm(int pswNum, int pfwNum, int psbNum, int maxPfwNum)
        {
            Text = LanguageHelper.Ins.GetValueFromText("参数设置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 150);
            // int.MaxValue leaves the first and last counts bounded only by the minimum of 1.
            AddRow(0, "PSW", nudPSW, pswNum, int.MaxValue);
            AddRow(1, "PFW", nudPFW, pfwNum, maxPfwNum);
            AddRow(2, "PSB", nudPSB, psbNum, int.MaxValue);
            Button btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), DialogResult = DialogResult.OK, Location = new Point(120, 110) };
            Button btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), DialogResult = DialogResult.Cancel, Location = new Point(205, 110) };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void AddRow(int row, string name, NumericUpDown nud, int value, int max)
        {
            Controls.Add(new Label { Text = name + LanguageHelper.Ins.GetValueFromText("个数"), Location = new Point(12, 14 + row * 30), AutoSize = true });
            // Minimum and Maximum are set before Value because a NumericUpDown starts with Maximum
            // 100 and throws on a Value outside its range; with max 8, a value of 0 becomes 1 and
            // 20 becomes 8.
            nud.Minimum = 1;
            nud.Maximum = max;
            nud.Value = Math.Max(1, Math.Min(value, max));
            nud.Location = new Point(120, 12 + row * 30);
            nud.Width = 160;
            Controls.Add(nud);
        }

        public int GetPSWNum() => (int)nudPSW.Value;

        public int GetPFWNum() => (int)nudPFW.Value;

        public int GetPSBNum() => (int)nudPSB.Value;
    }
}
