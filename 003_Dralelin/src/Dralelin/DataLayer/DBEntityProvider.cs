/*
 * Keeps entities in the in-memory lookups it inherits and tells registered criteria about each
 * write. Create, Update and Delete first set the entity's State, and Commit and CommitEntities
 * keep the State the caller already set. All of them then pass through Write, which chooses
 * between storing and deleting from that State and then publishes through the one shared
 * EntityNotifier. The registration methods forward to that same notifier. The queries filter the
 * inherited GetAll and GetById results with LINQ, so every query returns a new list built from the
 * current contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dralelin.Core;
using Dralelin.Core.Notifier;

namespace Dralelin.DataLayer
{
    /// <summary>
    /// The program's IDBEntityProvider. The phone has no database, so entities are kept in memory
    /// (DBEntityCacheProvider's lookups answer the queries) and every write is published through
    /// an EntityNotifier to the criteria registered here. Entities whose MustSave is false, such as
    /// ModuleDiscoveredInfo, are published and never stored.
    /// </summary>
    public class DBEntityProvider : DBEntityCacheProvider, IDBEntityProvider
    {
        /// <summary>
        /// Created on the first read of Instance and reused for every later read.
        /// </summary>
        private static DBEntityProvider mInstance;

        /// <summary>
        /// Holds every registered criteria and its delegate; Write publishes through this same
        /// instance.
        /// </summary>
        private readonly EntityNotifier mEntityNotifier = new EntityNotifier();

        public static IDBEntityProvider Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new DBEntityProvider();
                }
                return mInstance;
            }
        }

        public Type ServiceInterface
        {
            get { return typeof(IDBEntityProvider); }
        }

        public string ServiceName
        {
            // Uses the interface type's full name, so the name stays the same whichever object
            // serves it.
            get { return ServiceInterface.ToString(); }
        }

        /// <summary>The context on which registered delegates are called.</summary>
        public SynchronizationContext MainUISynchronizationContext
        {
            // Stored in the notifier rather than here.
            get { return mEntityNotifier.MainUISynchronizationContext; }
            set { mEntityNotifier.MainUISynchronizationContext = value; }
        }

        #region IDBEntityProviderWriter

        public void Create(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            // Any State other than IsToBeDeleted makes Write store the entity, so IsNew leads to
            // the same store as an update.
            aEntity.State = EntityStateEnum.IsNew;
            Write(aEntity, aAuthor, aUrgent, false);
        }

        public void Update(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent, bool aUseStatelessSession = false, bool aDoNotPublish = false)
        {
            aEntity.State = EntityStateEnum.IsDirty;
            Write(aEntity, aAuthor, aUrgent, aDoNotPublish);
        }

        public void Delete(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            // IsToBeDeleted is the one State that makes Write remove the entity instead of storing
            // it.
            aEntity.State = EntityStateEnum.IsToBeDeleted;
            Write(aEntity, aAuthor, aUrgent, false);
        }

        /// <summary>Writes the entity as its State says: deleted, or created/updated.</summary>
        public void Commit(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent, bool aUseStatelessSession = false, bool aDoNotPublish = false)
        {
            // An entity left in IsToBeDeleted is removed, and any other State is stored.
            Write(aEntity, aAuthor, aUrgent, aDoNotPublish);
        }

        public void CommitEntities(TransactionList aEntityList, AuthorInfo aAuthor, bool aUrgent, bool aUseStatelessSession = false, bool aDoNotPublish = false)
        {
            // Entities are written and published one at a time in list order, so if one Write
            // throws, the writes before it stay done.
            foreach (BaseEntity entity in aEntityList)
            {
                Write(entity, aAuthor, aUrgent, aDoNotPublish);
            }
        }

        private void Write(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent, bool aDoNotPublish)
        {
            // When MustSave is false the store is skipped, but the entity can still be published
            // below.
            if (aEntity.MustSave)
            {
                if (aEntity.State == EntityStateEnum.IsToBeDeleted)
                {
                    // The one-argument Delete and Update belong to the inherited cache.
                    Delete(aEntity);
                }
                else
                {
                    // A copy is stored, in the Default state a store's entities have: the
                    // caller's instance and its write state stay the caller's.
                    Update(aEntity.Clone());
                }
            }
            // Publishes the caller's own instance with its write State, not the stored copy.
            if (!aDoNotPublish && aEntity.MustPublish)
            {
                mEntityNotifier.OnEntityChange(aEntity, aAuthor, aUrgent);
            }
        }

        #endregion

        #region IEntityNotifierRegister and IEntityPublicationServer

        public void RegisterCriteria(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
        {
            mEntityNotifier.RegisterCriteria(aCriteria, aDelegate);
        }

        public void ReplaceCriteria(ICriteria<BaseEntity> aActualCriteria, ICriteria<BaseEntity> aNewCriteria)
        {
            mEntityNotifier.ReplaceCriteria(aActualCriteria, aNewCriteria);
        }

        public bool ReplaceDelegate(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
        {
            return mEntityNotifier.ReplaceDelegate(aCriteria, aDelegate);
        }

        public bool UnregisterCriteria(ICriteria<BaseEntity> aCriteria)
        {
            return mEntityNotifier.UnregisterCriteria(aCriteria);
        }

        public void UnregisterCriteria(List<ICriteria<BaseEntity>> aCriteriaList)
        {
            mEntityNotifier.UnregisterCriteria(aCriteriaList);
        }

        /// <summary>
        /// Remote publication listeners need the server's publication service, which the phone does
        /// not host: changes are published to the criteria registered here only.
        /// </summary>
        public void RegisterPublicationListener(string aIPAddress, string aPort, string aName)
        {
            throw new NotSupportedException("No publication service on this device: register a criteria instead.");
        }

        #endregion

        #region Queries over several entity types

        public List<AccessLevelGroupAccessLevelMapping> GetAllAccessLevelGroupAccessLevelMappingByAccessLevelGroup(Guid aAccessLevelGroupId)
        {
            return GetAll<AccessLevelGroupAccessLevelMapping>().Where(e => e.AccessLevelGroupId == aAccessLevelGroupId).ToList();
        }

        public List<AccessLevelGroupAccessLevelMapping> GetAllAccessLevelGroupAccessLevelMappingByAccessLevel(Guid aAccessLevelId)
        {
            return GetAll<AccessLevelGroupAccessLevelMapping>().Where(e => e.AccessLevelId == aAccessLevelId).ToList();
        }

        public List<AccessLevel> GetAllAccessLevelByAccessLevelGroupId(Guid aAccessLevelGroupId)
        {
            // Mappings whose AccessLevel is no longer found give null and are dropped.
            return GetAllAccessLevelGroupAccessLevelMappingByAccessLevelGroup(aAccessLevelGroupId)
                .Select(m => GetById<AccessLevel>(m.AccessLevelId)).Where(e => e != null).ToList();
        }

        public List<User> GetAllUsersByAccessLevelId(Guid aAccessLevelId)
        {
            // Distinct drops a user reached through two mappings, using User's own equality.
            return GetAllUserAccessLevelMappingByAccessLevel(aAccessLevelId)
                .Select(m => GetById<User>(m.UserId)).Where(e => e != null).Distinct().ToList();
        }

        /// <summary>Users holding an access level that covers either partition of the door.</summary>
        public List<User> GetAllUserAccessByDoorId(Guid aDoorId)
        {
            Door door = GetById<Door>(aDoorId);
            // An unknown door gives an empty list rather than null.
            if (door == null)
            {
                return new List<User>();
            }
            // For example, with A_PartitionId P1 and B_PartitionId P2 and mappings (L1,P1),
            // (L2,P2), (L3,P3), the result is the users of L1 and L2 without repeats.
            return GetAll<AccessLevelPartitionMapping>()
                .Where(m => m.PartitionId == door.A_PartitionId || m.PartitionId == door.B_PartitionId)
                .SelectMany(m => GetAllUsersByAccessLevelId(m.AccessLevelId)).Distinct().ToList();
        }

        public List<HWEvent> GetMostRecentEventList(uint? aModuleHWSerialNumber, ushort aCount)
        {
            // Sorted newest first, then at most aCount events are kept: a count of 0 gives an
            // empty list, and fewer events than aCount gives all of them.
            return GetEvents(aModuleHWSerialNumber).OrderByDescending(e => e.UTCTimeStamp).Take(aCount).ToList();
        }

        public List<HWEvent> GetEventListById(uint? aModuleHWSerialNumber, ushort aCount)
        {
            // Same as the method above, but ordered by HWId, highest first.
            return GetEvents(aModuleHWSerialNumber).OrderByDescending(e => e.HWId).Take(aCount).ToList();
        }

        public HWEvent GetHWEvent(uint aModuleHWSerialNumber, uint aHWId)
        {
            // The cast wraps numbers above int.MaxValue, so for example 4294967295 is compared as
            // -1.
            return GetEvents(aModuleHWSerialNumber).FirstOrDefault(e => e.HWId == (int)aHWId);
        }

        public List<HWMissedEvent> GetMissedEventListNotLost(uint? aModuleHWSerialNumber)
        {
            // Events marked lost forever are left out, and a null serial number matches every
            // module.
            return GetAll<HWMissedEvent>().Where(e => !e.IsLostForever
                && (!aModuleHWSerialNumber.HasValue || e.ModuleHWSerialNumber == aModuleHWSerialNumber.Value)).ToList();
        }

        public HWMissedEvent GetHWMissedEvent(uint aModuleHWSerialNumber, uint aHWId)
        {
            // Only the first match is returned, or null when there is none.
            return GetAll<HWMissedEvent>().FirstOrDefault(e => e.ModuleHWSerialNumber == aModuleHWSerialNumber && e.HWId == (int)aHWId);
        }

        /// <summary>Events generated by the module, or all events when no module is given.</summary>
        private IEnumerable<HWEvent> GetEvents(uint? aModuleHWSerialNumber)
        {
            // Evaluated lazily, so each caller's ordering and Take run over the current contents.
            return GetAll<HWEvent>().Where(e => !aModuleHWSerialNumber.HasValue || e.GeneratingModuleHWSerialNumber == aModuleHWSerialNumber.Value);
        }

        #endregion
    }
}
