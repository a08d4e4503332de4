using Hmi.Core.Comm;
using System.Collections.Concurrent;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    /// <summary>
    /// Builds the compile check chain: every checker shares one message bag, and each one is
    /// linked to the next with SetNext. ShapesChecker and CharTableChecker come after SundryChecker,
    /// which passes true on whatever came before, so that a fault they find stops the compile.
    /// FileSizeChecker comes last: it holds the project against the panel's storage and fails on any
    /// error that the chain collected.
    /// </summary>
    public class ZalvanoHandlerBuilder
    {
        public Ihandler Creat()
        {
            var messages = new ConcurrentBag<CompileResultMessage>();
            AbstractHandler[] handlers =
            {
                new ControlNameChecker(messages),
                new FontChecker(messages),
                new ResourceChecker(messages),
                new GolobalPageChecker(messages),
                new SampleChecker(messages),
                new CommLibChacker(messages),
                new SundryChecker(messages),
                new ShapesChecker(messages),
                new CharTableChecker(messages),
                new FileSizeChecker(messages),
            };
            for (int i = 0; i < handlers.Length - 1; i++)
                handlers[i].SetNext(handlers[i + 1]);
            return handlers[0];
        }
    }
}
