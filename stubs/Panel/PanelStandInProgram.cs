// Stand-in for the operator panel (a device) as a program of its own, for trying download, upload,
// diagnose, scan and the informationize window by hand. It is built apart from Hmi.exe (only with
// PANEL_STANDIN defined) by Hmi.csproj's PanelStandInProgram target, beside Hmi.exe, whose
// PanelStandIn and LinkV2PanelStandIn it starts on the program's own ports: remote download 1197,
// LAN 5050 and 3434, UDP scan 62255, and the informationize connection's TCP port, which the code
// leaves to the user (6000 unless given). Given a broker's address and port, it also answers over
// MQTT as the panel of device id HMI-0001. It prints each request received and runs until stopped:
//   mono PanelStandIn.exe <password> [<informationize port> [<broker address> <broker port>]]
#if PANEL_STANDIN
using System;
using System.Threading;
using Hmi.BaseTool;
using Hmi.Download;
using Hmi.Stubs.Panel;

static class PanelStandInProgram
{
    static void Main(string[] args)
    {
        if (args.Length != 1 && args.Length != 2 && args.Length != 4)
        {
            Console.Error.WriteLine("usage: mono PanelStandIn.exe <password> [<informationize port> [<broker address> <broker port>]]");
            Environment.Exit(2);
        }
        int linkPort = args.Length > 1 ? int.Parse(args[1]) : 6000;
        PanelStandIn panel = new PanelStandIn(ConstConfig.RemoteDownloadBindingPort, ConstConfig.CommonPort, ConstConfig.DownLoadPort, ConstValueBase.UDPServerPort) { Password = args[0], UploadPassword = args[0], Received = Console.WriteLine };
        LinkV2PanelStandIn link = new LinkV2PanelStandIn(args[0]) { Received = Console.WriteLine };
        link.StartTcp(linkPort);
        Console.WriteLine("panel on 127.0.0.1: remote " + panel.RemotePort + ", LAN " + panel.CommonPort + " and " + panel.DownLoadPort + ", scan UDP " + panel.ScanPort + ", informationize " + link.TcpPort + "; scan device id " + panel.DeviceID);
        if (args.Length == 4)
        {
            link.StartMqtt(args[2], int.Parse(args[3]), "hmi/pd/v0/" + link.DeviceID + "/");
            Console.WriteLine("MQTT through " + args[2] + ":" + args[3] + " as device id " + link.DeviceID);
        }
        Thread.Sleep(Timeout.Infinite);
    }
}
#endif
