using System.Collections.Generic;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// The serial side of a transfer on this computer: its port, and the redundant channels kept
    /// for a virtual serial port over TCP.
    /// </summary>
    public class IClientNetTransParamter
    {
        public PortConfig LocalPortConfig { get; set; }

        public List<PortConfig> RedundantChannels { get; set; } = new List<PortConfig>();
    }
}
