/*
 * WCF contract through which a listener registers its address, port and name.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract]
    public interface IEntityPublicationServer
    {
        [OperationContract]
        void RegisterPublicationListener(string aIPAddress, string aPort, string aName);
    }
}
