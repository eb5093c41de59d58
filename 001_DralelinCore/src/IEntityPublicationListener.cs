/*
 * One-way WCF contract that receives publication items; senders do not wait for any reply.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IEntityPublicationListener
   {
      [OperationContract(IsOneWay = true)]
      void ReceivePublication(PublicationItem aPublicationItem);
   }
}
