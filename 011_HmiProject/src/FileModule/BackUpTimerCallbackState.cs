/*
 * Immutable state handed to FileModuleHelper's backup timer. BackUp waits on Wait, calls UnLock,
 * copies ProjectPath and calls Lock in a finally block. Wait is used without a null check, while
 * UnLock and Lock may be null.
 */
using System;
using System.Threading;

namespace FileModule
{
    /// <summary>
    /// 自动备份所需：等待保存结束的信号、备份前后释放与重新锁定工程文件，工程文件路径
    /// </summary>
    public class BackUpTimerCallbackState
    {
        public ManualResetEventSlim Wait { get; private set; }
        public Action UnLock { get; private set; }
        public Action Lock { get; private set; }
        public string ProjectPath { get; private set; }

        public BackUpTimerCallbackState(ManualResetEventSlim wait, Action unLock, Action @lock, string projectPath)
        {
            Wait = wait;
            UnLock = unLock;
            Lock = @lock;
            ProjectPath = projectPath;
        }
    }
}
