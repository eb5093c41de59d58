/*
 * Delivers entity notifications to their delegates on a UI synchronization context. It prefers
 * MainUISynchronizationContext, falls back to mSynchronizationContext, and delivers nothing if
 * neither is set. RunDelegate copies the delegate list and decides whether to Send and wait or to
 * Post and return. Discovery and IP client entities are sent. Hardware events, and entities for
 * which PostMessageOnStatus is true, are posted. Everything else is sent after the lock is
 * released. AsyncRunDelegate calls each delegate on the context's thread and isolates failures.
 * Two counters track delegates scheduled and invoked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dralelin.Core.Notifier
{    
    [Obfuscation(ApplyToMembers = true)]
    public class WPFEntityNotifier : EntityNotifier
    {
        /// <summary>
        /// In the shown code this queue serves only as the lock object guarding the copy and
        /// dispatch decision in RunDelegate.
        /// </summary>
        private Queue<AsyncData> mAsyncDataList;
        private DateTime mTimeStamp;
        private const int mDelayedAsyncMs = 100;

        /// <summary>
        /// mStatCntNi grows by the delegate count of each accepted call. mStatCntNo grows by one
        /// for each delegate call attempted. For a three-delegate list, both therefore rise by 3
        /// once delivery completes.
        /// </summary>
        private int mStatCntNi;         // Input counter 
        private int mStatCntNo;         // Output counter

        [Obfuscation(ApplyToMembers = true)]
        protected class AsyncData
        {
            /// <summary>
            /// Bundles everything one deferred call needs, because a SynchronizationContext
            /// callback receives a single object.
            /// </summary>
            public AsyncData(DelegateEntityNotifyList aDelegateList, BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
            {
                mEntity       = aEntity;
                mAuthor       = aAuthor;
                mUrgent       = aUrgent;
                mDelegateList = aDelegateList;
            }

            public DelegateEntityNotifyList mDelegateList { get; set; }
            public BaseEntity mEntity { get; set; }
            public AuthorInfo mAuthor { get; set; }
            public bool mUrgent { get; set; }
        }

        public WPFEntityNotifier()
        {
            mTimeStamp = DateTime.Now.AddMilliseconds(mDelayedAsyncMs);
            mAsyncDataList = new Queue<AsyncData>();
        }

        /// <summary>
        /// Entity Notify event
        /// </summary>
        /// <param name="aDelegateList"></param>
        /// <param name="aEntity"></param>
        /// <param name="aAuthor"></param>
        protected override void RunDelegate(DelegateEntityNotifyList aDelegateList, BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {            
            // A null or empty list returns before the counters change.
            if(aDelegateList == null || aDelegateList.Count == 0)
            {
                return;
            }

            mStatCntNi += aDelegateList.Count;

            // These entities always go out through Send with urgent set to true. They ignore
            // aUrgent and never take the lock.
            if (aEntity is ModuleDiscoveredInfo || aEntity is IPClient)     //ThirdPartHWInDiscoveredGUI notification
            {
                // Copy to prevent unexpected Exception.
                DelegateEntityNotifyList copyList = null;
                try
                {
                    // If copying throws, copyList stays null and this notification is dropped
                    // without error.
                    copyList = new DelegateEntityNotifyList(aDelegateList);
                }
                catch (Exception)
                {
                    copyList = null;
                }            
                if(copyList != null)
                {
                    //UI notification for specific event occurrence (Text change notification from main UI)
                    if (MainUISynchronizationContext != null)
                    {
                        MainUISynchronizationContext.Send(AsyncRunDelegate, new AsyncData(copyList, aEntity, aAuthor, true));                   
                    }
                    else if (mSynchronizationContext != null)
                    {
                        mSynchronizationContext.Send(AsyncRunDelegate, new AsyncData(copyList, aEntity, aAuthor, true));                   
                    }
                    copyList = null;
                }
            }
            else
            {
                AsyncData sendData = null;
                lock(mAsyncDataList)
                {
                    // The incoming aUrgent is overwritten: urgency here is true only for
                    // IEntityCommand entities and false for all others.
                    bool urgent = aUrgent;
                    if(aEntity is IEntityCommand)      // Command는 기다림이 없이 보낸다.
                    {
                        urgent = true;
                    }
                    else
                    {
                        urgent = false;
                    }
        
                    // Copy to prevent unexpected Exception.
                    DelegateEntityNotifyList copyList = null;
                    try
                    {
                        copyList = new DelegateEntityNotifyList(aDelegateList);
                    }
                    catch (Exception)
                    {
                        copyList = null;
                    }
                    if(copyList != null)
                    {
                        // Event Generated
                        if (aEntity.HWEntityType == EntityTypeEnum.HWEvent)        
                        {
                            //The change of the event occurrence state is immediately when it has occurred.
                            if (MainUISynchronizationContext != null)
                            {
                                // Post queues the call and returns at once, so the lock is held
                                // only briefly even though delivery happens later.
                                MainUISynchronizationContext.Post(AsyncRunDelegate, new AsyncData(copyList, aEntity, aAuthor, urgent));
                            }
                            else if (mSynchronizationContext != null)
                            {
                                mSynchronizationContext.Post(AsyncRunDelegate, new AsyncData(copyList, aEntity, aAuthor, urgent));
                            }
                        }
                        else if (PostMessageOnStatus(aEntity))
                        {
                            // When PostMessageOnStatus returns true, the entity takes the same
                            // posting path as a hardware event.
                            if (MainUISynchronizationContext != null)
                            {
                                MainUISynchronizationContext.Post(AsyncRunDelegate, new AsyncData(copyList, aEntity, aAuthor, urgent));
                            }
                            else if (mSynchronizationContext != null)
                            {
                                mSynchronizationContext.Post(AsyncRunDelegate, new AsyncData(copyList, aEntity, aAuthor, urgent));
                            }
                        }
                        else
                        {
                            // Send waits for the UI thread, so it runs after this lock is released.
                            sendData = new AsyncData(copyList, aEntity, aAuthor, urgent);
                        }
                        copyList = null;
                    }
                }
                // Send blocks this thread until the UI thread has run every delegate, so the
                // caller sees delivery finished before it returns. Doing this inside the lock
                // would hold up every other notifying thread for that whole time.
                if (sendData != null)
                {
                    if (MainUISynchronizationContext != null)
                    {
                        MainUISynchronizationContext.Send(AsyncRunDelegate, sendData);
                    }
                    else if (mSynchronizationContext != null)
                    {
                        mSynchronizationContext.Send(AsyncRunDelegate, sendData);
                    }
                }
            }
        }

        /// <summary>
        /// Actual Notify code
        /// </summary>
        /// <param name="data"></param>
        private void AsyncRunDelegate(object data)
        {
            // RunDelegate only ever passes AsyncData. If anything else arrived, d would be null
            // and the outer catch would swallow the resulting exception.
            var d = data as AsyncData;
            try
            {
                foreach (DelegateEntityNotify del in d.mDelegateList)
                {
                    mStatCntNo++;                    
                    try
                    {
                        // Each handler's exception is caught and discarded so the remaining
                        // delegates in the copied list still run.
                        del(d.mEntity, d.mAuthor, d.mUrgent);
                    }
                    catch
                    {                    
                    }
                }
            }
            catch (Exception)
            {   
            }
        }
    }
}
