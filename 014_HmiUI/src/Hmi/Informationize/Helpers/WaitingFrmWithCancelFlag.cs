/*
 * Waiting dialog whose work function receives the BackgroundWorker and returns a T, which a typed
 * callback receives on the UI thread. It reuses the base form's layout, its start on load and its
 * cancel request on close, and replaces both worker handlers. Its DoWork and WorkerCompleted hide
 * the base fields of the same names, so only these typed ones are used.
 */
using Hmi.BaseTool;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.Informationize.Helpers
{
    public class WaitingFrmWithCancelFlag<T> : WaitingFrm
    {
        // 方法与事件

        public Func<BackgroundWorker, T> DoWork;

        public Action<T> WorkerCompleted;

        // 构造方法

        public WaitingFrmWithCancelFlag()
        {
        }

        public WaitingFrmWithCancelFlag(string message) : base(message)
        {
        }

        public WaitingFrmWithCancelFlag(string message, Func<BackgroundWorker, T> doWork)
            : this(message)
        {
            this.DoWork = doWork;
        }

        public WaitingFrmWithCancelFlag(string message, Func<BackgroundWorker, T> doWork, Action<T> workerCompleted)
            : this(message, doWork)
        {
            this.WorkerCompleted = workerCompleted;
        }

        public override void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var work = new WorkResult();
            e.Result = work;
            try
            {
                // Checked once before the work starts; passing bgWorker into DoWork lets the work
                // poll CancellationPending itself while it runs.
                if (bgWorker.CancellationPending)
                {
                    LoggingService.Info("WaitingFrm->bgWorker_DoWork bgWorker.CancellationPending");
                    e.Cancel = true;
                    return;
                }
                work.Result = this.DoWork(bgWorker);
            }
            catch (Exception ex)
            {
                work.Error = ex;
            }
        }

        public override void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is read only when not cancelled, because RunWorkerCompletedEventArgs.Result
            // throws for a cancelled run.
            var work = e.Cancelled ? null : e.Result as WorkResult;
            try
            {
                if (e.Cancelled)
                {
                    LoggingService.Info("WaitingFrm->bgWorker_RunWorkerCompleted e.Cancelled");
                    base.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    // An error leaves WorkerCompleted uncalled and stores the exception, yet the
                    // result is still OK.
                    if (work.Error != null || e.Error != null)
                    {
                        this.Exception = work.Error;
                    }
                    else if (this.WorkerCompleted != null)
                    {
                        this.WorkerCompleted((T)work.Result);
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Info("WaitingFrm->bgWorker_RunWorkerCompleted Exception ex=" + ex.Message + ex.StackTrace);
                throw;
            }
            finally
            {
                // Sets DialogResult again so the dialog ends with Cancel or OK even when
                // WorkerCompleted throws and the exception is logged and rethrown.
                if (e.Cancelled)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // WaitingFrmWithOneBack
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(340, 122);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitingFrmWithOneBack";
            this.Text = " ";
            this.ResumeLayout(false);

        }
    }

}
