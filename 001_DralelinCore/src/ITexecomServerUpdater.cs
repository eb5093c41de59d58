/*
 * Server updater that adds a ReplaceModuleAll overload taking the server entity.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITexecomServerUpdater : ITemplateUpdater<TexecomServer>
    {
        /// <summary>
        /// The explicit Name keeps this overload apart from the inherited ReplaceModuleAll in WCF.
        /// </summary>
        [OperationContract(Name = "ReplaceModuleAllWithTexecomServer")]
        void ReplaceModuleAll(Module aReplacedModule, Module aReplacingModule, TexecomServer aTexecomServer, AuthorInfo aAuthor, TransactionList DbTransactions);
    }
}
