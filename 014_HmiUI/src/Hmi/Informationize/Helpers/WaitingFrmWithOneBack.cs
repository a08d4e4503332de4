/*
 * Waiting dialog for work that takes no arguments and returns a T, which a typed callback receives
 * on the UI thread. Apart from calling DoWork without the worker, its handlers do what the
 * cancel-flag variant's do: one cancellation check before the work, the exception kept in
 * WorkResult, and DialogResult set again in finally. Its typed fields hide the base DoWork and
 * WorkerCompleted.
 */
using Hmi.BaseTool;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.Informationize.Helpers
{
    public class WaitingFrmWithOneBack<T> : WaitingFrm
    {
        // 方法与事件

        public Func<T> DoWork;

        /// <summary>
        /// Receives the value DoWork returned, and is called only when neither the work nor the
        /// worker reported an error.
        /// </summary>
        public Action<T> WorkerCompleted;

        // 构造方法

        public WaitingFrmWithOneBack()
        {
        }

        public WaitingFrmWithOneBack(string message) : base(message)
        {
        }

        public WaitingFrmWithOneBack(string message, Func<T> doWork)
            : this(message)
        {
            this.DoWork = doWork;
        }

        public WaitingFrmWithOneBack(string message, Func<T> doWork, Action<T> workerCompleted)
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
                // The flag is checked only here; DoWork gets no worker, so a cancel requested
                // after this point does not stop work already begun.
                if (bgWorker.CancellationPending)
                {
                    LoggingService.Info("WaitingFrm->bgWorker_DoWork bgWorker.CancellationPending");
                    e.Cancel = true;
                    return;
                }
                work.Result = this.DoWork();
            }
            catch (Exception ex)
            {
                work.Error = ex;
            }
        }

        public override void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Skips reading Result on a cancelled run, since RunWorkerCompletedEventArgs.Result
            // throws in that case.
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
                // Also reached when WorkerCompleted throws, so the dialog result is set before the
                // logged exception propagates.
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
