using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Hmi.Project;
using Hmi.Project.Var;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Runs the compile's file tasks, at most PreferTaskNum at a time; WaitAll waits for those
    /// scheduled so far.
    /// </summary>
    public static class TaskScheduler
    {
        static System.Threading.SemaphoreSlim slots = new System.Threading.SemaphoreSlim(4);
        static readonly List<Task> pending = new List<Task>();
        public static int PreferTaskNum { get => preferTaskNum; set { preferTaskNum = Math.Max(1, value); slots = new System.Threading.SemaphoreSlim(preferTaskNum); } }
        static int preferTaskNum = 4;
        public static Task Schedule(Action action) { var s = slots; var task = Task.Run(() => { s.Wait(); try { action(); } finally { s.Release(); } }); lock (pending) pending.Add(task); return task; }
        public static void WaitAll() { Task[] all; lock (pending) { all = pending.ToArray(); pending.Clear(); } Task.WaitAll(all); }
    }
}
