/*
 * WCF operations that refresh or get statuses, or get the location, for one entity type on the
 * module given by Guid.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IMonitoringCommander : IServiceInterface
    {
        [OperationContract()]
        void RefreshStatuses(Guid aModuleId, EntityTypeEnum aEntityType);

        [OperationContract()]
        void GetStatuses(Guid aModuleId, EntityTypeEnum aEntityType);

        /// <summary>
        /// Narrows GetStatuses to a single hardware id; its own operation name avoids a WCF name
        /// clash with the overload above.
        /// </summary>
        [OperationContract(Name = "GetStatusesByHWId")]
        void GetStatuses(Guid aModuleId, EntityTypeEnum aEntityType, Int32 aHWId);

        [OperationContract()]
        void GetLocation(Guid aModuleId, EntityTypeEnum aEntityType);
    }

}
