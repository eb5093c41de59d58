/*
 * WCF operations on a Partition: arm away, stay or night, disarm, acknowledge a lockdown, and
 * bypass or reset some of its zones. Two more operations globalize or unglobalize events by module
 * id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IPartitionCommander : IServiceInterface
    {
        [OperationContract()]
        void ArmAway(Partition aPartition);

        [OperationContract()]
        void ArmStay(Partition aPartition);

        [OperationContract()]
        void ArmNight(Partition aPartition);

        [OperationContract()]
        void Disarm(Partition aPartition);

        [OperationContract()]
        void PartitionLockdownAcknowledge(Partition aPartition);

        /// <summary>
        /// The zones come as an explicit list, so the caller chooses which of them the bypass
        /// affects; ResetZones below works the same way.
        /// </summary>
        [OperationContract()]
        void BypassZones(Partition aPartition, List<Zone> aZoneList);

        [OperationContract()]
        void ResetZones(Partition aPartition, List<Zone> aZoneList);

        [OperationContract()]
        void GlobalizeEvents(Guid aModuleId);

        [OperationContract()]
        void UnglobalizeEvents(Guid aModuleId);
    }
}
