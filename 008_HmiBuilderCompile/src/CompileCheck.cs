using Hmi.Builder.Compile.Util;
using Hmi.Builder.Compile.CompileCheckHandlers;
using Hmi.Builder.Compile.Event;

namespace Hmi.Builder.Compile
{
    /// <summary>
    /// Runs the compile check chain before the output files are written.
    /// </summary>
    public static class CompileCheck
    {
        /// <summary>
        /// Each handler gets the previous handler's result; the messages the chain collected go out
        /// through OutputLog.CompileResultEvent. False stops the compile. The checkers read the
        /// project's texts through CheckXmlUtil.
        /// </summary>
        public static bool Check(object prj, Ihandler handler)
        {
            if (prj is Hmi.Project.HMIProject project)
                CheckXmlUtil.Instance.Load(project);
            bool result = true;
            for (var current = handler; current != null; current = current.GetNext())
                result = current.Handle(result);
            if (handler != null)
            {
                foreach (var message in handler.CheckMessages)
                    OutputLog.RaiseCompileResultEvent(message);
            }
            return result;
        }
    }
}
