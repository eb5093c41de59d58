using System.ServiceModel;
namespace Dralelin.Core
{
    /// <summary>
    /// Service contract for read-only entity queries. Generic operations such as GetAll&lt;T&gt;
    /// cannot be described in WCF metadata, so clients reach them only through a shared contract
    /// assembly rather than a generated proxy. Single-entity lookups return null when nothing
    /// matches, so callers must check before use.
    /// </summary>
    [ServiceContract]
    public interface IDBEntityProviderQuery
    {
        /// <summary>
        /// Returns all the entities of type "T".  Use this to fill dropdowns in the client application.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<T> GetAll<T>()
                where T : BaseEntity, new();

        /// <summary>
        /// Returns all the entities of type "aTypeName".
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<BaseEntity> GetAllByEntityName(string aTypeName);

        /// <summary>
        /// Returns all the entities of type "T" related to "aId".
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<T> GetAllById<T>(System.Guid aId)
                where T : BaseEntity, new();

        /// <summary>
        /// Returns the single module with id "aModuleId" and hardware id "aHWId" or "null" if it isn't there. Used by EntityInquirer.
        /// </summary>
        [OperationContract]
        T GetByModuleAndHwId<T>(System.Guid aModuleId, int aHWId) 
                    where T : BaseEntity, IHWBoundEntity, new();

        /// <summary>
        /// Returns the single universal module with hardware id "aHWId" or "null" if it isn't there. Used by EntityInquirer.  
        /// This method is typically only applicable to entities of type AccessLevelGroup or HolidayGroup.
        /// </summary>
        [OperationContract]
        T GetByHwId<T>(int aHWId)
                    where T : BaseEntity, IHWUniversalEntity, new();
    
        /// <summary>
        /// Returns the single entity with id "aId" or "null" if it isn't there. 
        /// </summary>
        [OperationContract]
        T GetById<T>(System.Guid aId) where T : BaseEntity, new();
        
        /// <summary>
        /// Returns the single entity of type "aTypeName" with id "aId"
        /// </summary>
        [OperationContract]
        BaseEntity GetByEntityName(string aTypeName, System.Guid aId);
        
        /// <summary>
        /// Returns the count of all the entities of type "T"
        /// </summary>
        [OperationContract]
        int GetCount<T>() where T : BaseEntity, new();
        
        /// <summary>
        /// Returns all the entities of type "T" that are a member of module "aModuleId". 
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<T> GetAllByModule<T>(System.Guid aModuleId) where T : BaseEntity, IHWBoundEntity, new();

        /// <summary>
        /// Returns all the entity types that can be accessed by a given module.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<ModuleEntityTypeInfo> GetAllHwModuleEntityTypeInfoByEntityType(EntityTypeEnum aEntityType);

        /// <summary>
        /// Returns all the modules that this module can access.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<ModuleEntityTypeInfo> GetAllHwModuleEntityTypeInfoByModuleId(System.Guid aModuleId);

        /// <summary>
        /// Returns the module with serial number "aSerialNumber"
        /// </summary>
        [OperationContract]
        Module GetModuleFromSerialNumber(uint aSerialNumber);

        /// <summary>
        /// Returns all modules whose parent has the Id of "aParentModuleId".
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Module> GetAllChildModule(System.Guid aParentModuleId);

        /// <summary>
        /// Returns all the entities of type "T" that are a member of module "aModuleId".  Use this to fill grids in a hardware driver implementation.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<T> GetAllHWBoundEntityByModule<T>(System.Guid aModuleId) where T : BaseEntity, IHWBoundEntity, new();

        /// <summary>
        /// Returns the single mapping of entity id "aEntityId" mapped to module id "aModuleId".
        /// </summary>
        [OperationContract]
        T GetEntityModuleMappingById<T>(System.Guid aModuleId, System.Guid aEntityId) where T : BaseEntity, IEntityModuleMapping, new();

        /// <summary>
        /// Returns the single mapping of hardware id "aEntityHWId" mapped to module id "aModuleId".
        /// </summary>
        [OperationContract]
        T GetEntityModuleMappingByHWId<T>(System.Guid aModuleId, int aEntityHWId) where T : BaseEntity, IEntityModuleMapping, new();

        /// <summary>
        /// Returns a list of all the mappings with entity id "aEntityId".
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<T> GetAllEntityModuleMappingByEntityId<T>(System.Guid aEntityId) where T : BaseEntity, IEntityModuleMapping, new();

        /// <summary>
        /// Returns a list of all the mappings with module id "aModuleId".
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<T> GetAllEntityModuleMappingByModuleId<T>(System.Guid aModuleId) where T : BaseEntity, IEntityModuleMapping, new();

        /// <summary>
        /// Returns the single manual override trouble with entity id "aEntityId".
        /// </summary>
        [OperationContract]
        T GetEntityTrouble<T>(System.Guid aEntityId) where T : BaseEntity, IHWTroubleEntity, new();

        /// <summary>
        /// Returns the related entity with Id "aEntityId"
        /// </summary>
        [OperationContract]
        T GetEntityRelatedEntity<T>(System.Guid aEntityId) where T : BaseEntity, IEntityRelatedEntity, new();

        /// <summary>
        /// Returns all the ElevatorButton entities for the given elevator
        /// </summary>
        /// <param name="aElevatorId">Elevator Id (primary key)</param>
        /// <returns>ElevatorButton entities</returns>
        [OperationContract]
        System.Collections.Generic.List<ElevatorButton> RetrieveElevatorButtonByElevator(System.Guid aElevatorId);

        /// <summary>
        /// Returns all the ElevatorElevatorButtonMapping entities for the given elevator
        /// </summary>
        /// <param name="aElevatorId">Elevator Id (primary key)</param>
        /// <returns>ElevatorElevatorButtonMapping entities</returns>
        [OperationContract]
        System.Collections.Generic.List<ElevatorElevatorButtonMapping> RetrieveElevatorButtonMapping(System.Guid aElevatorId);

        /// <summary>
        /// Returns all the Floor entities for the given floor group
        /// </summary>
        /// <param name="aElevatorFloorGroupId">Floor Group Id (primary key)</param>
        /// <returns>ElevatorFloor entities</returns>
        [OperationContract]
        System.Collections.Generic.List<ElevatorFloor> RetrieveAllFloorsByFloorGroupID(System.Guid aElevatorFloorGroupId);

        /// <summary>
        /// Return all the ElevatorFloorGroupFloorMapping entities for the given floor group
        /// </summary>
        /// <param name="aFloorGroupId">Floor group Id (primary key)</param>
        /// <returns>ElevatorFloorGroupFloorMapping entities</returns>
        [OperationContract]
        System.Collections.Generic.List<ElevatorFloorGroupFloorMapping> GetAllFloorGroupFloorMappingByFloorGroup(System.Guid aFloorGroupId);

        /// <summary>
        /// Return AccessLevelPartitionMapping for a given AccessLevelId, PartitionId combination.
        /// </summary>
        /// <param name="aAccessLevelId">AccessLevel primary key</param>
        /// <param name="aPartitionId">Partition primary key</param>
        /// <returns>AccessLevelPartitionMapping</returns>
        [OperationContract]
        AccessLevelPartitionMapping GetAccessLevelPartitionMapping(
            System.Guid aAccessLevelId, System.Guid aPartitionId);

        /// <summary>
        /// Return all ALPM for a given AccessLevelId
        /// </summary>
        /// <param name="aAccessLevelId">AccessLevel primary key</param>
        /// <returns>List of AccessLevelPartitionMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingByAccessLevel(
            System.Guid aAccessLevelId);

        /// <summary>
        /// Return all ALPM for a given PartitionId
        /// </summary>
        /// <param name="aPartitionId">PartitionId primary key</param>
        /// <returns>List of AccessLevelPartitionMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingByPartition(
            System.Guid aPartitionId);

        /// <summary>
        /// Return all ALPM for a given ScheduleId
        /// </summary>
        /// <param name="aScheduleId">Schedule primary key</param>
        /// <returns>List of AccessLevelPartitionMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingBySchedule(
            System.Guid aScheduleId);

        /// <summary>
        /// Return all UserAccessLevelMappings for a given UserId
        /// </summary>
        /// <param name="aUserId">User primary key</param>
        /// <returns>List of UserAccessLevelMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<UserAccessLevelMapping> GetAllUserAccessLevelMappingByUser(
            System.Guid aUserId);

        /// <summary>
        /// Return all UserAccessLevelMappings for a given AccessLevelId
        /// </summary>
        /// <param name="aAccessLevelId">AccessLevel primary key</param>
        /// <returns>List of UserAccessLevelMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<UserAccessLevelMapping> GetAllUserAccessLevelMappingByAccessLevel(
            System.Guid aAccessLevelId);

        /// <summary>
        /// Returns all AccessLevel entiies for a given AccessLevelGroupId
        /// </summary>
        /// <returns>List of AccessLevels</returns>
        [OperationContract]
        System.Collections.Generic.List<AccessLevel> GetAllAccessLevelByAccessLevelGroupId(
            System.Guid aAccessLevelGroupId);

        /// <summary>
        /// Return all AccessLevelGroupAccessLevelMapping for a given AccessLevelGroupId
        /// </summary>
        /// <param name="aAccessLevelGroupId">AccessLevelGroup primary ID</param>
        /// <returns>List of AccessLevelGroupAccessLevelMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<AccessLevelGroupAccessLevelMapping> GetAllAccessLevelGroupAccessLevelMappingByAccessLevelGroup(
            System.Guid aAccessLevelGroupId);

        /// <summary>
        /// Return all AccessLevelGroupAccessLevelMapping for a given AccessLevelId
        /// </summary>
        /// <param name="aAccessLevelId">AccessLevel primary ID</param>
        /// <returns>List of AccessLevelGroupAccessLevelMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<AccessLevelGroupAccessLevelMapping> GetAllAccessLevelGroupAccessLevelMappingByAccessLevel(
            System.Guid aAccessLevelId);

        /// <summary>
        /// Returns all users that have access to a door associated with the given door Id
        /// </summary>
        /// <param name="aDoorId">Door primary id</param>
        /// <returns>List of Users</returns>
        [OperationContract]
        System.Collections.Generic.List<User> GetAllUserAccessByDoorId(System.Guid aDoorId);

        /// <summary>
        /// Returns all users that have the given access level
        /// </summary>
        /// <param name="aAccessLevelId">AccessLevel primary id</param>
        /// <returns>List of Users</returns>
        [OperationContract]
        System.Collections.Generic.List<User> GetAllUsersByAccessLevelId(
            System.Guid aAccessLevelId);

        /// <summary>
        /// Return all UserElevatorFloorGroupMapping(UserFloorLevelMapping) for a given UserId
        /// </summary>
        /// <param name="aUserId">User primary key</param>
        /// <returns>List of UserElevatorFloorGroupMappings(UserFloorLevelMappings)</returns>
        [OperationContract]
        System.Collections.Generic.List<UserElevatorFloorGroupMapping> GetAllUserFloorLevelMappingByUser(
            System.Guid aUserId);

        /// <summary>
        /// Return all UserElevatorFloorGroupMapping(UserFloorLevelMapping) for a given FloorGroupId(aFloorLevelId)
        /// </summary>
        /// <param name="aFloorLevelId">FloorGroup primary key</param>
        /// <returns>List of UserElevatorFloorGroupMappings(UserFloorLevelMappings)</returns>
        [OperationContract]
        System.Collections.Generic.List<UserElevatorFloorGroupMapping> GetAllUserFloorLevelMappingByFloorLevel(
            System.Guid aFloorLevelId);

        /// <summary>
        /// Return all ElevatorFloorGroupFloorMappings for a given floorId
        /// </summary>
        /// <param name="aFloorId">Floor primary key</param>
        /// <returns>List of ElevatorFloorGroupFloorMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<ElevatorFloorGroupFloorMapping> GetAllFloorGroupFloorMappingByFloor(
            System.Guid aFloorId);

        /// <summary>
        /// Return all users who are supervisors
        /// </summary>
        /// <returns>A list of users</returns>
        [OperationContract]
        System.Collections.Generic.List<User> GetAllSupervisorUser();

        /// <summary>
        /// Return all macro entities for a given module
        /// </summary>
        /// <param name="aModuleId">Module primary key</param>
        /// <returns>A list of macros</returns>
        [OperationContract]
        System.Collections.Generic.List<Macro> GetAllMacroByModuleId(System.Guid aModuleId);

        /// <summary>
        /// Returns a given card format entity
        /// </summary>
        /// <param name="aCardFormatNumber">Card Format number</param>
        /// <returns>A card format</returns>
        [OperationContract]
        CardFormat GetCardFormatByNumber(byte aCardFormatNumber);

        /// <summary>
        /// Returns a single card entity with cardnumber and card format id (should return only one card either assigned or not assigned)
        /// </summary>
        /// <param name="aCardNumber">Card number</param>
        /// <param name="aCardFormatId">Card format id</param>
        /// <returns>Card</returns>
        [OperationContract]
        Card GetCardByNumber(ulong aCardNumber, System.Guid aCardFormatId);

        /// <summary>
        /// Returns all card entities with cardnumber and card format id (should return one card)
        /// </summary>
        /// <param name="aCardNumber">Card number</param>
        /// <param name="aCardFormatId">Card format id</param>
        /// <returns>List of Cards</returns>
        [OperationContract]
        System.Collections.Generic.List<Card> GetAllCardByNumber(ulong aCardNumber, System.Guid aCardFormatId);

        /// <summary>
        /// Returns all card entities with userId
        /// </summary>
        /// <param name="aUserId">User id</param>
        /// <returns>List of Cards</returns>
        [OperationContract]
        System.Collections.Generic.List<Card> GetAllCardByUser(System.Guid aUserId);

        /// <summary>
        /// Returns all cards that are not assigned
        /// </summary>
        /// <returns>List of Cards</returns>
        [OperationContract]
        System.Collections.Generic.List<Card> GetAllCardNotAssign();

        /// <summary>
        /// Returns an input connection model with the specified input connection number.
        /// </summary>
        [OperationContract]
        InputConnectionModel GetInputConnectionModelByNumber(byte aInputConnectionNumber);

        /// <summary>
        /// Return a list of Doors in partition A or partition B.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Door> GetAllDoorByPartition_AorB(System.Guid aPartitionId_A, System.Guid aPartitionId_B);

        /// <summary>
        /// Return a list of Doors for a given logical module.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Door> GetAllDoorByLogicalModuleId(System.Guid aLogicalModuleId);

        /// <summary>
        /// Returns all PartitionZoneMappings for a given partitionId
        /// </summary>
        /// <param name="aPartitionId">Partition primary key</param>
        /// <returns>List of PartitionZoneMappings</returns>
        [OperationContract]
        System.Collections.Generic.List<PartitionZoneMapping> GetAllPartitionZoneMapping(
            System.Guid aPartitionId);

        /// <summary>
        /// Returns all PartitionReportingCentralMapping for a given partitionId
        /// </summary>
        /// <param name="aPartitionId">Partition primary key</param>
        /// <returns>List of PartitionReportingCentralMapping</returns>
        [OperationContract]
        System.Collections.Generic.List<PartitionReportingCentralMapping> GetAllPartitionReportingCentralMapping(
            System.Guid aPartitionId);

        /// <summary>
        /// Return all ScheduleScheduleExceptionMapping for a given ScheduleId
        /// </summary>
        /// <param name="aScheduleId">Schedule primary key</param>
        /// <returns>List of ScheduleScheduleExceptionMapping</returns>
        [OperationContract(Name = "GetAllScheduleScheduleExceptionMappingByIncluded")]
        System.Collections.Generic.List<ScheduleScheduleExceptionMapping> GetAllScheduleScheduleExceptionMapping(
            System.Guid aScheduleId, bool aIncluded);

        /// <summary>
        /// Return all ScheduleScheduleExceptionMapping for a given ScheduleId
        /// </summary>
        /// <param name="aScheduleId">Schedule primary key</param>
        /// <returns>List of ScheduleScheduleExceptionMapping</returns>
        [OperationContract]
        System.Collections.Generic.List<ScheduleScheduleExceptionMapping> GetAllScheduleScheduleExceptionMapping(
            System.Guid aScheduleId);

        /// <summary>
        /// Retrieves all schedule timespans for a given schedule
        /// </summary>
        /// <param name="aScheduleId">schedule primary key</param>
        /// <returns>List of ScheduleTimespan</returns>
        [OperationContract]
        System.Collections.Generic.List<ScheduleTimespan> GetAllScheduleTimespanBySchedule(System.Guid aScheduleId);

        /// <summary>
        /// Return all the MacroCommandGroupObject entities for a given MacroCommandGroup
        /// </summary>
        /// <param name="aMacroCommandGroupId">MacroCommandGroup Id (primary key)</param>
        /// <returns>MacroCommandGroupObject entities</returns>
        [OperationContract]
        System.Collections.Generic.List<MacroCommandGroupObject> GetAllMacroCommandGroupObjects(System.Guid aMacroCommandGroupId);

        /// <summary>
        /// Return all the events whe are not lost.
        /// </summary>
        /// <returns>System.Collections.Generic.List<HWEvent></returns>
        [OperationContract]
        System.Collections.Generic.List<HWEvent> GetMostRecentEventList(System.Nullable<uint> aModuleHWSerialNumber, ushort aCount);

        /// <summary>
        /// Return all the events sorted by id
        /// </summary>
        /// <param name="aModuleHWSerialNumber">Hardware Serial number</param>
        /// <param name="aCount">Number of events</param>
        /// <returns>System.Collections.Generic.List<HWEvent></returns>
        [OperationContract]
        System.Collections.Generic.List<HWEvent> GetEventListById(System.Nullable<uint> aModuleHWSerialNumber, ushort aCount);

        /// <summary>
        /// Return all the missed events that are not lost.
        /// </summary>
        /// <returns>System.Collections.Generic.List<HWMissedEvent></returns>
        [OperationContract]
        System.Collections.Generic.List<HWMissedEvent> GetMissedEventListNotLost(System.Nullable<uint> aModuleHWSerialNumber);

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

        /// <summary>
        /// Solely developp for sproc to update HWEvent.Parsed_InstigatorDisplayName and Parsed_ObjectDisplayName even afer a Config Card download.
        /// </summary>
        /// <param name="aModuleHWSerialNumber">Hardware Serial number</param>
        /// <param name="aEntityType">Entity type</param>
        /// <param name="aEntityHWId">Entity Hardware Id</param>
        /// <returns>System.Collections.Generic.List<DisplayName></returns>
        [OperationContract]
        System.Collections.Generic.List<DisplayName> GetAllDisplayNameBySerialNumberAndEntityAndHwId(
           uint aModuleHWSerialNumber, ushort aEntityType, int aEntityHWId);

        /// <summary>
        /// Solely developp for sproc to update HWEvent.Parsed_InstigatorDisplayName and Parsed_ObjectDisplayName event after a Config Card download.
        /// </summary>
        /// <param name="aModuleHWSerialNumber">Hardware Serial number</param>
        /// <param name="aEntityType">Entity type</param>
        /// <param name="aEntityId">Entity GUID Id that may be null if the HWEvent.EntityGUID_Id IS NULL</param>
        /// <returns>System.Collections.Generic.List<DisplayName></returns>
        [OperationContract]
        System.Collections.Generic.List<DisplayName> GetAllDisplayNameBySerialNumberAndEntityAndId(
           uint aModuleHWSerialNumber, ushort aEntityType, System.Guid aEntityId);

        /// <summary>
        /// Solely developp for sproc to update HWEvent.Parsed_InstigatorDisplayName and Parsed_ObjectDisplayName event after a Config Card download.
        //  Example (select MODULE serial# = module bolted on) 
        //  Example (select DOOR serial# or Module serial# = door or module bolted on) 
        /// </summary>
        /// <param name="aModuleHWSerialNumber">Hardware Serial number</param>
        /// <param name="aEntityType">Entity type</param>
        /// <returns>System.Collections.Generic.List<DisplayName></returns>
        [OperationContract]
        System.Collections.Generic.List<DisplayName> GetAllDisplayNameBySerialNumberAndEntity(
           uint aModuleHWSerialNumber, ushort aEntityType);
   
        /// <summary>
        /// Gets a module request.
        /// </summary>
        /// <param name="aHWSerialNumber">S/N of the target holding the module</param>
        /// <param name="aEntityType">The Request Entity Type</param>
        /// <param name="aHWId">The request HW Id</param>
        /// <param name="aRecordType">Enumerated type for the requested action</param>
        /// <returns>The module request.</returns>
        [OperationContract]
        ModuleRequest GetModuleRequest(uint aHWSerialNumber, short aEntityType, int aHWId, byte aRecordType);
    }
}
