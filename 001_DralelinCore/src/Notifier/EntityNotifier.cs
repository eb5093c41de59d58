/*
 * Routes entity change notifications from any caller thread to registered callbacks through one
 * background dispatch thread. Callers register a criteria paired with a delegate, and
 * OnEntityChange queues an entity or a list, with urgent items going through EnqueueUrgent. The
 * dispatch thread dequeues each item and tests every registered criteria against each entity under
 * the dictionary lock. It then hands a copy of the matching delegates to a synchronization context
 * by Send or Post. The criteria dictionary is shared by caller threads and the dispatch thread,
 * and locking the dictionary itself guards it. Dispose clears registrations, stops the loop, wakes
 * the queue, waits briefly for the thread and disposes the queue.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Dralelin.Core.Notifier
{
    [Obfuscation(ApplyToMembers = true)]
    public class EntityNotifier : IEntityNotifierRegister, IDisposable
    {
        [Obfuscation(ApplyToMembers = true)]
        private class EntityNotifierData
        {
            /// <summary>
            /// Stored as the dictionary value; ReplaceDelegate changes mDelegate in place under the
            /// dictionary lock.
            /// </summary>
            public ICriteria<BaseEntity> mCriteria;
            public DelegateEntityNotify mDelegate;

            public EntityNotifierData(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
            {
                mCriteria = aCriteria;
                mDelegate = aDelegate;
            }
        }

        /// <summary>
        /// Common base for queued items, so one queue can carry either a single entity or a list,
        /// each with the author of the change.
        /// </summary>
        [Obfuscation(ApplyToMembers = true)]
        abstract class QueueAuthorData
        {
            public AuthorInfo mAuthor;

            public QueueAuthorData(AuthorInfo aAuthor)
            {
                mAuthor = aAuthor;
            }
        }

        [Obfuscation(ApplyToMembers = true)]
        class QueueEntityData : QueueAuthorData
        {
            public BaseEntity mEntity;
            public Boolean mUrgent;

            public QueueEntityData(BaseEntity aEntity, AuthorInfo aAuthor, Boolean aUrgent)
                : base(aAuthor)
            {
                mEntity = aEntity;
                mUrgent = aUrgent;
            }
        }

        [Obfuscation(ApplyToMembers = true)]
        class QueueEntitiesData : QueueAuthorData
        {
            /// <summary>
            /// Holds the caller's list itself, and the dispatch thread enumerates it later. If the
            /// caller changes it before dispatch, the enumeration can throw; the dispatch loop
            /// swallows that and the rest of the list is dropped.
            /// </summary>
            public List<BaseEntity> mEntities;
            public Boolean mUrgent;

            public QueueEntitiesData(List<BaseEntity> aEntities, AuthorInfo aAuthor, Boolean aUrgent)
                : base(aAuthor)
            {
                mEntities = aEntities;
                mUrgent = aUrgent;
            }
        }

        /// <summary>
        /// Keys are matched by the dictionary's default equality, not by IsEqual. The criteria
        /// classes in this document don't override Equals, so lookups and removals need the very
        /// instance that was registered.
        /// </summary>
        [Obfuscation(ApplyToMembers = true)]
        class EntityNotifierDataList : Dictionary<ICriteria<BaseEntity>, EntityNotifierData>
        {
            public EntityNotifierDataList()
            {
            }
        }

        [Obfuscation(ApplyToMembers = true)]
        protected class DelegateEntityNotifyList : List<DelegateEntityNotify>
        {
            public DelegateEntityNotifyList()
            {
            }

            /// <summary>
            /// This copy constructor gives a callback its own list, detached from the one that
            /// ParseQueueData clears after RunDelegate returns.
            /// </summary>
            public DelegateEntityNotifyList(DelegateEntityNotifyList aSrc)
                : base(aSrc)
            {
            }
        }
        private EntityNotifierDataList mNotifyCriterias;
        private MsgQueue<QueueAuthorData> mMsgQueue;
        protected Thread mDispatchThread;
        /// <summary>
        /// Volatile, so the dispatch thread sees the stop request that Dispose sets without taking
        /// a lock.
        /// </summary>
        private volatile Boolean mStopDispatch;
        protected Boolean mDisposed;
        /// <summary>
        /// Heap-size baseline kept by ParseQueueData; 0 means no baseline has been recorded yet.
        /// </summary>
        private Int64 mGCTotalMemory;
        /// <summary>
        /// Fallback context captured at construction; RunDelegate uses it only when
        /// MainUISynchronizationContext is null.
        /// </summary>
        protected System.Threading.SynchronizationContext mSynchronizationContext;

        [Obfuscation(ApplyToMembers = true)]
        protected class AsyncData
        {
            private BaseEntity mEntity_postoperative;
            private AuthorInfo mAuthor_postoperative;
            private Boolean mUrgent_postoperative;
            private DelegateEntityNotifyList mDelegateList_postoperative;

            public AsyncData(DelegateEntityNotifyList aDelegateList, BaseEntity aEntity, AuthorInfo aAuthor, Boolean aUrgent)
             : base()
            {
                mEntity_postoperative = aEntity;
                mAuthor_postoperative = aAuthor;
                mUrgent_postoperative = aUrgent;
                mDelegateList_postoperative = aDelegateList;
            }

            public DelegateEntityNotifyList mDelegateList
            {
                get { return mDelegateList_postoperative; }
                set { mDelegateList_postoperative = value; }
            }

            public BaseEntity mEntity
            {
                get { return mEntity_postoperative; }
                set { mEntity_postoperative = value; }
            }

            public AuthorInfo mAuthor
            {
                get { return mAuthor_postoperative; }
                set { mAuthor_postoperative = value; }
            }

            public Boolean mUrgent
            {
                get { return mUrgent_postoperative; }
                set { mUrgent_postoperative = value; }
            }
        }

        private static int mNbEntity = 1;

        /// <summary>
        /// The dispatch thread starts before the constructor returns. Items can therefore be queued
        /// at once, but none match until a criteria is registered.
        /// </summary>
        public EntityNotifier()
        {
            mNotifyCriterias = new EntityNotifierDataList();
            mMsgQueue = new MsgQueue<QueueAuthorData>();

            // Runs on the constructing thread, so it captures that thread's context. Because the
            // call is virtual, an override runs before any derived constructor body.
            InitSynchronizationContext();

            mDispatchThread = new Thread(new ThreadStart(DispatchThread));
            mDispatchThread.Priority = ThreadPriority.Normal;
            mDispatchThread.Name = string.Format("Dralelin_{0}", mDispatchThread.ManagedThreadId);
            // Background, so this thread does not keep the process alive when Dispose is never
            // called.
            mDispatchThread.IsBackground = true;
            mDispatchThread.Start();

            mNbEntity++;
        }

        protected virtual void InitSynchronizationContext()
        {
            // Null when the constructing thread has no context. If MainUISynchronizationContext is
            // also null, RunDelegate invokes no delegates.
            mSynchronizationContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Every branch of RunDelegate prefers this over the captured context; the dispatch thread
        /// reads it.
        /// </summary>
        public SynchronizationContext MainUISynchronizationContext { get; set; }

        #region IEntityNotifierRegister Members
        public int NbRegisterCritieria
        {
            get
            {
                // Read under the same lock that registration uses, so the count matches a
                // consistent dictionary.
                lock (mNotifyCriterias)
                {
                    return (mNotifyCriterias.Count);
                }
            }
        }

        public bool IsBusy
        {
            get
            {
                return (mMsgQueue.Count != 0);
            }
        }

        public int BacklogCount
        {
            get
            {
                return (mMsgQueue.Count);
            }
        }

        /// <summary>
        /// Throws on a key that is already present instead of replacing it; ReplaceDelegate or
        /// ReplaceCriteria change an existing registration.
        /// </summary>
        public void RegisterCriteria(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
        {
            ThrowIfDisposed();

            if (aCriteria == null)
            {
                throw new ArgumentNullException("aCriteria");
            }
            if (aDelegate == null)
            {
                throw new ArgumentNullException("aDelegate");
            }

            lock (mNotifyCriterias)
            {
                if (mNotifyCriterias.ContainsKey(aCriteria) == false)
                {
                    mNotifyCriterias.Add(aCriteria, new EntityNotifierData(aCriteria, aDelegate));
                }
                else
                {
                    throw new InvalidOperationException("aCriteria already registered");
                }
            }
        }

        public Boolean ReplaceDelegate(ICriteria<BaseEntity> aCriteria, DelegateEntityNotify aDelegate)
        {
            ThrowIfDisposed();

            if (aCriteria == null)
            {
                throw new ArgumentNullException("aCriteria");
            }
            if (aDelegate == null)
            {
                throw new ArgumentNullException("aDelegate");
            }

            lock (mNotifyCriterias)
            {
                if (mNotifyCriterias.ContainsKey(aCriteria))
                {
                    // The next RunCriteria sees the new delegate, but lists already copied for
                    // pending Post callbacks still hold the old one.
                    mNotifyCriterias[aCriteria].mDelegate = aDelegate;

                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Moves an existing registration's delegate to a new key. If aActualCriteria is not
        /// registered, nothing changes and no error is reported.
        /// </summary>
        public void ReplaceCriteria(ICriteria<BaseEntity> aActualCriteria, ICriteria<BaseEntity> aNewCriteria)
        {
            ThrowIfDisposed();

            if (aActualCriteria == null)
            {
                throw new ArgumentNullException("aActualCriteria");
            }
            if (aNewCriteria == null)
            {
                throw new ArgumentNullException("aNewCriteria");
            }

            lock (mNotifyCriterias)
            {
                if (mNotifyCriterias.ContainsKey(aActualCriteria))
                {
                    EntityNotifierData saveEntityNotifierData = mNotifyCriterias[aActualCriteria];

                    // Removing before adding lets the same instance be passed as both arguments.
                    // If aNewCriteria is a different key that is already registered, Add throws
                    // after the old entry is gone.
                    mNotifyCriterias.Remove(aActualCriteria);
                    mNotifyCriterias.Add(aNewCriteria, new EntityNotifierData(aNewCriteria, saveEntityNotifierData.mDelegate));
                }
            }
        }

        /// <summary>
        /// Skips the disposal check and reports failure as false; after Dispose the dictionary is
        /// empty, so it returns false.
        /// </summary>
        public Boolean UnregisterCriteria(ICriteria<BaseEntity> aCriteria)
        {
            if (aCriteria == null)
            {
                return (false);
            }

            try
            {
                lock (mNotifyCriterias)
                {
                    return (mNotifyCriterias.Remove(aCriteria));
                }
            }
            catch { return (false); }
        }


        /// <summary>
        /// Entries that are not registered are ignored. A null entry makes Remove throw, which
        /// silently ends the loop and leaves the later entries registered.
        /// </summary>
        public void UnregisterCriteria(List<ICriteria<BaseEntity>> aCriteriaList)
        {
            if (aCriteriaList == null)
            {
                return;
            }

            try
            {
                lock (mNotifyCriterias)
                {
                    foreach (ICriteria<BaseEntity> criteria in aCriteriaList)
                    {
                        mNotifyCriterias.Remove(criteria);
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// Only queues the entity; matching and callbacks happen later on the dispatch thread, so
        /// this returns before any callback runs.
        /// </summary>
        public void OnEntityChange(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            ThrowIfDisposed();

            if (aEntity == null)
            {
                throw new ArgumentNullException("aEntity");
            }


            if (aUrgent == true)
            {
                mMsgQueue.EnqueueUrgent(new QueueEntityData(aEntity, aAuthor, aUrgent));
            }
            else
            {
                mMsgQueue.Enqueue(new QueueEntityData(aEntity, aAuthor, aUrgent));
            }
        }

        public void OnEntityChange(List<BaseEntity> aEntities, AuthorInfo aAuthor, bool aUrgent)
        {
            ThrowIfDisposed();

            if (aEntities == null)
            {
                throw new ArgumentNullException("aEntities");
            }

            // An empty list is dropped without being queued, so it creates no dispatch work.
            if (aEntities.Count == 0)
            {
                return;
            }

            if (aUrgent == true)
            {
                mMsgQueue.EnqueueUrgent(new QueueEntitiesData(aEntities, aAuthor, aUrgent));
            }
            else
            {
                mMsgQueue.Enqueue(new QueueEntitiesData(aEntities, aAuthor, aUrgent));
            }
        }

        /// <summary>
        /// Snapshots the matching delegates under the lock so callbacks run without holding it. A
        /// delegate registered under two keys that both match appears twice and is called twice.
        /// </summary>
        private DelegateEntityNotifyList RunCriteria(BaseEntity aEntity)
        {
            DelegateEntityNotifyList delegateNotifyList = new DelegateEntityNotifyList();

            lock (mNotifyCriterias)
            {
                foreach (KeyValuePair<ICriteria<BaseEntity>, EntityNotifierData> notifyCriterias in mNotifyCriterias)
                {
                    if (notifyCriterias.Value.mCriteria.IsCriteriaMeet(aEntity) == true)
                    {
                        delegateNotifyList.Add(notifyCriterias.Value.mDelegate);
                    }
                }
            }

            return (delegateNotifyList);
        }

        /// <summary>
        /// Runs on the thread the synchronization context chooses. Each delegate has its own try,
        /// so a throwing callback does not stop later ones. A non-AsyncData argument leaves msg
        /// null, and the outer catch absorbs the resulting exception.
        /// </summary>
        private void AsyncRunDelegate(Object data)
        {
            AsyncData msg = data as AsyncData;

            try
            {
                foreach (DelegateEntityNotify currDelegate in msg.mDelegateList)
                {
                    try
                    {
                        currDelegate(msg.mEntity, msg.mAuthor, msg.mUrgent);
                    }
                    catch { }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true for status entities except six listed status types, and false for every
        /// non-status entity; when true, RunDelegate posts asynchronously.
        /// </summary>
        protected Boolean PostMessageOnStatus(BaseEntity aEntity)
        {
            if (aEntity is BaseStatusEntity)
            {
                if (aEntity is SiteSettingStatus) { return (false); }
                if (aEntity is IPClientStatus) { return (false); }
                if (aEntity is SubModuleStatus) { return (false); }
                if (aEntity is TexecomClientStatus) { return (false); }
                if (aEntity is TexecomServerStatus) { return (false); }
                if (aEntity is LockDownStatus) { return (false); }

                return (true);
            }

            return (false);
        }

        /// <summary>
        /// ModuleDiscoveredInfo, IPClient and FirmwareCommand go by synchronous Send with the
        /// urgent flag forced true. Hardware events and most status entities go by asynchronous
        /// Post, and everything else goes by Send. Send holds the dispatch thread until the
        /// callbacks finish, so later queue items wait; Post lets it move on.
        /// </summary>
        protected virtual void RunDelegate(DelegateEntityNotifyList aDelegateList, BaseEntity aEntity, AuthorInfo aAuthor, Boolean aUrgent)
        {
            if (aDelegateList != null && aDelegateList.Count != 0)
            {
                Boolean postMessage;

                // Tested before the other routes, so these three kinds always use Send, even when
                // they are also hardware events or status entities.
                if (aEntity is ModuleDiscoveredInfo || aEntity is IPClient || aEntity is FirmwareCommand)
                {
                    DelegateEntityNotifyList delegateNotifyList = null;

                    try
                    {
                        // A copy is handed over because ParseQueueData clears aDelegateList as
                        // soon as this method returns.
                        delegateNotifyList = new DelegateEntityNotifyList(aDelegateList);
                    }
                    catch
                    {
                        delegateNotifyList = null;
                    }

                    if (delegateNotifyList != null)
                    {
                        if (MainUISynchronizationContext != null)
                        {
                            MainUISynchronizationContext.Send(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList, aEntity, aAuthor, true));
                        }
                        else
                        {
                            if (mSynchronizationContext != null)
                            {
                                mSynchronizationContext.Send(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList, aEntity, aAuthor, true));
                            }
                        }

                        delegateNotifyList = null;
                    }

                    return;
                }

                postMessage = aUrgent;
                if (aEntity is IEntityCommand)
                {
                    postMessage = true;
                }
                else
                {
                    postMessage = false;
                }

                DelegateEntityNotifyList delegateNotifyList2 = null;

                try
                {
                    // Copied for the same reason: a Post callback runs after ParseQueueData has
                    // already cleared the original list.
                    delegateNotifyList2 = new DelegateEntityNotifyList(aDelegateList);
                }
                catch
                {
                    delegateNotifyList2 = null;
                }

                if (delegateNotifyList2 != null)
                {
                    // For example, a hardware event is posted, so the dispatch thread goes on to
                    // the next queued item without waiting for its callbacks.
                    if (aEntity.HWEntityType == EntityTypeEnum.HWEvent)
                    {
                        if (MainUISynchronizationContext != null)
                        {
                            MainUISynchronizationContext.Post(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList2, aEntity, aAuthor, postMessage));
                        }
                        else
                        {
                            if (mSynchronizationContext != null)
                            {
                                mSynchronizationContext.Post(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList2, aEntity, aAuthor, postMessage));
                            }
                        }
                    }
                    else if (PostMessageOnStatus(aEntity))
                    {
                        if (MainUISynchronizationContext != null)
                        {
                            MainUISynchronizationContext.Post(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList2, aEntity, aAuthor, postMessage));
                        }
                        else
                        {
                            if (mSynchronizationContext != null) 
                            {
                                mSynchronizationContext.Post(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList2, aEntity, aAuthor, postMessage));
                            }
                        }
                    }
                    else 
                    {
                        // Send blocks the dispatch thread until the target context has run every
                        // callback.
                        if (MainUISynchronizationContext != null)
                        {
                            MainUISynchronizationContext.Send(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList2, aEntity, aAuthor, postMessage));
                        }
                        else
                        {
                            if (mSynchronizationContext != null)
                            {
                                mSynchronizationContext.Send(new SendOrPostCallback(AsyncRunDelegate), new AsyncData(delegateNotifyList2, aEntity, aAuthor, postMessage));
                            }
                        }
                    }

                    delegateNotifyList2 = null;
                }
            }
        }

        /// <summary>
        /// Handles one dequeued item on the dispatch thread. Each entity is matched against the
        /// current registrations and its delegates are dispatched, and then heap growth is checked.
        /// </summary>
        private void ParseQueueData(QueueAuthorData QueueData)
        {
            Int64 memUsed;

            if (QueueData is QueueEntityData)
            {
                QueueEntityData queueEntityData = QueueData as QueueEntityData;

                DelegateEntityNotifyList delegateNotifyList = RunCriteria(queueEntityData.mEntity);

                if (delegateNotifyList != null)
                {
                            // Exceptions from RunDelegate are caught here, so one entity's failure
                            // neither ends the loop nor skips the rest of a list.
                            try
                            {
                                RunDelegate(delegateNotifyList, queueEntityData.mEntity, queueEntityData.mAuthor, queueEntityData.mUrgent);

                                delegateNotifyList.Clear();
                                delegateNotifyList = null;
                            }
                            catch
                            {
                                if (delegateNotifyList != null)
                                {
                                    delegateNotifyList.Clear();
                                }
                            }
                }
            }
            else if (QueueData is QueueEntitiesData)
            {
                QueueEntitiesData queueEntitiesData = QueueData as QueueEntitiesData;

                // Entities are matched and dispatched one at a time, in list order, each against
                // the registrations as they stand at that moment.
                foreach (BaseEntity entity in queueEntitiesData.mEntities)
                {
                    DelegateEntityNotifyList delegateNotifyList = RunCriteria(entity);

                    if (delegateNotifyList != null)
                    {
                                try
                                {
                                    RunDelegate(delegateNotifyList, entity, queueEntitiesData.mAuthor, queueEntitiesData.mUrgent);

                                    delegateNotifyList.Clear();
                                    delegateNotifyList = null;
                                }
                                catch
                                {
                                    if (delegateNotifyList != null)
                                    {
                                        delegateNotifyList.Clear();
                                    }
                                }
                    }
                }
            }

            // A full collection is forced when the heap has grown more than 104857600 bytes (100
            // MiB) past the baseline. For example, with a 50 MiB baseline and 160 MiB now, growth
            // is 110 MiB, so it collects and the baseline becomes 160 MiB, the size measured
            // before collecting.
            memUsed = GC.GetTotalMemory(false);
            if ((mGCTotalMemory > 0) && (memUsed > mGCTotalMemory))
            {
                if ((memUsed - mGCTotalMemory) > 104857600)
                {
                    // Collect, wait for finalizers, then collect again, so objects released by
                    // finalizers are reclaimed in the second pass.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();

                    mGCTotalMemory = memUsed;
                }
            }
            else if (mGCTotalMemory == 0)
            {
                // First call only: records the baseline without collecting.
                mGCTotalMemory = memUsed;
            }
        }

        /// <summary>
        /// Blocks on the queue with no timeout. Exceptions are swallowed so one bad item does not
        /// end dispatch; only Dispose, through mStopDispatch and a wake of the queue, ends the loop.
        /// </summary>
        private void DispatchThread()
        {
            // Set only when the thread is aborted; normal shutdown goes through mStopDispatch.
            bool endThread = false;
            QueueAuthorData queueData = null;

            while (endThread == false && mStopDispatch == false)
            {
                try
                {
                    queueData = null;
                    // The stop flag is tested only at the top of the loop, so a stop request takes
                    // effect after Dequeue returns and the current item has been handled.
                    queueData = mMsgQueue.Dequeue(-1);

                    ParseQueueData(queueData);
                }
                catch (ThreadAbortException)
                {
                    endThread = true;
                }
                catch { }
            }
        }
        #endregion IEntityNotifierRegister Members
    
        #region IDisposable Members
        protected void ThrowIfDisposed()
        {
            // If the object has been disposed, then we throw an exception
            if (mDisposed == true)
            {
                throw (new ObjectDisposedException(GetType().ToString()));
            }
        }

        // This method is called in the Dispose() and the destructor to verify if we should release the managed and unmanaged resources.
        protected virtual void Dispose(Boolean Disposing)
        {
            // If we should release the managed and unmanaged resources:
            if (Disposing == true)
            {
                // Cleared first, so any item dequeued after this point matches no criteria and
                // calls nothing.
                lock (mNotifyCriterias)
                {
                    mNotifyCriterias.Clear();
                }

                if (mDispatchThread != null)
                {
                    // Thread.Abort is not supported on .NET Core-based runtimes: the loop is asked
                    // to stop and its wait on the queue is woken instead.
                    mStopDispatch = true;
                    mMsgQueue.Wake();
                    // Waits at most one second and continues whether or not the thread has ended.
                    mDispatchThread.Join(1000);
                }

                mMsgQueue.Dispose();

                mSynchronizationContext = null;
            }
        }

        public void Dispose()
        {
            if (mDisposed == false)
            {
                try
                {
                    Dispose(true);
                }
                finally
                {
                    // Set in finally, so a second Dispose does nothing even if the first one threw
                    // partway.
                    mDisposed = true;
                }
            }
        }
        #endregion IDisposable Members
    }
}
