using System;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
	/// <summary>
	/// Represents a common transaction which contains the same type of action for all transactions
	/// thus creating an queue of actions with an non-untyped <see cref="TaskCompletionSource{TResult}"/>
	/// which contains a continuation on a <see cref="object"/>
	/// 
	/// Used for actuator components which are common and just need to execute an action
	/// while keeping track with which parameters they have been invoked to prevent multiple
	/// occurrences of the same action.
	/// 
	/// For custom actions which require and result, like a platform specific thread or a boolean when completed.
	/// </summary>
	/// <seealso cref="Transaction{T}"/>
	public abstract class Transaction : Transaction<object>
	{
		/// <summary>
		/// An asynchronous continuation to be commited by a <see cref="IStaging"/> without a result.
		/// </summary>
		private Func<Task> Action { get; set; }

		/// <inheritdoc/>
		public abstract override bool ShouldUnstage(ITransaction another);

		/// <summary>
		/// Instantiates a common <see cref="Transaction"/> with an asynchronous
		/// <see cref="Func{TResult}"/> which results in an untyped <paramref name="action"/>
		/// which is stored in the instance that has been staged.
		/// 
		/// The action is typed and stored for commiting it with the correct semantics.
		/// This way my transactionStaging framework <see cref="TransactionStaging.Tasker"/>
		/// can be only typed towards <see cref="ITransaction"/>.
		/// </summary>
		/// <param name="id">the unique identifier for staging and comparison</param>
		/// <param name="action">the action to proceed with when commited</param>
		public Transaction(string id, Func<Task> action) : base (id)
		{
			// This private Action hides the base one; the base Action stays null, so Commit must
			// stay overridden or the base Commit would throw.
			Action = action;
		}

		/// <summary>
		/// Updates the current <see cref="Transaction{T}"/> with the values of the new staged transaction.
		/// It also replaces the current <see cref="TaskCompletionSource"/> with a new because otherwise the <see cref="Action"/> would be
		/// resolved and ignored if you stage until another swap would happen on staging. This way its user safe.
		/// </summary>
		/// <param name="another"></param>
		public override void Update(ITransaction another)
		{
			// Matching on the non-generic Transaction means only this class's untyped action is
			// copied; a Transaction<object> with the same Id is not accepted here.
			if (another is Transaction transaction && another.Id == Id)
			{
				Action = transaction.Action;
                // The result source is replaced for the same reason as in the base: earlier
                // awaiters are dropped and must re-read the property.
                TaskCompletionSource = new TaskCompletionSource<object>();
            }
		}

        /// <summary>
        /// This method will trigger if commited by an implementing <see cref="IStaging"/>.
        /// It will attempt to invoke the custom action return the value of the action in the <see cref="TaskCompletionSource"/> if completed.
        /// </summary>
        /// <returns>the asynchronous task of the transaction</returns>
        public override async Task Commit()
        {
            // An exception from the action faults the source; on success it completes with
            // null, since there is no result.
            try
            {
                await Action();
            }
            catch (Exception exception)
            {
                TaskCompletionSource.TrySetException(exception);
                throw;
            }
            // TrySetResult keeps a prior cancellation instead of throwing.
            TaskCompletionSource.TrySetResult(null);
        }
    }
}
