/*
 * WCF contract for storing entities: create, update, delete and commit, each taking the author and
 * an urgency flag. CommitEntities applies a whole TransactionList in one call, while Commit
 * handles a single entity. Both of them, and Update, take optional stateless-session and
 * do-not-publish switches that default to false.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract]
    public interface IDBEntityProviderWriter
    {
        [OperationContract]
        void Create(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent);

        [OperationContract]
        void Update(
            BaseEntity aEntity,
            AuthorInfo aAuthor,
            bool aUrgent,
            bool aUseStatelessSession = false,
            bool aDoNotPublish = false
        );

        [OperationContract]
        void Delete(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent);

        [OperationContract]
        void CommitEntities(
            TransactionList aEntityList,
            AuthorInfo aAuthor,
            bool aUrgent,
            bool aUseStatelessSession = false,
            bool aDoNotPublish = false
        );

        [OperationContract]
        void Commit(
            BaseEntity aEntity,
            AuthorInfo aAuthor,
            bool aUrgent,
            bool aUseStatelessSession = false,
            bool aDoNotPublish = false
        );
    }
}
