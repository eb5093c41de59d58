/*
 * WCF operation that pauses the given Sync.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISyncCommander : IServiceInterface
    {
        [OperationContract()]
        void Pause(Sync aSync);
    }
}
