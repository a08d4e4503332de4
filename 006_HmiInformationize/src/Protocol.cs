using Hmi.Link.V2.Beans;

namespace Hmi.Informationize
{
    /// <summary>
    /// Names of the panel's points that the transfer pages read and write through
    /// InformationizeHelper.
    /// </summary>
    public static class Protocol
    {
        public const string DevConnStatu = "DevConnStatu";
        public const string MdtHostType = "MdtHostType";
        public const string NetAccessType = "NetAccessType";
        public const string VirtrualComStatus = "VirtrualComStatus";

        /// <summary>The access type whose serial port is the SMS modem's (comPort1, smsBaudRate).</summary>
        public const NetAccessTypeEnum TranSMSNetAccessType = NetAccessTypeEnum.NetAccess_SMS;
    }

    /// <summary>
    /// Names of the panel software's points.
    /// </summary>
    public static class MDTSoftwareInfo
    {
        public const string NetAccessType = Protocol.NetAccessType;
    }

    /// <summary>
    /// Kinds of the panel's host; these have no VPN.
    /// </summary>
    public enum EMdtHostType
    {
        AutoCom = 1,
        STK,
        AndCfg,
    }

    /// <summary>
    /// Error codes of the transfer, kept in the TransActionErrCode point.
    /// </summary>
    public enum VNMDevErrCode
    {
        VirPortSetTcpByOnlyRedundantChannels = 1,
    }
}
