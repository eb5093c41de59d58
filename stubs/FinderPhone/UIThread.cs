// Stand-in for the phone's UI (main) thread and its SynchronizationContext: one thread runs queued
// work in order. DralelinCore captures this context in App's constructor (DralelinCore.cs:61-66) and
// the entity notifier Sends discovered modules through it from the discovery thread; Xamarin.Forms'
// BeginInvokeOnMainThread and await continuations Post to it.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace FinderPhone
{
    public class UIThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> mQueue = new BlockingCollection<Action>();
        private readonly Thread mThread;

        public UIThread()
        {
            mThread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            mThread.Start();
        }

        public bool IsCurrent
        {
            get { return Thread.CurrentThread == mThread; }
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            // An exception thrown here ends the process, as an unhandled one ends the app on a phone.
            foreach (Action action in mQueue.GetConsumingEnumerable())
            {
                action();
            }
        }

        /// <summary>
        /// Queues the work; after Stop it is dropped, as the app is gone.
        /// </summary>
        private bool TryPost(Action aAction)
        {
            try
            {
                return mQueue.TryAdd(aAction);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public override void Post(SendOrPostCallback aCallback, object aState)
        {
            TryPost(() => aCallback(aState));
        }

        public override void Send(SendOrPostCallback aCallback, object aState)
        {
            Invoke(() => { aCallback(aState); return true; }, Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Runs aFunc on the UI thread, after the work queued before it, and returns its result; its
        /// exception is thrown here. Throws TimeoutException when the UI thread does not get to it in
        /// aTimeout.
        /// </summary>
        public T Invoke<T>(Func<T> aFunc, TimeSpan aTimeout)
        {
            if (IsCurrent)
            {
                return aFunc();
            }
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                if (!TryPost(() =>
                {
                    try { result = aFunc(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                }))
                {
                    return result;
                }
                if (!done.Wait(aTimeout))
                {
                    throw new TimeoutException("The UI thread did not answer in " + aTimeout);
                }
            }
            error?.Throw();
            return result;
        }

        /// <summary>
        /// Waits until the work queued so far, and the work it queues in turn, is done (at most
        /// aRounds rounds of it).
        /// </summary>
        public void WaitIdle(int aRounds, TimeSpan aTimeout)
        {
            for (int i = 0; i < aRounds && Invoke(() => mQueue.Count > 0, aTimeout); i++)
            {
            }
        }

        /// <summary>
        /// Runs what is queued, then ends the thread.
        /// </summary>
        public void Stop(TimeSpan aTimeout)
        {
            mQueue.CompleteAdding();
            mThread.Join(aTimeout);
        }
    }
}
