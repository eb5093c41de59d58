using System.ServiceModel;

namespace Dralelin.Core
{
    /// <summary>
    /// Commands to activate or reset a relay.
    /// </summary>
    [ServiceContract()]
    public interface IRelayCommander : IServiceInterface
    {
        [OperationContract()]
        void Activate(Relay aRelay);

        [OperationContract()]
        void Reset(Relay aRelay);
    }
}
