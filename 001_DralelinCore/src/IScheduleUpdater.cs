/*
 * Extends the Schedule template updater with create and update operations that also take included
 * and excluded schedule exception ids and timespans, plus the creation of default entities.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IScheduleUpdater : ITemplateUpdater<Schedule>
    {
        /// <summary>
        /// Each overload has its own operation name because a WCF contract forbids duplicate
        /// operation names.
        /// </summary>
        [OperationContract(Name = "CreateWithScheduleExceptions")]
        void Create(Schedule aEntity, List<Guid> aIncludedScheduleExceptionIdList, List<Guid> aExcludedScheduleExceptionIdList, IEnumerable<ScheduleTimespan> aTimespanList, AuthorInfo aAuthor);

        /// <summary>
        /// The same as the Create above, but it adds entitiesUpdated by ref, so the implementation
        /// can replace the caller's TransactionList reference as well as use it.
        /// </summary>
        [OperationContract(Name = "CreateWithScheduleExceptionsInTransaction")]
        void Create(Schedule aEntity, List<Guid> aIncludedScheduleExceptionIdList, List<Guid> aExcludedScheduleExceptionIdList, IEnumerable<ScheduleTimespan> aTimespanList, AuthorInfo aAuthor, ref TransactionList entitiesUpdated);

        /// <summary>
        /// Both trailing flags default to false when the caller omits them.
        /// </summary>
        [OperationContract(Name = "UpdateWithScheduleExceptions")]
        void Update(Schedule aEntity, List<Guid> aIncludedScheduleExceptionIdList, List<Guid> aExcludedScheduleExceptionIdList, IEnumerable<ScheduleTimespan> aTimespanList, AuthorInfo aAuthor, Boolean aUseStatelessSession = false, Boolean aDoNotPublish = false);

        [OperationContract()]
        void CreateDefaultEntities();
    }
}
