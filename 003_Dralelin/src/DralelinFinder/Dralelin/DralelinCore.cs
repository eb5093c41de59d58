/*
 * Builds one shared core for module discovery. Construction stores the given synchronization
 * context and adds the encrypter, entity provider and discoverer to ServiceLocator. It hands that
 * context to the entity provider and the WPF entity notifier. It then registers a
 * ModuleDiscoveredInfo type criterion with the provider, so matching entity updates raise
 * ModuleDiscoveredInfoHandler. DiscoverModules starts discovery through the facade. Disposal
 * closes the discovery receiver and unregisters the criterion.
 */
using Dralelin;
using Dralelin.Core;
using Dralelin.DataLayer;
using Dralelin.Core.Notifier;
using Dralelin.IPDiscovery;
using Dralelin.ModuleDiscoveryBusinessModel;
using Dralelin.ViewModel;
using System;
using System.Threading;

namespace DralelinFinder.Dralelin
{
    public class DralelinCore : IDisposable
    {
        /// <summary>
        /// Created lazily by Singleton or LoadDralelin, and set back to null by DisposeDralelin so
        /// a later access builds a fresh core.
        /// </summary>
        private static DralelinCore m_instance;

        /// <summary>
        /// Captured once at construction and passed on to the entity provider and WPF notifier in
        /// InitializeServices.
        /// </summary>
        private SynchronizationContext mMainUISynchronizationContext;
        // DataProvider
        private DBEntityProvider mDBEntityProvider;
        // Criteria
        private ICriteria<BaseEntity> mCriteriaForModuleDiscoveredInfoUpdate;

        public delegate void ModuleDiscoveredInfoHandlerDelegate(ModuleDiscoveredInfo aModuleDiscoveredInfo);
        /// <summary>
        /// Raised from OnModuleDiscoveredInfoUpdatedHandler with the updated entity.
        /// </summary>
        public event ModuleDiscoveredInfoHandlerDelegate ModuleDiscoveredInfoHandler;
        public static DralelinCore Singleton
        {
            get
            {
                if (m_instance == null)
                {
                    // Uses SynchronizationContext.Current of whichever thread first reads the
                    // property; this is null on a thread with no context.
                    m_instance = new DralelinCore(SynchronizationContext.Current);
                }

                return m_instance;
            }
        }

        /// <summary>
        /// alias of Singleton
        /// </summary>
        public static DralelinCore Instance
        {
            get
            {
                return DralelinCore.Singleton;
            }
        }

        public static void LoadDralelin()
        {
            if (m_instance == null)
            {
                m_instance = new DralelinCore(SynchronizationContext.Current);
            }

        }

        /// <summary>
        /// Acts on the static instance rather than on this object, and clears it so the next
        /// Singleton access constructs a new core.
        /// </summary>
        public void DisposeDralelin()
        {
            if (m_instance != null)
            {
                m_instance.DiscoverModulesCloseReceiver();
                m_instance.Dispose();
                m_instance = null;
            }
        }
        public DralelinCore(SynchronizationContext aSynchronizationContext)
        {
            mMainUISynchronizationContext = aSynchronizationContext;
            
            // Must run before RegisterEntities, because registration uses mDBEntityProvider, which
            // is assigned here.
            InitializeServices();
            RegisterEntities();
        }
        /// <summary>
        /// Initialize Services and Caching data
        /// </summary>
        private void InitializeServices()
        {
            try
            {
                ServiceLocator.Add(Encrypter.Instance);
                ServiceLocator.Add(DBEntityProvider.Instance);
                ServiceLocator.Add(ModuleDiscoverer.Instance);

                // The as cast yields null if Instance is not a DBEntityProvider; the next line
                // would then throw, and that exception is wrapped by the catch below.
                mDBEntityProvider = DBEntityProvider.Instance as DBEntityProvider;
                mDBEntityProvider.MainUISynchronizationContext = mMainUISynchronizationContext;

                WPFEntityNotifier wpfEntityNotifier = WPFCacheDBEntityProvider.Instance.EntityNotifier as WPFEntityNotifier;
                wpfEntityNotifier.MainUISynchronizationContext = mMainUISynchronizationContext;

            }
            catch (Exception e)
            {
                // Any failure here is rethrown with the original exception kept as the inner
                // exception.
                throw new Exception("Error in Dralelin - InitializeServices", e);
            }
        }
        
        private void RegisterEntities()
        {
            RegisterIPConnection();
        }
        private void UnregisterEntities()
        {
            UnregisterIPConnection();
        }
#region DataProvider
        private void OnModuleDiscoveredInfoUpdatedHandler(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            // The as cast gives null for an entity of another type; the author and urgency
            // arguments are not used.
            ModuleDiscoveredInfo moduleDiscoveredInfo = aEntity as ModuleDiscoveredInfo;
            // Skips raising when nothing is subscribed.
            if(ModuleDiscoveredInfoHandler != null)
                ModuleDiscoveredInfoHandler(moduleDiscoveredInfo);
        }
#endregion

        /// <summary>
        /// Start Module Discovery
        /// </summary>
        public void DiscoverModules()
        {
            ModuleDiscoveryFacade.Instance.DiscoverModulesCommand();
        }

        /// <summary>
        /// Close port used in ModuleDiscovery to receive responses messages
        /// </summary>
        public void DiscoverModulesCloseReceiver()
        {
            ModuleDiscoveryFacade.Instance.DiscoverModulesCloseReceiver();
        }
        #region IPConnection

        private void RegisterIPConnection()
        {
            // Matches entities by their type, ModuleDiscoveredInfo.
            mCriteriaForModuleDiscoveredInfoUpdate = new TypeOfCriteria(typeof(ModuleDiscoveredInfo));
            mDBEntityProvider.RegisterCriteria(mCriteriaForModuleDiscoveredInfoUpdate, new DelegateEntityNotify(OnModuleDiscoveredInfoUpdatedHandler));
        }

        private void UnregisterIPConnection()
        {
            mDBEntityProvider.UnregisterCriteria(mCriteriaForModuleDiscoveredInfoUpdate);
        }
        #endregion
        #region  IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops. With disposing false, nothing is
            // released and the object is only marked disposed.
            if (!disposedValue)
            {
                if (disposing)
                {
                    DiscoverModulesCloseReceiver();
                    UnregisterEntities();
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
