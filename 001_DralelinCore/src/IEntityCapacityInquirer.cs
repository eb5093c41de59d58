/*
 * WCF contract reporting entity capacities by type enum, by module and type, or by type name, plus
 * per-relationship limits such as access levels per user.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IEntityCapacityInquirer : IServiceInterface
   {
      [OperationContract]
      uint GetCapacity(EntityTypeEnum aEntityType);

      /// <summary>
      /// The explicit Name is needed because WCF requires unique operation names for overloads.
      /// </summary>
      [OperationContract(Name = "GetCapacityForModule")]
      uint GetCapacity(System.Guid aModuleId, EntityTypeEnum aEntityType);

      [OperationContract(Name = "GetCapacityByTypeName")]
      uint GetCapacity(string aEntityType);

      [OperationContract]
      ushort GetAccessLevelsPerUser();

      [OperationContract]
      ushort GetReportingCentralsPerPartition();

      [OperationContract]
      ushort GetAccessLevelPerAccessLevelGroup();

      [OperationContract]
      ushort GetFloorsPerFloorLevel();
   }
}
