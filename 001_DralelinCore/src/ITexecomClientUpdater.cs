/*
 * Client updater that adds a ReplaceModuleAll overload taking the client entity.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITexecomClientUpdater : ITemplateUpdater<TexecomClient>
    {
        /// <summary>
        /// The explicit Name keeps this overload apart from the inherited ReplaceModuleAll in WCF.
        /// </summary>
        [OperationContract(Name = "ReplaceModuleAllWithTexecomClient")]
        void ReplaceModuleAll(Module aReplacedModule, Module aReplacingModule, TexecomClient aTexecomClient, AuthorInfo aAuthor, TransactionList DbTransactions);
    }
}
