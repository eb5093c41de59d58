/*
 * Extends the generic User updater with overloads that carry access levels, floor levels, cards,
 * codes and logins as Guid sequences.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IUserUpdater : ITemplateUpdater<User>
    {
        /// <summary>
        /// Each overload has its own operation Name because WCF does not allow two operations in
        /// one contract to share the inherited names Create and Update.
        /// </summary>
        [OperationContract(Name = "CreateWithAssignments")]
        void Create(User aEntity, IEnumerable<Guid> aAccessLevelIdList, IEnumerable<Guid> aFloorLevelIdList, IEnumerable<Guid> aCardIdList, IEnumerable<Guid> aUserCodeIdList, IEnumerable<Guid> aUserLoginIdList, AuthorInfo aAuthor);
       
        /// <summary>
        /// This overload also takes new Card, UserCode and UserLogin objects. The TransactionList
        /// is passed by ref, so the implementation can replace the caller's list.
        /// </summary>
        [OperationContract(Name = "CreateWithCardsCodesLogins")]
        void Create(User aEntity, IEnumerable<Guid> aAccessLevelIdList, IEnumerable<Guid> aFloorLevelIdList, IEnumerable<Guid> aCardIdList, IEnumerable<Guid> aUserCodeIdList, IEnumerable<Guid> aUserLoginIdList, AuthorInfo aAuthor,  List<Card> aCardList, List<UserCode> aUserCodeList, List<UserLogin> aUserLoginList, ref TransactionList entitiesUpdated);

        [OperationContract(Name = "UpdateWithAssignments")]
        void Update(User aEntity, IEnumerable<Guid> aAccessLevelIdList, IEnumerable<Guid> aFloorLevelIdList, IEnumerable<Guid> aCardIdList, IEnumerable<Guid> aUserCodeIdList, IEnumerable<Guid> aUserLoginIdList, AuthorInfo aAuthor,  bool aUseStatelessSession = false, bool aDoNotPublish = false);

        /// <summary>
        /// Only access levels are passed here, and entitiesUpdated is by ref as in the create
        /// overload.
        /// </summary>
        [OperationContract(Name = "UpdateAccessLevels")]
        void Update(User aEntity, IEnumerable<Guid> aAccessLevelIdList, AuthorInfo aAuthor, ref TransactionList entitiesUpdated);

        /// <summary>
        /// CreateDefaultEntities takes no arguments and keeps its plain operation name.
        /// </summary>
        [OperationContract()]
        void CreateDefaultEntities();
    }
}
