namespace HMI.Core.TransactionStaging
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Stage and commit transactions.
    /// </summary>
    public interface IStage
    {
        /// <summary>
        /// To be raised whenever the stage changes (either a transaction gets added to or removed from the stage).
        /// </summary>
        event EventHandler StageChanged;

        /// <summary>
        /// To be raised right before <see cref="IStage.Commit"/>
        /// </summary>
        event EventHandler PreCommitTransactions;

        /// <summary>
        /// To be raised right after <see cref="IStage.Commit"/>
        /// </summary>
        event EventHandler PostCommitTransactions;

        /// <summary>
        /// To be raised when a transaction is done. *Not* raised when a transaction fails.
        /// </summary>
        event EventHandler<ITransaction> TransactionCommited;

        /// <summary>
        /// To be raised when a transaction is removed from the stage *without* committing it
        /// </summary>
        event EventHandler<ITransaction> TransactionUnstaged;

        /// <summary>
        /// Whether the stage is empty or not
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Whether the stage is currently committing any transaction or not.
        /// </summary>
        bool IsCommitting { get; }

        /// <summary>
        /// Adds a transaction to the stage.
        /// </summary>
        /// <typeparam name="T">The type of the result of the transaction</typeparam>
        /// <returns>A task, which resolves when the transaction has been added to the stage.</returns>
        /// <param name="transaction">The transaction that shall be added.</param>
        Task<T> Add<T>(Transaction<T> transaction);


        /// <summary>
        /// Adds a transaction to the stage.
        /// </summary>
        /// <returns>A task, which resolves when the transaction has been added to the stage.</returns>
        /// <param name="transaction">The transaction that shall be added.</param>
        Task Add(Transaction transaction);

        /// <summary>
        /// Remove a transaction from the stage by id.
        /// </summary>
        /// <param name="id">The id of the transaction that shall be removed from the stage</param>
        void Remove(string id);


        /// <summary>
        /// Remove all transactions from the stage.
        /// </summary>
        void RemoveAll();

        /// <summary>
        /// Commit all transactions on the stage.
        /// </summary>
        /// <returns>A task which resolves when all transactions are committed.</returns>
        Task Commit();
    }
}
