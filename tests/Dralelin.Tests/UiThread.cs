using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using Dralelin.Core;
using Dralelin.Core.Notifier;
using Dralelin.DataLayer;
using Dralelin.ViewModel;
using Xunit;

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

    /// <summary>
    /// The services joined as DralelinCore.cs joins them, once per process, on the UI thread; every
    /// notice the cached provider relays is recorded (Id, state) by a criteria of its own.
    /// </summary>
    public static class App
    {
        public static readonly UiThread Ui = new UiThread();
        public static readonly List<KeyValuePair<Guid, EntityStateEnum>> Notices = new List<KeyValuePair<Guid, EntityStateEnum>>();
        private static int sSerial = new Random().Next(0x1000, 0x7FFF) << 16;

        static App()
        {
            // Runs on the UI thread while this type is still initializing: it must not touch App.
            UiThread ui = Ui;
            List<KeyValuePair<Guid, EntityStateEnum>> notices = Notices;
            ui.Send(_ =>
            {
                ServiceLocator.Add(Encrypter.Instance);
                ServiceLocator.Add(DBEntityProvider.Instance);
                ((DBEntityProvider)DBEntityProvider.Instance).MainUISynchronizationContext = ui;
                ((WPFEntityNotifier)WPFCacheDBEntityProvider.Instance.EntityNotifier).MainUISynchronizationContext = ui;
                WPFCacheDBEntityProvider.Instance.RegisterCriteria(CriteriaFactory.Any<BaseEntity>(), (e, a, u) => notices.Add(new KeyValuePair<Guid, EntityStateEnum>(e.Id, e.State)));
            }, null);
        }

        public static IDBEntityProvider Db { get { return ServiceLocator.Get<IDBEntityProvider>(); } }
        public static WPFCacheDBEntityProvider Cache { get { return WPFCacheDBEntityProvider.Instance; } }
        public static uint NewSerial() { return (uint)Interlocked.Increment(ref sSerial); }

        /// <summary>True once the cached provider has relayed the entity in that state.</summary>
        public static bool Relayed(BaseEntity aEntity, EntityStateEnum aState)
        {
            return Ui.WaitFor(() => Notices.Contains(new KeyValuePair<Guid, EntityStateEnum>(aEntity.Id, aState)));
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection { }
}
