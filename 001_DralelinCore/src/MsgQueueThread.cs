/*
 * Runs one background worker thread that takes messages from a MsgQueue and hands each to
 * OnDequeue, which by default raises MessageReceived. The worker starts in the constructor, before
 * any handler can be attached. Producers enqueue through Queue. AbortThread stops the worker by
 * cancelling its token and waking the queue, RestartThread replaces it, and Dispose stops it and
 * then disposes the queue.
 */
using System;
using System.Threading;

namespace Dralelin.Core
{
    public class MsgQueueThread<MSG_T> : IDisposable
    {
        public delegate void MessageReceiveHandler(MSG_T aMsg);
        public event MessageReceiveHandler MessageReceived;

        #region Constructors
        public MsgQueueThread(string ThreadName)
            : this(new MsgQueue<MSG_T>(), ThreadName)
        {
        }

        public MsgQueueThread()
            : this(new MsgQueue<MSG_T>(), string.Empty)
        {
        }

        /// <summary>
        /// The queue may be supplied by the caller. A timeout of -1 makes each Dequeue wait with no
        /// time limit, and the worker defaults to Highest priority.
        /// </summary>
        public MsgQueueThread(MsgQueue<MSG_T> aQueue, string ThreadName)
        {
            mTimeout = -1;
            mThreadName = ThreadName;
            mQueue = aQueue;
            mThreadPriority = ThreadPriority.Highest;
            StartThread();
        }
        #endregion

        #region Properties
        public MsgQueue<MSG_T> Queue
        {
            get { return mQueue; }
        }

        /// <summary>
        /// The worker reads this on every loop pass, so a change applies from its next Dequeue; a
        /// positive value makes the worker wake at that interval even with nothing queued.
        /// </summary>
        public int DequeueTimeout
        {
            get { return mTimeout; }
            set { mTimeout = value; }
        }
        #endregion

        #region Operation
        /// <summary>
        /// The value is stored so that a thread started later by RestartThread gets the same
        /// priority.
        /// </summary>
        public void SetPriority(ThreadPriority aPriority)
        {
            mThreadPriority = aPriority;
            if (mQueueThread != null)
            {
                mQueueThread.Priority = mThreadPriority;
            }
        }

        private void StartThread()
        {
            if (mQueueThread != null)
            {
                return;
            }

            mQueueThread = new Thread(new ParameterizedThreadStart(MainThread));
            mQueueThread.IsBackground = true;
            mQueueThread.Priority = mThreadPriority;
            if (mThreadName == string.Empty)
            {
                mQueueThread.Name = "MsgQueueThread_{0}".Format(mQueueThread.ManagedThreadId);
            }
            else
            {
                mQueueThread.Name = mThreadName;
            }

            mStopSource = new CancellationTokenSource();
            mQueueThread.Start(mStopSource.Token);
            // Waits until the new thread is running, so the constructor and RestartThread return
            // only after the worker has begun.
            while (!mQueueThread.IsAlive)
            {
                Thread.Sleep(1);
            }
        }

        public void AbortThread(bool ClearQueueFlg = true)
        {
            if (mQueueThread != null)
            {
                try
                {
                    // Asks the worker to stop, wakes its wait and waits up to 1000 ms for it to
                    // end; exceptions from stopping it are ignored.
                    mStopSource.Cancel();
                    mQueue.Wake();
                    mQueueThread.Join(1000);
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (Exception)
                {
                }
                // The field is cleared even when Join timed out; a worker that is still running
                // ends on its own once it sees its cancelled token.
                mQueueThread = null;
            }

            // With false, queued messages stay for a worker started later by RestartThread.
            if (ClearQueueFlg)
            {
                mQueue.Clear();
            }
        }

        public void RestartThread(bool ClearQueueFlg = true)
        {
            AbortThread(ClearQueueFlg);
            // AbortThread has cleared mQueueThread, so StartThread starts a new worker.
            StartThread();
        }

        private void MainThread(object Arg)
        {
            // Arg is this worker's own stop token, so a worker still ending does not see a
            // restart's new token.
            while (!((CancellationToken)Arg).IsCancellationRequested)
            {
                // Any exception from Dequeue or a handler is swallowed and the loop goes on, so a
                // failing handler does not end the worker.
                try
                {
                    MSG_T MsgObj = mQueue.Dequeue(mTimeout);
                    // Handlers can receive default(MSG_T), which Dequeue returns on timeout, on
                    // a stop, or when another consumer took the item.
                    OnDequeue(MsgObj);
                }
                catch (ThreadAbortException)
                {
                    mQueueThread = null;
                    break;
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Override this to handle messages in a derived class instead of through the event; it
        /// runs on the worker thread.
        /// </summary>
        protected virtual void OnDequeue(MSG_T aMsg)
        {
            if (MessageReceived != null)
            {
                MessageReceived(aMsg);
            }
        }

        /// <summary>
        /// Stops the worker before disposing the queue, and disposes the queue even when the caller
        /// passed it in.
        /// </summary>
        protected void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                AbortThread();
                mQueue.Dispose();
                mQueue = null;
                MessageReceived = null;
            }
        }

        bool mDisposed;
        public void Dispose()
        {
            // Release disposable objects used by this instance here.
            if (mDisposed)
            {
                return;
            }

            try
            {
                this.Dispose(true);
            }
            finally
            {
                this.mDisposed = true;
            }
        }
        #endregion

        #region Members
        protected MsgQueue<MSG_T> mQueue;
        string mThreadName;
        Thread mQueueThread;
        CancellationTokenSource mStopSource;
        int mTimeout;
        ThreadPriority mThreadPriority;
        #endregion
    }
}
