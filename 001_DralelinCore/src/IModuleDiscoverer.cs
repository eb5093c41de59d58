/*
 * WCF operations to discover modules, close the receiver, and modify a discovered module's info
 * with either a password alone or a username and password.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IModuleDiscoverer : IServiceInterface
    {
        [OperationContract()]
        void DiscoverModules();

        [OperationContract()]
        void CloseReceiver();

        [OperationContract()]
        void ModifyModulesServer(ModuleDiscoveredInfo aInfo, String aPassword);

        [OperationContract()]
        void ModifyModulesUser(ModuleDiscoveredInfo aInfo, String aUsername, String aPassword);

    }
}
