/*
 * WCF operation that sets a user code's counter; passing null for aExpirationDate gives no
 * expiration date.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IUserCodeCommander : IServiceInterface
    {
        [OperationContract()]
        void SetCounterValue(UserCode aUserCode, UInt32 aCounterValue, Nullable<DateTime> aExpirationDate);
    }
}
