// Stand-in for the WCF channel to the simulator program Hmi.Main.exe, an outside program that
// can't be had: a message is written to wcf.msg in the simulator's run folder, where the
// simulator stand-in (stubs/Simulator) reads it when it starts.
using Hmi.Tool.Service;
using System;
using System.Globalization;
using System.IO;

namespace Hmi.Frame.Wcf
{
    public static class Client
    {
        public static void Send(DateTime modificationTime)
        {
            Directory.CreateDirectory(PathService.SimulateRunPath);
            File.WriteAllText(Path.Combine(PathService.SimulateRunPath, "wcf.msg"), modificationTime.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
