using Hmi.Core.Comm;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

namespace Hmi.Builder.Compile
{
    public static partial class CompileCaller
    {
        /// <summary>
        /// logstr: every error and warning of the sub-builders, one a line with its file and path,
        /// for the compile log; errstr: the counts, for the output window's head line.
        /// </summary>
        private static void DumpCompileMessage(ConcurrentBag<SubFileSizeMessage> subfilesize, out string logstr, out string errstr)
        {
            var log = new StringBuilder();
            var errors = subfilesize.SelectMany(x => x.Data.CompileErr).ToList();
            var warnings = subfilesize.SelectMany(x => x.Data.CompileWarning).ToList();
            foreach (CompileResultMessage m in errors.Concat(warnings))
                log.AppendLine(string.Join(" | ", m.ResultMessageType, m.FileName, m.Path, m.UnitIdRef, m.MessageContext));
            logstr = log.ToString();
            errstr = string.Format(" 错误：{0}，警告：{1}", errors.Count, warnings.Count);
        }
    }
}
