/*
 * WCF contract exposing a single boolean feature check, CanConnectToBlueProducts.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IFeaturesManager : IServiceInterface
   {
      [OperationContract]
      Boolean CanConnectToBlueProducts();
   }
}
