using pb = global::Google.Protobuf;

namespace Hmi.Link.V2.Beans
{
   /// <summary>
   /// Local settings holder with no serialization of its own. FirstUnit and SecondUnit are untyped,
   /// so readers must cast them.
   /// </summary>
   public class NetConfigLocal
    {
        private NetAccessTypeEnum firstNetAccessType_;
        private NetAccessTypeEnum secondNetAccessType_;
        /// <summary>
        /// Starts true, so auto switching is on by default.
        /// </summary>
        private bool isAutoSwitchAccess_ = true;
        private object firstUnit;
        private object secondUnit;

        public NetAccessTypeEnum FirstNetAccessType { get => firstNetAccessType_; set => firstNetAccessType_ = value; }
        public NetAccessTypeEnum SecondNetAccessType { get => secondNetAccessType_; set => secondNetAccessType_ = value; }
        public bool IsAutoSwitchAccess { get => isAutoSwitchAccess_; set => isAutoSwitchAccess_ = value; }
        public object FirstUnit { get => firstUnit; set => firstUnit = value; }
        public object SecondUnit { get => secondUnit; set => secondUnit = value; }

        /// <summary>The way to the panel that the informationize window (006) sets, and its choice (one-based, 0 none).</summary>
        public NetAccessChoice<NetAccessTypeEnum> NetAccessType { get; set; } = new NetAccessChoice<NetAccessTypeEnum> { Normal = NetAccessTypeEnum.Select };
        public NetAccessChoice<int> NetAccessTypeTwoChoose { get; set; } = new NetAccessChoice<int>();

        /// <summary>
        /// The panel's network settings as the informationize window shows them; a unit is the
        /// panel's address (Ethernet) or its serial port (the serial ways), as text.
        /// </summary>
        public static NetConfigLocal ConvertToLocal(NetConfig netConfig)
        {
            NetConfigLocal local = new NetConfigLocal { FirstNetAccessType = netConfig.FirstNetAccessType, SecondNetAccessType = netConfig.SecondNetAccessType, IsAutoSwitchAccess = netConfig.IsAutoSwitchAccess,
                FirstUnit = ToUnit(netConfig.FirstNetAccessType, netConfig.FirstUnit), SecondUnit = ToUnit(netConfig.SecondNetAccessType, netConfig.SecondUnit) };
            local.NetAccessType.Normal = netConfig.FirstNetAccessType;
            return local;
        }

        /// <summary>
        /// The settings to write to the panel: the chosen way is its first network access.
        /// </summary>
        public static NetConfig ConvertToNet(NetConfigLocal netConfigLocal)
        {
            pb::ByteString first = FromUnit(netConfigLocal.FirstUnit), second = FromUnit(netConfigLocal.SecondUnit);
            return new NetConfig { FirstNetAccessType = netConfigLocal.NetAccessType.Normal, SecondNetAccessType = netConfigLocal.SecondNetAccessType, IsAutoSwitchAccess = netConfigLocal.IsAutoSwitchAccess,
                FirstUnit = first, FirstUnitLen = first.Length, SecondUnit = second, SecondUnitLen = second.Length };
        }

        private static object ToUnit(NetAccessTypeEnum type, pb::ByteString unit)
        {
            if (unit.IsEmpty) return null;
            if (type == NetAccessTypeEnum.Ethernet) return unit.ToStringUtf8();
            bool serial = type == NetAccessTypeEnum.UsbAndSerialPort || type == NetAccessTypeEnum.SerialPort2AndVpn;
            return serial ? Newtonsoft.Json.JsonConvert.DeserializeObject<SerialTransConfig>(unit.ToStringUtf8()) : null;
        }

        private static pb::ByteString FromUnit(object unit)
        {
            return unit == null ? pb::ByteString.Empty : pb::ByteString.CopyFromUtf8(unit as string ?? Newtonsoft.Json.JsonConvert.SerializeObject(unit));
        }

    }

    /// <summary>A setting of the way to the panel: the one in normal use.</summary>
    public class NetAccessChoice<T>
    {
        public T Normal { get; set; }
    }

    /// <summary>The network settings as a download to the panel carries them.</summary>
    public class NetConfigDownload
    {
        public NetConfigLocal Info { get; set; }
    }
}
