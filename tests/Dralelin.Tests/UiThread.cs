using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Dralelin.Tests
{
    /// <summary>
    /// The UI thread a phone app has: one dedicated thread runs posted callbacks in order; Send runs
    /// inline on that thread, else waits (up to 5 s) until the callback has run there.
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
                foreach (Action action in mQueue.GetConsumingEnumerable()) { try { action(); } catch { } }
            }) { IsBackground = true, Name = "UI" };
            mThread.Start();
        }

        public override void Post(SendOrPostCallback d, object state) { mQueue.Add(() => d(state)); }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == mThread) { d(state); return; }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                mQueue.Add(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
                if (!done.Wait(5000)) throw new TimeoutException("UI thread busy");
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Run<T>(Func<T> aFunc) { T result = default(T); Send(_ => result = aFunc(), null); return result; }

        /// <summary>Checks the condition on the UI thread every 20 ms, for up to 5 s.</summary>
        public bool WaitFor(Func<bool> aCondition)
        {
            for (DateTime end = DateTime.UtcNow.AddSeconds(5); DateTime.UtcNow < end; Thread.Sleep(20))
            {
                if (Run(aCondition)) return true;
            }
            return false;
        }
    }
}
