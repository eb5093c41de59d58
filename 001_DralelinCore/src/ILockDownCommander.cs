/*
 * A WCF service contract with two operations, which activate or deactivate the LockDown passed in.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ILockDownCommander : IServiceInterface
    {
        [OperationContract()]
        void Activate(LockDown aLockDown);

        [OperationContract()]
        void Deactivate(LockDown aLockDown);
    }
}
