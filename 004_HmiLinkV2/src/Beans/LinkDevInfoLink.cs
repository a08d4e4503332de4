namespace Hmi.Link.V2.Beans
{
    public sealed partial class LinkDevInfo
    {
        /// <summary>The link open to this device; 006's serial panel stops it when a transfer fails.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public ILinkClient Link { get; set; }

        public bool HasLink()
        {
            return Link != null;
        }

        public void stopLink()
        {
            Link?.DisConnect();
            Link = null;
        }
    }
}
