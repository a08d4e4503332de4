/*
 * Shows a shared waiting dialog while work runs on a thread-pool task, and closes it when the work
 * ends. Each RunWaittingTaskAsync overload starts the task first and then calls ShowWaittingForm
 * with a ManualResetEvent. The task's finally block waits on that event before calling
 * CloseWaittingForm, so closing is held back until the event is set. The Shown flag stops a second
 * show while the dialog is up, and form calls go through the main form's Invoke when made off the
 * UI thread.
 */
using Hmi.Core;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Hmi.UI
{
    public class WaittingFormCaller
    {
        Forms.FrmWaiting frmWaiting;

        public Forms.FrmWaiting FrmWaiting
        {
            get { return frmWaiting; }
            set { frmWaiting = value; }
        }

        private Object lockobj1 = new object();
        private Object lockobj2 = new object();
        private Object lockobj3 = new object();
        /// <summary>
        /// True between a show and the next close; ShowWaittingForm checks it to avoid opening the
        /// dialog twice.
        /// </summary>
        private bool Shown = false;


        /// <summary>
        /// Shared event used only by the Func&lt;T&gt; overload; it starts signaled and is reset at
        /// the start of each call.
        /// </summary>
        ManualResetEvent manualResetEvent = new ManualResetEvent(true);

        public WaittingFormCaller()
        {
            FrmWaiting = new Forms.FrmWaiting();
        }

        /// <summary>
        /// 开启并阻塞等待窗口
        /// </summary>
        /// <param name="message"></param>
        /// <param name="manualResetEvent"></param>
        public void ShowWaittingForm(string message = null, ManualResetEvent manualResetEvent = null)
        {
            if (Shown)
            {
                // When the dialog is already up, the caller's event is set at once, so a task
                // waiting in its finally block goes on to close the dialog instead of blocking.
                if (manualResetEvent != null)
                {
                    manualResetEvent.Set();
                }
                return; // 已经显示，不再重复显示
            }
            if (FrmWaiting == null)
            {
                FrmWaiting = new Forms.FrmWaiting();
            }
            // A disposed form cannot be shown again, so a new one replaces it.
            if (FrmWaiting.IsDisposed)
            {
                FrmWaiting = new Forms.FrmWaiting();
            }

            // An empty message keeps whatever text the form showed last.
            if (!string.IsNullOrEmpty(message))
            {
                FrmWaiting.Msg = message;
            }
            Shown = true;
            if (frmWaiting.InvokeRequired)
            {
                HMICore.Ins.Frame.IMainForm.MForm.Invoke(new Action(() =>
                {
                    FrmWaiting.ShowDialogForm(1, manualResetEvent);
                }));
            }
            else
            {
                FrmWaiting.ShowDialogForm(1, manualResetEvent);
            }
        }

        /// <summary>
        /// 关闭等待窗口
        /// </summary>
        public void CloseWaittingForm()
        {
            if (FrmWaiting == null)
            {
                FrmWaiting = new Forms.FrmWaiting();
            }
            if (frmWaiting.IsDisposed)
            {
                return;
            }
            if (frmWaiting.InvokeRequired)
            {
                // Cross-thread calls run CloseForm through the main form's Invoke, and same-thread
                // calls use Close directly; both paths clear Shown so the next show goes ahead.
                HMICore.Ins.Frame.IMainForm.MForm.Invoke(new Action(() =>
                {
                    FrmWaiting.CloseForm();
                }));
                Shown = false;
            }
            else
            {
                FrmWaiting.Close();
                Shown = false;
            }
        }



        /// <summary>
        /// 开启等待窗口，并启动Task任务，任务处理完成自动关闭等待窗口
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public Task RunWaittingTaskAsync(Action action, string message)
        {
            lock (lockobj1)
            {
                ManualResetEvent shownEvent = new ManualResetEvent(false);
                // The work runs on a pool thread. Exceptions are rethrown and fault the returned
                // task, while the finally block still closes the dialog.
                Task task = Task.Run(() => 
                {
                    try
                    {
                        action.Invoke(); //执行方法
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                    finally
                    {
                        shownEvent.WaitOne();
                        CloseWaittingForm(); //执行完之后都要关闭窗口
                    }              
                });
                ShowWaittingForm(message, shownEvent);  //在启动线程之后再开启等待窗口，干扰不到执行方法线程，但计时的线程会堵塞
                return task;
            }

        }

        /// <summary>
        /// 带有返回值
        /// 开启等待窗口，并启动Task任务，任务处理完成自动关闭等待窗口
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public Task<T> RunWaittingTaskAsync<T>(Func<T> action, string message)
        {
            lock (lockobj2)
            {
                // Reset makes the task's finally block wait on the shared event until the show
                // step sets it again.
                this.manualResetEvent.Reset();

                var task = Task.Run(() =>
                {
                    try
                    {
                        return action.Invoke(); //执行方法
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                    finally
                    {
                        this.manualResetEvent.WaitOne();
                        CloseWaittingForm(); //执行完之后都要关闭窗口
                    }
                });
                ShowWaittingForm(message, manualResetEvent);  //在启动线程之后再开启等待窗口，干扰不到执行方法线程，但计时的线程会堵塞
                return task;
            }

        }
        public Task<T2> RunWaittingTaskAsync<T1, T2>( Func<T1,T2> action, string message, T1 Input)
        {
            // Each overload has its own lock, so a lock orders only calls to the same overload,
            // not calls across overloads.
            lock (lockobj3)
            {               
                ManualResetEvent shownEvent = new ManualResetEvent(false);
                var task = Task.Run<T2>(() =>
                {
                    try
                    {
                        return action.Invoke(Input); //执行方法
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                    finally
                    {                       
                        shownEvent.WaitOne();
                        CloseWaittingForm(); //执行完之后都要关闭窗口
                    }
                });
                ShowWaittingForm(message, shownEvent);  //在启动线程之后再开启等待窗口，干扰不到执行方法线程，但计时的线程会堵塞
                return task;
            }
        }



    }
}
