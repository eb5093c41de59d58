/*
 * WCF contract for a module's logs, with each call naming the module by its Guid.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISystemLogCommander : IServiceInterface
    {
        [OperationContract()]
        void FetchLogs(Guid aModuleId);

        void ClearLogs(System.Guid aModuleId);
    }
}
