using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.Forms
{
    /// <summary>
    /// The modal busy dialog of WaittingFormCaller: the message and the seconds elapsed.
    /// </summary>
    public class FrmWaiting : Form
    {
        private readonly Label lblMsg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label lblTime = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleCenter };
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private ManualResetEvent shownEvent;
        private bool closeRequested;
        private int elapsed;

        public FrmWaiting()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 90);
            Text = LanguageHelper.Ins.GetValueFromText("请稍候");
            Msg = LanguageHelper.Ins.GetValueFromText("正在处理，请稍候...");
            Controls.Add(lblMsg);
            Controls.Add(lblTime);
            timer.Tick += (s, e) => lblTime.Text = (++elapsed) + " s";
            // The handle belongs to the thread that builds the form, so a worker's close call
            // is marshalled to it (InvokeRequired) even before the dialog is up.
            CreateHandle();
        }

        public string Msg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }

        /// <summary>
        /// Shows the dialog modally, its clock ticking every interval seconds; shown, when given,
        /// is set once the dialog is up, so that a worker waiting on it closes a dialog that exists.
        /// </summary>
        public DialogResult ShowDialogForm(int interval, ManualResetEvent shown)
        {
            shownEvent = shown;
            closeRequested = false;
            elapsed = 0;
            lblTime.Text = "0 s";
            timer.Interval = Math.Max(1, interval) * 1000;
            return ShowDialog();
        }

        /// <summary>
        /// Closes the dialog; asked before the dialog is up, it closes as soon as it shows.
        /// </summary>
        public void CloseForm()
        {
            closeRequested = true;
            if (Visible) Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timer.Start();
            shownEvent?.Set();
            if (closeRequested) Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            base.OnFormClosed(e);
        }
    }
}
