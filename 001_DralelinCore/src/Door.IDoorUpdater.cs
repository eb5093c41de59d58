/*
 * Adds module lifecycle operations to the generic door updater: reacting when a module is deleted,
 * and moving doors from a replaced module to its replacement, collecting the changes in a
 * TransactionList.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IDoorUpdater : ITemplateUpdater<Door>
   {
      [OperationContract]
      void OnDeletingModule(Module aModule, AuthorInfo aAuthor);

      [OperationContract(Name = "ReplaceModuleAllWithConversion")]
      void ReplaceModuleAll(Module aReplacedModule, Module aReplacingModule, ModuleConversionTypeEnum aModuleConversionTypeEnum, AuthorInfo aAuthor, TransactionList DbTransactions);
   }
}
