namespace Hmi.Link.V2.Beans
{
    public sealed partial class LinkProjectWithHMIInfo
    {
        /// <summary>The same as Prj.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public LinkProject LinkProject { get { return Prj; } set { Prj = value; } }

        /// <summary>
        /// The HMI software version that the configuration was read with (over MQTT, the length of
        /// its text).
        /// </summary>
        public uint HMISoftVer { get; set; }

        /// <summary>The state of the read (0 or 1 lets the informationize window download).</summary>
        public int Flag { get; set; }
    }
}
