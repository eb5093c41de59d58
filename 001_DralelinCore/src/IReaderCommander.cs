/*
 * WCF operations that globalize or unglobalize events for the given Reader.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IReaderCommander : IServiceInterface
    {
        [OperationContract()]
        void GlobalizeEvents(Reader aReader);

        [OperationContract()]
        void UnglobalizeEvents(Reader aReader);
    }
}
