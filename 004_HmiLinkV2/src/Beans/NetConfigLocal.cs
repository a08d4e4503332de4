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

        public static NetConfigLocal ConvertToLocal(NetConfig netConfig)
        {
            return null;
        }

        public static NetConfig ConvertToNet(NetConfigLocal netConfigLocal)
        {
            return null;
        }

    }
}
