using System;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
	/// <summary>
	/// Represents a common interface for staging logic considerations
	/// </summary>
	public abstract class Transaction<T> : ITransaction
	{
		/// <summary>
		/// Decides whether this transaction should be unstaged when <paramref name="another"/> is staged.
		/// </summary>
		/// <param name="another"></param>
		/// <returns></returns>
		public abstract bool ShouldUnstage(ITransaction another);

        /// <summary>
        /// Unikal identifier to index and compare <see cref="ITransaction"/>s across. 
        /// </summary>
        public string Id { get; protected set; }
        /// <summary>
        /// An asynchronous continuation to be commited by a <see cref="IStaging"/>
        /// </summary>
        private Func<Task<T>> Action { get; set; }
        /// <summary>
        /// A task completion source to facade the commiting process via Tasks
        /// </summary>
        public TaskCompletionSource<T> TaskCompletionSource { get; protected set; }

        /// <summary>
        /// Instantiates a fresh <see cref="TaskCompletionSource{T}"/> and stores a reference to the <paramref name="id"/>
        /// </summary>
        /// <param name="id">the unique identifier for staging and comparison</param>
        public Transaction(string id)
		{
			Id = id;
			// The source is created here, so awaiting it before any commit simply waits; only
			// Commit, Cancel or Update ends or replaces it.
			TaskCompletionSource = new TaskCompletionSource<T>();
		}

        /// <summary>
        /// Instantiates a fresh <see cref="TaskCompletionSource{T}"/> and stores a reference to the <paramref name="id"/> and asynchronous <paramref name="action"/>.
        /// </summary>
        /// <param name="id">the unique identifier for staging and comparison</param>
        /// <param name="action">the action to proceed with when commited</param>
        public Transaction(string id, Func<Task<T>> action)
        {
            Id = id;
            Action = action;
            TaskCompletionSource = new TaskCompletionSource<T>();
        }

        /// <summary>
        /// Updates the current <see cref="Transaction{T}"/> with the values of the new staged transaction.
        /// It also replaces the current <see cref="TaskCompletionSource"/> with a new because otherwise the <see cref="Action"/> would be
        /// resolved and ignored if you stage until another swap would happen on staging. This way its user safe.
        /// </summary>
        /// <param name="another"></param>
        public virtual void Update(ITransaction another)
		{
			// A transaction of another result type or with a different Id is ignored without
			// error, so a mismatched Update leaves Action and the source untouched.
			if (another is Transaction<T> transaction && another.Id == Id)
			{
				Action = transaction.Action;
                // A fresh source is made on every matching update, so callers awaiting the old
                // source are never completed by a later commit; they must re-read
                // TaskCompletionSource after staging.
                TaskCompletionSource = new TaskCompletionSource<T>();
            }
        }

        /// <summary>
        /// This method will trigger if commited by an implementing <see cref="IStaging"/>.
        /// It will attempt to invoke the custom action return the value of the action in the <see cref="TaskCompletionSource"/> if completed.
        /// </summary>
        /// <returns>the asynchronous task of the transaction</returns>
        public virtual async Task Commit()
		{
			// If the action throws, the source is faulted with the exception and the exception
			// still propagates out of Commit. A null Action, as left by the id-only constructor,
			// throws here.
			T result;
			try
			{
				result = await Action();
			}
			catch (Exception e)
			{
				TaskCompletionSource.TrySetException(e);
				throw;
			}
			// TrySetResult returns false instead of throwing when the source was already
			// cancelled, so a cancel that races a commit keeps the cancelled state.
			TaskCompletionSource.TrySetResult(result);
		}

		/// <summary>
		/// Trys to cancel the action
		/// </summary>
		public void Cancel()
		{
			// Cancel only ends the awaitable source; an action already running inside Commit is
			// not stopped.
			TaskCompletionSource.TrySetCanceled();
		}

		/// <summary>
		/// Overides <see cref="object.Equals(object)"/>
		/// Transactions are unique by their identifier <see cref="Id"/>
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj is ITransaction instance)
			{
				// Equality compares Id alone, across any ITransaction implementation, so
				// transactions of different result types with the same Id are equal.
				return Id == instance.Id;
			}
			return false;
		}

		/// <summary>
		/// Overides <see cref="object.GetHashCode"/>
		/// This is set to the hashcode of the identifier. Transactions are uniquely identified by the <see cref="Id"/>
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
        {
			// A null Id throws here, so transactions must carry an Id before being hashed or
			// placed in a set or dictionary.
			return Id.GetHashCode();
        }

        /// <summary>
        /// Overides <see cref="object.ToString"/>
        /// Converts the transaction into an identifiable format containing the <see cref="Id"/>.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
			return $"Transaction: { Id }";
        }
    }
}
