using System;
using System.ServiceModel;

namespace Dralelin.Core
{
   /// <summary>
   /// Server-side inquirer. Only its event methods carry OperationContract; the rest are used
   /// in-process only. Lookups return null when nothing matches.
   /// </summary>
   [ServiceContract]
   public interface IEntityInquirer : IServiceInterface
   {
      /// <summary>
      /// Returns the single module with id "aModuleId" and hardware id "aHWId" or "null" if it isn't there. Used by EntityInquirer.
      /// </summary>
      T Get<T>(Guid aModuleId, int aHWId)
                   where T : BaseEntity, IHWBoundEntity, new();
      
      /// <summary>
      /// Returns the single universal module with hardware id "aHWId" or "null" if it isn't there. Used by EntityInquirer.  
      /// This method is typically only applicable to entities of type AccessLevelGroup or HolidayGroup.
      /// </summary>
      T Get<T>(int aHWId)
                    where T : BaseEntity, IHWUniversalEntity, new();
     
      /// <summary>
      /// Returns all the entity types that can be accessed by a given module
      /// </summary>
      System.Collections.Generic.List<ModuleEntityTypeInfo> GetHwModuleEntityTypeInfoByEntityType(EntityTypeEnum aEntityType);

      /// <summary>
      /// Returns all the modules that this module can access.
      /// </summary>
      System.Collections.Generic.List<ModuleEntityTypeInfo> GetHwModuleEntityTypeInfoByModuleId(Guid aModuleId);

      /// <summary>
      /// Returns the module with serial number "aSerialNumber"
      /// </summary>
      Module GetModuleFromSerialNumber(uint aSerialNumber);

      /// <summary>
      /// Returns all modules whose parent has the Id of "aParentModuleId".
      /// </summary>
      System.Collections.Generic.List<Module> GetChildModule(Guid aParentModuleId);

      /// <summary>
      /// Returns all the entities of type "T" that are a member of module "aModuleId".  Use this to fill grids in a hardware driver implementation.
      /// </summary>
      System.Collections.Generic.List<T> GetHWBoundEntityList<T>(Guid aModuleId)
                    where T : BaseEntity, IHWBoundEntity, new();

      /// <summary>
      /// Returns the single mapping of entity id "aEntityId" mapped to module id "aModuleId".
      /// </summary>
      T GetEntityModuleMapping<T>(Guid aModuleId, Guid aEntityId)
                       where T : BaseEntity, IEntityModuleMapping, new();

      /// <summary>
      /// Returns the single mapping of hardware id "aEntityHWId" mapped to module id "aModuleId".
      /// </summary>
      T GetEntityModuleMapping<T>(Guid aModuleId, int aEntityHWId)
                       where T : BaseEntity, IEntityModuleMapping, new();

      /// <summary>
      /// Returns a list of all the mappings with entity id "aEntityId".
      /// </summary>
      System.Collections.Generic.List<T> GetEntityModuleMappingListByEntityId<T>(Guid aEntityId)
                    where T : BaseEntity, IEntityModuleMapping, new();

      /// <summary>
      /// Returns a list of all the mappings with module id "aModuleId".
      /// </summary>
      System.Collections.Generic.List<T> GetEntityModuleMappingListByModuleId<T>(Guid aModuleId)
                    where T : BaseEntity, IEntityModuleMapping, new();

      /// <summary>
      /// Returns the single manual override trouble with entity id "aEntityId".
      /// </summary>
      T GetEntityTrouble<T>(Guid aEntityId)
                    where T : BaseEntity, IHWTroubleEntity, new();

      /// <summary>
      /// Return AccessLevelPartitionMapping for a given AccessLevelId, PartitionId combination.
      /// </summary>
      AccessLevelPartitionMapping GetAccessLevelPartitionMapping(Guid aAccessLevelId, Guid aPartitionId);

      /// <summary>
      /// Return all ALPM for a given AccessLevelId
      /// </summary>
      System.Collections.Generic.List<AccessLevelPartitionMapping> GetAccessLevelPartitionMappingByAccessLevel(
          Guid aAccessLevelId);

      /// <summary>
      /// Return all UserAccessLevelMappings for a given UserId
      /// </summary>
      System.Collections.Generic.List<UserAccessLevelMapping> GetUserAccessLevelMappingByUser(
          Guid aUserId);

      /// <summary>
      /// Return all UserAccessLevelMappings for a given AccessLevelId
      /// </summary>
      System.Collections.Generic.List<UserAccessLevelMapping> GetUserAccessLevelMappingByAccessLevel(
          Guid aAccessLevelId);

      /// <summary>
      /// Return all macro entities for a given module
      /// </summary>
      System.Collections.Generic.List<Macro> GetMacroByModuleId(Guid aModuleId);

      /// <summary>
      /// Return all the events whe are not lost.
      /// </summary>
      /// <returns>System.Collections.Generic.List<HWEvent></returns>
      [OperationContract]
      System.Collections.Generic.List<HWEvent> GetMostRecentEventList(System.Nullable<uint> aModuleHWSerialNumber, ushort aCount);


      /// <summary>
      /// Return all the missed events that are not lost.
      /// </summary>
      /// <returns>System.Collections.Generic.List<HWMissedEvent></returns>
      [OperationContract]
      System.Collections.Generic.List<HWMissedEvent> GetMissedEventListNotLost(System.Nullable<uint> aModuleHWSerialNumber);

      /// <summary>
      /// Get the events for report
      /// </summary>
      /// <param name="aStartDate">Start date</param>
      /// <param name="aEndDate">End date</param>
      /// <param name="aMaxResults">Max returned results</param>
      /// <param name="aUserId">User Id</param>
      /// <param name="aDoorId">Door Id</param>
      /// <param name="aPartitionId">Partition Id</param>
      /// <returns>HWEvent</returns>
      [OperationContract]
      System.Collections.Generic.List<HWEvent> GetEventsForReport(
         System.Nullable<System.DateTime> aStartDate, System.Nullable<System.DateTime> aEndDate,
         uint aMaxResults,System.Nullable<System.Guid> aUserId,
         System.Nullable<System.Guid> aDoorId,
         System.Nullable<System.Guid> aPartitionId);

      /// <summary>
      /// Return the single event
      /// </summary>
      /// <param name="aModuleHWSerialNumber">Module serial number</param>
      /// <param name="aHWId">Hardware event id</param>
      /// <returns>HWEvent</returns>
      [OperationContract]
      HWEvent GetHWEvent(uint aModuleHWSerialNumber, uint aHWId);

      /// <summary>
      /// Return the single event
      /// </summary>
      /// <param name="aModuleHWSerialNumber">Module serial number</param>
      /// <param name="aHWId">Hardware event id</param>
      /// <returns>HWMissedEvent</returns>
      [OperationContract]
      HWMissedEvent GetHWMissedEvent(uint aModuleHWSerialNumber, uint aHWId);
   }
}
