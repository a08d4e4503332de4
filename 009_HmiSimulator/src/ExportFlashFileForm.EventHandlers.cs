/*
 * Collects the chosen download options and the publish settings, bundles the compiled output into
 * a zip at the chosen path, and reports the outcome. Solve runs first to list the compiled files
 * and delete any earlier file at that path. ToFile then writes the bundle on a worker thread. The
 * export button is enabled only while the path is not blank, and it stays disabled while an export
 * runs.
 */
using Hmi.Builder.Compile;
using Hmi.Builder.Compile.Enums;
using System;
using System.Windows.Forms;

namespace Hmi.Simulator
{
    /// <summary>
    /// The flash (download) file export: the compiled project and the chosen download options
    /// published into the file at the chosen path, as ExportScadaWin does for the PC runtime.
    /// </summary>
    public partial class ExportFlashFileForm
    {
        public ExportFlashFileForm()
        {
            InitializeComponent();
            cmbHardVersion.DrawItem += CmbHardVersion_DrawItem;
        }

        private void CmbHardVersion_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // e.Index is -1 when the combo has no item to draw, so only the background is painted.
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, cmbHardVersion.Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
        }

        private void ExportFlashFileForm_Load(object sender, EventArgs e)
        {
            // Items.Add returns the new item's index, so the screen model becomes the one selected
            // entry. When prjSet is null the list stays empty.
            if (prjSet != null)
                cmbHardVersion.SelectedIndex = cmbHardVersion.Items.Add(prjSet.SelSeries.ScreenModel);
            btnExport.Enabled = txtPath.Text.Trim() != "";
        }

        private void BtnChoosePath_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                txtPath.Text = saveFileDialog.FileName;
        }

        private void TxtPath_TextChanged(object sender, EventArgs e)
        {
            btnExport.Enabled = txtPath.Text.Trim() != "";
        }

        private void ChkHirepurchase_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHirepurchase.Checked)
                MessageBox.Show("由于配置租赁期是要用到寄存器地址 W55419 不建议使用该功能", "提示");
        }

        private async void BtnExport_Click(object sender, EventArgs e)
        {
            btnExport.Enabled = false;
            ProPublish ps = new ProPublish { WithPl = true, WithScada = true, ScreenOptimize = CompileOptimize.MultiThread };
            PublishInfo pi = new PublishInfo
            {
                ChooseRecipe = chkCoverRecipe.Checked, ChooseAlarm = chkClearAlarm.Checked, AccuChoose = chkClearSample.Checked,
                ClearOperationData = chkClearOpt.Checked, PFWUploadChecked = chkClearPFW.Checked, LeaseTime = chkHirepurchase.Checked,
                SDFontDownload = chkDownloadFont.Checked, MenuControlAvailable = chkHideMenu.Checked, SyncTime = chkSyncTime.Checked,
                HardVersion = cmbHardVersion.Text,
            };
            Ipublish publish = new SimulatorPublish(ps, pi);
            string path = txtPath.Text.Trim();
            // Must run before ToFile, which zips only the files Solve listed.
            publish.Solve(path);
            CompileResultCode res = CompileResultCode.FAIL;
            // Shown when ToFile returns FAIL without throwing, which happens when Solve found no
            // compiled file.
            string failure = "请先编译工程。";
            try
            {
                res = await publish.ToFile(path);
            }
            catch (Exception ex)
            {
                // An exception from ToFile replaces the default text with its own message.
                failure = ex.Message;
            }
            btnExport.Enabled = true;
            if (res != CompileResultCode.OK)
            {
                MessageBox.Show("导出失败！" + failure, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Lets the caller see a successful export through the dialog result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
