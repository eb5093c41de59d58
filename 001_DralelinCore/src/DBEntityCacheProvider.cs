/*
 * Every query starts from GetAll, which fetches the cached entities stored under
 * typeof(T).ToString() and converts them with ToList. Where filters that list with LINQ, and
 * single-result lookups take FirstOrDefault, which gives null when nothing matches and the first
 * in cache order when several do. Each call scans the whole list for its type, so cost grows with
 * the number of cached entities of that type. Lookups across a relation run in two passes: they
 * first collect ids from the mapping entities, then keep the target entities whose Id is among
 * them.
 */
namespace Dralelin.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// In-memory store behind BaseCacheDBEntityProvider: the queries of IDBEntityProvider answered
    /// over the entities held by BaseEntityCache. Each result is a new list the caller may change.
    /// </summary>
    public class DBEntityCacheProvider : BaseEntityCache
    {
        /// <summary>
        /// The cache key is the type's full name from ToString. Entities filed under any other name
        /// are invisible to every query here.
        /// </summary>
        public List<T> GetAll<T>() where T : BaseEntity, new()
        {
            return ToList<T>(GetAllByEntityName(typeof(T).ToString()));
        }

        /// <summary>
        /// GetAll runs again on each call, so a result reflects the cache at that moment. The
        /// filtered list is empty, never null, when no entity matches.
        /// </summary>
        private List<T> Where<T>(Func<T, bool> aPredicate) where T : BaseEntity, new()
        {
            return GetAll<T>().Where(aPredicate).ToList();
        }

        /// <summary>
        /// This is a keyed lookup rather than a scan. The as cast yields null instead of throwing
        /// if the entity found is not a T.
        /// </summary>
        public T GetById<T>(Guid aId) where T : BaseEntity, new()
        {
            return GetByEntityName(typeof(T).ToString(), aId) as T;
        }

        /// <summary>
        /// The key is the same as in GetById, but this scans the list and returns every cached T
        /// whose Id matches.
        /// </summary>
        public List<T> GetAllById<T>(Guid aEntityId) where T : BaseEntity, new()
        {
            return Where<T>(e => e.Id == aEntityId);
        }

        public int GetCount<T>() where T : BaseEntity, new()
        {
            // Counts the cached entries directly, without converting them through ToList.
            return GetAllByEntityName(typeof(T).ToString()).Count;
        }

        #region Module related

        public List<Module> GetAllChildModule(Guid aParentModuleId)
        {
            // Returns direct children only, meaning modules whose ParentModuleId equals the id;
            // their own children are not included.
            return Where<Module>(e => e.ParentModuleId == aParentModuleId);
        }

        public Module GetModuleFromSerialNumber(uint aSerialNumber)
        {
            // If several modules share a serial number, the first in cache order is returned.
            return GetAll<Module>().FirstOrDefault(e => e.HWSerialNumber == aSerialNumber);
        }

        public T GetByModuleAndHwId<T>(Guid aModuleId, int aHWId) where T : BaseEntity, IHWBoundEntity, new()
        {
            // ModuleId and HWId must both match. T is a class, so no match gives null.
            return GetAll<T>().FirstOrDefault(e => e.ModuleId == aModuleId && e.HWId == aHWId);
        }

        public T GetByHwId<T>(int aHWId) where T : BaseEntity, IHWUniversalEntity, new()
        {
            // For IHWUniversalEntity types the HWId alone selects the entity; no module is
            // checked.
            return GetAll<T>().FirstOrDefault(e => e.HWId == aHWId);
        }

        public List<T> GetAllByModule<T>(Guid aModuleId) where T : BaseEntity, IHWBoundEntity, new()
        {
            return Where<T>(e => e.ModuleId == aModuleId);
        }

        public List<T> GetAllHWBoundEntityByModule<T>(Guid aModuleId) where T : BaseEntity, IHWBoundEntity, new()
        {
            // Gives the same result as GetAllByModule.
            return GetAllByModule<T>(aModuleId);
        }

        public T GetEntityModuleMappingById<T>(Guid aModuleId, Guid aEntityId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            return GetAll<T>().FirstOrDefault(e => e.ModuleId == aModuleId && e.EntityId == aEntityId);
        }

        public T GetEntityModuleMappingByHWId<T>(Guid aModuleId, int aEntityHWId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            // The called method needs IHWBoundEntity, which IEntityModuleMapping must therefore
            // extend. The mapping's HWId is compared with aEntityHWId and its ModuleId with
            // aModuleId.
            return GetByModuleAndHwId<T>(aModuleId, aEntityHWId);
        }

        public List<T> GetAllEntityModuleMappingByEntityId<T>(Guid aEntityId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            return Where<T>(e => e.EntityId == aEntityId);
        }

        public List<T> GetAllEntityModuleMappingByModuleId<T>(Guid aModuleId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            return Where<T>(e => e.ModuleId == aModuleId);
        }

        /// <summary>A ModuleEntityTypeInfo's HWId is the entity type it counts (ModuleEntityTypeInfoHelper).</summary>
        public List<ModuleEntityTypeInfo> GetAllHwModuleEntityTypeInfoByEntityType(EntityTypeEnum aEntityType)
        {
            // The enum is cast to int to match HWId. Records from all modules come back, so filter
            // on ModuleId to narrow them.
            return Where<ModuleEntityTypeInfo>(e => e.HWId == (int)aEntityType);
        }

        public List<ModuleEntityTypeInfo> GetAllHwModuleEntityTypeInfoByModuleId(Guid aModuleId)
        {
            return Where<ModuleEntityTypeInfo>(e => e.ModuleId == aModuleId);
        }

        #endregion

        #region Elevator related

        public List<ElevatorFloorGroupFloorMapping> GetAllFloorGroupFloorMappingByFloorGroup(Guid aFloorGroupId)
        {
            return Where<ElevatorFloorGroupFloorMapping>(e => e.FloorGroupId == aFloorGroupId);
        }

        public List<ElevatorFloorGroupFloorMapping> GetAllFloorGroupFloorMappingByFloor(Guid aFloorId)
        {
            return Where<ElevatorFloorGroupFloorMapping>(e => e.FloorId == aFloorId);
        }

        public List<ElevatorElevatorButtonMapping> GetAllButtonsMappingByElevator(Guid aElevatorId)
        {
            return Where<ElevatorElevatorButtonMapping>(e => e.ElevatorId == aElevatorId);
        }

        public List<ElevatorElevatorButtonMapping> RetrieveElevatorButtonMapping(Guid aElevatorId)
        {
            return GetAllButtonsMappingByElevator(aElevatorId);
        }

        public List<ElevatorFloor> RetrieveAllFloorsByFloorGroupID(Guid aElevatorFloorGroupId)
        {
            // Floor ids are gathered first, and then each floor is tested once against them. A
            // floor mapped twice into the group therefore still appears once. List.Contains is
            // linear, so the cost is floors times mappings.
            List<Guid> floorIds = GetAllFloorGroupFloorMappingByFloorGroup(aElevatorFloorGroupId).Select(m => m.FloorId).ToList();
            return Where<ElevatorFloor>(e => floorIds.Contains(e.Id));
        }

        public List<ElevatorButton> RetrieveElevatorButtonByElevator(Guid aElevatorId)
        {
            // Uses the same two passes as RetrieveAllFloorsByFloorGroupID, with button ids taken
            // from the elevator's mappings.
            List<Guid> buttonIds = GetAllButtonsMappingByElevator(aElevatorId).Select(m => m.ButtonId).ToList();
            return Where<ElevatorButton>(e => buttonIds.Contains(e.Id));
        }

        public List<UserElevatorFloorGroupMapping> GetAllUserFloorLevelMappingByUser(Guid aUserId)
        {
            return Where<UserElevatorFloorGroupMapping>(e => e.UserId == aUserId);
        }

        public List<UserElevatorFloorGroupMapping> GetAllUserFloorLevelMappingByFloorLevel(Guid aFloorLevelId)
        {
            // aFloorLevelId is compared with ElevatorFloorGroupId.
            return Where<UserElevatorFloorGroupMapping>(e => e.ElevatorFloorGroupId == aFloorLevelId);
        }

        #endregion

        #region Security related

        public AccessLevelPartitionMapping GetAccessLevelPartitionMapping(Guid aAccessLevelId, Guid aPartitionId)
        {
            // Both ids must match. A mapping for the access level in another partition is not
            // returned.
            return GetAll<AccessLevelPartitionMapping>().FirstOrDefault(e => e.AccessLevelId == aAccessLevelId && e.PartitionId == aPartitionId);
        }

        public List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingByAccessLevel(Guid aAccessLevelId)
        {
            return Where<AccessLevelPartitionMapping>(e => e.AccessLevelId == aAccessLevelId);
        }

        public List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingByPartition(Guid aPartitionId)
        {
            return Where<AccessLevelPartitionMapping>(e => e.PartitionId == aPartitionId);
        }

        public List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingBySchedule(Guid aScheduleId)
        {
            return Where<AccessLevelPartitionMapping>(e => e.ScheduleId == aScheduleId);
        }

        public List<UserAccessLevelMapping> GetAllUserAccessLevelMappingByUser(Guid aUserId)
        {
            return Where<UserAccessLevelMapping>(e => e.UserId == aUserId);
        }

        public List<UserAccessLevelMapping> GetAllUserAccessLevelMappingByAccessLevel(Guid aAccessLevelId)
        {
            return Where<UserAccessLevelMapping>(e => e.AccessLevelId == aAccessLevelId);
        }

        public List<User> GetAllSupervisorUser()
        {
            // Returns every supervisor at once, without paging.
            return Where<User>(e => e.IsSupervisor);
        }

        public List<User> GetUserList(int aPage, int aPageSize)
        {
            // aPage is zero-based. For example, page 2 with size 10 skips 20 users and takes users
            // 21 to 30 in cache order. A page past the end gives an empty list. If the product
            // overflows int it wraps, and a negative Skip count skips nothing.
            return GetAll<User>().Skip(aPage * aPageSize).Take(aPageSize).ToList();
        }

        public T GetEntityTrouble<T>(Guid aEntityId) where T : BaseEntity, IHWTroubleEntity, new()
        {
            // The called method needs IEntityRelatedEntity, which IHWTroubleEntity must therefore
            // extend, so the trouble record is found by its EntityId.
            return GetEntityRelatedEntity<T>(aEntityId);
        }

        public T GetEntityRelatedEntity<T>(Guid aEntityId) where T : BaseEntity, IEntityRelatedEntity, new()
        {
            // An entity with several related T records yields whichever comes first in cache
            // order.
            return GetAll<T>().FirstOrDefault(e => e.EntityId == aEntityId);
        }

        public List<Macro> GetAllMacroByModuleId(Guid aModuleId)
        {
            return Where<Macro>(e => e.ModuleId == aModuleId);
        }

        public List<MacroCommandGroupObject> GetAllMacroCommandGroupObjects(Guid aMacroCommandGroupId)
        {
            return Where<MacroCommandGroupObject>(e => e.MacroCommandGroupId == aMacroCommandGroupId);
        }

        #endregion

        #region Card, door, partition and schedule related

        public CardFormat GetCardFormatByNumber(byte aCardFormatNumber)
        {
            return GetAll<CardFormat>().FirstOrDefault(e => e.Number == aCardFormatNumber);
        }

        public Card GetCardByNumber(ulong aCardNumber, Guid aCardFormatId)
        {
            // The card number alone is not enough: the same number under another format is a
            // different card. Of several matches, the first is returned.
            return GetAllCardByNumber(aCardNumber, aCardFormatId).FirstOrDefault();
        }

        public List<Card> GetAllCardByNumber(ulong aCardNumber, Guid aCardFormatId)
        {
            return Where<Card>(e => e.CardNumber == aCardNumber && e.CardFormatId == aCardFormatId);
        }

        public List<Card> GetAllCardByUser(Guid aUserId)
        {
            return Where<Card>(e => e.UserId == aUserId);
        }

        public List<Card> GetAllCardNotAssign()
        {
            // Only cards whose UserId is null are returned.
            return Where<Card>(e => e.UserId == null);
        }

        public InputConnectionModel GetInputConnectionModelByNumber(byte aInputConnectionNumber)
        {
            return GetAll<InputConnectionModel>().FirstOrDefault(e => e.Number == aInputConnectionNumber);
        }

        public List<Door> GetAllDoorByPartition_AorB(Guid aPartitionId_A, Guid aPartitionId_B)
        {
            // The ids are each checked on their own side: A_PartitionId against aPartitionId_A,
            // and B_PartitionId against aPartitionId_B. Passing the same id twice finds doors with
            // that partition on either side.
            return Where<Door>(e => e.A_PartitionId == aPartitionId_A || e.B_PartitionId == aPartitionId_B);
        }

        public List<Door> GetAllDoorByLogicalModuleId(Guid aLogicalModuleId)
        {
            return Where<Door>(e => e.LogicalModuleId == aLogicalModuleId);
        }

        public List<PartitionZoneMapping> GetAllPartitionZoneMapping(Guid aPartitionId)
        {
            return Where<PartitionZoneMapping>(e => e.PartitionId == aPartitionId);
        }

        public List<PartitionReportingCentralMapping> GetAllPartitionReportingCentralMapping(Guid aPartitionId)
        {
            return Where<PartitionReportingCentralMapping>(e => e.PartitionId == aPartitionId);
        }

        public List<ScheduleScheduleExceptionMapping> GetAllScheduleScheduleExceptionMapping(Guid aScheduleId, bool aIncluded)
        {
            // Keeps only mappings whose IsIncluded equals aIncluded. The overload below returns
            // both kinds.
            return Where<ScheduleScheduleExceptionMapping>(e => e.ScheduleId == aScheduleId && e.IsIncluded == aIncluded);
        }

        public List<ScheduleScheduleExceptionMapping> GetAllScheduleScheduleExceptionMapping(Guid aScheduleId)
        {
            // Returns included and excluded mappings together.
            return Where<ScheduleScheduleExceptionMapping>(e => e.ScheduleId == aScheduleId);
        }

        public List<ScheduleTimespan> GetAllScheduleTimespanBySchedule(Guid aScheduleId)
        {
            return Where<ScheduleTimespan>(e => e.ScheduleId == aScheduleId);
        }

        #endregion

        #region DisplayName and request related

        public List<DisplayName> GetAllDisplayNameBySerialNumberAndEntity(uint aModuleHWSerialNumber, ushort aEntityType)
        {
            return Where<DisplayName>(e => e.ModuleHWSerialNumber == aModuleHWSerialNumber && e.EntityType == aEntityType);
        }

        public List<DisplayName> GetAllDisplayNameBySerialNumberAndEntityAndHwId(uint aModuleHWSerialNumber, ushort aEntityType, int aEntityHWId)
        {
            // Filters the two-key result a second time, by EntityHWId.
            return GetAllDisplayNameBySerialNumberAndEntity(aModuleHWSerialNumber, aEntityType).Where(e => e.EntityHWId == aEntityHWId).ToList();
        }

        public List<DisplayName> GetAllDisplayNameBySerialNumberAndEntityAndId(uint aModuleHWSerialNumber, ushort aEntityType, Guid aEntityId)
        {
            // Works like the HWId form, but matches EntityGuidId.
            return GetAllDisplayNameBySerialNumberAndEntity(aModuleHWSerialNumber, aEntityType).Where(e => e.EntityGuidId == aEntityId).ToList();
        }

        public ModuleRequest GetModuleRequest(uint aHWSerialNumber, short aEntityType, int aHWId, byte aRecordType)
        {
            // All four fields must match. Of several matches, the first in cache order is
            // returned.
            return GetAll<ModuleRequest>().FirstOrDefault(e => e.HWSerialNumber == aHWSerialNumber && e.EntityType == aEntityType
                && e.HWId == aHWId && e.RecordType == aRecordType);
        }

        #endregion
    }
}
