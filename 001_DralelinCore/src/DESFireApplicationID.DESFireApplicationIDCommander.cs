/*
 * WCF service contract for DESFire application ID work on a module picked by serial number. It
 * covers updating one AID or all of them, generating defaults from a MAC address, and updating
 * from a config card within a timeout.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract]
    public interface IDESFireApplicationIDCommander : IServiceInterface
    {
        [OperationContract]
        void RequestUpdateSerialAID(DESFireApplicationID aDESFireApplicationID, uint aSerialNumber);

        [OperationContract]
        void RequestAIDUpdateAll(DESFireApplicationID aDESFireApplicationID);

        [OperationContract]
        void GenerateDefault(DESFireApplicationID aDESFireApplicationID, uint aSerialNumber, byte[] aMACAddress);

        [OperationContract]
        void UpdateFromConfigCard(DESFireApplicationID aDESFireApplicationID, uint aSerialNumber, uint aTimeOut);
    }
}
