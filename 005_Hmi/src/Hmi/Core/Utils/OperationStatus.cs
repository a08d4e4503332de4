namespace HMI.Core.Utils
{
    /// <summary>
    /// Status of a plugin operation: Success, Failure or Canceled
    /// </summary>
    public enum OperationStatus
    {
        /// <summary>
        /// OperationStatus success if plugin operation completes
        /// </summary>
        Success,

        /// <summary>
        /// OperationStatus failure if plugin operation fails
        /// </summary>
        Failure,

        /// <summary>
        /// OperationStatus is canceled if user cancels plugin operation
        /// </summary>
        Canceled
    }
}
