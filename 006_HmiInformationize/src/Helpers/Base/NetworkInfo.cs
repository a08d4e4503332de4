namespace Hmi.Informationize.Helpers.Base
{
    /// <summary>
    /// An address with its mask (by class until one is set): the mask as dotted text or as a
    /// prefix length ("24"), and the network it gives.
    /// </summary>
    public class NetworkInfo
    {
        private uint mask;

        public NetworkInfo(string ip)
        {
            IPAddress = ip;
            mask = SubNetMaskUtil.ToUInt(new SubNetMaskUtil(ip).SubnetMask);
        }

        public string IPAddress { get; }

        /// <summary>
        /// Dotted mask; set with dotted text or a prefix length.
        /// </summary>
        public string Mask
        {
            get { return SubNetMaskUtil.ToText(mask); }
            set { mask = value.Contains(".") ? SubNetMaskUtil.ToUInt(value) : PrefixMask(int.Parse(value)); }
        }

        /// <summary>
        /// The prefix length of the mask.
        /// </summary>
        public string Slash
        {
            get
            {
                int length = 0;
                for (uint m = mask; (m & 0x80000000) != 0; m <<= 1)
                {
                    length++;
                }
                return length.ToString();
            }
        }

        public string NetworkAddress => SubNetMaskUtil.ToText(SubNetMaskUtil.ToUInt(IPAddress) & mask);

        public void SetUseMask32()
        {
            mask = uint.MaxValue;
        }

        private static uint PrefixMask(int length)
        {
            return length == 0 ? 0 : uint.MaxValue << (32 - length);
        }
    }
}
