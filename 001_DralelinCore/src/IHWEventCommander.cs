/*
 * A WCF service contract whose only operation queries a command for the given module id.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IHWEventCommander : IServiceInterface
    {
        [OperationContract()]
        void QueryCommand(Guid aModuleId);
    }
}
