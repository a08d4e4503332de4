using System;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
    /// <summary>
    /// Transaction staging system specialized to handle <see cref="IArgument"/>
    /// </summary>
    public class ArgumentTransaction<T> : ValueTransaction<T, string>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Transaction identifier</param>
        /// <param name="action">Method to be invoked on transaction execution</param>
        /// <param name="initialValue">Value at transaction start</param>
        /// <param name="currentValue">The value that will be given to the arg</param>
        /// <param name="arg">The argument on which this transaction operates</param>
        public ArgumentTransaction(string id, Func<Task<T>> action, string initialValue, string currentValue, IArgument arg) : base(id, action, initialValue, currentValue)
        {
            // The argument is changed as soon as the transaction is constructed, before the action
            // runs. The initial value is kept by the base class.
            arg.Value = currentValue;
        }
    }

    /// <summary>
    /// Non-generic transaction staging system specialized to handle <see cref="IArgument"/>
    /// </summary>
    public class ArgumentTransaction : ValueTransaction<string>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Transaction identifier</param>
        /// <param name="action">Method to be invoked on transaction execution</param>
        /// <param name="initialValue">Value at transaction start</param>
        /// <param name="currentValue">The value that will be given to the arg</param>
        /// <param name="arg">The argument on which this transaction operates</param>
        public ArgumentTransaction(string id, Func<Task> action, string initialValue, string currentValue, IArgument arg) : base(id, action, initialValue, currentValue)
        {
            // As in the generic form, the argument takes currentValue when the transaction is
            // created, not when it executes.
            arg.Value = currentValue;
        }
    }
}
