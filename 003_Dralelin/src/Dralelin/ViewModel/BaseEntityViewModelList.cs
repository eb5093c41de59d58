using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Dralelin.Core;
using System.Reflection;
using System.Linq;
using Dralelin.Core.BusinessModel;
using Dralelin.Core.Notifier;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Timers;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Observable list of view-models, each wrapping one stored entity of type BT. It follows
    /// change notices for BT, queues them, and applies them in one batch once a 2 second timer tick
    /// sees no new notice.
    /// </summary>
    public abstract class BaseEntityViewModelList<T, BT> : BaseViewModelList<T>, IViewModelList, IViewModelListSelector
          where T : BaseEntityViewModel<BT>
          where BT : BaseEntity, new()
    {
        /// <summary>
        /// Kept so that UnregisterCriteria removes exactly the criterion that RegisterCriteria
        /// added.
        /// </summary>
        private ICriteria<BaseEntity> mCriteriaForEntityUpdated;
        protected bool mRegisterCriteriaFlg;
        private Timer mRefreshTimer;
        /// <summary>
        /// Counts notices queued since the last batch was applied. OnRefreshTimerExpired compares
        /// it with mLastRefreshCount to tell whether notices are still arriving.
        /// </summary>
        private long mCurrentRefreshCount;
        private long mLastRefreshCount;
        /// <summary>
        /// While true, collection-changed events are held back so a burst of notices does not send
        /// one UI message per item. The timer clears it just before the batch is applied.
        /// </summary>
        private bool mUpdatingCollection;
        /// <summary>
        /// Entity clones waiting for the next batch. Every access locks on this list, because
        /// notices and timer ticks can arrive on different threads.
        /// </summary>
        private List<BT> mEntityToRefreshList;
        /// <summary>
        /// When true, OnCollectionChanged never raises collection-changed events for this list.
        /// </summary>
        private bool mListForReport;
        /// <summary>
        /// Guards RefreshEventHandler against being entered again on the same thread while a batch
        /// is being applied.
        /// </summary>
        private bool mRefreshing;
        protected abstract IBusinessLayerViewModelList<BT> BusinessLayerVMList { get; }
        protected IEntityNotifierRegister NotifierManager
        {
            // NotifierManager and DBEntityQueryProvider both return the one shared cached
            // provider, so every list registers with the same notifier.
            get { return WPFCacheDBEntityProvider.Instance; }
        }

        protected IDBEntityProviderQuery DBEntityQueryProvider
        {
            get { return WPFCacheDBEntityProvider.Instance; }
        }
        public Type WrappedViewModelType
        {
            get { return typeof(T); }
        }
        public override uint MaxCapacity
        {
            get { return BusinessLayerVMList.MaxCapacity; }
        }

        protected override List<string> SortProperties
        {
            get
            {
                IStandardEntity dummy = null;
                // The dummy is never dereferenced. Member.Of only reads the member name from the
                // expression, so a null instance is enough here.
                return new List<string> { Member.Of(() => dummy.DisplayName) };
            }
        }

        protected List<BT> EntityToRefreshList
        {
            get { return mEntityToRefreshList; }
        }

        private Guid mFilterByModuleId = System.Guid.Empty;
        private string mFilterByTextToFind = string.Empty;

        // Constructor
        protected BaseEntityViewModelList()
            : this(true, true)
        {
        }

        // Constructor
        protected BaseEntityViewModelList(BaseEntityViewModelList<T, BT> Src)
        {
            // Every constructor keeps the same order: fill the list, register for notices, set
            // filter and sort, then start the timer. Notices that arrive between registration and
            // Init are dropped, because AddEntity needs mEntityToRefreshList to exist.
            Populate(Src);
            mRegisterCriteriaFlg = Src.mRegisterCriteriaFlg;
            RegisterCriteria();
            SetViewFilter();
            SetViewSort();
            Init();
        }

        protected BaseEntityViewModelList(ICollection<T> aEntityViewModelList, bool aRegisterCriteria)
        {
            Populate(aEntityViewModelList);
            mRegisterCriteriaFlg = aRegisterCriteria;
            RegisterCriteria();
            SetViewFilter();
            SetViewSort();
            Init();
        }

        protected BaseEntityViewModelList(ICollection<BT> aEntities)
            : this(aEntities, true)
        {
        }

        protected BaseEntityViewModelList(ICollection<BT> aEntities, bool aRegisterCriteria)
        {
            Populate(aEntities);
            mRegisterCriteriaFlg = aRegisterCriteria;
            RegisterCriteria();
            SetViewFilter();
            SetViewSort();
            Init();
        }

        // Constructor
        protected BaseEntityViewModelList(bool aPopulate, bool aRegisterCriteria, bool aListForReport)
        {
            // Set before Populate, so a report list raises no collection-changed events even
            // during the first fill.
            mListForReport = aListForReport;
            if (aPopulate)
            {
                Populate();
            }
            mRegisterCriteriaFlg = aRegisterCriteria;
            RegisterCriteria();
            SetViewFilter();
            SetViewSort();
            Init();
        }

        // Constructor
        protected BaseEntityViewModelList(bool aPopulate, bool aRegisterCriteria)
        {
            if (aPopulate)
            {
                Populate();
            }
            mRegisterCriteriaFlg = aRegisterCriteria;
            RegisterCriteria();
            SetViewFilter();
            SetViewSort();
            Init();
        }

        // This method is used to finish the BaseEntityViewModelList object construction.
        private void Init()
        {
            mEntityToRefreshList = new List<BT>();
            mRefreshTimer = new Timer();
            mRefreshTimer.Elapsed += new ElapsedEventHandler(OnRefreshTimerExpired);
            // The quiet period in milliseconds. A batch is applied only after a full tick (2000
            // ms) passes with no new notice.
            mRefreshTimer.Interval = 2000;
            mRefreshTimer.Start();
        }

        // This method is used to register the criteria that are used by the
        // class to know the entities that it has to monitor.
        protected void RegisterCriteria()
        {
            if (mRegisterCriteriaFlg)
            {
                mCriteriaForEntityUpdated = GetCriteriaForEntityUpdated();
                // The same notifier that is given this criterion must later receive it in
                // UnregisterCriteria. Dispose does that, so the provider stops calling back into a
                // disposed list.
                NotifierManager.RegisterCriteria(mCriteriaForEntityUpdated, new DelegateEntityNotify(OnEntityUpdated));
            }
        }

        // This method is used to unregister the criteria that are used by the
        // class to know the entities that it has to monitor.
        protected void UnregisterCriteria()
        {
            // Uses the same flag as registration, so a list that never registered never tries to
            // unregister.
            if (mRegisterCriteriaFlg)
            {
                NotifierManager.UnregisterCriteria(mCriteriaForEntityUpdated);
            }
        }

        // This method is used to retrieve the criteria that this class
        // will use to know the entities that it has to monitor.
        // By default we only create a criterion for the type of the entities
        // that must be monitored. This mechanism can be overridden by inherited
        // classes in order to have something more detailed.
        protected virtual ICriteria<BaseEntity> GetCriteriaForEntityUpdated()
        {
            return new TypeOfCriteria(typeof(BT));
        }

        // This method is used to create a new instance of the View-Model element
        // that corresponds to the BT (Entity element) status found into the Database.
        // This method must be implemented by inherited classes of the
        // BaseEntityViewModelList class.
        protected virtual T CreateViewModel(BT aEntity)
        {
            // Returns null if T has no constructor that takes a BT, or if that constructor throws.
            // Callers that insert the result then fail when they touch it.
            T vm = default(T);
            try
            {
                vm = Activator.CreateInstance(typeof(T), aEntity) as T;
            }
            catch (Exception ex)
        {
                ex.ToString();
            }
            return vm;
        }


        // This method is used to populate the BaseEntityViewModelList list with
        // the Entities that are contained into the Database.
        protected override void Populate()
        {
            BT dummy = new BT();
            // Entities that are neither saved nor cached are not read from the store, so the list
            // starts empty and fills only from notices.
            if (dummy.MustSave || dummy.MustCache)
            {
                Populate(BusinessLayerVMList.GetECollection());
            }
            // The initial fill does not count as a user change, so HasChanges is reset after it.
            HasChanges = false;
        }

        // This method is used to update the entity (that contain info about HW module)
        protected void UpdateHWModuleEntity(Guid aModuleId, EntityTypeEnum aEntityType, int aExpectedCount, int aCompletedCount, SynchronizerStatusEnum aStatus)
        {
            HWModuleInfo hwModuleInfo = null;
            // Entity types not listed here build no record, so the call does nothing for them.
            switch (aEntityType)
            {
                case EntityTypeEnum.Card:
                    hwModuleInfo = new HWModuleInfoCard(aModuleId);
                    break;
                case EntityTypeEnum.User:
                    hwModuleInfo = new HWModuleInfoUser(aModuleId);
                    break;
                case EntityTypeEnum.UserCode:
                    hwModuleInfo = new HWModuleInfoUserCode(aModuleId);
                    break;
                case EntityTypeEnum.UserLogin:
                    hwModuleInfo = new HWModuleInfoUserLogin(aModuleId);
                    break;
                case EntityTypeEnum.Schedule:          // Schedule
                    hwModuleInfo = new HWModuleInfoSchedule(aModuleId);
                    break;
                case EntityTypeEnum.ScheduleException:          // Schedule Exception
                    hwModuleInfo = new HWModuleInfoScheduleException(aModuleId);
                    break;
                case EntityTypeEnum.AccessLevel:          // Access Level
                    hwModuleInfo = new HWModuleInfoAccessLevel(aModuleId);
                    break;
                case EntityTypeEnum.AccessLevelGlobal:   // Access Level Global.
                    hwModuleInfo = new HWModuleInfoAccessLevelGlobal(aModuleId);
                    break;
                case EntityTypeEnum.AccessLevelGroup:   // Access Level Group.
                    hwModuleInfo = new HWModuleInfoAccessLevelGroup(aModuleId);
                    break;
                case EntityTypeEnum.ElevatorFloor:         // Floor di un piano dell'ascensore
                    hwModuleInfo = new HWModuleInfoElevatorFloor(aModuleId);
                    break;
                case EntityTypeEnum.ElevatorFloorGroup:    // Gruppo Floor di un piano dell'ascensore
                    hwModuleInfo = new HWModuleInfoElevatorFloorGroup(aModuleId);
                    break;
            }

            if (hwModuleInfo != null)
            {
                try
                {
                    hwModuleInfo.Status = aStatus;
                    hwModuleInfo.ExpectedCount = aExpectedCount;
                    hwModuleInfo.CompletedCount = aCompletedCount;
                    // The progress record is written through the service-located provider. The
                    // cached instance used for queries and notices is not used for this write.
                    ServiceLocator.Get<IDBEntityProvider>().Update(hwModuleInfo, AuthorInfo.Empty, false, false, false);
                }
                finally
                {
                    // The record is disposed whether or not the update throws.
                    hwModuleInfo.Dispose();
                    hwModuleInfo = null;
                }
            }
        }
        // This method is used to populate the BaseEntityViewModelList list with
        // the Entities that are contained into the ecollection parameter.
        public virtual void Populate(ICollection<BT> aEntities)
        {
            // Entities rejected by PopulateFilter are skipped. Entities that arrive later by
            // notice are not checked by it.
            foreach (BT entity in aEntities)
            {
                if (PopulateFilter(entity))
                {
                    InsertViewModel(entity);
                }
            }
            HasChanges = false;
        }


        // This method is used to populate the BaseEntityViewModelList list with
        // the View Model that are contained into the BaseEntityViewModelList parameter.
        public virtual void Populate(ICollection<T> aViewModelList)
        {
            foreach (T viewModel in aViewModelList)
            {
                // The cast throws if a view-model wraps an entity of another type.
                if (PopulateFilter((BT)viewModel.BaseEntity))
                {
                    InsertViewModel(viewModel);
                }
            }
        }


        // This method is used to return the object (ViewModel) which entity
        // is the same of the entity passed as input parameter.
        protected T FindViewModel(BT aEntity)
        {
            // Matches on Id only, so a clone of the entity still finds its view-model.
            lock (this)
            {
                return (from i in this where i.Id == aEntity.Id select i).FirstOrDefault();
            }
        }


        // This method is used to remove an object (ViewModel) from the list.
        protected void RemoveViewModel(T aViewModel)
        {
            lock (this)
            {
                if (aViewModel != null)
                {
                    // The handler is removed before removal and disposal, so a disposed view-model
                    // keeps no reference back to this list.
                    aViewModel.PropertyChanged -= new PropertyChangedEventHandler(viewModel_PropertyChanged);
                    Remove(aViewModel);
                    if (aViewModel is IDisposable)
                    {
                        (aViewModel as IDisposable).Dispose();
                    }
                }
            }
        }

        // This function is used to create the View Model class and then add
        // it to the list. It is also returned for future reference.
        // The parameter is the entity.
        protected T InsertViewModel(BT aEntity)
        {
            lock (this)
            {
                T viewModel = CreateViewModel(aEntity);
                InsertViewModel(viewModel);
                return viewModel;
            }
        }

        // This function is used to add the View Model class
        // into the list.
        // The parameter is the view Model.
        protected void InsertViewModel(T aEntityViewModel)
        {
            lock (this)
            {
                // The handler is added here and removed in RemoveViewModel. Items removed any
                // other way keep the subscription.
                aEntityViewModel.PropertyChanged += new PropertyChangedEventHandler(viewModel_PropertyChanged);
                Add(aEntityViewModel);
            }
        }

        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }


        // This method is used to refresh the whole List View to update
        // (for example) the Record Index.
        protected void RefreshView()
        {
        }

        // This method is used to be notified by the framework when an entity
        // is updated.
        protected virtual void OnEntityUpdated(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            // The cast throws if the registered criterion lets through entities that are not BT.
            AddEntity((BT)aEntity);
        }

        // This method is used to add the updated entity to a List
        // that must be managed by the timer.
        protected virtual void AddEntity(BT aEntity)
        {
            // Marks the collection as updating and counts the notice, which postpones the next
            // batch by at least one more timer tick.
            UpdateCollectionFlags();

            // We have to clone the entity in order to avoid that the setting
            // of the State property (which sets also the IsChanged to true)
            // will mess up something into the DataBase.

            lock (mEntityToRefreshList)
            {
                // The State is copied explicitly after cloning, so the queued clone keeps the
                // state it had when the notice arrived (for example DeletedState).
                BT entityClone = (BT)aEntity.Clone();
                entityClone.State = aEntity.State;
                mEntityToRefreshList.Add(entityClone);
            }
        }


        // This function is used to raise a property change notification
        // for every property of the View Model.
        protected void UpdateViewModel(T aViewModel)
        {
            // Raises a change for every public property by reflection, so bindings re-read all
            // values after an update.
            foreach (PropertyInfo aPInfo in aViewModel.GetType().GetProperties())
            {
                aViewModel.RaisePropertyChanged(aPInfo.Name);
            }
        }


        // This method is used to set the flags used by the "OnCollectionChanged" to split
        // the UI messages (used to update the list views) to the Core by the Datasource
        // (that must use only publishing mechanism with the Core.
        private void UpdateCollectionFlags()
        {
            lock (mEntityToRefreshList)
            {
                mUpdatingCollection = true;
                mCurrentRefreshCount++;
            }
        }


        // This method is used to filter the UI messages (used to update the list views) to the
        // Core by the Datasource (that must use only publishing mechanism with the Core.
        // Here there is the first part of the mechanism.
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Report lists never raise collection-changed events, even outside batches.
            if (mListForReport)
            {
                return;
            }

            if (!mUpdatingCollection)
            {
                base.OnCollectionChanged(e);
            }
        }


        // This method is used to filter the UI messages (used to update the list views) to the
        // Core by the Datasource (that must use only publishing mechanism with the Core.
        // Here there is the second part of the mechanism.
        // The UpdateView method is called from the timer event in order to split the "collection changed"
        // events into block rather than send the Core a lot of notification for each "Add" items.
        // This fact causes the Worker thread to go in eccessive work!!!
        // Another option would be to enable UI update only for "single" events.
        protected virtual void UpdateView()
        {
            // Each queued clone is handled in order: a deleted state removes the matching
            // view-model, an unknown Id inserts a new one, and a known Id updates the existing
            // one. Errors on one entry are swallowed so the rest of the batch still runs.
            if (mEntityToRefreshList != null)
            {
                lock (mEntityToRefreshList)
                {
                    // Cleared again under the lock: a notice that arrived after the timer posted
                    // this batch must not hide the batch's collection changes.
                    mUpdatingCollection = false;
                    try
                    {
                        if (mEntityToRefreshList.Count > 0)
                        {
                            foreach (BT aEntity in mEntityToRefreshList)
                            {
                                T aViewModel = FindViewModel(aEntity);

                                // Deleted older Card
                                if (aEntity.State == EntityStateEnum.IsToBeDeleted)
                                {
                                    if (aViewModel != null)
                                    {
                                        try
                                        {
                                            RemoveViewModel(aViewModel);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                // New Card
                                else if (aViewModel == null)
                                {
                                    try
                                    {
                                        // The business layer can refuse the insert, for example
                                        // when the list is full (MaxCapacity); the entity is then
                                        // dropped.
                                        if (BusinessLayerVMList.CanInsertIntoCollection(aEntity))
                                        {
                                            // A second clone is made, so the view-model never
                                            // shares an instance with the refresh queue.
                                            aViewModel = InsertViewModel((BT)aEntity.Clone());
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Updated Card
                                else
                                {
                                    try
                                    {
                                        if (aViewModel.OnEntityUpdatedHandler(aEntity, AuthorInfo.Empty))
                                        {
                                            UpdateViewModel(aViewModel);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // The queue is cleared only after the whole batch has run. If an error
                            // escapes the loop, the entries stay queued for the next batch.
                            mEntityToRefreshList.Clear();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        // This method is executed when the timer expires. It is used to
        // initiate a notification waiting mechanism.
        private void OnRefreshTimerExpired(object sender, EventArgs e)
        {
            // Stops the timer.
            if (mRefreshTimer != null)
                mRefreshTimer.Stop();
            // The timer is stopped while this method runs and restarted in finally, so ticks never
            // overlap.
            try
            {
                lock (mEntityToRefreshList)
                {
                    // Calculates the number of messages received from core
                    // since the last timer expiration.
                    long delta = mCurrentRefreshCount - mLastRefreshCount;

                    // No new message arrived since the last expiration; therefore
                    // we can start the reloading procedure (if the list contains
                    // something.
                    if ((mCurrentRefreshCount > 0) && (delta == 0))
                    {
                        // Resets the refresh count, sets the flags and async-updates the GUI.
                        mCurrentRefreshCount = 0;
                        // Cleared before the batch is applied, so the adds and removes it makes do
                        // raise collection-changed events.
                        mUpdatingCollection = false;
                        try
                        {
                            // GuiBeginInvoke posts the batch to the context captured when the list
                            // was created.
                            GuiBeginInvoke(new EventHandler(RefreshEventHandler), sender, e);
                        }
                        catch
                        {
                        }
                    }
                    // Runs even after a reset, so a reset tick stores 0.
                    mLastRefreshCount = mCurrentRefreshCount;
                }
            }
            // Restarts the timer.
            finally
            {
                if (mRefreshTimer != null)
                    mRefreshTimer.Start();
            }
        }


        // This method is the entry point of the GUI thread updater. It is in charge
        // to redefine the collection (by calling UpdateView function) and refresh
        // all the entries into the list (by calling RefreshView function).
        protected void RefreshEventHandler(object sender, EventArgs e)
        {
            // Returns at once if this method is entered again on the same thread while a batch is
            // being applied.
            if (mRefreshing) // Same Thread !!!
            {
                return;
            }

            mRefreshing = true;
            try
            {
                UpdateView();
                RefreshView();
            }
            finally
            {
                mRefreshing = false;
            }
        }


        // This method is used to populate the filter view.
        public void SetViewFilter()
        {
        }


        protected virtual bool ViewFilter(Object aObject)
        {
            return true;
        }


        protected virtual bool PopulateFilter(BT aEntity)
        {
            return true;
        }

        public virtual String GetValuePropertyName()
        {
            BaseEntity dummy = null;
            return Member.Of(() => dummy.Id);
        }

        public virtual String GetDisplayPropertyName()
        {
            IStandardEntity dummy = null;
            return Member.Of(() => dummy.DisplayName);
        }
        public virtual Guid FilterByModuleId
        {
            // Always returns mFilterByModuleId as stored.
            get { return (mFilterByModuleId != Guid.Empty) ? mFilterByModuleId : Guid.Empty; }
            set
            {
                mFilterByModuleId = value;
                RefreshView();
            }
        }

        public virtual String FilterByTextToFind
        {
            get { return mFilterByTextToFind; }
            set
            {
                // The filter is kept upper-case. A null value is ignored, and a value equal to the
                // stored text after upper-casing does not refresh the view.
                if ((mFilterByTextToFind != null) && (value != null) && (mFilterByTextToFind != value.ToUpper()))
                {
                    mFilterByTextToFind = value.ToUpper();
                    RefreshView();
                }
            }
        }

        public virtual bool FilterModuleWithExpander { get; set; }


        public List<BT> ToListBaseEntity()
        {
            // Returns the wrapped entity instances themselves, not copies.
            return BaseEntityViewModelList.ToBaseEntityList<BT, T>(this);
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
            {
                // Unregisters and stops the timer before the base disposes the items, so no
                // further notice or batch reaches disposed view-models.
                UnregisterCriteria();
                if (mRefreshTimer != null)
                {
                    mRefreshTimer.Stop();
                    mRefreshTimer.Elapsed -= new ElapsedEventHandler(OnRefreshTimerExpired);
                    mRefreshTimer = null;
                }
                if (mEntityToRefreshList != null)
                {
                    mEntityToRefreshList.Clear();
                }
            }

            // Calls the base class resource release
            base.Dispose(aDisposing);
        }
    }

    public static class BaseEntityViewModelList
    {
        /// <summary>
        /// Collects the wrapped entity of each view-model in enumeration order.
        /// </summary>
        public static List<BT2> ToBaseEntityList<BT2, T2>(IEnumerable<T2> Src)
        where BT2 : BaseEntity, new()
        where T2 : BaseEntityViewModel<BT2>
        {
            List<BT2> dest = new List<BT2>();

            foreach (T2 x in Src)
            {
                dest.Add(x.BaseEntity);
            }

            return dest;
        }
    }
}
