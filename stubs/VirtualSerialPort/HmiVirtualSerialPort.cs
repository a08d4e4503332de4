// Stand-in for the virtual serial port service of the panel's transfer (the driver's pair made by
// CreateVirtualCom.exe), which can't be had here: it answers from the pairs that
// VirtualPortPairs holds in this process.
using System.Linq;
using Hmi.Stubs.VirtualSerialPort;

namespace Hmi.Informationize.VPNFunction
{
    public class HmiVirtualSerialPort
    {
        public static HmiVirtualSerialPort Instance { get; } = new HmiVirtualSerialPort();

        /// <summary>True while a virtual pair exists.</summary>
        public bool isconnected => VirtualPortPairs.List().Count > 0;
    }

    /// <summary>
    /// Counts the faults of the virtual port that are not yet handled.
    /// </summary>
    public class VirUseCount
    {
        public int OpenFaults { get; set; }

        public bool FaultHadHandled()
        {
            return OpenFaults == 0;
        }
    }

    public class GetHCommSrv
    {
        public static GetHCommSrv Instance { get; } = new GetHCommSrv();

        public VirUseCount OperateVC { get; } = new VirUseCount();

        /// <summary>The two ports of the first virtual pair, or none.</summary>
        public string[] GetComPair()
        {
            return VirtualPortPairs.List().Select(p => new[] { p.Key, p.Value }).FirstOrDefault() ?? new string[0];
        }
    }
}
