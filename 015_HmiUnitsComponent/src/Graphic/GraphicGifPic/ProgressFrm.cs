/*
 * Shows a borderless progress dialog and keeps it open until the work it reports on is done.
 * Callers push progress through SetProgress, which updates the bar, the "value/maximum" label and
 * the logs, and closes the form once the value reaches the maximum. Any other close attempt before
 * then is cancelled in the FormClosing handler, which shows a localized tip instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core.Comm;

namespace Hmi.Units.Component.Graphic.GraphicGifPic
{
    public partial class ProgressFrm : Form
    {
        public ProgressFrm()
        {
            InitializeComponent();
        }

        public ProgressFrm(Form owner)
        {
            InitializeComponent();
            // Applies the current UI language to the form's controls.
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        //修改进度条的值
        public void SetProgress(int index,int count)
        {
            // Maximum is set before Value so the new value is checked against the new count. For
            // example, index 3 and count 10 show "3/10", and index 10 of 10 closes the form.
            progressBar.Maximum = count;
            progressBar.Value = index;
            labProgress.Text = progressBar.Value.ToString() + "/" + progressBar.Maximum.ToString();
            System.Diagnostics.Debug.WriteLine("ProgressFrm ,SetProgress:" + labProgress.Text);
            LoggingService.Info("ProgressFrm ,SetProgress:" + labProgress.Text);
            if (progressBar.Value >= progressBar.Maximum)
            {
                this.Close();
            }
        }

        private void ProgressFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
           

            // An unfinished bar blocks every close, including a user close.
            if (progressBar.Value < progressBar.Maximum)
            {
                //取消退出动作
                e.Cancel = true;
                try
                {
                    // If showing the tip throws, the exception message falls back to a standard
                    // message box.
                    MessageTip.Show(LanguageHelper.Ins.GetValueFromText("处理尚未完成，请勿关闭"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Once the work is complete, a cancel already set on the event is cleared and
                // Close is issued again so the form still goes away.
                if (e.Cancel)
                {
                    e.Cancel = false;
                    this.Close();
                }
            }
            System.Diagnostics.Debug.WriteLine("ProgressFrm ,ProgressFrm_FormClosing:" + progressBar.Value.ToString() + "/" + progressBar.Maximum.ToString());
            LoggingService.Info("ProgressFrm ,ProgressFrm_FormClosing:" + progressBar.Value.ToString() + "/" + progressBar.Maximum.ToString());
         
        }
    }
}
