/*
 * WCF contract for firmware dispatch: installing on one target or on all, allowing transfer only,
 * or allowing transfer and update, the last of these taking the apply file's length and CRC.
 */
using System.ServiceModel;
namespace Dralelin.Core
{
   [ServiceContract]
   public interface IFirmwareDispatchCommander : IServiceInterface
   {
      [OperationContract]
      void InstallSingle(FirmwareDispatch aFirmwareDispatch);

      [OperationContract]
      void InstallAll(FirmwareDispatch aFirmwareDispatch);

      [OperationContract]
      void AllowToTransferOnly(FirmwareDispatch aFirmwareDispatch);

      [OperationContract]
      void AllowToTransferAndUpdate(FirmwareDispatch aFirmwareDispatch, uint aApplyFileLen, uint aApplyFileCRC);
   }
}
