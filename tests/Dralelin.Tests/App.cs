using System;
using System.Collections.Generic;
using System.Threading;
using Dralelin.Core;
using Dralelin.Core.Notifier;
using Dralelin.DataLayer;
using Dralelin.ViewModel;
using Xunit;

namespace Dralelin.Tests
{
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
