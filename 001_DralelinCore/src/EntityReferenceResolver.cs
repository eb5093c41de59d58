/*
 * Converts between entity Guids and hardware references, resolves a hardware slot back to a stored
 * entity id, and compares two entities property by property. A hardware Guid packs module serial
 * number, entity type and hardware id into hex groups, and the Parse methods read them back from
 * Guid.ToString. GetEntityId picks one of two lookups by entity type, both going through the
 * IDBEntityProvider registered in ServiceLocator. IsDifferent uses reflection and SkipProperty so
 * that state, sync and version bookkeeping never counts as a change.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Dralelin.Core
{
    public static class EntityReferenceResolver
    {
        #region Public Functions

        public static Guid ConvertToGuid(uint aHWId, ushort aEntityType, uint aModuleSerialNumber)
        {
            // The serial fills the first group, the type the second, and the hwid the last eight
            // of twelve digits in the fifth group; e.g. serial 0x1A2B3C4D, type 5, hwid 42 gives
            // 1A2B3C4D-0005-0000-0000-00000000002A. The third and fourth groups are always zero.
            return new Guid(String.Format("{0}-{1}-0000-0000-0000{2}", aModuleSerialNumber.ToString("X8"), aEntityType.ToString("X4"), aHWId.ToString("X8")));
        }

        public static void ConvertToHWReference(Guid aGuid, out uint aHWId, out ushort aEntityType, out uint aModuleSerialNumber)
        {
            // Guid.ToString() uses the default D format, so the split gives five groups; group 4
            // has twelve hex digits and Convert.ToUInt32 throws OverflowException if its top four
            // are not zero, which they always are for Guids from ConvertToGuid.
            string[] temp = (aGuid.ToString().Split('-'));
            aModuleSerialNumber = Convert.ToUInt32(temp[0], 16);
            aEntityType = Convert.ToUInt16(temp[1], 16);
            aHWId = Convert.ToUInt32(temp[4], 16);
        }

        public static uint ParseEntityHWId(Guid aGuid)
        {
            return Convert.ToUInt32((aGuid.ToString().Split('-'))[4], 16);
        }

        public static ushort ParseEntityType(Guid aGuid)
        {
            return Convert.ToUInt16((aGuid.ToString().Split('-'))[1], 16);
        }

        public static uint ParseModuleHWSerialNumber(Guid aGuid)
        {
            return Convert.ToUInt32((aGuid.ToString().Split('-'))[0], 16);
        }

        public static Guid? GetEntityId(EntityTypeEnum aEntityType, int aHWId, Guid? aModuleId)
        {
            // -1 is treated as no hardware slot; both cases return null before any database
            // access.
            if (aHWId == -1 || !aModuleId.HasValue)
                return null;

            switch (aEntityType)
            {
                // IHWBoundEntity types are fetched directly by module id and HWId.
                case EntityTypeEnum.Elevator: return GetHWBoundEntityId<Elevator>(aHWId, aModuleId);
                case EntityTypeEnum.Door: return GetHWBoundEntityId<Door>(aHWId, aModuleId);
                case EntityTypeEnum.Input: return GetHWBoundEntityId<Input>(aHWId, aModuleId);
                case EntityTypeEnum.Output: return GetHWBoundEntityId<Output>(aHWId, aModuleId);
                case EntityTypeEnum.Reader: return GetHWBoundEntityId<Reader>(aHWId, aModuleId);
                case EntityTypeEnum.Partition: return GetHWBoundEntityId<Partition>(aHWId, aModuleId);
                case EntityTypeEnum.Zone: return GetHWBoundEntityId<Zone>(aHWId, aModuleId);
                case EntityTypeEnum.Bell: return GetHWBoundEntityId<Bell>(aHWId, aModuleId);
                case EntityTypeEnum.DoorLock: return GetHWBoundEntityId<DoorLock>(aHWId, aModuleId);
                case EntityTypeEnum.DoorOffLine: return GetHWBoundEntityId<DoorOffLine>(aHWId, aModuleId);
                case EntityTypeEnum.VoltageLock: return GetHWBoundEntityId<VoltageLock>(aHWId, aModuleId);
                case EntityTypeEnum.Relay: return GetHWBoundEntityId<Relay>(aHWId, aModuleId);
                case EntityTypeEnum.Macro: return GetHWBoundEntityId<Macro>(aHWId, aModuleId);
                case EntityTypeEnum.MacroCounter: return GetHWBoundEntityId<MacroCounter>(aHWId, aModuleId);
                case EntityTypeEnum.MacroTimer: return GetHWBoundEntityId<MacroTimer>(aHWId, aModuleId);
                case EntityTypeEnum.MacroCommandGroup: return GetHWBoundEntityId<MacroCommandGroup>(aHWId, aModuleId);
                case EntityTypeEnum.Tamper: return GetHWBoundEntityId<TamperSwitch>(aHWId, aModuleId);
                case EntityTypeEnum.Battery: return GetHWBoundEntityId<Battery>(aHWId, aModuleId);
                case EntityTypeEnum.LearningMode: return GetHWBoundEntityId<LearningMode>(aHWId, aModuleId);
                case EntityTypeEnum.PrimaryPower: return GetHWBoundEntityId<PrimaryPower>(aHWId, aModuleId);
                case EntityTypeEnum.SmartSupplyOutput: return GetHWBoundEntityId<SmartSupplyOutput>(aHWId, aModuleId);
                case EntityTypeEnum.RTC: return GetHWBoundEntityId<TimeZoneConfig>(aHWId, aModuleId);

                // These types are resolved through their module mapping's EntityId and then loaded
                // with GetById; types not listed fall to the default and give null.
                case EntityTypeEnum.AccessLevel: return GetHWMappedEntityId<AccessLevel, AccessLevelModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.AccessLevelGroup: return GetHWMappedEntityId<AccessLevelGroup, AccessLevelGroupModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.Card: return GetHWMappedEntityId<Card, CardModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.ReportingCentral: return GetHWMappedEntityId<ReportingCentral, ReportingCentralModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.Schedule: return GetHWMappedEntityId<Schedule, ScheduleModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.ScheduleException: return GetHWMappedEntityId<ScheduleException, ScheduleExceptionModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.User: return GetHWMappedEntityId<User, UserModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.UserCode: return GetHWMappedEntityId<UserCode, UserCodeModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.UserLogin: return GetHWMappedEntityId<UserLogin, UserLoginModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.ElevatorFloor: return GetHWMappedEntityId<ElevatorFloor, ElevatorFloorModuleMapping>(aHWId, aModuleId);
                case EntityTypeEnum.ElevatorFloorGroup: return GetHWMappedEntityId<ElevatorFloorGroup, ElevatorFloorGroupModuleMapping>(aHWId, aModuleId);

                default: return null;
            }
        }

        /// <summary>
        /// Returns true at the first compared property whose values differ. Properties come from
        /// aOldEntity's runtime type and are read from aNewEntity with the same PropertyInfo, so
        /// aNewEntity must be of that type or derived from it.
        /// </summary>
        public static bool IsDifferent(BaseEntity aNewEntity, BaseEntity aOldEntity)
        {
            foreach (var prop in aOldEntity.GetType().GetProperties())
            {
                if (!SkipProperty(prop))
                {
                    object oldValue = prop.GetValue(aOldEntity, null);
                    object newValue = prop.GetValue(aNewEntity, null);
                    
                    if (prop.PropertyType.IsArray && typeof(byte[]).IsAssignableFrom(prop.PropertyType))
                    {
                        if (oldValue != null || newValue != null)
                        {
                            // The null checks run first so CompareByteArray only sees two non-null
                            // arrays; two null arrays count as equal.
                            if (oldValue == null && newValue != null ||
                                oldValue != null && newValue == null ||
                                !CompareByteArray(oldValue as byte[], newValue as byte[]))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Object.Equals compares boxed value types by value and other types by
                        // their own Equals override, or by reference when there is none.
                        if (!Object.Equals(oldValue, newValue))
                            return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region Private Functions

        private static bool SkipProperty(PropertyInfo property)
        {
            // Any property with IsDirty in its name is excluded, as well as the listed state,
            // sync, padding and version fields, so an entity differing only in those is reported
            // unchanged.
            if (property.Name.Contains("IsDirty"))
                return true;

            switch (property.Name)
            {
                case "State":
                case "HasChanges":
                case "HWState":
                case "SyncState":
                case "OfflineSyncState":
                case "UnusedOptions":
                case "UnusedEntityFlags":
                case "ConfigPadding":
                case "UnusedOptionEnable":
                case "LastSyncVersion":
                case "CurrentVersion":
                    return true;
            }

            return false;
        }

        private static Guid? GetHWBoundEntityId<ET>(int aHWId, Guid? aModuleId) where ET : BaseEntity, IHWBoundEntity, new()
        {
            // The cast to Guid relies on GetEntityId having rejected a null module id.
            var entity = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ET>((Guid)aModuleId, aHWId);
            if (entity != null)
                return entity.Id;
            return null;
        }

        private static Guid? GetHWMappedEntityId<ET, MT>(int aHWId, Guid? aModuleId)
            where ET : BaseEntity, new()
            where MT : BaseEntity, IEntityModuleMapping, new()
        {
            IDBEntityProvider dbProvider = ServiceLocator.Get<IDBEntityProvider>();
            var moduleMapping = dbProvider.GetEntityModuleMappingByHWId<MT>((Guid)aModuleId, aHWId);
            // A mapping with no EntityId, or one pointing at an entity GetById does not find, both
            // give null.
            if (null != moduleMapping && moduleMapping.EntityId != null)
            {
                var entity = dbProvider.GetById<ET>((Guid)moduleMapping.EntityId);
                if (null != entity)
                {
                    return entity.Id;
                }
            }
            return null;
        }

        private static bool CompareByteArray(byte[] A, byte[] B)
        {
            // SequenceEqual checks length and each byte in order.
            return A.SequenceEqual(B);
        }
        #endregion
    }
}
