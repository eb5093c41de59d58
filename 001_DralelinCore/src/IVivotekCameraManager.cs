/*
 * WCF contract for a camera manager. Initialize receives admin and FTP credentials, and
 * GetVideoFileList takes a start and end time and returns nothing.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IVivotekCameraManager : IServiceInterface
    {
        [OperationContract()]
        void Initialize(string aAdminUsername, string aAdminPassword, string aFtpUsername, string aFtpPassword);
        [OperationContract()]
        void GetVideoFileList(DateTime aStartDateTime, DateTime aEndDateTime);
    }
}
