namespace HMI.Core.BlackBoxTests
{
    using System;

    /// <inheritdoc />
    [Flags]
    public enum BlackBoxTestDeviceType : ulong
    {
        /// <summary>
        /// Unknown device type
        /// </summary>
        Unknown         = 0,

        /// <summary>
        /// Device type Filter 
        /// </summary>
        MFC400s         = 1 << 0,

        /// <summary>
        /// Device type Filter 
        /// </summary>
        IFC400          = 1 << 1,

        /// <summary>
        /// Device type Filter 
        /// </summary>
        EntryLevelRadar = 1 << 2,

        /// <summary>
        /// Device type Filter 
        /// </summary>
        MFC020          = 1 << 3,

        /// <summary>
        /// Any device type filter
        /// </summary>
        Any             = ulong.MaxValue,
    }
}
