using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Dralelin.Core
{
    /// <summary>
    /// Thread-safe FIFO whose Dequeue can wait for an item. EnqueueUrgent puts an item at the
    /// front. Null items are refused, so for reference types a null result from Dequeue means
    /// nothing was taken.
    /// </summary>
    public class MsgQueue<MSG_T> : IDisposable
    {
        bool mDisposed;
        object mLock;
        LinkedList<MSG_T> mQueue;
        /// <summary>
        /// Manual-reset event: Enqueue sets it and it stays set until a Dequeue resets it, so a
        /// wait that starts after an enqueue returns at once.
        /// </summary>
        ManualResetEvent mEvent;

        public MsgQueue()
        {
            mLock = new object();
            mQueue = new LinkedList<MSG_T>();
            mEvent = new ManualResetEvent(false);
        }

        public int Count
        {
            get
            {
                this.CheckDisposed();

                lock (mLock)
                {
                    return mQueue.Count;
                }
            }
        }

        private void CheckDisposed()
        {
            if (this.mDisposed)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        public void Clear()
        {
            this.CheckDisposed();

            lock (mLock)
            {
                mQueue.Clear();
            }
        }

        public bool Contains(MSG_T Obj)
        {
            this.CheckDisposed();

            lock (mLock)
            {
                return mQueue.Contains(Obj);
            }
        }

        public void CopyTo(MSG_T[] array, int arrayIndex)
        {
            this.CheckDisposed();

            lock (mLock)
            {
                mQueue.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// A timeout of 0 returns at once; -1 waits with no limit. Every failure returns
        /// default(MSG_T) instead of throwing.
        /// </summary>
        public MSG_T Dequeue(int millisecondsTimeout)
        {
            bool bSignal;
            try
            {
                this.CheckDisposed();

                // Quick check without waiting.
                lock (mLock)
                {
                    // The event is reset only when the last item is taken, so it stays set while
                    // items remain.
                    if (mQueue.Count != 0)
                    {
                        // Don't need "SetSignal"  and "Signal" and Reset" because it is (atomically) signaled before leaving the CS.
                        //  tear out first item and return
                        MSG_T Result = mQueue.First.Value;
                        mQueue.RemoveFirst();
                        if (mQueue.Count == 0)
                        {
                            mEvent.Reset();
                        }
                        return Result;
                    }
                    else if (millisecondsTimeout == 0)
                    {
                        return default(MSG_T);
                    }
                }

                // Wait for a signal outside the CS. This would deadlock the queue.
                bSignal = mEvent.WaitOne(millisecondsTimeout);

                lock (mLock)
                {
                    // Signalled, but another consumer already took the item: returns default
                    // instead of waiting again.
                    if (bSignal && mQueue.Count == 0)
                    {
                        // Don't need "SetSignal"  and "Signal" and Reset" because it is (atomically) signaled before leaving the CS.
                        mEvent.Reset();
                        return default(MSG_T);
                    }
                    else if (!bSignal && mQueue.Count != 0)
                    {
                        //  tear out first item and return
                        MSG_T Result = mQueue.First.Value;
                        mQueue.RemoveFirst();
                        if (mQueue.Count == 0)
                        {
                            mEvent.Reset();
                        }
                        return Result;
                    }
                    else if (bSignal && mQueue.Count != 0)
                    {
                        // Don't need "SetSignal"  and "Signal" and Reset" because it is (atomically) signaled before leaving the CS.
                        //  tear out first item and return
                        MSG_T Result = mQueue.First.Value;
                        mQueue.RemoveFirst();
                        if (mQueue.Count == 0)
                        {
                            mEvent.Reset();
                        }
                        return Result;
                    }
                    else
                    {
                        return default(MSG_T);
                    }
                }

            }
            catch
            {
                // After Dispose, CheckDisposed throws and execution lands here, so Dequeue returns
                // default instead of throwing.
                try { mEvent.Reset(); }
                catch { }

                return default(MSG_T);
            }
        }

        public bool EnqueueUrgent(MSG_T Obj)
        {
            if (Obj == null)
            {
                throw new ArgumentNullException("Obj");
            }

            this.CheckDisposed();

            lock (mLock)
            {
                // The item goes ahead of all queued items, but only one consumer takes it.
                mQueue.AddFirst(Obj);
                // Returns the result of setting the event, not whether the item was added; the
                // item is always added.
                return mEvent.Set();
            }
        }

        public bool Enqueue(MSG_T Obj)
        {
            if (Obj == null)
            {
                throw new ArgumentNullException("Obj");
            }

            this.CheckDisposed();

            lock (mLock)
            {
                mQueue.AddLast(Obj);
                return mEvent.Set();
            }
        }

        /// <summary>
        /// Sets the event without adding an item, so a waiting Dequeue returns default(MSG_T).
        /// Used to stop a worker thread that waits with no time limit.
        /// </summary>
        internal void Wake()
        {
            lock (mLock)
            {
                mEvent.Set();
            }
        }

        public MSG_T Peek()
        {
            this.CheckDisposed();

            lock (mLock)
            {
                // Count takes mLock again, which is allowed because Monitor locks are reentrant.
                if (this.Count != 0)
                {
                    return mQueue.First.Value;
                }
                else
                {
                    return default(MSG_T);
                }
            }
        }

        public MSG_T[] ToArray()
        {
            this.CheckDisposed();

            lock (mLock)
            {
                return mQueue.ToArray<MSG_T>();
            }
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                mQueue.Clear();
                mQueue = null;
                mEvent = null;
            }
        }

        public void Dispose()
        {
            if (this.mDisposed)
            {
                return;
            }

            try
            {
                this.Dispose(true);
            }
            finally
            {
                // Set even if Dispose(true) throws, so later calls fail through CheckDisposed.
                this.mDisposed = true;
            }
        }
    }
}
