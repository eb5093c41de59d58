/*
 * Adds to the Output template updater an operation that replaces one module with another under a
 * given conversion type, author and transaction list.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IOutputUpdater : ITemplateUpdater<Output>
    {
        /// <summary>
        /// The explicit name keeps this operation distinct, because a WCF contract needs a unique
        /// name for each operation.
        /// </summary>
        [OperationContract(Name = "ReplaceModuleAllWithConversion")]
        void ReplaceModuleAll(
                            Module aReplacedModule,
                            Module aReplacingModule,
                            ModuleConversionTypeEnum aModuleConversionTypeEnum,
                            AuthorInfo aAuthor,
                            TransactionList DbTransactions);
    }
}
