/*
 * Generic WCF contract for creating, updating, deleting and module-replacing entities of type ET,
 * which must derive from BaseEntity and have a public parameterless constructor.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITemplateUpdater<ET> : IServiceInterface where ET : BaseEntity, new()
    {
        [OperationContract()]
        void            Create(ET aEntity, AuthorInfo aAuthor);

        /// <summary>
        /// The trailing bool options default to false, and the compiler supplies those defaults at
        /// each call site.
        /// </summary>
        [OperationContract()]
        void            Update(ET aEntity, AuthorInfo aAuthor, bool aUseStatelessSession = false, bool aDoNotPublish = false);

        [OperationContract()]
        void            Delete(ET aEntity, AuthorInfo aAuthor, bool aUseStatelessSession = false, bool aDoNotPublish = false);

        [OperationContract()]
        void            DeleteAll(Guid aModuleId, AuthorInfo aAuthor, bool aUseStatelessSession = false, bool aDoNotPublish = false, bool aDoNotDeleteOfflineProgramming = false);

        [OperationContract()]
        void            ReplaceModuleAll(Module aReplacedModule, Module aReplacingModule, AuthorInfo aAuthor, TransactionList DbTransactions);
    }
}
