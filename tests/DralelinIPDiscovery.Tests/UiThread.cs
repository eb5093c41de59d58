using System;
using System.Collections.Concurrent;
using System.Threading;

namespace DralelinIPDiscovery.Tests
{
    /// <summary>
    /// A UI thread for the tests: one thread running the callbacks posted or sent to its
    /// SynchronizationContext, as a phone's main thread does.
    /// </summary>
    public sealed class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> mQueue = new BlockingCollection<Action>();
        private readonly Thread mThread;

        public UiThread()
        {
            mThread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (Action action in mQueue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            mThread.IsBackground = true;
            mThread.Start();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            mQueue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == mThread)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                mQueue.Add(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromSeconds(10)))
                {
                    throw new TimeoutException("The UI thread did not run the callback.");
                }
            }
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>Runs aFunc on the UI thread and returns its result.</summary>
        public T Run<T>(Func<T> aFunc)
        {
            T result = default(T);
            Send(_ => result = aFunc(), null);
            return result;
        }
    }
}
