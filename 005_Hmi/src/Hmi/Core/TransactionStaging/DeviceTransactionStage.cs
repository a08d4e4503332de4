/*
 * Keeps a list of pending device transactions that callers add and then await, merging a new
 * request into an equal staged entry or removing that entry when the request asks for it. Commit
 * snapshots the list, commits the snapshot entries one by one on a pool thread, then removes only
 * those entries, so anything staged meanwhile waits for the next commit. Remove and RemoveAll call
 * Cancel on entries and raise TransactionUnstaged. Defining TRACE keeps the Trace.TraceError call
 * in CommitAll compiled.
 */
#define TRACE

using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Collections.Generic;

namespace HMI.Core.TransactionStaging
{
    public class DeviceTransactionStage : IStage
    {
        /// <summary>
        /// Log writes to the console only while this is true, and nothing here changes it.
        /// </summary>
        private readonly static bool logging = true;

        public static void Log (string msg)
        {
            if (logging == true)
            {
                Console.WriteLine("[DeviceTransactionStage]   " + msg);
            }
        }

        /// <summary>
        /// Each commit is awaited before the next starts, and TransactionCommited is raised after
        /// each success on the thread running this task, not the caller's thread.
        /// </summary>
        async Task CommitAll()
        {
            IsCommitting = true;

            for (int i = 0; i < committing.Length; i++)
            {
                try
                {
                    Log(string.Format("Commit ({0})", committing[i]));
                    await committing[i].Commit();

                    if (TransactionCommited != null)
                        TransactionCommited(this, committing[i]);
                }
                catch (OperationCanceledException e)
                {
                    // A cancelled commit is only traced and the loop goes on; that entry gets no
                    // TransactionCommited event but is still removed afterwards by Commit.
                    Trace.TraceError(typeof(DeviceTransactionStage).
                      Name + ": Commit was cancelled due to the following exception: " + e.Message);
                }
            }

            IsCommitting = false;
        }

        private List<ITransaction> transactions = new List<ITransaction>();
        /// <summary>
        /// Starts empty so that CommitAll has nothing to do before Commit takes a snapshot.
        /// </summary>
        private ITransaction[] committing = new ITransaction[0];
        public bool IsEmpty
        {
            get
            {
                return transactions.Count == 0;
            }
        }
        /// <summary>
        /// Returns the entry whose task the caller awaits: the already staged one when an equal
        /// entry exists, otherwise the new request.
        /// </summary>
        private ITransaction Stage(ITransaction transaction)
        {
            ITransaction staged = null;

            staged = transactions.Find(delegate (ITransaction t)
            {
                return t.Equals(transaction);
            });

            if (staged != null)
            {
                // When the request says the match should go, the entry with the request's Id is
                // removed, and the caller is handed that removed entry.
                if (transaction.ShouldUnstage(staged))
                {
                    Remove(transaction.Id);
                    return staged;
                }
            }

            if (staged != null)
            {
                // Cancel is called on the staged entry before Update copies in the request; the
                // list itself is unchanged, so StageChanged is not raised here.
                staged.Cancel();
                staged.Update(transaction);

                Log(string.Format("Update ({0})", transaction));

                return staged;
            }
            else
            {
                Log(string.Format("Add ({0})", transaction));

                transactions.Add(transaction);
            }

            OnStageChanged();

            return transaction;
        }

        public void Remove(string id)
        {
            ITransaction transaction = transactions.Find(delegate (ITransaction t)
            {
                return t.Id == id;
            });

            if (transaction == null)
            {
                return;
            }

            Log(string.Format("Unstage ({0})", transaction));

            transactions.Remove(transaction);
            // StageChanged fires before Cancel and TransactionUnstaged, so its handlers already
            // see the list without this entry.
            OnStageChanged();

            transaction.Cancel();

            if (TransactionUnstaged == null)
            {
                return;
            }
            TransactionUnstaged(this, transaction);
        }
        public void RemoveAll()
        {
            // Every entry is cancelled; the return only skips the event when nobody listens, and
            // one StageChanged follows the whole clear.
            transactions.ForEach(delegate (ITransaction transaction)
            {
                transaction.Cancel();

                if (TransactionUnstaged == null)
                {
                    return;
                }

                TransactionUnstaged(this, transaction);
            });

            transactions.Clear();

            OnStageChanged();
        }

        private bool isCommitting;
        public bool IsCommitting
        {
            get
            {
                return isCommitting;
            }
            private set
            {
                isCommitting = value;
            }
        }

        private void OnStageChanged()
        {
            if (StageChanged == null)
            {
                return;
            }
            StageChanged(this, EventArgs.Empty);
        }

        public event EventHandler StageChanged;

        public event EventHandler<ITransaction> TransactionCommited;

        public event EventHandler<ITransaction> TransactionUnstaged;

        public event EventHandler PreCommitTransactions;

        public event EventHandler PostCommitTransactions;

        /// <summary>
        /// Commits all transactions asynchronously
        /// </summary>
        public async Task Commit()
        {
            if (PreCommitTransactions != null)
                PreCommitTransactions(this, EventArgs.Empty);

            // Entries are committed on a pool thread from a copy of the list, so Add and Remove
            // may touch the list from the caller.
            committing = transactions.ToArray();
            await Task.Run(CommitAll);

            if (PostCommitTransactions != null)
                PostCommitTransactions(this, EventArgs.Empty);

            // Only the entries that were tried, including cancelled ones, are removed once every
            // one has been tried.
            transactions.RemoveAll(t => Array.Exists(committing, c => ReferenceEquals(c, t)));

            OnStageChanged();
        }

        public async Task<T> Add<T>(Transaction<T> transaction)
        {
            // A merged duplicate resolves with the staged entry's result, because the task awaited
            // belongs to whichever entry Stage returned.
            return await (Stage(transaction) as Transaction<T>).TaskCompletionSource.Task;
        }

        public async Task Add(Transaction transaction)
        {
            await (Stage(transaction) as Transaction).TaskCompletionSource.Task;
        }
    }
}
