namespace HMI.Core
{
    /// <summary>
    /// Contract with communication.
    /// </summary>
    public interface IHmiContractWithCommunication : IHmiContract
    {
        /// <summary>
        /// Initialize contract with read and write operations.
        /// </summary>
        /// <param name="read">The read operation.</param>
        /// <param name="write">The write operation.</param>
        void Initialize(DeviceOperation read, DeviceOperation write);
    }
}
