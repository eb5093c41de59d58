/*
 * WCF operations that activate or reset the given Output.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IOutputCommander : IServiceInterface
    {
        [OperationContract()]
        void Activate(Output aOutput);

        [OperationContract()]
        void Reset(Output aOutput);
    }
}
