/*
 * Holds IPv4 settings for the local Ethernet port, with one short per dotted octet: {192,168,6,2}
 * means 192.168.6.2.
 */
namespace Hmi.Project.Modules
{
    /// <summary>
    /// 以太网本地的网络参数
    /// </summary>
    /// 本机ip、子网掩码 
    public class LocalNetParam  
    {
        private short[] ipAddr = new short[] { 192, 168, 6, 2 };
        /// <summary>
        /// The array is returned by reference, so editing an element changes the stored address
        /// without calling the setter.
        /// </summary>
        public short[] IpAddr
        {
            get { return ipAddr; }
            set { ipAddr = value; }
        }
       
        private short[] mask = new short[]{ 255, 255, 255, 0 };
        public short[] Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        private short[] gateway = new short[] { 192, 168, 6, 1 };
        public short[] Gateway
        {
            get { return gateway; }
            set { gateway = value; }
        }

        private short[] dns = new short[] { 0,0,0,0 };
        public short[] DNS
        {
            get { return dns; }
            set { dns = value; }
        }
    
        public bool IsAuto
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces the address, mask and gateway with fresh arrays, but leaves DNS and IsAuto as
        /// they are.
        /// </summary>
        public void SetDefault()
        {
            IpAddr = new short[] { 192, 168, 6, 2 };
            Mask = new short[] { 255, 255, 255, 0 };
            Gateway = new short[] { 192, 168, 6, 1 };
        }
    }
     
} 
