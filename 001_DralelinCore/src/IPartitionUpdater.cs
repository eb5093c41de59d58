/*
 * Extends the Partition template updater with create and update operations that also take zone ids
 * and reporting central mappings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IPartitionUpdater : ITemplateUpdater<Partition>
    {
        [OperationContract(Name = "CreateWithZones")]
        void Create(Partition aEntity, List<Guid> aZoneIdList, List<PartitionReportingCentralMapping> aReportingCentralMappingList, AuthorInfo aAuthor);

        /// <summary>
        /// Both trailing flags default to false; the explicit names keep these overloads apart
        /// within the WCF contract.
        /// </summary>
        [OperationContract(Name = "UpdateWithZones")]
        void Update(Partition aEntity, List<Guid> aZoneIdList, List<PartitionReportingCentralMapping> aReportingCentralMappingList, AuthorInfo aAuthor, Boolean aUseStatelessSession = false, Boolean aDoNotPublish = false);
    }
}
