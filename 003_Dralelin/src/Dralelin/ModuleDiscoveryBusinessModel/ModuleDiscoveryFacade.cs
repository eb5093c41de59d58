using System.Collections;
using System.Collections.Generic;
using Dralelin.Core;
using Dralelin.Core.BusinessModel;

namespace Dralelin.ModuleDiscoveryBusinessModel
{
    /// <summary>
    /// Business layer of the discovered-modules list: starts discovery and closes its receiver
    /// through the IModuleDiscoverer service. Discovered modules are never stored, so the list
    /// fills from the provider's notices only, and every one of them may be shown.
    /// </summary>
    public class ModuleDiscoveryFacade : IBusinessLayerViewModelList<ModuleDiscoveredInfo>
    {
        private static ModuleDiscoveryFacade mInstance;

        public static ModuleDiscoveryFacade Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new ModuleDiscoveryFacade();
                }
                return mInstance;
            }
        }

        public void DiscoverModulesCommand()
        {
            ServiceLocator.Get<IModuleDiscoverer>().DiscoverModules();
        }

        public void DiscoverModulesCloseReceiver()
        {
            ServiceLocator.Get<IModuleDiscoverer>().CloseReceiver();
        }

        /// <summary>No limit on the number of modules listed.</summary>
        public uint MaxCapacity
        {
            get { return uint.MaxValue; }
        }

        public ICollection GetCollection()
        {
            return (ICollection)GetECollection();
        }

        public ICollection<ModuleDiscoveredInfo> GetECollection()
        {
            return ServiceLocator.Get<IDBEntityProvider>().GetAll<ModuleDiscoveredInfo>();
        }

        public bool CanInsertIntoCollection(object aObj)
        {
            return CanInsertIntoCollection(aObj as ModuleDiscoveredInfo);
        }

        public bool CanInsertIntoCollection(ModuleDiscoveredInfo aObj)
        {
            return aObj != null;
        }
    }
}
