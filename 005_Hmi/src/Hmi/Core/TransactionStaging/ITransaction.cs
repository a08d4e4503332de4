/*
 * Describes a stageable unit of work, identified by Id, with an asynchronous Commit and a
 * synchronous Cancel.
 */
using System.Threading.Tasks;

namespace HMI.Core.TransactionStaging
{
    public interface ITransaction
    {
        string Id { get; }

        void Update(ITransaction another);

        bool ShouldUnstage(ITransaction another);

        Task Commit();

        void Cancel();
    }
}
