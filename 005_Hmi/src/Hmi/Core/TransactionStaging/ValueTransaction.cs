using System;
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
	/// <summary>
	/// Represents the typed transaction of a <see cref="Transaction{T}"/> with flexible action type
	/// as well as flexible values. The values should be simple types e.g. bool so that reference sematics
	/// do not apply like on <see cref="object.Equals(in object)"/> instead <see cref="bool.Equals(bool)"/>
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <typeparam name="K">the type of the values which are used for staging</typeparam>
	public class ValueTransaction<T ,K> : Transaction<T>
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
        public ValueTransaction(string id, Func<Task<T>> action, K initialValue, K currentValue) : base(id, action)
		{
			this.InitialValue = initialValue;
            this.CurrentPlatformValue = currentValue;
        }

        /// <summary>
        /// Returns true when the newly staged transaction starts from the value this one moves to,
        /// e.g. this goes false -&gt; true and the other starts at true, so the pair can be
        /// dropped. A null current value never unstages.
        /// </summary>
        public override bool ShouldUnstage(ITransaction another)
		{
			// The null check guards the Equals call; for value types K it always passes.
			if (CurrentPlatformValue is not null && another is ValueTransaction<T, K> otherTransaction)
			{
				// Equals on K is used as defined by K, so reference types without an override
				// compare by reference.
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

			// Runs after base.Update, so the action and source are already swapped; only the
			// target value moves, while the InitialValue captured at first staging is kept, e.g.
			// false -> true updated by true -> false gives false -> false.
			if (another is ValueTransaction<T, K> transaction && another.Id == base.Id)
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
