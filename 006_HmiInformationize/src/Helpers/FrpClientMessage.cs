/*
 * Groups a command process, processes keyed by integer, and a remote IP address, with no behavior
 * of its own.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;

namespace Hmi.Informationize.Helpers
{
    public class FrpClientMessage
    {
        public Process CmdProcess;
        public Dictionary<int, Process> FrpProcess;
        public IPAddress Remotepoint;

        public FrpClientMessage()
        {
        }
    }

}
