/*
 * WCF operation that acknowledges a TamperSwitch marked as compromised.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITamperSwitchCommander : IServiceInterface
    {
        [OperationContract()]
        void AcknowledgeCompromised(TamperSwitch aTamperSwitch);
    }
}
