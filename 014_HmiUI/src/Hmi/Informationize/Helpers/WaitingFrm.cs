/*
 * Shows a small fixed dialog with a waiting image and a message while a caller-supplied action
 * runs on a BackgroundWorker. Loading the form starts the worker. The DoWork handler runs the
 * action off the UI thread and keeps any exception in a WorkResult. The completion handler runs
 * back on the UI thread and either stores that exception or calls WorkerCompleted, then sets
 * DialogResult. Closing the form asks a running worker to cancel, and subclasses override both
 * virtual handlers.
 */
using Hmi.BaseTool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.Informationize.Helpers
{
    public class WaitingFrm : Form
    {
        // Fields

        public string Message;

        /// <summary>
        /// Runs on the worker thread, so it should not touch controls; it must be assigned before
        /// the form loads because the handler invokes it directly.
        /// </summary>
        public Action DoWork;

        public Action WorkerCompleted;

        /// <summary>
        /// Set when the action threw; the dialog still ends with DialogResult.OK then, so callers
        /// check this field, not the result.
        /// </summary>
        public Exception Exception;

        private Label labWaitingIco;

        private Label labWaitingMes;

        protected BackgroundWorker bgWorker;

        private IContainer components = null;

        // 构造方法

        public WaitingFrm()
        {
            InitializeComponent();
        }

        public WaitingFrm(string message)
        {
            InitializeComponent();
            Message = message;
        }

        public WaitingFrm(string message, Action doWork)
            : this(message)
        {
            this.Message = message;
            this.DoWork = doWork;
        }

        public WaitingFrm(string message, Action doWork, Action workerCompleted)
            : this(message, doWork)
        {
            this.WorkerCompleted = workerCompleted;
        }

        // 事件

        private void WaitingFrm_Load(object sender, EventArgs e)
        {
            labWaitingMes.Text = Message;
            // A second start while the worker is busy shows a localized warning and closes this
            // form instead.
            if (!bgWorker.IsBusy)
            {
                bgWorker.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请勿频繁操作"));
                this.Close();
            }
        }

        public virtual void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var work = new WorkResult();
            // Result is assigned before the action runs, so a thrown exception ends up in
            // work.Error rather than in e.Error.
            e.Result = work;
            try
            {
                this.DoWork();
            }
            catch (Exception ex)
            {
                work.Error = ex;
            }
        }

        public virtual void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var work = e.Result as WorkResult;
            if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                if (work.Error != null || e.Error != null)
                {
                    this.Exception = work.Error;
                }
                else if (this.WorkerCompleted != null)
                {
                    this.WorkerCompleted();
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        private void WaitingFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only raises a flag; work stops early only where a DoWork override checks
            // CancellationPending.
            if (this.bgWorker.IsBusy)
            {
                this.bgWorker.CancelAsync();
            }
        }

        private void WaitingFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labWaitingIco = new System.Windows.Forms.Label();
            this.labWaitingMes = new System.Windows.Forms.Label();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // labWaitingIco
            this.labWaitingIco.Image = Hmi.UI.Properties.Resources.Waitting;
            this.labWaitingIco.Location = new System.Drawing.Point(0, 11);
            this.labWaitingIco.Name = "labWaitingIco";
            this.labWaitingIco.Size = new System.Drawing.Size(340, 60);
            this.labWaitingIco.TabIndex = 0;
            this.labWaitingIco.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // labWaitingMes
            this.labWaitingMes.Location = new System.Drawing.Point(0, 60);
            this.labWaitingMes.Name = "labWaitingMes";
            this.labWaitingMes.Size = new System.Drawing.Size(340, 60);
            this.labWaitingMes.TabIndex = 1;
            this.labWaitingMes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // bgWorker
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // WaitingFrm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 122);
            this.Controls.Add(this.labWaitingMes);
            this.Controls.Add(this.labWaitingIco);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitingFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaitingFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaitingFrm_FormClosed);
            this.Load += new System.EventHandler(this.WaitingFrm_Load);
            this.ResumeLayout(false);

        }
    }

    internal class WorkResult
    {
        public Exception Error { get; set; }

        public object Result { get; set; }
    }//类定义结束

}
