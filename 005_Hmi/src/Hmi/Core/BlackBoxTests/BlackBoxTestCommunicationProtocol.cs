namespace HMI.Core.BlackBoxTests
{
    using System;

    /// <inheritdoc />
    [Flags]
    public enum BlackBoxTestCommunicationProtocol : ulong
    {
        /// <summary>
        /// No filtered communications are executed
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Filtered hart communications are executed
        /// </summary>
        HART = 1 << 0,

        /// <summary>
        /// Filtered modbus communications are executed
        /// </summary>
        Modbus = 1 << 1,

        /// <summary>
        /// Filtered ProfiBus communications are executed
        /// </summary>
        ProfiBus = 1 << 2,

        /// <summary>
        /// Filtered KBL communications are executed
        /// </summary>
        KBL = 1 << 3,

        /// <summary>
        /// All possible Protocol types are executed
        /// </summary>
        Any = ulong.MaxValue,
    }
}
