/*
 * WCF contract that adds floor-aware create and update operations to the generic floor-group
 * updater. Each one takes the group, the ids of its floors and the author. One Create variant also
 * takes a TransactionList by ref, so the implementation can add to it or replace it.
 * CreateDefaultEntities creates the default groups.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract]
    public interface IElevatorFloorGroupUpdater : ITemplateUpdater<ElevatorFloorGroup>
    {
        /// <summary>
        /// Used by the client's EntityInquirer only
        /// </summary>
        [OperationContract(Name = "CreateWithElevatorFloors")]
        void Create(
            ElevatorFloorGroup aEntity,
            List<Guid> aElevatorFloorIdList,
            AuthorInfo aAuthor);

        /// <summary>
        /// Each Create overload carries its own Name because WCF does not allow two operations in
        /// one contract to share a name.
        /// </summary>
        [OperationContract(Name = "CreateInTransaction")]
        void Create(
            ElevatorFloorGroup aEntity,
            List<Guid> aElevatorFloorIdList,
            AuthorInfo aAuthor,
            ref TransactionList entitiesUpdated);

        /// <summary>
        /// Used during unserialization only
        /// </summary>
        [OperationContract(Name = "UpdateWithElevatorFloors")]
        void Update(
            ElevatorFloorGroup aEntity,
            List<Guid> aElevatorFloorIdList,
            AuthorInfo aAuthor,
            bool aUseStatelessSession = false,
            bool aDoNotPublish = false);

        /// <summary>
        /// Used during feature activation only
        /// </summary>
        [OperationContract]
        void CreateDefaultEntities();
    }
}
