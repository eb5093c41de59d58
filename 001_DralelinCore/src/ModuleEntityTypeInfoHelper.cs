/*
 * Reads and updates per-module version records (ModuleEntityTypeInfo), each found by a module id
 * and an entity type number, through the IDBEntityProvider that every method fetches from
 * ServiceLocator. The increment methods mark a record for writing to its module by setting
 * CurrentVersion one past ModuleVersion, LastSyncVersion to ModuleVersion and State to IsDirty.
 * Overloads that take a TransactionList only queue records. Overloads that take an AuthorInfo
 * build their own list and then commit it in a single CommitEntities call. The reset and set
 * methods write their fields back at once with Update, and the query methods scan stored records
 * for the RestoredFromDatabase or ForceWriteToModule flags.
 */
namespace Dralelin.Core
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static class ModuleEntityTypeInfoHelper
	{
		#region DeleteModuleEntityTypeInfo
		/**
		 * DeleteModuleEntityTypeInfo
		*/
		public static void DeleteModuleEntityTypeInfo(Guid aModuleId, EntityTypeEnum aEntityType, AuthorInfo aAuthor)
		{
			// The delete is only issued when a record exists for the module and type pair, so
			// asking for a missing pair does nothing.
			ModuleEntityTypeInfo EntityTypeInfo = GetModuleEntityTypeInfo(aModuleId, aEntityType);
			if (EntityTypeInfo != null)
				ServiceLocator.Get<IDBEntityProvider>().Delete(EntityTypeInfo, aAuthor, false);
		}
		#endregion

		#region GetModuleEntityTypeInfo
		/**
		 * GetModuleEntityTypeInfo
		*/
		public static ModuleEntityTypeInfo GetModuleEntityTypeInfo(Guid aModuleId, EntityTypeEnum aEntityType)
		{
			// The enum value is cast to int and used as the hardware id in the lookup, so each
			// entity type has at most the record the provider returns for that module and number.
			return ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleId, (int)aEntityType);
		}
		public static ModuleEntityTypeInfo GetModuleEntityTypeInfo(Module aModule, EntityTypeEnum aEntityType)
		{
			// aModule must not be null, because its Id is read directly.
			return GetModuleEntityTypeInfo(aModule.Id, aEntityType);
		}
		public static List<ModuleEntityTypeInfo> GetEntitiesTypeInfo(EntityTypeEnum aEntityType)
		{
			return ServiceLocator.Get<IDBEntityProvider>().GetAllHwModuleEntityTypeInfoByEntityType(aEntityType);
		}

		/// <summary>
		/// Only HWModuleInfo records are checked against the stored modules. For each one whose
		/// ModuleId matches no Module, every EntityRecordInfos with that module id is deleted under
		/// an empty author. If either list is null or empty, nothing is deleted, and that includes
		/// the case where no Module is stored at all.
		/// </summary>
		public static void DeleteModuleEntityTypeInfoThatDontExists()
		{
			List<Module> ModuleList = ServiceLocator.Get<IDBEntityProvider>().GetAll<Module>();
			List<ModuleEntityTypeInfo> EntityTypeInfoList = GetEntitiesTypeInfo(EntityTypeEnum.HWModuleInfo);
			if (ModuleList != null && ModuleList.Count > 0
				&& EntityTypeInfoList != null && EntityTypeInfoList.Count > 0)
			{
				foreach (ModuleEntityTypeInfo entity in EntityTypeInfoList)
				{
					// This is a linear search of the module list for every record, so the cost
					// grows with records times modules.
					Module module = ModuleList.FirstOrDefault(m => m.Id == entity.ModuleId);

					if (module == null)
					{	// Oeps! Module Not Found

						//Presumed Dirty Entity (Dit guess may be wrong, but as guess it is better than doing nothing at all)
						//We have to delete uncofiguer modulyes.
						List<EntityRecordInfos> entityRecordInfoList = ServiceLocator.Get<IDBEntityProvider>().GetAll<EntityRecordInfos>().Where(e => e.ModuleId == entity.ModuleId).ToList();
						foreach (EntityRecordInfos recordInfo in entityRecordInfoList)
							ServiceLocator.Get<IDBEntityProvider>().Delete(recordInfo, AuthorInfo.Empty, true);
					}
				}
			}
		}
		#endregion

		#region Version Helpers
		/**
		 * IncrementAllModulesCurrentVersion
		*/
		public static void IncrementAllModulesCurrentVersion(EntityTypeEnum aEntityType, AuthorInfo aAuthor)
		{
			// A fresh list collects the queued records so they are committed together in one call.
			TransactionList UpdatedEntities = new TransactionList();
			IncrementAllModulesCurrentVersion(aEntityType, aAuthor, UpdatedEntities);
			ServiceLocator.Get<IDBEntityProvider>().CommitEntities(UpdatedEntities, aAuthor, false, true, false);

		}
		public static void IncrementAllModulesCurrentVersion(EntityTypeEnum aEntityType, AuthorInfo aAuthor, TransactionList aUpdateEntities)
		{
			// Records are queued only when there is no author or the author's IsToModule is set.
			// Otherwise nothing is added, and the committing overload commits an empty list.
			if (aAuthor == null || aAuthor.IsToModule)
			{
				List<ModuleEntityTypeInfo> entityTypeInfoList = ServiceLocator.Get<IDBEntityProvider>().GetAllHwModuleEntityTypeInfoByEntityType(aEntityType);
				foreach (ModuleEntityTypeInfo entityTypeInfo in entityTypeInfoList)
				{
					// Example: ModuleVersion 7 gives CurrentVersion 8 and LastSyncVersion 7, so
					// the stored version is exactly one ahead of what the module holds.
					entityTypeInfo.CurrentVersion = entityTypeInfo.ModuleVersion + 1;
					entityTypeInfo.LastSyncVersion = entityTypeInfo.ModuleVersion;
					entityTypeInfo.State = EntityStateEnum.IsDirty;
					// Records are added here without checking whether the list already holds them.
					aUpdateEntities.Add(entityTypeInfo);
				}
			}
		}

		/**
		 * IncrementCurrentVersion
		*/
		public static void IncrementCurrentVersion(IHWBoundEntity aEntity, TransactionList aUpdatedEntities)
		{
			// The entity type number comes from the entity itself through GetHWEntityType, and the
			// module from its ModuleId.
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aEntity.ModuleId, aEntity.GetHWEntityType());
			// A record whose Id is already queued is left alone, so several entities of the same
			// module and type in one transaction produce one queued record. That record gets
			// CurrentVersion = ModuleVersion + 1, not + 2.
			if (EntityTypeInfo != null
				&& aUpdatedEntities.FirstOrDefault(Iter => Iter.Id == EntityTypeInfo.Id) == null)
			{	// Not found in list need to Update
				EntityTypeInfo.CurrentVersion = EntityTypeInfo.ModuleVersion + 1;
				EntityTypeInfo.LastSyncVersion = EntityTypeInfo.ModuleVersion;
				EntityTypeInfo.State = EntityStateEnum.IsDirty;
				aUpdatedEntities.Add(EntityTypeInfo);	
			}
		}
		public static void IncrementCurrentVersion(IEntityModuleMappingFor aEntity, TransactionList aUpdatedEntities)
		{
			// This is the same as the overload above, except that the type number is
			// HWEntityTypeMappingFor rather than GetHWEntityType.
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aEntity.ModuleId, aEntity.HWEntityTypeMappingFor);
			if (EntityTypeInfo != null
				&& aUpdatedEntities.FirstOrDefault(Iter => Iter.Id == EntityTypeInfo.Id) == null)
			{	// Not found in list need to Update
				EntityTypeInfo.CurrentVersion = EntityTypeInfo.ModuleVersion + 1;
				EntityTypeInfo.LastSyncVersion = EntityTypeInfo.ModuleVersion;
				EntityTypeInfo.State = EntityStateEnum.IsDirty;
				aUpdatedEntities.Add(EntityTypeInfo);
			}
		}
		/// <summary>
		/// The commit runs even when nothing was queued because no record was found or the record
		/// was already present.
		/// </summary>
		public static void IncrementCurrentVersion(IHWBoundEntity aEntity, AuthorInfo aAuthor)
		{
			TransactionList UpdatedEntities = new TransactionList();
			IncrementCurrentVersion(aEntity, UpdatedEntities);
			ServiceLocator.Get<IDBEntityProvider>().CommitEntities(UpdatedEntities, aAuthor, false, true, false);
		}
		public static void IncrementCurrentVersion(BaseEntity aEntity, Module aModuleEntity, TransactionList aUpdatedEntities)
		{
			// The module is taken from aModuleEntity instead of from the entity, so the entity can
			// be bound to any module the caller chooses.
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleEntity.Id, aEntity.GetHWEntityType());
			if (EntityTypeInfo != null
				&& aUpdatedEntities.FirstOrDefault(Iter => Iter.Id == EntityTypeInfo.Id) == null)
			{	// Not found in list need to Update
				EntityTypeInfo.CurrentVersion = EntityTypeInfo.ModuleVersion + 1;
				EntityTypeInfo.LastSyncVersion = EntityTypeInfo.ModuleVersion;
				EntityTypeInfo.State = EntityStateEnum.IsDirty;
				aUpdatedEntities.Add(EntityTypeInfo);
			}
		}
		public static void IncrementCurrentVersion(BaseEntity aEntity, Module aModuleEntity, AuthorInfo aAuthor)
		{
			TransactionList UpdatedEntities = new TransactionList();
			IncrementCurrentVersion(aEntity, aModuleEntity, UpdatedEntities);
			ServiceLocator.Get<IDBEntityProvider>().CommitEntities(UpdatedEntities, aAuthor, false, true, false);
		}
		/// <summary>
		/// Unlike the other increment methods, this one does not set State to IsDirty and does not
		/// use a TransactionList; it writes the record straight away with Update.
		/// </summary>
		public static void IncrementCurrentVersion(EntityTypeEnum aEntityType, Module aModuleEntity, AuthorInfo aAuthor)
		{
			if (aAuthor == null || aAuthor.IsToModule)
			{
				ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleEntity.Id, (int)aEntityType);
				if (EntityTypeInfo != null)
				{
					EntityTypeInfo.CurrentVersion = EntityTypeInfo.ModuleVersion + 1;
					EntityTypeInfo.LastSyncVersion = EntityTypeInfo.ModuleVersion;
					ServiceLocator.Get<IDBEntityProvider>().Update(EntityTypeInfo, aAuthor, false, false, false);
				}
			}
		}
		public static void ResetVersion(EntityTypeEnum aEntityType, Module aModuleEntity)
		{
			// All version counters are zeroed and ForceWriteToModule is cleared. The write happens
			// only if UpdateState returns true; otherwise the changes remain on the in-memory
			// object.
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleEntity.Id, (int)aEntityType);
			if (EntityTypeInfo != null)
			{
				EntityTypeInfo.ForceWriteToModule = false;
				EntityTypeInfo.LastSyncVersion = 0;
				EntityTypeInfo.CurrentVersion = 0;
				EntityTypeInfo.ModuleVersion = 0;
				EntityTypeInfo.StatusLastSyncVersion = 0;
				EntityTypeInfo.StatusModuleVersion = 0;
				if (EntityTypeInfo.UpdateState())
					ServiceLocator.Get<IDBEntityProvider>().Update(EntityTypeInfo, AuthorInfo.Empty, false, false, false);
			}
		}
		/// <summary>
		/// Only the sync-side counters are cleared, while CurrentVersion and ModuleVersion are
		/// kept. For example, Current 8 and Module 7 become LastSync 0 with Current 8 and Module 7
		/// unchanged.
		/// </summary>
		public static void ResetLastSyncVersion(EntityTypeEnum aEntityType, Module aModuleEntity)
		{
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleEntity.Id, (int)aEntityType);
			if (EntityTypeInfo != null)
			{
				EntityTypeInfo.LastSyncVersion = 0;
				EntityTypeInfo.StatusLastSyncVersion = 0;
				EntityTypeInfo.StatusModuleVersion = 0;
				if (EntityTypeInfo.UpdateState())
					ServiceLocator.Get<IDBEntityProvider>().Update(EntityTypeInfo, AuthorInfo.Empty, false, false, false);
			}
		}
		/// <summary>
		/// CurrentVersion and LastSyncVersion are both aligned to ModuleVersion, so ModuleVersion 5
		/// gives 5 for each. The record is then marked dirty and written without consulting
		/// UpdateState.
		/// </summary>
		public static void SetToModuleVersion(EntityTypeEnum aEntityType, Guid aModuleId)
		{
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleId, (int)aEntityType);
			if (EntityTypeInfo != null)
			{
				EntityTypeInfo.LastSyncVersion = EntityTypeInfo.ModuleVersion;
				EntityTypeInfo.CurrentVersion = EntityTypeInfo.ModuleVersion;
				EntityTypeInfo.State = EntityStateEnum.IsDirty;
				ServiceLocator.Get<IDBEntityProvider>().Update(EntityTypeInfo, AuthorInfo.Empty, false, false, false);
			}
		}
		/// <summary>
		/// Only ModuleVersion is zeroed; CurrentVersion and LastSyncVersion keep their values, and
		/// the record is written at once.
		/// </summary>
		public static void ResetModuleVersion(EntityTypeEnum aEntityType, Guid aModuleId)
		{
			ModuleEntityTypeInfo EntityTypeInfo = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(aModuleId, (int)aEntityType);
			if (EntityTypeInfo != null)
			{
				EntityTypeInfo.ModuleVersion = 0;
				EntityTypeInfo.State = EntityStateEnum.IsDirty;
				ServiceLocator.Get<IDBEntityProvider>().Update(EntityTypeInfo, AuthorInfo.Empty, false, false, false);
			}
		}

		/// <summary>
		/// Returns true if any of the module's records has RestoredFromDatabase set. Returns false
		/// if the provider returns null or no record has the flag.
		/// </summary>
		public static bool IsAtLeastOneEntityRestoreFromDatabase(Module aModuleEntity)
		{
			List<ModuleEntityTypeInfo> EntityTypeInfoList = ServiceLocator.Get<IDBEntityProvider>().GetAllByModule<ModuleEntityTypeInfo>(aModuleEntity.Id);
			if (EntityTypeInfoList != null)
			{
				ModuleEntityTypeInfo EntityTypeInfo = EntityTypeInfoList.FirstOrDefault(e => e.RestoredFromDatabase);
				if (EntityTypeInfo != null)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// This scans the records of every module for an AccessLevel record with ForceWriteToModule
		/// set.
		/// </summary>
		public static bool IsAtLeastOneAccessLevelIsForceWriteToModule()
		{
			List<ModuleEntityTypeInfo> EntityTypeInfoList = ServiceLocator.Get<IDBEntityProvider>().GetAll<ModuleEntityTypeInfo>();
			if (EntityTypeInfoList != null)
			{
				ModuleEntityTypeInfo EntityTypeInfo = EntityTypeInfoList.FirstOrDefault(e => (e.ForceWriteToModule && e.HWId == (int)EntityTypeEnum.AccessLevel));
				if (EntityTypeInfo != null)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// This is the same scan as above, but for the GlobalAccessLevel type number.
		/// </summary>
		public static bool IsAtLeastOneGlobalAccessLevelIsForceWriteToModule()
		{
			List<ModuleEntityTypeInfo> EntityTypeInfoList = ServiceLocator.Get<IDBEntityProvider>().GetAll<ModuleEntityTypeInfo>();
			if (EntityTypeInfoList != null)
			{
				ModuleEntityTypeInfo EntityTypeInfo = EntityTypeInfoList.FirstOrDefault(e => (e.ForceWriteToModule && e.HWId == (int)EntityTypeEnum.GlobalAccessLevel));
				if (EntityTypeInfo != null)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		/// <summary>
		/// For every GlobalAccessLevel record with ForceWriteToModule set, it clears the flag and
		/// sets HWState to NotConfigured and SyncState to Deleted. Each record is written only when
		/// its UpdateState returns true.
		/// </summary>
		public static void ClearGlobalAccessLevelIsForceWriteToModule()
		{
			List<ModuleEntityTypeInfo> EntityTypeInfoList = ServiceLocator.Get<IDBEntityProvider>().GetAll<ModuleEntityTypeInfo>();
			if (EntityTypeInfoList != null)
			{
				IEnumerable<ModuleEntityTypeInfo> ModuleEntityTypeInfoList = EntityTypeInfoList.Where(e => (e.ForceWriteToModule && e.HWId == (int)EntityTypeEnum.GlobalAccessLevel));
				if (ModuleEntityTypeInfoList != null)
				{
					// ToList takes a snapshot of the matches before the loop changes
					// ForceWriteToModule, which is one of the fields the filter tests.
					foreach (ModuleEntityTypeInfo entityTypeInfo in ModuleEntityTypeInfoList.ToList())
					{
						entityTypeInfo.ForceWriteToModule = false;
						entityTypeInfo.HWState = HardwareState.NotConfigured; 
						entityTypeInfo.SyncState = SyncStateEnum.Deleted;
						if (entityTypeInfo.UpdateState())
							ServiceLocator.Get<IDBEntityProvider>().Update(entityTypeInfo, AuthorInfo.Empty, false, false, false);
					}
				}
			}
		} 
		#endregion
	}
}
