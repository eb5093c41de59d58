/*
 * WCF contract with a single operation that tests a given Email entity.
 */
using System.ServiceModel;
namespace Dralelin.Core
{
   [ServiceContract]
   public interface IEmailCommander : IServiceInterface 
    {
        [OperationContract]
        void Test(Email aEmail);
   }
}
