using System;
using System.Runtime.CompilerServices;

namespace Hmi.Download.Impl
{
    /// <summary>
    /// Class ReqBackConfig.
    /// </summary>
    public class ReqBackConfig
    {
        /// <summary>
        /// All fields start out null and are set only through the setters, so readers must allow
        /// for versions the panel did not report.
        /// </summary>
        private string hardwareVer;
        /// <summary>
        /// This is the only field stored as System.Version, so it can be compared by order, while
        /// the other versions are raw strings.
        /// </summary>
        private Version hmiDownloadVer;
        /// <summary>
        /// Per the doc comment this is the version of the whole rootfs, while HardwareVer is the
        /// hardware value read from the rootfs.
        /// </summary>
        private string rootfs;
        private string hmiMainVer;
        private string hmiDataServerVer;
        private string series;
        private string model;

        /// <summary>
        /// the rootfs's _hardware_ver
        /// </summary>
        /// <value>The hardware ver.</value>
        public string HardwareVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hardwareVer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hardwareVer = value; }
        }

        /// <summary>
        /// Gets or sets the hmi download version.
        /// </summary>
        /// <value>The hmi download version.</value>
        public Version HmiDownloadVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hmiDownloadVer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hmiDownloadVer = value; }
        }

        /// <summary>
        /// 整个的 rootfs版本
        /// </summary>
        /// <value>The rootfs.</value>
        public string Rootfs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rootfs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rootfs = value; }
        }

        /// <summary>
        /// Gets or sets the hmi main version.
        /// </summary>
        /// <value>The hmi main version.</value>
        public string HmiMainVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hmiMainVer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hmiMainVer = value; }
        }

        /// <summary>
        /// Gets or sets the hmi data server version.
        /// </summary>
        /// <value>The hmi data server version.</value>
        public string HmiDataServerVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hmiDataServerVer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hmiDataServerVer = value; }
        }

        /// <summary>
        /// Gets or sets the series.
        /// </summary>
        /// <value>The series.</value>
        public string Series
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return series; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { series = value; }
        }

        /// <summary>
        /// Like Series this is a plain string with no check; null means the value was never set.
        /// </summary>
        public string Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return model; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { model = value; }
        }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        /// <value>The rotation.</value>
        public string Rotation { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; } = "横屏";
    }
}
