/*
 * Records every sent command in one process-wide list, in send order. Add locks the list so
 * several senders can append at once, and repeated commands are kept.
 */
using System.Collections.Generic;

namespace Hmi.Link.V2
{
    /// <summary>
    /// The commands that have been sent.
    /// </summary>
    public class SendFactoryRepository
    {
        private static readonly SendFactoryRepository instance = new SendFactoryRepository();
        private readonly List<ILinkCommand> commands = new List<ILinkCommand>();

        public static SendFactoryRepository Instance()
        {
            return instance;
        }

        public void Add(ILinkCommand cmd)
        {
            lock (commands)
            {
                commands.Add(cmd);
            }
        }
    }
}
