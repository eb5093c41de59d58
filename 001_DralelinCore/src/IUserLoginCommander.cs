/*
 * WCF operation that sets a user login's counter; a null aExpirationDate means no expiry.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IUserLoginCommander : IServiceInterface
    {
        [OperationContract()]
        void SetCounterValue(UserLogin aUserLogin, UInt32 aCounterValue, Nullable<DateTime> aExpirationDate);
    }
}
