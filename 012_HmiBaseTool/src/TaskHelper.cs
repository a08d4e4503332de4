/*
 * Caps how many actions run at once on the thread pool. AddTask starts an action only when fewer
 * than the limit are running. A continuation on each task lowers the running count and signals the
 * event that blocked callers wait on. Dispose blocks until the count reaches zero and then
 * releases the event.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Hmi.BaseTool
{
    public class TaskHelper
    {
        #region TaskHelper

        /// <summary>
        /// 限定同时执行的最大任务条数
        /// </summary>
        public class TasksWithMaxNum : IDisposable
        {
            #region 构造方法

            /// <summary>
            ///     初始化
            /// </summary>
            /// <param name="maxTaskNum">最大任务个数</param>
            public TasksWithMaxNum(int maxTaskNum = 1)
            {
                _current = 0;
                _maxNum = maxTaskNum;
                _lockTaskObj = new object();
                AutoResetEvent = new AutoResetEvent(false);
            }

            #endregion

            #region 成员定义

            public readonly object _lockTaskObj = null;
            private readonly int _maxNum;
            private int _current;
            /// <summary>
            /// 任务集合
            /// </summary>
            private ConcurrentBag<Task> taskList = new ConcurrentBag<Task>();
            private AutoResetEvent AutoResetEvent;

            #endregion

            public void AddTask(Action action)
            {
                //多线程中互锁
                lock (_lockTaskObj)
                {
                    // The caller waits here while holding the lock, so other AddTask callers queue
                    // on the lock. Each completion sets the event once and the loop rechecks the
                    // count, e.g. with a limit of 2 a third call waits until one of the first two
                    // finishes.
                    while (_current >= _maxNum)
                        AutoResetEvent.WaitOne();
                    Interlocked.Increment(ref _current);
                }
                Task t = Task.Factory.StartNew(action);
                taskList.Add(t);
                t.ContinueWith(OnTaskCompleted);
            }

            public void Dispose()
            {
                // The wait for all tasks runs on a background thread that takes the same lock, so
                // no AddTask can start new work meanwhile; running t there releases the t.Wait()
                // below once the count is zero.
                Task t = new Task(() => { });
                Thread thread1 = new Thread(delegate ()
                {
                    lock (_lockTaskObj)
                    {
                        while (_current != 0)
                            AutoResetEvent.WaitOne();
                        t.RunSynchronously();
                    }
                });
                thread1.IsBackground = true;
                thread1.Start();
                t.Wait();
                AutoResetEvent.Dispose();
                if (taskList == null) return;
                taskList = null;
            }

            private void OnTaskCompleted(Task t)
            {
                Interlocked.Decrement(ref _current);
                AutoResetEvent.Set();
            }
        }

        #endregion
    }
}
