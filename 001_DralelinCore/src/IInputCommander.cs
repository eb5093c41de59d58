/*
 * WCF operations that globalize or unglobalize events for the module identified by a Guid.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IInputCommander : IServiceInterface
    {
        [OperationContract()]
        void GlobalizeEvents(Guid aModuleId);

        [OperationContract()]
        void UnglobalizeEvents(Guid aModuleId);
    }
}
