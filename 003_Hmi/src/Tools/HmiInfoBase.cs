using System;
using System.IO;
using System.Windows.Forms;
using Hmi.Frame.Kit;

namespace Hmi.Tools
{
    /// <summary>
    /// Information the editor keeps between runs in HmiConfig/HmiInfo.hmb.
    /// </summary>
    [Serializable]
    public class HmiInfoBase
    {
        /// <summary>
        /// The information read by the last Unserialize.
        /// </summary>
        public static HmiInfoBase Current { get; private set; }

        public static string InfoPath
        {
            get { return Path.Combine(Application.StartupPath, "HmiConfig", "HmiInfo.hmb"); }
        }

        public void Unserialize()
        {
            Current = DataCodecUtil.DeSerializeObject(InfoPath) as HmiInfoBase ?? this;
        }
    }
}
