/*
 * Supplies one shared cached entity provider that wraps the IDBEntityProvider registered in
 * ServiceLocator and exposes its own WPFEntityNotifier as the notifier. The list view-models in
 * this namespace use it both to query entities and to register for entity-update notices.
 */
using Dralelin.Core;
using Dralelin.Core.Notifier;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Provides a WPF Cached entity provider
    /// </summary>
    public class WPFCacheDBEntityProvider
        : BaseCacheDBEntityProvider
    {
        private WPFEntityNotifier m_entityNotifier;
        private static WPFCacheDBEntityProvider mInstance;
        public static WPFCacheDBEntityProvider Instance
        {
            get
            {
                // The instance is created on first access. Every later access returns that same
                // object.
                if (mInstance == null)
                {
                    mInstance = new WPFCacheDBEntityProvider(ServiceLocator.Get<IDBEntityProvider>());
                }

                return mInstance;
            }
        }

        /// <summary>
        /// Returns the entity notifier
        /// </summary>
        public override EntityNotifier EntityNotifier
        {
           get
            {
                // This is the notifier created in the constructor, not one from the base class.
                return m_entityNotifier;
            }
        }

        // Constructor.
        private WPFCacheDBEntityProvider(IDBEntityProvider aReferenceEntityManager)
            : base(aReferenceEntityManager)
        {
            // Create the notifier
            m_entityNotifier = new WPFEntityNotifier();
        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
            {
                // The notifier is released before the base class releases its own resources.
                m_entityNotifier.Dispose();
            }

            // Calls the base class resource release
            base.Dispose(aDisposing);
        }
    }
}
