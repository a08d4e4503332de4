using System;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
    /// <summary>
    /// Represents the untyped transaction of a <see cref="Transaction"/> with untyped action type,
    /// but flexible values. The values should be simple types e.g. bool so that reference sematics
    /// do not apply like on <see cref="object.Equals(in object)"/> instead <see cref="bool.Equals(bool)"/>
    /// </summary>
    /// <typeparam name="K">the type of the values which are used for staging</typeparam>
    public class ValueTransaction<K> : Transaction
	{
		/// <summary>
		/// The value the platform has been staged before.
		/// </summary>
		private K CurrentPlatformValue;
		/// <summary>
		/// The value the platform should be in
		/// </summary>
		private K InitialValue;

        /// <summary>
        /// Instantiates a new transaction containing an <paramref name="id"/>, an <paramref name="action"/>,
        /// which jumps towards the <paramref name="currentValue"/>
        /// </summary>
        /// <param name="id"></param>
        /// <param name="action"></param>
        /// <param name="initialValue"></param>
        /// <param name="currentValue"></param>
        public ValueTransaction(string id, Func<Task> action, K initialValue, K currentValue) : base(id, action)
		{
			this.InitialValue = initialValue;
			this.CurrentPlatformValue = currentValue;
		}

		/// <summary>
		/// True when the other transaction's initial value equals this one's target, e.g. 0 -&gt; 5
		/// staged against 5 -&gt; 0, so the request would return the value to its start. A null
		/// target never unstages.
		/// </summary>
		public override bool ShouldUnstage(ITransaction another)
		{
			if (CurrentPlatformValue is not null && another is ValueTransaction<K> otherTransaction)
			{
				// Comparison uses K's Equals, so reference types without an override compare by
				// reference.
				return CurrentPlatformValue.Equals(otherTransaction.InitialValue);
			}
			return false;
		}

		/// <summary>
		/// Updates the current transaction with the values of the new staged transaction.
		/// It also replaces the current <see cref="TaskCompletionSource"/> because otherwise the <see cref="Transaction{T}.TaskCompletionSource"/> would be
		/// resolved and ignored if you stage until another swap would happen on staging. This way its user safe.
		/// 
		/// Only updates <see cref="Transaction{T}.TaskCompletionSource"/> and <see cref="CurrentPlatformValue"/>, while <see cref="InitialValue"/> stays the same.
		/// </summary>
		/// <param name="another"></param>
		public override void Update(ITransaction another)
		{
			// Let the base replace the TaskCompletionSource because the action is updated.
            base.Update(another);

			// base.Update has already replaced the action and source; here only the target
			// changes, and InitialValue stays from the first staging, e.g. 1 -> 3 then 3 -> 7
			// yields 1 -> 7.
			if (another is ValueTransaction<K> transaction && another.Id == base.Id)
			{
				CurrentPlatformValue = transaction.CurrentPlatformValue;
            }
		}

        /// <summary>
        /// Overides <see cref="object.ToString"/> and additionaly extends it with the <see cref="InitialValue"/> and 
        /// the <see cref="CurrentPlatformValue"/>
        /// </summary>
        public override string ToString()
        {
            // Format is "Transaction: id : [initial -> current]".
            return $"{ base.ToString() } : [{ InitialValue } -> { CurrentPlatformValue }]";
        }
    }
}
