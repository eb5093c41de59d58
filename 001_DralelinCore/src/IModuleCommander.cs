/*
 * WCF operations that act on a Module. There is a generic command taking a ModuleCommandEnum, plus
 * dedicated reboot, restore defaults (optionally with network settings) and locate start and stop.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IModuleCommander : IServiceInterface
    {
        [OperationContract()]
        void SendCommand(ModuleCommandEnum aCommand, Module aModule);

        [OperationContract()]
        void Reboot(Module aModule);

        [OperationContract()]
        void RestoreDefaults(Module aModule);

        [OperationContract()]
        void RestoreDefaultsAndNetworkSettings(Module aModule);

        [OperationContract()]
        void Locate(Module aModule);

        [OperationContract()]
        void StopLocate(Module aModule);
    }
}
