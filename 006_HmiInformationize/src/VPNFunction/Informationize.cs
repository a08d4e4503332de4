namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// Names of the VPN network's values in the INI file and among the panel's points, and of the
    /// transfer's error points.
    /// </summary>
    public static class Informationize
    {
        public const string NetIpAddress = "NetIpAddress";
        public const string NetGateway = "NetGateway";
        public const string NetSubnetMask = "NetSubnetMask";
        public const string NetNetSegment = "NetNetSegment";
        public const string NetFirstIpAddress = "NetFirstIpAddress";
        public const string NetFinalIpAddress = "NetFinalIpAddress";
        public const string NetIpAddressStart = "NetIpAddressStart";
        public const string NetIpAddressEnd = "NetIpAddressEnd";
        public const string TransActionErrCode = "TransActionErrCode";
        public const string OnlyTransActionErrCode = "OnlyTransActionErrCode";
    }
}
