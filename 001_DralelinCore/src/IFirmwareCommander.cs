using System;
using System.ServiceModel;

namespace Dralelin.Core
{
   /// <summary>
   /// If more than one module handle firmware update and such, make this interface generic firmware commander interface.
   /// </summary>
   [ServiceContract]
   public interface IFirmwareCommander : IServiceInterface
   {
      /// <summary>
      /// Sends the firmware file bytes to the module. This step only transfers the file; Install
      /// applies it afterwards.
      /// </summary>
      [OperationContract]
      void Upload(byte[] aFileData, Module aModule, FirmwareTypeEnum aFirmwareType);

      /// <summary>
      /// Installs firmware already uploaded to the module. aReloadAll is passed to the
      /// implementation as given.
      /// </summary>
      [OperationContract]
      void Install(Module aModule, FirmwareTypeEnum aFirmwareType, Boolean aReloadAll);

      /// <summary>
      /// Not a service operation; in-process only.
      /// </summary>
      void QueryStatus(Module aModule);

      /// <summary>
      /// Not a service operation; in-process only.
      /// </summary>
      void ClearFirmwareWarning(Module aModule);
   }
}
