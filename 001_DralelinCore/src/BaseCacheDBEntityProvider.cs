/*
 * Serves entity reads from an in-memory cache that is filled type by type, on first use, from a
 * reference IDBEntityProvider. Every write, every event query and some user queries go straight to
 * that reference instead. On construction it subscribes to the reference with a criteria that
 * matches any entity. Each change the reference then reports is applied to the cache first and
 * relayed through the derived class's EntityNotifier second; local subscribers register on that
 * notifier. Most typed queries call LoadType, which pulls all entities of a type once and marks
 * the type as loaded, and then answer from m_cache. One lock guards the cache and the loaded-type
 * list together.
 */
namespace Dralelin.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Dralelin.Core.Notifier;

    /// <summary>
    /// Abstract: a derived class supplies EntityNotifier, which the change callback, every criteria
    /// method and Dispose all use.
    /// </summary>
    public abstract class BaseCacheDBEntityProvider : BaseServiceDisposable<IDBEntityProvider>, IDBEntityProvider
    {
        #region Private Members

        /// <summary>
        /// Holds the cached entities. LoadType, UpdateCache and the by-id fallbacks write to it,
        /// and most queries read from it.
        /// </summary>
        private DBEntityCacheProvider m_cache;
        /// <summary>
        /// Type-name strings whose full set has been read from the reference. A name in this list
        /// makes LoadType skip the reference for that type until ClearCache empties the list.
        /// </summary>
        private List<string> m_typesFullyLoaded;
        /// <summary>
        /// Backing provider: the source for cache misses and full-type loads, the target of every
        /// write, and the publisher of the changes that keep the cache current.
        /// </summary>
        private IDBEntityProvider mReferenceEntityManager;
        /// <summary>
        /// Kept so that Dispose can unregister the same instance the constructor registered.
        /// </summary>
        private ICriteria<BaseEntity> mCriteriaForAnyEntity;
        /// <summary>
        /// Guards m_cache and m_typesFullyLoaded as a pair. UpdateCache, LoadType and ClearCache
        /// all take it, so a notification waits until a type's fill and its loaded flag are both
        /// done.
        /// </summary>
        private readonly object m_cacheLock = new object();

        #endregion // Private Members

        /// <summary>
        /// Receives every change after the cache has been updated, and holds the criteria
        /// registered through this provider.
        /// </summary>
        public abstract EntityNotifier EntityNotifier { get; }

        #region Constructors

        /// <summary>
        /// aReferenceEntityManager must be non-null, because the constructor calls it at once.
        /// </summary>
        protected BaseCacheDBEntityProvider(IDBEntityProvider aReferenceEntityManager)
            : base()
		{
            mReferenceEntityManager = aReferenceEntityManager;

			m_cache = new DBEntityCacheProvider();
			m_typesFullyLoaded = new List<string>();

			// Matches any BaseEntity, so the reference reports every change it publishes, not just
			// changes to types already loaded.
			mCriteriaForAnyEntity = CriteriaFactory.Any<BaseEntity>();
            // From here on the callback may run, so the cache tracks changes even before any read
            // has loaded a type.
            mReferenceEntityManager.RegisterCriteria(mCriteriaForAnyEntity, OnEntityUpdatedFromReferenceEntityManager);
		}
        #endregion // Constructors

        #region Protected Methods

        /// <summary>
        /// Empties the cache and the loaded flags together under the lock, so the next read of any
        /// type does a full load from the reference. Clearing only the cache would leave types
        /// marked loaded with nothing behind them.
        /// </summary>
        protected void ClearCache()
        {
            lock (m_cacheLock)
            {
                m_cache.Clear();
                m_typesFullyLoaded.Clear();
            }
        }

    #endregion

    /// <summary>
    /// The cache is updated before subscribers are told. A handler that reads a cacheable entity
    /// back through this provider therefore gets the updated cached entry.
    /// </summary>
    private void OnEntityUpdatedFromReferenceEntityManager(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
		{
			// Update local caches
			UpdateCache(aEntity, aAuthor);

            // Update Commit relay
			EntityNotifier.OnEntityChange(aEntity, aAuthor, aUrgent);
		}

		/// <summary>
		/// Applies each entity in turn through the single-entity overload; an empty list changes
		/// nothing.
		/// </summary>
		private void UpdateCache(List<BaseEntity> aEntities, AuthorInfo aAuthor)
		{
			foreach (BaseEntity entity in aEntities)
			{
				UpdateCache(entity, aAuthor);
			}
		}

		private void UpdateCache(BaseEntity aEntity, AuthorInfo aAuthor)
		{
			// Entities with MustCache false are never stored here, so by-id lookups for them
			// always fall through to the reference.
			if (aEntity.MustCache == true)
			{
				lock (m_cacheLock)
				{
					// A change in the IsToBeDeleted state removes the cached entry; any other
					// state is stored through m_cache.Update.
					if (aEntity.State == EntityStateEnum.IsToBeDeleted)
					{
						m_cache.Delete(aEntity);
					}
					else
					{
						m_cache.Update(aEntity);
					}
				}
			}
		}

		/// <summary>
		/// Retrieve all BaseEntity of type T.
		/// </summary>
		/// <typeparam name="T">Type derived from BaseEntity</typeparam> 
        public List<T> GetAll<T>() where T : BaseEntity, new()
        {
            // LoadType must run first. Without it the cache would hold only entities fetched by id
            // or delivered as notifications.
            LoadType<T>();
            return m_cache.GetAll<T>();
        }

        /// <summary>
        /// Retrieve all BaseEntity of type aTypeName.
        /// </summary>
        /// <param name="aTypeName">Type Name of entity, BaseEntity derived class</param>
        public List<BaseEntity> GetAllByEntityName(string aTypeName)
        {            
            // The same type-name string keys both the loaded list and the cache. This method
            // therefore shares loaded state with GetAll<T> only when aTypeName equals
            // typeof(T).ToString().
            LoadType(aTypeName);

            return m_cache.GetAllByEntityName(aTypeName);
        }

        /// <summary>
        /// Retrieve an specific BaseEntity by id.
        /// </summary>
        /// <typeparam name="T">Type derived from BaseEntity</typeparam>        
        /// <param name="aId">Unique identifier of entity, BaseEntity derived class.</param> 
        public T GetById<T>(Guid aId) where T : BaseEntity, new()
        {
            // Checks the cache without loading the type, so a single-id lookup never triggers a
            // full-type read.
            T entity = m_cache.GetById<T>(aId);

            // Try to get from DB
            if (entity == null)
            {
                // On a cache miss the reference is asked. A result with MustCache false is
                // returned as it is, and the reference is asked again on every later call for it.
                entity = mReferenceEntityManager.GetById<T>(aId);
                if((entity != null) && (entity.MustCache == true))
                {
                    // Both the cache and the caller get the Clone result, not the reference's
                    // instance. No LoadType ran, so the type stays unmarked and a later GetAll<T>
                    // still does a full load.
                    entity = entity.Clone() as T;
                    m_cache.Update(entity);
                }
            }

            // Null when neither the cache nor the reference has the id.
            return entity;
        }

        /// <summary>
        /// Retrieve an specific BaseEntity by id.
        /// </summary>
        /// <param name="aTypeName">Type Name of entity, BaseEntity derived class</param>
        /// <param name="aId">Unique identifier of entity, BaseEntity derived class.</param>  
        public BaseEntity GetByEntityName(string aTypeName, Guid aId)
        {
            // Try to get from cache
            BaseEntity entity = m_cache.GetByEntityName(aTypeName, aId);

            // Try to get from DB
            if (entity == null)
            {
                // Same miss path as GetById<T>, looked up by type name instead of by generic type.
                entity = mReferenceEntityManager.GetByEntityName(aTypeName, aId);
                if ((entity != null) && (entity.MustCache == true))
                {
                    entity = entity.Clone();
                    m_cache.Update(entity);
                }
            }

            return entity;
        }

        /// <summary>
		/// Commit an entity to the database.
		/// </summary>
		/// <param name="aEntity">Entity, BaseEntity derived class.</param> 
		/// <param name="aAuthor">Information about the author of the commit.</param>
		public void Commit(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent, bool aUseStatelessSession = false, bool aDoNotPublish = false)
        {
            // Writes go straight to the reference and leave m_cache untouched. The cache reflects
            // a write only once the reference reports it through the any-entity criteria.
            mReferenceEntityManager.Commit(aEntity, aAuthor, aUrgent, aUseStatelessSession, aDoNotPublish);
        }

        /// <summary>
        /// Commit a list of entities to the database.
        /// </summary>
        public void CommitEntities(TransactionList aEntityList, AuthorInfo aAuthor, bool aUrgent, bool aUseStatelessSession = false, bool aDoNotPublish = false)
        {
            // As with Commit, nothing local changes until the reference publishes the change.
            mReferenceEntityManager.CommitEntities(aEntityList, aAuthor, aUrgent, aUseStatelessSession, aDoNotPublish);
        }

        /// <summary>
		/// Update an entity to the database.
		/// </summary>
		/// <param name="aEntity">Entity, BaseEntity derived class.</param> 
        /// <param name="aAuthor">Information about the author of the commit.</param>  
		public void Update(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent, bool aUseStatelessSession = false, bool aDoNotPublish = false)
        {
            mReferenceEntityManager.Update(aEntity, aAuthor, aUrgent, aUseStatelessSession, aDoNotPublish);
        }

        /// <summary>
		/// Create an entity in the database.
		/// </summary>   
        /// <param name="aEntity">Entity, BaseEntity derived class.</param> 
        /// <param name="aAuthor">Information about the author of the commit.</param>
		public void Create(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            mReferenceEntityManager.Create(aEntity, aAuthor, aUrgent);
        }

        /// <summary>
		/// Delete an entity from the database.
		/// </summary>
        /// <param name="aEntity">Entity, BaseEntity derived class.</param> 
        /// <param name="aAuthor">Information about the author of the commit.</param>
		public void Delete(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            mReferenceEntityManager.Delete(aEntity, aAuthor, aUrgent);
        }

        /// <summary>
		/// Register a publication listener at a known EntityCommitServer IP and Port
		/// </summary>
		/// <param name="aIPAddress">TCPIPv4 address of service.</param>
		/// <param name="aPort">TCP/IP port of service.</param> 
		/// <param name="aName">Listener name don't repeat to ensure its works.</param>
		public void RegisterPublicationListener(string aIPAddress, string aPort, string aName)
        {
            // Forwarded; publication listeners live on the reference.
            mReferenceEntityManager.RegisterPublicationListener(aIPAddress, aPort, aName);
        }

		public void RegisterCriteria(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
		{
			// Subscriptions go to the local notifier, not to the reference, so handlers run only
			// after UpdateCache in the change callback.
			EntityNotifier.RegisterCriteria(aCriteria, aDelegate);
		}

		public void ReplaceCriteria(ICriteria<BaseEntity> aActualCriteria, ICriteria<BaseEntity> aNewCriteria)
		{
			EntityNotifier.ReplaceCriteria(aActualCriteria, aNewCriteria);
		}

		public bool ReplaceDelegate(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
		{
			// Criteria changes all go to the notifier and leave the any-entity subscription on the
			// reference untouched.
			return EntityNotifier.ReplaceDelegate(aCriteria, aDelegate);
		}

		public bool UnregisterCriteria(ICriteria<BaseEntity> aCriteria)
		{
			return EntityNotifier.UnregisterCriteria(aCriteria);
		}

		public void UnregisterCriteria(List<ICriteria<BaseEntity>> aCriteriaList)
		{
			EntityNotifier.UnregisterCriteria(aCriteriaList);
		}

        #region Module related
        public List<Module> GetAllChildModule(Guid aParentModuleId)
        {
            // Loads every Module before filtering by parent id, so the first call fetches all
            // modules. The other module queries follow the same load-then-filter pattern.
            LoadType<Module>();

            return m_cache.GetAllChildModule(aParentModuleId);
        }

        public T GetByModuleAndHwId<T>(Guid aModuleId, int aHWId) where T : BaseEntity, IHWBoundEntity, new()
        {
            LoadType<T>();
            return m_cache.GetByModuleAndHwId<T>(aModuleId, aHWId);
        }

        public T GetByHwId<T>(int aHWId) where T : BaseEntity, IHWUniversalEntity, new()
        {
            LoadType<T>();
            return m_cache.GetByHwId<T>(aHWId);
        }

        public int GetCount<T>() where T : BaseEntity, new()
        {
            LoadType<T>();
            // Counts what the cache holds after the load; it makes no separate count query to the
            // reference.
            return m_cache.GetCount<T>();
        }

        public Module GetModuleFromSerialNumber(uint aSerialNumber)
        {
            LoadType<Module>();
            return m_cache.GetModuleFromSerialNumber(aSerialNumber);
        }

        public List<T> GetAllByModule<T>(Guid aModuleId) where T : BaseEntity, IHWBoundEntity, new()
        {
            LoadType<T>();
            return m_cache.GetAllByModule<T>(aModuleId);
        }

        public List<T> GetAllById<T>(Guid aEntityId) where T : BaseEntity, new()
        {
            LoadType<T>();
            return m_cache.GetAllById<T>(aEntityId);
        }

        public List<ModuleEntityTypeInfo> GetAllHwModuleEntityTypeInfoByEntityType(EntityTypeEnum aEntityType)
        {
            LoadType<ModuleEntityTypeInfo>();
            return m_cache.GetAllHwModuleEntityTypeInfoByEntityType(aEntityType);
        }

        public T GetEntityModuleMappingById<T>(Guid aModuleId, Guid aEntityId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            LoadType<T>();
            return m_cache.GetEntityModuleMappingById<T>(aModuleId, aEntityId);
        }

        public T GetEntityModuleMappingByHWId<T>(Guid aModuleId, int aEntityHWId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            LoadType<T>();
            return m_cache.GetEntityModuleMappingByHWId<T>(aModuleId, aEntityHWId);
        }

        public List<T> GetAllHWBoundEntityByModule<T>(Guid aModuleId) where T : BaseEntity, IHWBoundEntity, new()
        {
            LoadType<T>();
            return m_cache.GetAllHWBoundEntityByModule<T>(aModuleId);
        }

        public List<T> GetAllEntityModuleMappingByEntityId<T>(Guid aEntityId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            LoadType<T>();
            return m_cache.GetAllEntityModuleMappingByEntityId<T>(aEntityId);
        }

        public List<T> GetAllEntityModuleMappingByModuleId<T>(Guid aModuleId) where T : BaseEntity, IEntityModuleMapping, new()
        {
            LoadType<T>();
            return m_cache.GetAllEntityModuleMappingByModuleId<T>(aModuleId);
        }
        #endregion // Module related

        #region Elevator Related
        public List<ElevatorFloorGroupFloorMapping> GetAllFloorGroupFloorMappingByFloorGroup(Guid aFloorGroupId)
        {
            LoadType<ElevatorFloorGroupFloorMapping>();

            return m_cache.GetAllFloorGroupFloorMappingByFloorGroup(aFloorGroupId);
        }

        public List<ElevatorElevatorButtonMapping> GetAllButtonsMappingByElevator(Guid aElevatorId)
        {
            LoadType<ElevatorElevatorButtonMapping>();

            return m_cache.GetAllButtonsMappingByElevator(aElevatorId);
        }
        public List<ElevatorFloor> RetrieveAllFloorsByFloorGroupID(Guid aElevatorFloorGroupId)
		{ 
			// These three Retrieve methods skip LoadType. They answer only from what earlier
			// loads, by-id misses and notifications have already put in the cache.
			return m_cache.RetrieveAllFloorsByFloorGroupID(aElevatorFloorGroupId);
		}
        public List<ElevatorButton> RetrieveElevatorButtonByElevator(Guid aElevatorId)
        {
            return m_cache.RetrieveElevatorButtonByElevator(aElevatorId);
        }
        public List<ElevatorElevatorButtonMapping> RetrieveElevatorButtonMapping(Guid aElevatorId)
        {
            return m_cache.RetrieveElevatorButtonMapping(aElevatorId);
        }
        #endregion
        
        public AccessLevelPartitionMapping GetAccessLevelPartitionMapping(Guid aAccessLevelId, Guid aPartitionId)
        {
            LoadType<AccessLevelPartitionMapping>();
            return m_cache.GetAccessLevelPartitionMapping(aAccessLevelId, aPartitionId);
        }

        public T GetEntityTrouble<T>(Guid aEntityId) where T : BaseEntity, IHWTroubleEntity, new()
        {
            LoadType<T>();
            return m_cache.GetEntityTrouble<T>(aEntityId);
        }

        #region event context related
        public List<HWEvent> GetMostRecentEventList(uint? aModuleHWSerialNumber, ushort aCount)
        {
            // Event queries are not cached; each call goes to the reference.
            return mReferenceEntityManager.GetMostRecentEventList(aModuleHWSerialNumber, aCount);
        }

        public List<HWEvent> GetEventListById(uint? aModuleHWSerialNumber, ushort aCount)
        {
            return mReferenceEntityManager.GetEventListById(aModuleHWSerialNumber, aCount);
        }

        public List<HWMissedEvent> GetMissedEventListNotLost(uint? aModuleHWSerialNumber)
        {
            return mReferenceEntityManager.GetMissedEventListNotLost(aModuleHWSerialNumber);
        }

        public HWEvent GetHWEvent(uint aModuleHWSerialNumber, uint aHWId)
        {
            return mReferenceEntityManager.GetHWEvent(aModuleHWSerialNumber, aHWId);
        }

        public HWMissedEvent GetHWMissedEvent(uint aModuleHWSerialNumber, uint aHWId)
        {
            return mReferenceEntityManager.GetHWMissedEvent(aModuleHWSerialNumber, aHWId);
        }
        #endregion

        #region Security related

        public List<ModuleEntityTypeInfo> GetAllHwModuleEntityTypeInfoByModuleId(Guid aModuleId)
        {
            LoadType<ModuleEntityTypeInfo>();

            return m_cache.GetAllHwModuleEntityTypeInfoByModuleId(aModuleId);
        }

        public List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingByAccessLevel(Guid aAccessLevelId)
        {
            LoadType<AccessLevelPartitionMapping>();

            return m_cache.GetAllAccessLevelPartitionMappingByAccessLevel(aAccessLevelId);
        }

        public List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingByPartition(Guid aPartitionId)
        {
            LoadType<AccessLevelPartitionMapping>();

            return m_cache.GetAllAccessLevelPartitionMappingByPartition(aPartitionId);
        }
        
        public List<AccessLevelPartitionMapping> GetAllAccessLevelPartitionMappingBySchedule(Guid aScheduleId)
        {
            LoadType<AccessLevelPartitionMapping>();

            return m_cache.GetAllAccessLevelPartitionMappingBySchedule(aScheduleId);
        }

        public List<UserAccessLevelMapping> GetAllUserAccessLevelMappingByUser(Guid aUserId)
        {
            LoadType<UserAccessLevelMapping>();

            return m_cache.GetAllUserAccessLevelMappingByUser(aUserId);
        }

        public List<AccessLevelGroupAccessLevelMapping> GetAllAccessLevelGroupAccessLevelMappingByAccessLevelGroup(Guid aAccessLevelGroupId)
        {
            LoadType<AccessLevelGroupAccessLevelMapping>();
            // Filters the full cached list in memory, matching on AccessLevelGroupId.
            return m_cache.GetAll<AccessLevelGroupAccessLevelMapping>().Where<AccessLevelGroupAccessLevelMapping>(e => { return e.AccessLevelGroupId == aAccessLevelGroupId; }).ToList<AccessLevelGroupAccessLevelMapping>();
        }

        public List<AccessLevelGroupAccessLevelMapping> GetAllAccessLevelGroupAccessLevelMappingByAccessLevel(Guid aAccessLevelId)
        {
            LoadType<AccessLevelGroupAccessLevelMapping>();
            // Same in-memory scan as above, matching on AccessLevelId instead.
            return m_cache.GetAll<AccessLevelGroupAccessLevelMapping>().Where<AccessLevelGroupAccessLevelMapping>(e => { return e.AccessLevelId == aAccessLevelId; }).ToList<AccessLevelGroupAccessLevelMapping>();
        }

        public List<AccessLevel> GetAllAccessLevelByAccessLevelGroupId(Guid aAccessLevelGroupId)
        {
            // Resolves a group to its access levels in two steps: the mappings come from the
            // cache, then each AccessLevel is fetched by id, which may reach the reference on a
            // cache miss.
            List<AccessLevelGroupAccessLevelMapping> mapping = GetAllAccessLevelGroupAccessLevelMappingByAccessLevelGroup(aAccessLevelGroupId);
            List<AccessLevel> accessLevels = new List<AccessLevel>();
            foreach (AccessLevelGroupAccessLevelMapping map in mapping)
            {
                AccessLevel accessLevel = this.GetById<AccessLevel>(map.AccessLevelId);
                // Mappings whose access level is not found are skipped. For example, three
                // mappings with one unknown AccessLevelId give a list of two.
                if(accessLevel != null)
                    accessLevels.Add(accessLevel);
            }

            // A group with no mappings gives an empty list, not null.
            return accessLevels;
        }

        public List<User> GetAllUserAccessByDoorId(Guid aDoorId)
        {
            // Answered by the reference, not by the cache.
            return mReferenceEntityManager.GetAllUserAccessByDoorId(aDoorId);
        }

        public List<User> GetAllUsersByAccessLevelId(Guid aAccessLevelId)
        {            
            return mReferenceEntityManager.GetAllUsersByAccessLevelId(aAccessLevelId);
        }

        public List<UserElevatorFloorGroupMapping> GetAllUserFloorLevelMappingByUser(Guid aUserId)
        {
            LoadType<UserElevatorFloorGroupMapping>();

            return m_cache.GetAllUserFloorLevelMappingByUser(aUserId);
        }

        public List<UserElevatorFloorGroupMapping> GetAllUserFloorLevelMappingByFloorLevel(Guid aFloorLevelId)
        {
            LoadType<UserElevatorFloorGroupMapping>();

            return m_cache.GetAllUserFloorLevelMappingByFloorLevel(aFloorLevelId);
        }

        public List<ElevatorFloorGroupFloorMapping> GetAllFloorGroupFloorMappingByFloor(Guid aFloorId)
        {
            LoadType<ElevatorFloorGroupFloorMapping>();

            return m_cache.GetAllFloorGroupFloorMappingByFloor(aFloorId);
        }

        public List<Macro> GetAllMacroByModuleId(Guid aModuleId)
        {
            LoadType<Macro>();

            return m_cache.GetAllMacroByModuleId(aModuleId);
        }
        #endregion

        #region Multi Door related

        public List<UserAccessLevelMapping> GetAllUserAccessLevelMappingByAccessLevel(Guid aAccessLevelId)
        {
            LoadType<UserAccessLevelMapping>();

            return m_cache.GetAllUserAccessLevelMappingByAccessLevel(aAccessLevelId);
        }

        public List<User> GetAllSupervisorUser()
        {
            LoadType<User>();

            return m_cache.GetAllSupervisorUser();
        }

        public T GetEntityRelatedEntity<T>(Guid aEntityId) where T : BaseEntity, IEntityRelatedEntity, new()
        {
            LoadType<T>();
            return m_cache.GetEntityRelatedEntity<T>(aEntityId);
        }

        #endregion

        public CardFormat GetCardFormatByNumber(byte aCardFormatNumber)
        {
            LoadType<CardFormat>();
            return m_cache.GetCardFormatByNumber(aCardFormatNumber);
        }

        public Card GetCardByNumber(ulong aCardNumber, Guid aCardFormatId)
        {
            // Every Card query shares one full load of the Card type; later card queries hit only
            // the cache.
            LoadType<Card>();
            return m_cache.GetCardByNumber(aCardNumber, aCardFormatId);
        }

        public List<Card> GetAllCardByNumber(ulong aCardNumber, Guid aCardFormatId)
        {
            LoadType<Card>();
            return m_cache.GetAllCardByNumber(aCardNumber, aCardFormatId);
        }

        public List<Card> GetAllCardByUser(Guid aUserId)
        {
            LoadType<Card>();
            return m_cache.GetAllCardByUser(aUserId);
        }

        public List<Card> GetAllCardNotAssign()
        {
            LoadType<Card>();
            return m_cache.GetAllCardNotAssign();
        }

        public InputConnectionModel GetInputConnectionModelByNumber(byte aInputConnectionNumber)
        {
            LoadType<InputConnectionModel>();
            return m_cache.GetInputConnectionModelByNumber(aInputConnectionNumber);
        }

        public List<Door> GetAllDoorByPartition_AorB(Guid aPartitionId_A, Guid aPartitionId_B)
        {
            LoadType<Door>();
            return m_cache.GetAllDoorByPartition_AorB(aPartitionId_A, aPartitionId_B);
        }

        public List<Door> GetAllDoorByLogicalModuleId(Guid aLogicalModuleId)
        {
            LoadType<Door>();
            return m_cache.GetAllDoorByLogicalModuleId(aLogicalModuleId);
        }

        public List<PartitionZoneMapping> GetAllPartitionZoneMapping(Guid aPartitionId)
        {
            LoadType<PartitionZoneMapping>();
            return m_cache.GetAllPartitionZoneMapping(aPartitionId);
        }

        public List<PartitionReportingCentralMapping> GetAllPartitionReportingCentralMapping(Guid aPartitionId)
        {
            LoadType<PartitionReportingCentralMapping>();
            return m_cache.GetAllPartitionReportingCentralMapping(aPartitionId);
        }

        public List<ScheduleScheduleExceptionMapping> GetAllScheduleScheduleExceptionMapping(Guid aScheduleId, bool aIncluded)
        {
            LoadType<ScheduleScheduleExceptionMapping>();
            return m_cache.GetAllScheduleScheduleExceptionMapping(aScheduleId, aIncluded);
        }

        public List<ScheduleScheduleExceptionMapping> GetAllScheduleScheduleExceptionMapping(Guid aScheduleId)
        {
            LoadType<ScheduleScheduleExceptionMapping>();
            return m_cache.GetAllScheduleScheduleExceptionMapping(aScheduleId);
        }

        public List<ScheduleTimespan> GetAllScheduleTimespanBySchedule(Guid aScheduleId)
        {
            LoadType<ScheduleTimespan>();
            return m_cache.GetAllScheduleTimespanBySchedule(aScheduleId);
        }

        public List<MacroCommandGroupObject> GetAllMacroCommandGroupObjects(Guid aMacroCommandGroupId)
        {
            LoadType<MacroCommandGroupObject>();
            return m_cache.GetAllMacroCommandGroupObjects(aMacroCommandGroupId);
        }

        #region DisplayName Methods
        public List<DisplayName> GetAllDisplayNameBySerialNumberAndEntityAndHwId(uint aModuleHWSerialNumber, ushort aEntityType, int aEntityHWId)
        {
            LoadType<DisplayName>();
            return m_cache.GetAllDisplayNameBySerialNumberAndEntityAndHwId(aModuleHWSerialNumber, aEntityType, aEntityHWId);
        }

        public List<DisplayName> GetAllDisplayNameBySerialNumberAndEntityAndId(uint aModuleHWSerialNumber, ushort aEntityType, Guid aEntityId)
        {
            LoadType<DisplayName>();
            return m_cache.GetAllDisplayNameBySerialNumberAndEntityAndId(aModuleHWSerialNumber, aEntityType, aEntityId);
        }

        public List<DisplayName> GetAllDisplayNameBySerialNumberAndEntity(uint aModuleHWSerialNumber, ushort aEntityType)
        {
            LoadType<DisplayName>();
            return m_cache.GetAllDisplayNameBySerialNumberAndEntity(aModuleHWSerialNumber, aEntityType);
        }
        #endregion DisplayName Methods

        /// <summary>
        /// Like GetModuleRequest below, this skips LoadType, so paging runs only over users already
        /// in the cache.
        /// </summary>
        public List<User> GetUserList(int aPage, int aPageSize)
        {
            return m_cache.GetUserList(aPage, aPageSize);
        }

        public ModuleRequest GetModuleRequest(uint aHWSerialNumber, short aEntityType, int aHWId, byte aRecordType)
        {
            return m_cache.GetModuleRequest(aHWSerialNumber, aEntityType, aHWId, aRecordType);
        }

        #region private methods

        

        private void LoadType<T>()
        {
            // The key is typeof(T).ToString(). Callers of the by-name methods must pass this same
            // string to reach the same loaded flag and cache entry.
            LoadType(typeof(T).ToString());
        }

        /// <summary>
        /// Synchronised with notification updates, so a change arriving during the store read is
        /// applied after the fill.
        /// </summary>
        private void LoadType(string aTypeName)
        {
            // The check and the marking happen under one lock, so two threads asking for the same
            // type do not both fill it.
            lock (m_cacheLock)
            if(!m_typesFullyLoaded.Contains(aTypeName))
            {
                // Fetched by name, so the full set arrives as BaseEntity instances.
                List<BaseEntity> results = mReferenceEntityManager.GetAllByEntityName(aTypeName);
                // A null or empty result leaves the type unmarked, so every later read of that
                // type queries the reference again.
                if(results != null && results.Count > 0)
                {
                    // The first entity's MustCache decides for the whole batch. If it is false,
                    // nothing is cached and the type stays unmarked.
                    if (results[0].MustCache == true)
                    {
                        // Each entity is stored as its Clone result, not as the instance the
                        // reference returned.
                        foreach(BaseEntity entity in results)
                            m_cache.Update(entity.Clone());

                        m_typesFullyLoaded.Add(aTypeName);
                    }
                }
            }
        }

        #endregion

        protected override void Dispose(bool aDisposing)
        {
            // The base Dispose() calls this only once, and later calls return early, so the
            // unregister below is not repeated.
            try 
            {
                if (aDisposing)
                {
                    // Unregistering first stops the reference from calling back into a cache and
                    // notifier that are about to be disposed.
                    mReferenceEntityManager.UnregisterCriteria(mCriteriaForAnyEntity);

                    // The cache and the notifier are owned here and are disposed with this
                    // provider.
                    m_cache.Dispose();
                    EntityNotifier.Dispose();
                    m_typesFullyLoaded.Clear();
                }
            }
            finally // ensure anything done in Disposing is always done
            {
                base.Dispose(aDisposing);
            }
        }
    }
}
