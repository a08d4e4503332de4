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

        public static NetConfigLocal ConvertToLocal(NetConfig netConfig)
        {
            return null;
        }

        public static NetConfig ConvertToNet(NetConfigLocal netConfigLocal)
        {
            return null;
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
