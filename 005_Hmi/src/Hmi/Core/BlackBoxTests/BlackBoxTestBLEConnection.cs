namespace HMI.Core.BlackBoxTests
{
    using System;

    /// <summary>
    /// This enum has no zero member, so a null or default value reads as 0 and is filtered out by
    /// every filter.
    /// </summary>
    [Flags]
    public enum BlackBoxTestBLEConnection : ulong
    {
        /// <summary>
        /// BLE connection on
        /// </summary>
        ON = 1 << 0,

        /// <summary>
        /// BLE connection off
        /// </summary>
        OFF = 1 << 1,

        /// <summary>
        /// Any BLE connection state
        /// </summary>
        Any = ulong.MaxValue
    }
}
