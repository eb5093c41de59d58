/*
 * A WCF contract with one operation that forces a scan on the given RS485.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IRS485Commander : IServiceInterface
    {
        [OperationContract()]
        void ForceScan(RS485 aRS485);
    }
}
