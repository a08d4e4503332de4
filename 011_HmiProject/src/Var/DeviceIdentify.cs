/*
 * Identifies a device by a com character, a protocol number and a station number.
 */
namespace Hmi.Project.Var
{
    public class DeviceIdentify
    {
        public char Com { get; set; }
        public int Protocol { get; set; }
        public int StaNo { get; set; }
    }
}
