/*
 * Adds to the IPClient template updater an operation that replaces one module with another, given
 * an IPClient, an author and a transaction list.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IIPClientUpdater : ITemplateUpdater<IPClient>
    {
        /// <summary>
        /// The explicit operation name keeps this method from clashing with any same-named
        /// inherited operation, because WCF needs unique names within a contract.
        /// </summary>
        [OperationContract(Name = "ReplaceModuleAllWithIPClient")]
        void ReplaceModuleAll(
                            Module aReplacedModule,
                            Module aReplacingModule,
                            IPClient aIPClient,
                            AuthorInfo aAuthor,
                            TransactionList DbTransactions);
    }
}
