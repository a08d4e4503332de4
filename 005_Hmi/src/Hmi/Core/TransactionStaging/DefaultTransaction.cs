using System;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
    /// <summary>
    /// Default transaction staging system
    /// </summary>
    public class DefaultTransaction<T> : Transaction<T>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Transaction identifier</param>
        /// <param name="action">Method to be invoked on transaction execution</param>
        public DefaultTransaction(string id, Func<Task<T>> action) : base(id, action)
        {

        }

        /// <summary>
        /// Always 'false' for <see cref="DefaultTransaction"/>, as they can be staged several times
        /// </summary>
        /// <param name="another">The other <see cref="ITransaction"/> to be checked for potential overwrite</param>
        /// <returns><see langword="false"/> Always as the transactions can be stacked multiple times</returns>
        public override bool ShouldUnstage(ITransaction another)
        {
            // Never unstages, so each staged copy is kept and executed, even when identifiers
            // match.
            return false;
        }
    }
    /// <summary>
    /// Default transaction staging system
    /// </summary>
    public class DefaultTransaction : Transaction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Transaction identifier</param>
        /// <param name="action">Method to be invoked on transaction execution</param>
        public DefaultTransaction(string id, Func<Task> action) : base(id, action)
        {

        }

        /// <summary>
        /// Always 'false' for <see cref="DefaultTransaction"/>, as they can be staged several times
        /// </summary>
        /// <param name="another">The other <see cref="ITransaction"/> to be checked for potential overwrite</param>
        /// <returns><see langword="false"/> Always as the transactions can be stacked multiple times</returns>
        public override bool ShouldUnstage(ITransaction another)
        {
            // Same rule as the generic form: staging a duplicate never replaces an earlier one.
            return false;
        }
    }
}
