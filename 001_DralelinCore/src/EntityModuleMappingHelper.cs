using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core
{
    public static class EntityModuleMappingHelper
    {
        #region Public Functions

        /// <summary>
        /// Marks every stored mapping of the entity dirty in the transaction. If the mapping is
        /// already in aUpdatedEntities, that instance is edited instead of the database copy, so
        /// changes are not split across two objects.
        /// </summary>
        public static void UpdateMappingsForUpdate<MT>(Guid aEntityId, AuthorInfo aAuthor, TransactionList aUpdatedEntities)
            where MT : BaseEntity, IEntityModuleMappingFor, new()
        {
            var modules = ServiceLocator.Get<IDBEntityProvider>().GetAllEntityModuleMappingByEntityId<MT>(aEntityId);

            foreach (var mappingIter in modules)
            {
                if (mappingIter != null)
                {
                    var existingEntity = aUpdatedEntities.FirstOrDefault(e => e.Id == mappingIter.Id) as MT;
                    if (existingEntity == null)
                    {
                        aUpdatedEntities.AddUpdate(mappingIter);
                        existingEntity = mappingIter;
                    }

                    // always update module state 
                    existingEntity.HWState = (byte)HardwareState.EntityIsDirty;
                    // The version is bumped only when the change must reach the module; a null
                    // author counts as going to the module.
                    if (aAuthor == null || aAuthor.IsToModule)
                    {
                        existingEntity.CurrentVersion++;
                        ModuleEntityTypeInfoHelper.IncrementCurrentVersion(existingEntity, aUpdatedEntities);
                    }
                }
            }
        }

        /// <summary>
        /// Only mappings already present in the transaction get the new id; the others are left
        /// alone.
        /// </summary>
        public static void ReplaceMappingGuid<MT>(Guid aNewEntityId, Guid aOldEntityId, AuthorInfo aAuthor, TransactionList aUpdatedEntities)
            where MT : BaseEntity, IEntityModuleMappingFor, new()
        {
            var modules = ServiceLocator.Get<IDBEntityProvider>().GetAllEntityModuleMappingByEntityId<MT>(aOldEntityId);

            foreach (var mappingIter in modules)
            {
                if (mappingIter != null && (aUpdatedEntities.FirstOrDefault(e => e.Id == mappingIter.Id) as MT) != null)
                {
                    mappingIter.EntityId = aNewEntityId;
                    if (mappingIter.UpdateState())
                        aUpdatedEntities.AddUpdate(mappingIter);
                }
            }
        }

        /// <summary>
        /// Frees every mapping slot of the entity: the entity link is cleared and it is queued for
        /// delete, reusing the instance already in the transaction if there is one.
        /// </summary>
        public static void UpdateMappingsForDeletion<MT>(Guid aEntityId, AuthorInfo aAuthor, TransactionList aUpdatedEntities)
            where MT : BaseEntity, IEntityModuleMappingFor, new()
        {
            var modules = ServiceLocator.Get<IDBEntityProvider>().GetAllEntityModuleMappingByEntityId<MT>(aEntityId);

            foreach (var mappingIter in modules)
            {
                if (mappingIter != null)
                {
                    var existingEntity = aUpdatedEntities.FirstOrDefault(e => e.Id == mappingIter.Id) as MT;
                    if (existingEntity == null)
                        existingEntity = mappingIter;

                    // always update module state
                    existingEntity.EntityId = null;
                    existingEntity.HWState = (byte)HardwareState.NoEntity;
                    existingEntity.State = EntityStateEnum.IsToBeDeleted;
                    aUpdatedEntities.AddDelete(existingEntity);

                    if (aAuthor == null || aAuthor.IsToModule)
                    {
                        existingEntity.CurrentVersion++;
                        ModuleEntityTypeInfoHelper.IncrementCurrentVersion(existingEntity, aUpdatedEntities);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above, but it filters the caller's list instead of querying the
        /// database; a null or empty list does nothing.
        /// </summary>
        public static void UpdateMappingsForDeletion<MT>(List<MT> aModuleMappingList, Guid aEntityId, AuthorInfo aAuthor, TransactionList aUpdatedEntities)
            where MT : BaseEntity, IEntityModuleMappingFor, new()
        {
            if (null == aModuleMappingList || (null != aModuleMappingList && 0 == aModuleMappingList.Count))
                return;

            var modules = aModuleMappingList.Where(m => (null != m.EntityId) && ((Guid)m.EntityId == aEntityId)).ToList();
            if (null == modules)
                return;

            foreach (var mappingIter in modules)
            {
                if (mappingIter != null)
                {
                    var existingEntity = aUpdatedEntities.FirstOrDefault(e => e.Id == mappingIter.Id) as MT;
                    if (existingEntity == null)
                        existingEntity = mappingIter;

                    // always update module state
                    existingEntity.EntityId = null;
                    existingEntity.HWState = (byte)HardwareState.NoEntity;
                    existingEntity.State = EntityStateEnum.IsToBeDeleted;
                    aUpdatedEntities.AddDelete(existingEntity);

                    if (aAuthor == null || aAuthor.IsToModule)
                    {
                        existingEntity.CurrentVersion++;
                        ModuleEntityTypeInfoHelper.IncrementCurrentVersion(existingEntity, aUpdatedEntities);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the slot for the given HWId, creating a new mapping if none exists.
        /// aReplaceEntityId reports the previous entity id when the slot held a different or no
        /// entity, so the caller can swap references.
        /// </summary>
        public static MT GetEntityModuleMappingForHWId<MT>(BaseEntity aEntity, Guid aModuleId, int aHWId, out Guid? aReplaceEntityId)
            where MT : BaseEntity, IEntityModuleMapping, new()
        {
            aReplaceEntityId = null;
            MT mapping = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<MT>(aModuleId, aHWId);
            if (mapping == null)
            {
                mapping = new MT();
                mapping.HWId = aHWId;
                mapping.ModuleId = aModuleId;
                mapping.State = EntityStateEnum.IsNew;
            }
            else
            {
                // We found a mapping matching the HWId specified, now verify that the entity id associated is the right one
                // If not, we have to do a replacement of the entity guid by a new one
                if (aEntity != null && (mapping.EntityId == null || mapping.EntityId != aEntity.Id))
                {
                    aReplaceEntityId = mapping.EntityId;
                }
                mapping.State = EntityStateEnum.IsDirty;
            }

            // A null entity leaves the slot allocated but empty.
            if (aEntity == null)
            {
                mapping.EntityId = null;
                mapping.HWState = (byte)(HardwareState.NoEntity);
            }
            else
            {
                mapping.EntityId = aEntity.Id;
                mapping.HWState = (byte)(HardwareState.EntityIsDirty);
            }

            return mapping;
        }

        /// <summary>
        /// This function returns the module mapping with minimum required update to modify. it will look into all modules, and if there is a mapping for entity but is already been deleted, it will return it. 
        /// Else, if the mapping is no longer available, it will create a new one based on the first HWId available. The set of HWIds available is calculated with the union between deleted mappings and not yet created mapping.
        /// </summary>
        /// <typeparam name="MT">module type</typeparam>
        /// <param name="aEntity">Instance of the entity to find a mapping for</param>
        /// <param name="aEntityType">Type of the entity</param>
        /// <param name="aModuleId">Module we consider the mapping for</param>
        /// <param name="aExistingModuleMappingList">If this optional module mapping list is null, this function will go retrieve the mapping into DB</param>
        /// <returns>A module mapping that could be used</returns>
        public static MT GetEntityModuleMappingForEntity<MT>(BaseEntity aEntity, EntityTypeEnum aEntityType, Guid aModuleId, List<MT> aExistingModuleMappingList = null)
            where MT : BaseEntity, IEntityModuleMapping, new()
        {
            if (aEntity == null)
            {
                throw new ArgumentNullException("The entity shouldn't be null for calls to GetEntityModuleMappingForEntity.");
            }

            // First try to get the module mapping by module and entity id. If it exists, return this one
            MT mapping = ServiceLocator.Get<IDBEntityProvider>().GetEntityModuleMappingById<MT>(aModuleId, aEntity.Id);
            if (mapping == null)    // the `else` case is to be handled outside of this function
            {
                // Module mapping not found, create a new one
                // If aEntity is an IHWUniversalEntity, we'll base ourselves on the HWId property to create a module mapping
                if (aEntity is IHWUniversalEntity)
                {
                    Guid? replaceEntityId;
                    // Universal entities carry their own HWId, so the slot is fixed by it rather
                    // than searched for.
                    return GetEntityModuleMappingForHWId<MT>(aEntity, aModuleId, (aEntity as IHWUniversalEntity).HWId, out replaceEntityId);
                }

                //Retrieve number of DB slots for current entity type
                ModuleEntityTypeInfo dataFromDb = ModuleEntityTypeInfoHelper.GetModuleEntityTypeInfo(aModuleId, aEntityType);
                if (dataFromDb != null)
                {
                    if (aExistingModuleMappingList != null && aExistingModuleMappingList.Count > 0)
                    {
                        // The candidate is the smallest of three values: last HWId + 1, MaxIndex,
                        // and the lowest freed HWId. Last() assumes the list is ordered by HWId.
                        // For example, HWIds 0-4 with 2 freed and MaxIndex 10 give min(5, 2) = 2.
                        int maxIndex = (int)dataFromDb.MaxIndex;

                        //Calculate next HWId based on the module mappings
                        int nextHWId = aExistingModuleMappingList.Last().HWId + 1;

                        //Get HWId of some recently deleted items
                        List<int> deletedModuleMappingHWIdList = aExistingModuleMappingList.Where(e => e.HWState == (byte)HardwareState.NoEntity).Select(e => e.HWId).ToList();
                        if (deletedModuleMappingHWIdList.Count > 0)
                        {
                            deletedModuleMappingHWIdList.Sort();
                            maxIndex = deletedModuleMappingHWIdList[0];
                        }

                        //Set NextHWId as first(le plus petit) HWId from the given list. It can be equal to 0
                        if (maxIndex < nextHWId)
                            nextHWId = maxIndex;

                        // with the new index, verify that there is no module mapping not existing into aExistingModuleMappingList
                        MT existingMapping = aExistingModuleMappingList.FirstOrDefault(a => a.HWId == nextHWId);
                        // If the candidate slot is occupied by a live entity, mapping stays null
                        // and the method returns null. The same happens when the candidate equals
                        // MaxIndex and no slot is free.
                        if (existingMapping == null && nextHWId < (int)dataFromDb.MaxIndex)
                        {
                            mapping = new MT();
                            mapping.State = EntityStateEnum.IsNew;
                            mapping.HWId = nextHWId;
                        }
                        else if (existingMapping != null && existingMapping.HWState == (byte)HardwareState.NoEntity)
                        {
                            mapping = existingMapping;
                            mapping.State = EntityStateEnum.IsDirty;
                            mapping.HWState = (byte)HardwareState.EntityIsDirty;
                            mapping.CurrentVersion++;
                        }
                    }
                    else
                    {
                        //Retrieve current mapping for current module
                        var ModuleMappings = ServiceLocator.Get<IDBEntityProvider>().GetAllEntityModuleMappingByModuleId<MT>(aModuleId);

                        //Try to find first `empty` module mapping
                        for (int i = 0; i < dataFromDb.MaxIndex; i++)
                        {
                            var moduleMapping = ModuleMappings.FirstOrDefault(a => a.HWId == i);
                            if (moduleMapping == null)
                            {
                                mapping = new MT();
                                mapping.State = EntityStateEnum.IsNew;
                                mapping.HWId = i;
                                break;
                            }
                            else if (moduleMapping.HWState == (byte)HardwareState.NoEntity)
                            {
                                mapping = moduleMapping;
                                mapping.State = EntityStateEnum.IsDirty;
                                mapping.HWState = (byte)HardwareState.EntityIsDirty;
                                mapping.CurrentVersion++;
                                break;
                            }
                        }
                    }
                }

                if (mapping == null)
                    return null;

                mapping.EntityId = aEntity.Id;
                mapping.ModuleId = aModuleId;
            }

            return mapping;
        }

        #endregion
    }
}
