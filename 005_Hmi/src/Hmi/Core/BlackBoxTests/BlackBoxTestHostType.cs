namespace HMI.Core.BlackBoxTests
{
    using System;

    /// <summary>
    /// Parameters used to filter the tests to execute. 
    /// </summary>
    [Flags]
    public enum BlackBoxTestHostType : ulong
    {
        /// <summary>
        /// No HostType is specified
        /// </summary>
        Unknown     = 0,

        /// <summary>
        /// FDT 1.2
        /// </summary>
        FDT1        = 1 << 0,

        /// <summary>
        /// FDT 2.0
        /// </summary>
        FDT2        = 1 << 1,

        /// <summary>
        /// FDT 3.0
        /// </summary>
        FDT3        = 1 << 2,

        /// <summary>
        /// FDI
        /// </summary>
        FDI         = 1 << 3,

        /// <summary>
        /// HART Communicator
        /// </summary>
        Mobile      = 1 << 4,

        /// <summary>
        /// All possible HostTypes
        /// </summary>
        Any         = ulong.MaxValue,
    }
}
