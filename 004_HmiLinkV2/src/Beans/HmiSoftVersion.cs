/*
 * Holds the HMI software version text with an optional length and attaches it to LinkProject as
 * HMIVer; the length goes into JSON only once set.
 */
namespace Hmi.Link.V2.Beans
{
    /// <summary>
    /// The HMI software version that a configuration read over MQTT carries (LinkProject.HMIVer).
    /// </summary>
    public class HmiSoftVersion
    {
        /// <summary>
        /// Null until the setter runs, so the getter's 0 cannot tell unset from zero.
        /// </summary>
        private int? softWareVersionLength;

        public string SoftWareVersion { get; set; }

        public int SoftWareVersionLength
        {
            get { return softWareVersionLength ?? 0; }
            set { softWareVersionLength = value; }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool HasSoftWareVersionLength => softWareVersionLength.HasValue;

        /// <summary>
        /// Newtonsoft.Json calls ShouldSerialize plus a property name before writing that property,
        /// so an unset length is left out instead of written as 0.
        /// </summary>
        public bool ShouldSerializeSoftWareVersionLength() => HasSoftWareVersionLength;
    }

    public sealed partial class LinkProject
    {
        public HmiSoftVersion HMIVer { get; set; }
    }
}
