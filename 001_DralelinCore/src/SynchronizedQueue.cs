/*
 * Wraps a Queue<T> so that each operation runs under a lock on SyncRoot. The lock object can be
 * supplied, which lets several objects share one lock or lets a caller hold it across a sequence
 * of calls, such as Count followed by Dequeue.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public class SynchronizedQueue<T> : IEnumerable<T>, ICollection
    {
        public SynchronizedQueue() : this(new object()) { }

        /// <summary>
        /// A null lock object is rejected. The lock object is not owned here, so the same object
        /// may also guard other state.
        /// </summary>
        public SynchronizedQueue(object syncRoot)
        {
            if (syncRoot == null)
            {
                throw new ArgumentNullException("syncRoot");
            }

            SyncRoot = syncRoot;
            mQueue = new Queue<T>();
        }

        public SynchronizedQueue(object syncRoot, IEnumerable<T> list) : this(syncRoot)
        {
            // The chained constructor first creates an empty queue, which is then replaced by one
            // filled from list in its enumeration order.
            lock (syncRoot)
            {
                mQueue = new Queue<T>(list);
            }
        }

        public SynchronizedQueue(object syncRoot, T[] list) : this(syncRoot)
        {
            lock (syncRoot)
            {
                mQueue = new Queue<T>(list);
            }
        }

        #region Members
        private Queue<T> mQueue;
        #endregion

        #region ICollection<T> implement
        public object SyncRoot { get; private set; }

        public int Count
        {
            get
            {
                lock (SyncRoot)
                {
                    return mQueue.Count;
                }
            }
        }

        /// <summary>
        /// Reports true because every member takes the SyncRoot lock.
        /// </summary>
        public bool IsSynchronized { get { return true; } }

        public IEnumerator<T> GetEnumerator()
        {
            lock (SyncRoot)
            {
                return mQueue.GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (SyncRoot)
            {
                return mQueue.GetEnumerator();
            }
        }

        public void CopyTo(T[] array, int index)
        {
            lock (SyncRoot)
            {
                mQueue.CopyTo(array, index);
            }
        }

        public void CopyTo(Array array, int index)
        {
            // Throws InvalidCastException unless the array is a T[]; other arrays such as object[]
            // are not accepted.
            this.CopyTo((T[])array, index);
        }
        #endregion

        #region Queue
        public void Clear()
        {
            lock (SyncRoot)
            {
                mQueue.Clear();
            }
        }

        public bool Contains(T item)
        {
            lock (SyncRoot)
            {
                return mQueue.Contains(item);
            }
        }

        /// <summary>
        /// Dequeue and Peek throw InvalidOperationException on an empty queue, as Queue&lt;T&gt;
        /// does; a caller that checks first and then takes must hold SyncRoot across both calls.
        /// </summary>
        public T Dequeue()
        {
            lock (SyncRoot)
            {
                return mQueue.Dequeue();
            }
        }

        public void Enqueue(T item)
        {
            lock (SyncRoot)
            {
                mQueue.Enqueue(item);
            }
        }

        public T Peek()
        {
            lock (SyncRoot)
            {
                return mQueue.Peek();
            }
        }

        public T[] ToArray()
        {
            lock (SyncRoot)
            {
                return mQueue.ToArray();
            }
        }

        public void TrimExcess()
        {
            lock (SyncRoot)
            {
                mQueue.TrimExcess();
            }
        }
        #endregion
    }
}
