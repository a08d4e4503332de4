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
    /// Writes the compile's binary files, one at a time; the queued ones when the compile ends, after
    /// the scheduled file tasks.
    /// </summary>
    public static class BinaryDataWorker
    {
        /// <summary>
        /// Actions queued for RunEnd. The list is also the lock that serializes every file write.
        /// </summary>
        static readonly List<Action> atEnd = new List<Action>();
        /// <summary>
        /// data runs outside the lock. MemoryStream and byte[] are written raw, other streams are
        /// copied and disposed, other objects go out as JSON, and null writes nothing.
        /// </summary>
        static void Write(string path, Func<object> data) { var d = data(); lock (atEnd) if (d is MemoryStream m) File.WriteAllBytes(path, m.ToArray()); else if (d is byte[] b) File.WriteAllBytes(path, b); else if (d is Stream s) using (s) using (var f = File.Create(path)) s.CopyTo(f); else if (d != null) File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(d)); }
        public static void AddFile(string path, Func<object> data) => Write(path, data);
        public static void AddShapeFile(string path, string format, PageCode code, object variables, Func<object> empty) => Write(path, () => new { format, code, variables });
        /// <summary>
        /// empty is called only when data is null.
        /// </summary>
        public static void AddScreenFile<T>(string path, string format, T data, Func<T> empty) => Write(path, () => data ?? empty());
        public static void AddSaveFile(PPTShapeSaveInfo info, string path, FmtType format) => Write(path, () => new { info.Index, format });
        public static void AddWhenEnd(Action action) { lock (atEnd) atEnd.Add(action); }
        /// <summary>
        /// The queue is copied and cleared under the lock, so the actions run outside it and
        /// anything they queue waits for the next RunEnd.
        /// </summary>
        public static void RunEnd() { TaskScheduler.WaitAll(); Action[] all; lock (atEnd) { all = atEnd.ToArray(); atEnd.Clear(); } foreach (var a in all) a(); }
    }
}
