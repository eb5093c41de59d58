/*
 * WCF contract that starts device discovery with the given user credentials.
 */
using System.ServiceModel;
namespace Dralelin.Core
{
   [ServiceContract]
   public interface IDeviceDiscoverer : IServiceInterface
   {
      [OperationContract]
      void DiscoverDevices(string aUser, string aPassword);
   }
}
